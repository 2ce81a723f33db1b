using System;

namespace Bralerio.AppServices.Exception
{
    /// <summary>
    /// The application's error type. The wrappers raise it around any framework error that reaches
    /// them, with that error as the inner exception.
    /// </summary>
    public class Exception : ApplicationException
    {
        #region Class Method
        public Exception(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
        #endregion
    }
}
