/*
 * Records one call made during a transaction: the class and method, the calling method, the
 * database procedure, a start time and an optional end time. CYVETOTransactionInfo creates these
 * through AddClassAndMethodName and copies them through Clone.
 */
using System;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    [Serializable]
    public class CYVETOTransactionInfo_ClassMethod
    {
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor and sets the properties
        /// afterwards.
        /// </summary>
        public CYVETOTransactionInfo_ClassMethod()
        { }

        public CYVETOTransactionInfo_ClassMethod(string className, string methodName, 
            string callFromMethodName, string dbProcedureName, 
            DateTime startTime, DateTime? endTime)
        {
            ClassName = className;
            MethodName = methodName;
            CallFromMethodName = callFromMethodName;
            DBProcedureName = dbProcedureName;
            StartTime = startTime;
            EndTime = endTime;
        }

        /// <summary>
        /// Copies every field. Strings are immutable and DateTime values are copied, so the clone
        /// shares nothing changeable with the source.
        /// </summary>
        public CYVETOTransactionInfo_ClassMethod Clone()
        {
            return new CYVETOTransactionInfo_ClassMethod(
                ClassName, MethodName, 
                CallFromMethodName, DBProcedureName, 
                StartTime, EndTime);
        }

        string className = null;
        public string ClassName
        {
            get { return className; }
            set { className = value; }
        }

        string methodName = null;
        public string MethodName
        {
            get { return methodName; }
            set { methodName = value; }
        }

        string callFromMethodName = null;
        public string CallFromMethodName
        {
            get { return callFromMethodName; }
            set { callFromMethodName = value; }
        }

        string dbProcedureName = null;

        public string DBProcedureName
        {
            get { return dbProcedureName; }
            set { dbProcedureName = value; }
        }

        DateTime startTime;

        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        DateTime? endTime;

        /// <summary>
        /// Null when no end time was supplied.
        /// </summary>
        public DateTime? EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }
    }
}
