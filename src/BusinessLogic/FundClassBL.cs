namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Business object for fund class masters, kept in the table fund_class.
    /// </summary>
    public class FundClassBL : MasterBL
    {
        #region Class Method
        public FundClassBL()
            : base("fund_class", "fund_class_id")
        {
        }
        #endregion
    }
}
