/*
 * Maps one record of the cSynchroDatLog data object, with columns casZapisu, typAkce and
 * obsahLogu, to an object derived from SmallBaseObject. The Fill overrides move these three values
 * between a DataRow and private fields. The properties wrap each field in the same per-column read
 * and write checks that cDefiniceSynchroDat uses. Static helpers create a temporary instance from
 * sId and turn a predicate into a where clause through CYVETOExpressionVisitorForLoadToList. They
 * then call the base class's generic load, count and single-record methods.
 */
using System;
using System.Collections.Generic;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio.Exceptions;
using System.Linq.Expressions;
using System.Data;

namespace CYVETO.Sys.SynchroDat
{
    [Serializable]
    public class cSynchroDatLog : SmallBaseObject
    {
        private DBDateTime casZapisu;
        private DBString typAkce;
        private DBString obsahLogu;

        /// <summary>
        /// Private, so every instance created outside the class gets an sId.
        /// </summary>
        private cSynchroDatLog() { }
        public cSynchroDatLog(DBGuid sId) : base(sId) { }

        public override string SQLObjectName { get { return "cSynchroDatLog"; } }
        
        /// <summary>
        /// Members name the three columns plus ID; the SetPropertiesFromDataRow overload below
        /// takes them to select which values to copy.
        /// </summary>
        public enum Properties
        {
            ID = 0,
            CasZapisu = 1,
            TypAkce = 2,
            ObsahLogu = 3
        }


        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// All three columns, the time included, are read through ToString. If casZapisu holds a
        /// DateTime, it is formatted with the current culture before the DBDateTime conversion
        /// reads the text, and a NULL becomes an empty string.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.casZapisu = dr["casZapisu"].ToString();
            this.typAkce = dr["typAkce"].ToString();
            this.obsahLogu = dr["obsahLogu"].ToString();
        }
        /// <summary>
        /// Uses the same column names as the load method, so the two must change together.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["casZapisu"] = this.casZapisu.Value;
            dr["typAkce"] = this.typAkce.Value;
            dr["obsahLogu"] = this.obsahLogu.Value;

        }
        
        public override bool JeToModelovanyObjekt { get { return true; } }

        #region LoadToList

        /// <summary>
        /// Unlike cDefiniceSynchroDat there is no DataTable overload; both overloads reach the base
        /// class's LoadToList through a temporary instance.
        /// </summary>
        public static List<cSynchroDatLog> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cSynchroDatLog(sId).LoadToList<cSynchroDatLog>(_where, _addp);
        }
        public static List<cSynchroDatLog> LoadToList(DBGuid sId, Expression<Func<cSynchroDatLog, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cSynchroDatLog(sId).LoadToList<cSynchroDatLog>(where, _addp);
        }

        /// <summary>
        /// Takes the object name from SQLObjectName of a temporary instance so the count runs
        /// against the same object as loading.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cSynchroDatLog, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            string objectName = new cSynchroDatLog(sId).SQLObjectName;

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(objectName, sId, where, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cSynchroDatLog, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// GetSingleOrNull and GetSingle differ only in the extra message text that GetSingle
        /// passes for the no-record case.
        /// </summary>
        public static cSynchroDatLog GetSingleOrNull(DBGuid sId, Expression<Func<cSynchroDatLog, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cSynchroDatLog(sId).GetSingleOrNull<cSynchroDatLog>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cSynchroDatLog GetSingle(DBGuid sId, Expression<Func<cSynchroDatLog, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cSynchroDatLog(sId).GetSingle<cSynchroDatLog>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }


        #endregion LoadToList endregion

        #region Properties

        /// <summary>
        /// Setters throw OnlyInformationException only when write access is missing, the value is
        /// not AccessDeny, and it differs from the field. For example, without write access,
        /// assigning the current time value again does nothing. Getters return the AccessDeny
        /// sentinel when read access is missing.
        /// </summary>
        public DBDateTime CasZapisu
        {
            set
            { if ((DBBool)!this.IsAccessWrite("casZapisu") && value != DBDateTime.AccessDeny && (DBBool)!this.casZapisu.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSynchroDatLog/casZapisu)"); } if (this.IsAccessWrite("casZapisu")) { this.casZapisu = value; }}
            get { if (IsAccessRead("casZapisu")) return casZapisu; else return DBDateTime.AccessDeny; }
        }
        public DBString TypAkce
        {
            set
            { if ((DBBool)!this.IsAccessWrite("typAkce") && value != DBString.AccessDeny && (DBBool)!this.typAkce.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSynchroDatLog/typAkce)"); } if (this.IsAccessWrite("typAkce")) { this.typAkce = value; }}
            get { if (IsAccessRead("typAkce")) return typAkce; else return DBString.AccessDeny; }
        }
        public DBString ObsahLogu
        {
            set
            { if ((DBBool)!this.IsAccessWrite("obsahLogu") && value != DBString.AccessDeny && (DBBool)!this.obsahLogu.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cSynchroDatLog/obsahLogu)"); } if (this.IsAccessWrite("obsahLogu")) { this.obsahLogu = value; }}
            get { if (IsAccessRead("obsahLogu")) return obsahLogu; else return DBString.AccessDeny; }
        }
        
        #endregion Properties endregion
    }
}
