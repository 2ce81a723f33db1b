/*
 * Forwards bonus master-record requests to a BonusBL object, which is created on the first call
 * and then reused for the life of this instance. Every public method calls CreateBLInstance before
 * it delegates, so callers only need to construct the object. Failures of the aliased application
 * Exception type are rethrown. Other SystemException failures are wrapped in that type, with text
 * naming this class and method and the original kept as the inner exception.
 */
using System; 
using System.Data;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorLayer.VMGold.MF
{
    using Exception = Bralerio.AppServices.Exception.Exception;
    public class BonusML
    {
        #region Class Members
        /// <summary>
        /// Stays null until the first public call. CreateBLInstance then fills it, and every later
        /// call on this instance uses that same object.
        /// </summary>
        BonusBL bonusBL = null;
        #endregion

        #region Class Method
        public BonusML()
        {
				}

        /// <summary>
        /// Passes bonusID to BonusBL unchecked, so a null or unknown key reaches the business layer
        /// exactly as given.
        /// </summary>
        public DataRow GetMasterRow(Object bonusID)
        {
            try
            {
                this.CreateBLInstance();
                return bonusBL.GetMasterRow(bonusID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                // The original message is appended with no separator. For example, an inner
                // message "Timeout" produces text ending in "GetMasterRow()Timeout".
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BonusML.GetMasterRow()"+ ex.Message, ex);
            }
        }
        /// <summary>
        /// Asks BonusBL for a row without a key. Its wrapped error text is the same as the keyed
        /// overload's, so the message alone cannot tell the two apart.
        /// </summary>
        public DataRow GetMasterRow()
        {
            try
            {
                this.CreateBLInstance();
                return bonusBL.GetMasterRow();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BonusML.GetMasterRow()"+ ex.Message, ex);
            }
        }

        /// <summary>
        /// The bool result comes straight from BonusBL; this layer adds no meaning to true or
        /// false.
        /// </summary>
        public bool DeleteMaster(Object bounsID)
        {
            try
            {
                this.CreateBLInstance();
                return bonusBL.DeleteMaster(bounsID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BonusML.DeleteMaster()"+ ex.Message, ex);
            }
      
        }

        /// <summary>
        /// The row is passed as is; any validation or write happens in BonusBL.
        /// </summary>
        public bool SaveMaster(DataRow bonusRow)
        {
            try
            {
                this.CreateBLInstance();
                return bonusBL.SaveMaster(bonusRow);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BonusML.SaveMaster()"+ ex.Message, ex);
            }
           
        }


        /// <summary>
        /// sortColumn is forwarded untouched, so its accepted values are whatever BonusBL allows.
        /// </summary>
        public DataTable GetMasterKeyData(string sortColumn)
        {
            try
            {
                this.CreateBLInstance();
                return bonusBL.GetMasterKeyData(sortColumn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BonusML.GetMasterKeyData()"+ ex.Message, ex);
            }
          
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Creates the business object only while the field is null, so each call after the first
        /// costs just one comparison.
        /// </summary>
        private void CreateBLInstance()
        {
            if (bonusBL == null)
                bonusBL = new BonusBL();
        }


        #endregion
    }
}
