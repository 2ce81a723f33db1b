/*
 * Forwards dividend master-record operations to a DividendBL object, created on first use and kept
 * for later calls on the same instance. Each public method creates the business object if needed,
 * delegates, and returns the result untouched. Errors of the aliased application Exception type
 * are rethrown. Other SystemException errors are wrapped in that type, with text naming the class
 * and method and the original kept as the inner exception.
 */
using System; 
using System.Data;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorLayer.VMGold.MF
{
    using Exception = Bralerio.AppServices.Exception.Exception;
    public class DividendML
    {
        #region Class Members
        /// <summary>
        /// Lazily set by CreateBLInstance. Every method reads it only after that call, so it is
        /// never dereferenced while null.
        /// </summary>
        DividendBL dividendBL = null;
        #endregion

        #region Class Method
        public DividendML()
        {
				}

        /// <summary>
        /// dividendID is forwarded unchecked. Handling of null or missing keys is left to
        /// DividendBL.
        /// </summary>
        public DataRow GetMasterRow(Object dividendID)
        {
            try
            {
                this.CreateBLInstance();
                return dividendBL.GetMasterRow(dividendID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                // No separator is placed before ex.Message, so an inner message "Timeout" ends the
                // text as "GetMasterRow()Timeout".
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.DividendML.GetMasterRow()"+ ex.Message, ex);
            }
        }
        /// <summary>
        /// Requests a row without a key. Its wrapped error text matches the keyed overload's
        /// exactly.
        /// </summary>
        public DataRow GetMasterRow()
        {
            try
            {
                this.CreateBLInstance();
                return dividendBL.GetMasterRow();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.DividendML.GetMasterRow()"+ ex.Message, ex);
            }
        }

        /// <summary>
        /// The bool comes unchanged from DividendBL.
        /// </summary>
        public bool DeleteMaster(Object dividendID)
        {
            try
            {
                this.CreateBLInstance();
                return dividendBL.DeleteMaster(dividendID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.DividendML.DeleteMaster()"+ ex.Message, ex);
            }
      
        }

        /// <summary>
        /// The row goes to the business layer as given, with no validation here.
        /// </summary>
        public bool SaveMaster(DataRow dividendRow)
        {
            try
            {
                this.CreateBLInstance();
                return dividendBL.SaveMaster(dividendRow);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.DividendML.SaveMaster()"+ ex.Message, ex);
            }
           
        }


        /// <summary>
        /// The sort column name is not checked here, so any value DividendBL rejects surfaces as an
        /// exception from that call.
        /// </summary>
        public DataTable GetMasterKeyData(string sortColumn)
        {
            try
            {
                this.CreateBLInstance();
                return dividendBL.GetMasterKeyData(sortColumn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.DividendML.GetMasterKeyData()"+ ex.Message, ex);
            }
          
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Creating the object only on a null field means constructing DividendML never touches the
        /// business layer.
        /// </summary>
        private void CreateBLInstance()
        {
            if (dividendBL == null)
                dividendBL = new DividendBL();
        }


        #endregion
    }
}
