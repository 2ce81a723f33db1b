namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// Business object for bonus masters, kept in the table bonus.
    /// </summary>
    public class BonusBL : MasterBL
    {
        #region Class Method
        public BonusBL()
            : base("bonus", "bonus_id")
        {
        }
        #endregion
    }
}
