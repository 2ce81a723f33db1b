namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Business object for dividend masters, kept in the table dividend.
    /// </summary>
    public class DividendBL : MasterBL
    {
        #region Class Method
        public DividendBL()
            : base("dividend", "dividend_id")
        {
        }
        #endregion
    }
}
