/*
 * Holds one error entry of twenty columns as a server-side object, stored under the name
 * SQLObjectName returns. The columns include a date and time, machine and user names, class,
 * procedure and line, message, call stack, and SQL server, port, procedure and line details.
 * ServerLoad copies those twenty columns plus ID from the first returned row into fields.
 * ServerSave writes the same twenty columns, without ID, into the row FillEmpty supplies and
 * passes it to SaveDataSet. checkRights is fixed to none. Most properties still call IsAccessRead
 * or IsAccessWrite per column, but Session_ID and SPID read and write their fields directly.
 */
using System;
using System.Data;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    [Serializable]
    public class cErrorLog : SmallBaseObject
    {

        /// <summary>
        /// session_id and spid are the two fields whose properties skip the access checks. Every
        /// other field is reached only through a checked property or through ServerLoad and
        /// ServerSave.
        /// </summary>
        private DBGuid session_id;
        private DBDateTime errorDateTime;
        private DBString pcName;
        private DBString userName;
        private DBString agenda;
        private DBString className;
        private DBString procName;
        private DBInt line;
        private DBString sqlCommand;    
        private DBString hlUradovaHL;
        private DBString errorType;
        private DBString osVersion;
        private DBString errorMessage;
        private DBString callStack;
        private DBInt sqlMessageNumber;
        private DBInt sqlLineNumber;
        private DBInt spid;
        private DBString port;
        private DBString sqlServer;
        private DBString sqlProcName;

        public cErrorLog(DBGuid sId)
            : base(sId)
        {
        }


        /// <summary>
        /// The base class consults this value. Here it is the constant none for every instance,
        /// independent of session or user.
        /// </summary>
        protected override CheckRightsEnum checkRights
        {
            get
            {
                return CheckRightsEnum.none;
            }
        }

        public override string SQLObjectName
        {
            get
            {
                return "cErrorLog";
            }
        }

        /// <summary>
        /// Each value is read from Rows[0] of Tables[0] as a string and converted by assignment to
        /// its field's DB type. A NULL column arrives as an empty string, because DBNull.ToString
        /// returns one. An empty result table makes the Rows[0] indexer throw before any field
        /// changes. The order of assignments differs from the field order but has no effect, since
        /// each targets its own field.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ds = base.LoadDataset(Guid);
            this.ID = ds.Tables[0].Rows[0]["ID"].ToString();
            // The stored date and time goes through ToString first, so the text follows the
            // current culture's date format before it is converted to DBDateTime.
            this.errorDateTime = ds.Tables[0].Rows[0]["errorDateTime"].ToString();
            this.pcName = ds.Tables[0].Rows[0]["pcName"].ToString();
            this.userName = ds.Tables[0].Rows[0]["userName"].ToString();
            this.agenda = ds.Tables[0].Rows[0]["agenda"].ToString();
            this.className = ds.Tables[0].Rows[0]["className"].ToString();
            this.procName = ds.Tables[0].Rows[0]["procName"].ToString();
            // line, sqlMessageNumber, sqlLineNumber and spid are DBInt, so the string from
            // ToString has to convert to that integer type. For example, a stored 42 arrives as
            // "42".
            this.line = ds.Tables[0].Rows[0]["line"].ToString();
            this.errorType = ds.Tables[0].Rows[0]["errorType"].ToString();
            this.errorMessage = ds.Tables[0].Rows[0]["errorMessage"].ToString();
            this.callStack = ds.Tables[0].Rows[0]["callStack"].ToString();
            this.sqlMessageNumber = ds.Tables[0].Rows[0]["sqlMessageNumber"].ToString();
            this.sqlLineNumber = ds.Tables[0].Rows[0]["sqlLineNumber"].ToString();
            this.sqlServer = ds.Tables[0].Rows[0]["sqlServer"].ToString();
            this.port = ds.Tables[0].Rows[0]["port"].ToString();
            this.sqlProcName = ds.Tables[0].Rows[0]["sqlProcName"].ToString();
            this.session_id = ds.Tables[0].Rows[0]["session_id"].ToString();
            this.spid = ds.Tables[0].Rows[0]["spid"].ToString();
            this.sqlCommand = ds.Tables[0].Rows[0]["sqlCommand"].ToString();
            this.osVersion = ds.Tables[0].Rows[0]["osVersion"].ToString();
            this.hlUradovaHL = ds.Tables[0].Rows[0]["hlUradovaHL"].ToString();
        }

        /// <summary>
        /// Each field's Value goes into the column of the same name in the single row FillEmpty
        /// returns. ID is not assigned in this method; only the twenty data columns are written
        /// before SaveDataSet receives the dataset.
        /// </summary>
        public override void ServerSave()
        {
            DataSet ds = FillEmpty();
            DataRow dr = ds.Tables[0].Rows[0];
            dr["errorDateTime"] = this.errorDateTime.Value;
            dr["pcName"] = this.pcName.Value;
            dr["userName"] = this.userName.Value;
            dr["agenda"] = this.agenda.Value;
            dr["className"] = this.className.Value;
            dr["procName"] = this.procName.Value;
            dr["line"] = this.line.Value;
            dr["errorType"] = this.errorType.Value;
            dr["errorMessage"] = this.errorMessage.Value;
            dr["callStack"] = this.callStack.Value;
            dr["sqlMessageNumber"] = this.sqlMessageNumber.Value;
            dr["sqlLineNumber"] = this.sqlLineNumber.Value;
            dr["sqlServer"] = this.sqlServer.Value;
            dr["port"] = this.port.Value;
            dr["sqlProcName"] = this.sqlProcName.Value;
            dr["session_id"] = this.session_id.Value;
            dr["spid"] = this.spid.Value;
            dr["sqlCommand"] = this.sqlCommand.Value;
            dr["osVersion"] = this.osVersion.Value;
            dr["hlUradovaHL"] = this.hlUradovaHL.Value;

            base.SaveDataSet(ds);
        }

        #region Properties

        /// <summary>
        /// No access check is made here. The getter and setter touch the field directly, so the
        /// session GUID can be read and set whatever IsAccessRead or IsAccessWrite would answer.
        /// </summary>
        public DBGuid Session_ID
        {
            get { return this.session_id; }
            set { this.session_id = value; }
        }

        /// <summary>
        /// A refused read yields DBDateTime.AccessDeny instead of the stored timestamp. A refused
        /// write is ignored without an exception, and the old value stays for ServerSave.
        /// </summary>
        public DBDateTime ErrorDateTime
        {
            get
            {
                if (IsAccessRead("errorDateTime")) return this.errorDateTime;
                else return (MileRio.DBDateTime)MileRio.DBDateTime.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("errorDateTime")) this.errorDateTime = value;
            }
        }

        public DBString PCName
        {
            get
            {
                if (IsAccessRead("pcName")) return this.pcName;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("pcName")) this.pcName = value;
            }
        }

        public DBString UserName
        {
            get
            {
                if (IsAccessRead("userName")) return this.userName;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("userName")) this.userName = value;
            }
        }

        public DBString Agenda
        {
            get
            {
                if (IsAccessRead("agenda")) return this.agenda;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("agenda")) this.agenda = value;
            }
        }

        public DBString ClassName
        {
            get
            {
                if (IsAccessRead("className")) return this.className;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("className")) this.className = value;
            }
        }

        public DBString ProcName
        {
            get
            {
                if (IsAccessRead("procName")) return this.procName;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("procName")) this.procName = value;
            }
        }

        /// <summary>
        /// Integer properties return DBInt.AccessDeny on a refused read, so code comparing the
        /// result must expect that marker rather than a line number.
        /// </summary>
        public DBInt Line
        {
            get
            {
                if (IsAccessRead("line")) return this.line;
                else return (MileRio.DBInt)MileRio.DBInt.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("line")) this.line = value;
            }
        }

        /// <summary>
        /// The access key is the field name, which is also the column name ServerLoad reads and
        /// ServerSave writes, so one string ties the check to the stored column.
        /// </summary>
        public DBString SqlCommand
        {
            get
            {
                if (IsAccessRead("sqlCommand")) return this.sqlCommand;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("sqlCommand")) this.sqlCommand = value;
            }
        }

        public DBString HlUradovaHL
        {
            get
            {
                if (IsAccessRead("hlUradovaHL")) return this.hlUradovaHL;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("hlUradovaHL")) this.hlUradovaHL = value;
            }
        }

        public DBString ErrorType
        {
            get
            {
                if (IsAccessRead("errorType")) return this.errorType;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("errorType")) this.errorType = value;
            }
        }

        public DBString OsVersion
        {
            get
            {
                if (IsAccessRead("osVersion")) return this.osVersion;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("osVersion")) this.osVersion = value;
            }
        }

        public DBString ErrorMessage
        {
            get
            {
                if (IsAccessRead("errorMessage")) return this.errorMessage;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("errorMessage")) this.errorMessage = value;
            }
        }

        public DBString CallStack
        {
            get
            {
                if (IsAccessRead("callStack")) return this.callStack;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("callStack")) this.callStack = value;
            }
        }

        public DBInt SqlMessageNumber
        {
            get
            {
                if (IsAccessRead("sqlMessageNumber")) return this.sqlMessageNumber;
                else return (MileRio.DBInt)MileRio.DBInt.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("sqlMessageNumber")) this.sqlMessageNumber = value;
            }
        }

        public DBInt SqlLineNumber
        {
            get
            {
                if (IsAccessRead("sqlLineNumber")) return this.sqlLineNumber;
                else return (MileRio.DBInt)MileRio.DBInt.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("sqlLineNumber")) this.sqlLineNumber = value;
            }
        }

        /// <summary>
        /// Like Session_ID, this property reads and writes the field without calling IsAccessRead
        /// or IsAccessWrite.
        /// </summary>
        public DBInt SPID
        {
            get { return this.spid; }
            set { this.spid = value; }
        }

        public DBString Port
        {
            get
            {
                if (IsAccessRead("port")) return this.port;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("port")) this.port = value;
            }
        }

        public DBString SqlServer
        {
            get
            {
                if (IsAccessRead("sqlServer")) return this.sqlServer;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("sqlServer")) this.sqlServer = value;
            }
        }

        /// <summary>
        /// This is the last checked property. As with the others, the key passed to the checks
        /// matches the column name used in ServerLoad and ServerSave.
        /// </summary>
        public DBString SqlProcName
        {
            get
            {
                if (IsAccessRead("sqlProcName")) return this.sqlProcName;
                else return (MileRio.DBString)MileRio.DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("sqlProcName")) this.sqlProcName = value;
            }
        }
        #endregion
    }
}
