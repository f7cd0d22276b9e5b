/*
 * Tracks one transaction of a session: its parameters, its session and database, a nesting counter
 * with its peak, its timestamps, its state and a log of the methods and procedures called within
 * it. Each new instance gets a fresh TransactionId. IsInTransaction is true while TransactionCout
 * is above zero, and each set of the counter raises TransactionCoutMax to the highest value seen.
 * Clone copies the scalar values and rebuilds the method log entry by entry; it assigns
 * TranParameters and SessionId as they are and does not copy HistoryCommandsLate.
 */
using System;
using System.Linq;
using CYVETO.MileRio.CYVETODataProviders.Utils;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    [Serializable]
    public class CYVETOTransactionInfo
    {
        CYVETODataProviderTranParams tranParameters;
        public CYVETODataProviderTranParams TranParameters
        {
            get { return tranParameters; }
            set { tranParameters = value; }
        }

        System.Collections.Generic.List<LateHistoryRecord> historyCommandsLate;

        public System.Collections.Generic.List<LateHistoryRecord> HistoryCommandsLate
        {
            get { return historyCommandsLate; }
            set { historyCommandsLate = value; }
        }


        /// <summary>
        /// The constructor draws a new Guid, so Clone must overwrite it with the source's id to
        /// keep the copy tied to the same transaction.
        /// </summary>
        public CYVETOTransactionInfo()
        {
            TransactionId = Guid.NewGuid();
        }

        /// <summary>
        /// The copy gets its own list only when the source has entries. An empty source list leaves
        /// the copy's list null, and AddClassAndMethodName creates a list on its first use.
        /// </summary>
        public CYVETOTransactionInfo Clone()
        {
            CYVETOTransactionInfo swt_ = new CYVETOTransactionInfo();
            
            swt_.TranParameters = this.TranParameters;
            swt_.TransactionId = this.TransactionId;
            swt_.SessionId = this.SessionId;
            swt_.DBServerName = this.DBServerName;
            swt_.DBName = this.DBName;
            // The order matters. Setting the counter first raises the copy's max, and the next
            // line then overwrites it with the source's max. For example, with a source counter of
            // 1 and max of 3, the copy's max goes 0 → 1 → 3.
            swt_.TransactionCout = this.TransactionCout;
            swt_.TransactionCoutMax = this.TransactionCoutMax;
            swt_.TransactionInit = this.TransactionInit;
            swt_.TransactionStart = this.TransactionStart;
            swt_.TransactionEnd = this.TransactionEnd;
            swt_.TransactionState = this.TransactionState;
            if (this.ListOfClassesAndMethods != null 
                && this.ListOfClassesAndMethods.Count > 0)
            {
                swt_.ListOfClassesAndMethods = new System.Collections.Generic.List<CYVETOTransactionInfo_ClassMethod>();
                foreach (CYVETOTransactionInfo_ClassMethod swt_cm in this.ListOfClassesAndMethods)
                    swt_.ListOfClassesAndMethods.Add(swt_cm.Clone());
            }
            
            return swt_;
        }

        System.Guid transactionId;

        public System.Guid TransactionId
        {
            get { return transactionId; }
            set { transactionId = value; }
        }

        DBGuid sessionId;
        public DBGuid SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }
        string dBServerName;
        public string DBServerName
        {
            get { return dBServerName; }
            set { dBServerName = value; }
        }

        string dBName;
        public string DBName
        {
            get { return dBName; }
            set { dBName = value; }
        }

        

        int transactionCout = 0;
        public virtual int TransactionCout
        {
            get {return transactionCout;}
            // For example, setting 2 and then 1 leaves the max at 2. Setting TransactionCoutMax
            // directly can lower it without touching the counter.
            set { transactionCout = value; TransactionCoutMax = Math.Max(TransactionCoutMax, value); }
        }
        int transactionCoutMax;
        /// <summary>
        /// With this attribute, XmlSerializer omits the value when it is 0.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        /// Max(TransactionCout)
        public virtual int TransactionCoutMax
        {
            get { return transactionCoutMax; }
            set { transactionCoutMax = value; }
        }

        public virtual bool IsInTransaction
        {
            get { return TransactionCout > 0; }
        }

        System.DateTime? transactionInit;

        public System.DateTime? TransactionInit
        {
            get { return transactionInit; }
            set { transactionInit = value; }
        }
        System.DateTime? transactionStart;

        public System.DateTime? TransactionStart
        {
            get { return transactionStart; }
            set { transactionStart = value; }
        }
        System.DateTime? transactionEnd;

        public System.DateTime? TransactionEnd
        {
            get { return transactionEnd; }
            set { transactionEnd = value; }
        }
        #region Enum: TransactionState
        /// <summary>
        /// The states are bit values. The underscore is the zero, unset state and is also the
        /// serializer default of TransactionState.
        /// </summary>
        public enum TransactionStateEnum
        {
            _ = 0, 
            WaitForBeginn = 1,
            Beginned = 2,
            Commited = 4,   
            Rollbacked = 8,
        }
        #endregion Enum: TransactionState
        TransactionStateEnum transactionState;
        [System.ComponentModel.DefaultValue(TransactionStateEnum._)]
        public TransactionStateEnum TransactionState
        {
            get { return transactionState; }
            set { transactionState = value; }
        }

        System.Collections.Generic.List<CYVETOTransactionInfo_ClassMethod> listOfClassesAndMethods;

        public System.Collections.Generic.List<CYVETOTransactionInfo_ClassMethod> ListOfClassesAndMethods
        {
            get { return listOfClassesAndMethods; }
            set { listOfClassesAndMethods = value; }
        }
        
        /// <summary>
        /// Creates the list if needed, then appends one entry. There is no duplicate check, so
        /// repeated calls log repeated entries. endTime may be null.
        /// </summary>
        public void AddClassAndMethodName(string className, string methodName, string callFromMethodName, string dbProcedureName, DateTime startTime, DateTime? endTime)
        {
            if (ListOfClassesAndMethods == null)
                ListOfClassesAndMethods = new System.Collections.Generic.List<CYVETOTransactionInfo_ClassMethod>();
            
            ListOfClassesAndMethods.Add(new CYVETOTransactionInfo_ClassMethod(className, methodName, callFromMethodName, dbProcedureName, startTime, endTime));
        }

        /// <summary>
        /// Pairs a business object id with a history item. HistoryCommandsLate stays null until a
        /// caller assigns a list.
        /// </summary>
        public struct LateHistoryRecord
        {
            public System.Guid BusinessObject_id;
            public ISmallHistoricItem HistoricItem;
        }
    }
}
