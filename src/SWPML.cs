/*
 * Forwards SWP master-record and lookup requests to one SWPBL object, which is created lazily on
 * the first call and reused afterwards. Each public method ensures the object exists, delegates,
 * and hands back the result unchanged. Aliased application exceptions are rethrown. Other
 * SystemException failures are wrapped in that type, with text naming this class and method and
 * the original kept as the inner exception.
 */
using System; 
using System.Data;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared;

namespace Bralerio.AppServices.MediatorLayer.VMGold.MF
{
    using Exception=Bralerio.AppServices.Exception.Exception;
    public class SWPML
    {
        #region Class Members
        /// <summary>
        /// Starts null. Set once by CreateBLInstance and shared by every method of this instance,
        /// including GetLookUpViewData.
        /// </summary>
        SWPBL swpBL = null;
        #endregion

        #region Class Method
        public SWPML()
        {
				}

        /// <summary>
        /// swpID is passed on unchecked; SWPBL decides what null or an unknown key returns.
        /// </summary>
        public DataRow GetMasterRow(Object swpID)
        {
            try
            {
                this.CreateBLInstance();
                return swpBL.GetMasterRow(swpID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                // The inner message is appended straight after "()", so an inner "Timeout" reads
                // "...GetMasterRow()Timeout".
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.SWPML.GetMasterRow()"+ ex.Message, ex);
            }
        }
        /// <summary>
        /// Keyless overload. Its wrapped message matches the keyed one, so failures of the two look
        /// alike.
        /// </summary>
        public DataRow GetMasterRow()
        {
            try
            {
                this.CreateBLInstance();
                return swpBL.GetMasterRow();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.SWPML.GetMasterRow()"+ ex.Message, ex);
            }
        }

        /// <summary>
        /// The bool result is SWPBL's, unchanged.
        /// </summary>
        public bool DeleteMaster(Object swpID)
        {
            try
            {
                this.CreateBLInstance();
                return swpBL.DeleteMaster(swpID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.SWPML.DeleteMaster()"+ ex.Message, ex);
            }
      
        }

        /// <summary>
        /// swpRow is forwarded as given; this layer does no column checks.
        /// </summary>
        public bool SaveMaster(DataRow swpRow)
        {
            try
            {
                this.CreateBLInstance();
                return swpBL.SaveMaster(swpRow);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.SWPML.SaveMaster()"+ ex.Message, ex);
            }
           
        }


        /// <summary>
        /// No check of sortColumn happens here; SWPBL determines which values are accepted.
        /// </summary>
        public DataTable GetMasterKeyData(string sortColumn)
        {
            try
            {
                this.CreateBLInstance();
                return swpBL.GetMasterKeyData(sortColumn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.SWPML.GetMasterKeyData()"+ ex.Message, ex);
            }
          
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Creating the object only while the field is null keeps a single SWPBL per instance.
        /// </summary>
        private void CreateBLInstance()
        {
            if (swpBL == null)
                swpBL = new SWPBL();
        }


        #endregion
        /// <summary>
        /// Declared after the private region but still public. Like the other methods, it calls
        /// CreateBLInstance first, so it can be the first call made on a new instance.
        /// </summary>
        public DataSet GetLookUpViewData(DBParameters parameters)
        {
            try
            {
                this.CreateBLInstance();
                return swpBL.GetLookUpViewData(parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.SWPML.GetLookUpViewData()"+ ex.Message, ex);
            }
           
        }
    }
}
