using System.Data;
using Bralerio.Shared;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Business object for systematic withdrawal plan masters, kept in the table swp.
    /// </summary>
    public class SWPBL : MasterBL
    {
        #region Class Method
        public SWPBL()
            : base("swp", "swp_id")
        {
        }

        public DataSet GetLookUpViewData(DBParameters parameters)
        {
            return this.GetLookUpData(parameters);
        }
        #endregion
    }
}
