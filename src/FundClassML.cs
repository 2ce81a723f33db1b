/*
 * Forwards fund-class master-record operations to a FundClassBL object, which is built on the
 * first public call and reused afterwards by this instance. Each method runs the same sequence:
 * ensure the object exists, delegate, and return the result as is. Aliased application exceptions
 * are rethrown. Other SystemException failures are wrapped in that type, with the class and method
 * named in the message and the original attached as the inner exception.
 */
using System; 
using System.Data;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;

namespace Bralerio.AppServices.MediatorLayer.VMGold.MF
{
    using Exception = Bralerio.AppServices.Exception.Exception;
    public class FundClassML
    {
        #region Class Members
        /// <summary>
        /// Remains null until a public method runs. Each ML instance owns its own FundClassBL.
        /// </summary>
        FundClassBL fundClassBL = null;
        #endregion

        #region Class Method
        public FundClassML()
        {
				}

        /// <summary>
        /// fundClassID is handed on unchecked; FundClassBL decides what a null or unknown key
        /// yields.
        /// </summary>
        public DataRow GetMasterRow(Object fundClassID)
        {
            try
            {
                this.CreateBLInstance();
                return fundClassBL.GetMasterRow(fundClassID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                // The original message follows "()" directly. For example, an inner "Timeout"
                // becomes "...GetMasterRow()Timeout".
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.FundClassML.GetMasterRow()"+ ex.Message, ex);
            }
        }
        /// <summary>
        /// Keyless overload. It shares its wrapped message text with the keyed overload.
        /// </summary>
        public DataRow GetMasterRow()
        {
            try
            {
                this.CreateBLInstance();
                return fundClassBL.GetMasterRow();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.FundClassML.GetMasterRow()"+ ex.Message, ex);
            }
        }

        /// <summary>
        /// The true or false result is FundClassBL's, passed back without change.
        /// </summary>
        public bool DeleteMaster(Object fundClassID)
        {
            try
            {
                this.CreateBLInstance();
                return fundClassBL.DeleteMaster(fundClassID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.FundClassML.DeleteMaster()"+ ex.Message, ex);
            }
      
        }

        /// <summary>
        /// fundClassRow is forwarded as is; any checks or database write belong to FundClassBL.
        /// </summary>
        public bool SaveMaster(DataRow fundClassRow)
        {
            try
            {
                this.CreateBLInstance();
                return fundClassBL.SaveMaster(fundClassRow);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.FundClassML.SaveMaster()"+ ex.Message, ex);
            }
           
        }


        /// <summary>
        /// sortColumn is not validated here; its allowed values depend on FundClassBL.
        /// </summary>
        public DataTable GetMasterKeyData(string sortColumn)
        {
            try
            {
                this.CreateBLInstance();
                return fundClassBL.GetMasterKeyData(sortColumn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.FundClassML.GetMasterKeyData()"+ ex.Message, ex);
            }
          
        }
        #endregion

        #region Private Method
        /// <summary>
        /// The business object is created once, on the first call that finds the field null.
        /// </summary>
        private void CreateBLInstance()
        {
            if (fundClassBL == null)
                fundClassBL = new FundClassBL();
        }


        #endregion
    }
}
