using System.Data;
using Bralerio.Shared;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Business object for brokerage commission masters, kept in the table brokerage.
    /// </summary>
    public class BrokerageBL : MasterBL
    {
        #region Class Method
        public BrokerageBL()
            : base("brokerage", "brok_comm_id")
        {
        }

        public DataSet GetLookUpViewData(DBParameters parameters)
        {
            return this.GetLookUpData(parameters);
        }
        #endregion
    }
}
