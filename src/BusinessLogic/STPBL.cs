using System.Data;
using Bralerio.Shared;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Business object for systematic transfer plan masters, kept in the table stp.
    /// </summary>
    public class STPBL : MasterBL
    {
        #region Class Method
        public STPBL()
            : base("stp", "stp_id")
        {
        }

        public DataSet GetLookUpViewData(DBParameters parameters)
        {
            return this.GetLookUpData(parameters);
        }
        #endregion
    }
}
