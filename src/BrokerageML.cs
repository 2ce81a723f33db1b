/*
 * Forwards brokerage master-record and lookup requests to one BrokerageBL object, which is created
 * lazily on the first call and then reused by this instance. Each public method follows the same
 * path: ensure the business object exists, delegate, and return its result unchanged. Exceptions
 * of the aliased application type pass through again. Any other SystemException becomes that type,
 * with a message naming this class and method and the original attached as the inner exception.
 * Exceptions matching neither catch clause propagate unchanged.
 */
using System; 
using System.Data;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.Shared;

namespace Bralerio.AppServices.MediatorLayer.VMGold.MF
{
    using Exception=Bralerio.AppServices.Exception.Exception;
    public class BrokerageML
    {
        #region Class Members
        /// <summary>
        /// Null until the first public call. After that, it holds the single BrokerageBL shared by
        /// every method of this instance.
        /// </summary>
        BrokerageBL brokerageBL = null;
        #endregion

        #region Class Method
        public BrokerageML()
        {
				}

        /// <summary>
        /// brokCommID goes to the business layer unchecked. Whatever row it returns, including
        /// null, is handed back as is.
        /// </summary>
        public DataRow GetMasterRow(Object brokCommID)
        {
            try
            {
                this.CreateBLInstance();
                return brokerageBL.GetMasterRow(brokCommID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                // The inner message is concatenated directly after "()", so an inner "Timeout"
                // gives "...GetMasterRow()Timeout".
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BrokerageML.GetMasterRow()"+ ex.Message, ex);
            }
        }
        /// <summary>
        /// Keyless overload. Its wrapped message text is identical to the keyed overload's, so only
        /// the stack trace tells which one failed.
        /// </summary>
        public DataRow GetMasterRow()
        {
            try
            {
                this.CreateBLInstance();
                return brokerageBL.GetMasterRow();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BrokerageML.GetMasterRow()"+ ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns BrokerageBL's bool unchanged; this layer gives true or false no meaning of its
        /// own.
        /// </summary>
        public bool DeleteMaster(Object brokCommID)
        {
            try
            {
                this.CreateBLInstance();
                return brokerageBL.DeleteMaster(brokCommID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BrokerageML.DeleteMaster()"+ ex.Message, ex);
            }
      
        }

        /// <summary>
        /// brokerageRow reaches BrokerageBL as given; no column checks happen here.
        /// </summary>
        public bool SaveMaster(DataRow brokerageRow)
        {
            try
            {
                this.CreateBLInstance();
                return brokerageBL.SaveMaster(brokerageRow);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BrokerageML.SaveMaster()"+ ex.Message, ex);
            }
           
        }


        /// <summary>
        /// sortColumn is forwarded unchanged, so its valid values are set by BrokerageBL.
        /// </summary>
        public DataTable GetMasterKeyData(string sortColumn)
        {
            try
            {
                this.CreateBLInstance();
                return brokerageBL.GetMasterKeyData(sortColumn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BrokerageML.GetMasterKeyData()"+ ex.Message, ex);
            }
          
        }

        /// <summary>
        /// Unlike the master-record methods, this one returns a DataSet and takes a DBParameters
        /// bundle, which is passed through without inspection.
        /// </summary>
        public DataSet GetLookUpViewData(DBParameters parameters)
        {
            try
            {
                this.CreateBLInstance();
                return brokerageBL.GetLookUpViewData(parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            catch (SystemException ex)
            {
                throw new Exception("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BrokerageML.GetLookUpViewData()"+ ex.Message, ex);
            }
           
        }
        #endregion

        #region Private Method
        /// <summary>
        /// The null check makes creation happen once per instance, however many public calls
        /// follow.
        /// </summary>
        private void CreateBLInstance()
        {
            if (brokerageBL == null)
                brokerageBL = new BrokerageBL();
        }


        #endregion
    }
}
