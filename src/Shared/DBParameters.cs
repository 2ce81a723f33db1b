using System;
using System.Collections.Generic;

namespace Bralerio.Shared
{
    /// <summary>
    /// Named values that a caller hands to a lookup with Add(name, value). The business layer reads
    /// each name as a column and each value as the value that column must equal.
    /// </summary>
    public class DBParameters : Dictionary<string, Object>
    {
    }
}
