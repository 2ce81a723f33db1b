/*
 * Forwards STP master-record and lookup requests to a single STPBL object, created on the first
 * call and reused for the rest of this instance's life. Each public method ensures that object
 * exists, delegates, and returns its result unchanged. Exceptions of the aliased application type
 * are rethrown. Any other SystemException is wrapped in that type, with a message naming this
 * class and method and the original attached as the inner exception. Exceptions that fit neither
 * catch clause propagate as they are.
 */
using System; 
using System.Data;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared;

namespace Bralerio.AppServices.MediatorLayer.VMGold.MF
{
    using Exception = Bralerio.AppServices.Exception.Exception;
    public class STPML
    {
        #region Class Members
        /// <summary>
        /// Null until CreateBLInstance first runs. From then on, all methods of this instance share
        /// the one STPBL.
        /// </summary>
        STPBL stpBL = null;
        #endregion

        #region Class Method
        public STPML()
        {
				}

        /// <summary>
        /// stpID reaches STPBL without any check; a null result from the business layer is returned
        /// as is.
        /// </summary>
        public DataRow GetMasterRow(Object stpID)
        {
            try
            {
                this.CreateBLInstance();
                return stpBL.GetMasterRow(stpID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                // ex.Message is joined with no space, so an inner "Timeout" produces
                // "...GetMasterRow()Timeout".
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.STPML.GetMasterRow()"+ ex.Message, ex);
            }
        }
        /// <summary>
        /// Keyless overload. Its wrapped error text is identical to the keyed version's, so the
        /// message does not show which overload was called.
        /// </summary>
        public DataRow GetMasterRow()
        {
            try
            {
                this.CreateBLInstance();
                return stpBL.GetMasterRow();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.STPML.GetMasterRow()"+ ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns STPBL's bool unchanged.
        /// </summary>
        public bool DeleteMaster(Object stpID)
        {
            try
            {
                this.CreateBLInstance();
                return stpBL.DeleteMaster(stpID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.STPML.DeleteMaster()"+ ex.Message, ex);
            }
      
        }

        /// <summary>
        /// The row passes through untouched; any validation happens in STPBL.
        /// </summary>
        public bool SaveMaster(DataRow stpRow)
        {
            try
            {
                this.CreateBLInstance();
                return stpBL.SaveMaster(stpRow);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.STPML.SaveMaster()"+ ex.Message, ex);
            }
           
        }


        /// <summary>
        /// sortColumn is forwarded as given, so STPBL defines which column names work.
        /// </summary>
        public DataTable GetMasterKeyData(string sortColumn)
        {
            try
            {
                this.CreateBLInstance();
                return stpBL.GetMasterKeyData(sortColumn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.STPML.GetMasterKeyData()"+ ex.Message, ex);
            }
          
        }

        /// <summary>
        /// Returns a DataSet rather than a table or row. The DBParameters argument is forwarded
        /// without being read here.
        /// </summary>
        public DataSet GetLookUpViewData(DBParameters parameters)
        {
            try
            {
                this.CreateBLInstance();
                return stpBL.GetLookUpViewData(parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.STPML.GetLookUpViewData()"+ ex.Message, ex);
            }
           
        }
        #endregion

        #region Private Method
        /// <summary>
        /// The null guard limits creation to once per STPML instance.
        /// </summary>
        private void CreateBLInstance()
        {
            if (stpBL == null)
                stpBL = new STPBL();
        }


        #endregion
    }
}
