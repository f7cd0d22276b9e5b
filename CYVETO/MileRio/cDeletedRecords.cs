/*
 * Maps rows of the cDeletedRecords SQL object to a SmallBaseObject with a date, login name, SQL
 * object name and columns string. Static helpers turn a LINQ expression into an SQL WHERE string
 * with CYVETOExpressionVisitorForLoadToList and the session id, then load, count or fetch single
 * records. Every public property checks IsAccessRead or IsAccessWrite on its column name. The
 * login name is taken from the server session when defaults are set and before saving. The insert
 * SQL can also derive it in the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Xml.Serialization;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Backing fields are read and written directly by the row-mapping overrides, which skips the
    /// per-column access checks of the public properties.
    /// </summary>
    [Serializable]
    public class cDeletedRecords : SmallBaseObject
    {
        private DBDateTime datum;
        private DBString loginName;
        private DBString sqlObjectName;
        private DBString columnsString;

        /// <summary>
        /// Names passed to SetPropertiesFromDataRow to choose which values to copy. ID has no
        /// backing field in this class.
        /// </summary>
        public enum Properties
        {
            ID,
            Datum,
            LoginName,
            SqlObjectName,
            ColumnsString,
        }

        /// <summary>
        /// The value goes through the LoginName setter, so if write access is denied and the
        /// session login differs from the current value, OnlyInformationException is thrown.
        /// </summary>
        public override void DataVychozi()
        {
            base.DataVychozi();

            LoginName = ServerSession.GetUserSessionInfo(SessionId).LoginName;
        }

        protected override void ServerSaveMDA()
        {
            // Set before the base save runs, so the session user is already in place when saving
            // starts.
            LoginName = ServerSession.GetUserSessionInfo(SessionId).LoginName;
            base.ServerSaveMDA();
        }
        private cDeletedRecords() { }
        public cDeletedRecords(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cDeletedRecords"; }
        }

        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// DataRow values are converted with ToString and assigned to the DB wrapper fields. A
        /// DBNull column becomes an empty string here.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            datum = dr["datum"].ToString();
            loginName = dr["loginName"].ToString();
            sqlObjectName = dr["sqlObjectName"].ToString();
            columnsString = dr["columnsString"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["datum"] = datum.Value;
            dr["loginName"] = loginName.Value;
            dr["sqlObjectName"] = sqlObjectName.Value;
            dr["columnsString"] = columnsString.Value;
        }


        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }


        public static List<cDeletedRecords> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cDeletedRecords(sId).LoadToList<cDeletedRecords>(_where, _addp);
        }

        public static List<cDeletedRecords> LoadToList(DBGuid sId,
            System.Linq.Expressions.Expression<Func<cDeletedRecords, bool>> expression,
            CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cDeletedRecords(sId).LoadToList<cDeletedRecords>(sqlWhere, _addp);
        }


        /// <summary>
        /// A temporary instance is created only to read SQLObjectName for the select-count call.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cDeletedRecords, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            var sqlObjectName = new cDeletedRecords(sId).SQLObjectName;

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(sqlObjectName, sId, sqlWhere, parameters);
        }


        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cDeletedRecords, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Example: a count of 3 gives true, and a count of 0 gives false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static cDeletedRecords GetSingleOrNull(DBGuid sId,
            System.Linq.Expressions.Expression<Func<cDeletedRecords, bool>> expression,
            CYVETODataCommunication.CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            // The message text is forwarded unchanged to the base GetSingleOrNull.
            return new cDeletedRecords(sId).GetSingleOrNull<cDeletedRecords>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cDeletedRecords GetSingle(DBGuid sId,
            System.Linq.Expressions.Expression<Func<cDeletedRecords, bool>> expression,
            CYVETODataCommunication.CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cDeletedRecords(sId).GetSingle<cDeletedRecords>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        [XmlIgnore]
        public override Dictionary<string, string> InsertValuesSQL
        {
            get
            {
                return new Dictionary<string, string> { { "LoginName", "(case when @loginName is null then dbo.fnc_GetLoginFromsession(@sessionid) else @loginName end)" } };
            }
        }

        public DBDateTime Datum
        {
            set
            {
                // Throws only when all three hold: no write right, the value is not the AccessDeny
                // sentinel, and it differs from the stored value. Writing back an unchanged value
                // or AccessDeny without the right does nothing.
                if ((
                    !(IsAccessWrite("datum"))
                     && value != DBDateTime.AccessDeny)
                     && (!(datum.Equals(value))))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDeletedRecords/datum)");

                if (IsAccessWrite("datum")) datum = value;
            }
            // Without read access the getter returns DBDateTime.AccessDeny instead of the stored
            // date. Assigning that value back is ignored by the setter.
            get
            {
                if (IsAccessRead("datum")) return datum;
                else return DBDateTime.AccessDeny;
            }
        }

        /// <summary>
        /// Same access pattern as Datum, keyed by "loginName". DataVychozi and ServerSaveMDA also
        /// write through this setter.
        /// </summary>
        public DBString LoginName
        {
            set
            {
                if ((
                    !(IsAccessWrite("loginName"))
                     && value != DBString.AccessDeny)
                     && (!(loginName.Equals(value))))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDeletedRecords/loginName)");

                if (IsAccessWrite("loginName")) loginName = value;
            }
            get
            {
                if (IsAccessRead("loginName")) return loginName;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Same guarded read and write as Datum, keyed by "sqlObjectName".
        /// </summary>
        public DBString SqlObjectName
        {
            set
            {
                if ((
                    !(IsAccessWrite("sqlObjectName"))
                     && value != DBString.AccessDeny)
                     && (!(sqlObjectName.Equals(value))))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDeletedRecords/sqlObjectName)");

                if (IsAccessWrite("sqlObjectName")) sqlObjectName = value;
            }
            get
            {
                if (IsAccessRead("sqlObjectName")) return sqlObjectName;
                else return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Same guarded read and write as Datum, keyed by "columnsString". A denied read yields
        /// DBString.AccessDeny.
        /// </summary>
        public DBString ColumnsString
        {
            set
            {
                if ((
                    !(IsAccessWrite("columnsString"))
                     && value != DBString.AccessDeny)
                     && (!(columnsString.Equals(value))))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cDeletedRecords/columnsString)");

                if (IsAccessWrite("columnsString")) columnsString = value;
            }
            get
            {
                if (IsAccessRead("columnsString")) return columnsString;
                else return DBString.AccessDeny;
            }
        }
    }
}
