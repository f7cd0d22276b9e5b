/*
 * Maps rows of isp_eKodyAgendy to objects with four fields, each guarded by per-field read and
 * write checks from the base class. Loading fills the private fields straight from a DataRow, and
 * saving copies their Value back; neither goes through the property access checks. The static
 * helpers create a throwaway instance only to reach the generic instance loaders. Lambda queries
 * are first turned into a SQL where string by CYVETOExpressionVisitorForLoadToList, with sId
 * passed along to both the visitor and the instance.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;

using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class isp_eKodyAgendy : SmallHistoricObject, IPlatnostOdDo
    {
        #region CYVETOExpressionIsAktual
        /// <summary>
        /// Always returns true, so no record is treated as out of date here, whatever its
        /// PlatnostOd and PlatnostDo hold.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }
        #endregion
    
        #region Properties definition
        public enum Properties
        {
            ID,
            KodAgendy,
            NazevAgendy,
            PlatnostOd,
            PlatnostDo
        }
        #endregion
        #region Default Constructor
        /// <summary>
        /// Kept private so outside code must supply an sId through the public constructor.
        /// </summary>
        private isp_eKodyAgendy(){}
        #endregion
        #region Private variables
        private DBString kodAgendy;
        private DBString nazevAgendy;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion
        #region Public constructors
        public isp_eKodyAgendy(DBGuid sId) : base(sId) {}
        #endregion
        #region SQLObjectName
        /// <summary>
        /// Table or view name used by the base loaders and by GetRecordsCount for its count query.
        /// </summary>
        public override string SQLObjectName { get { return "isp_eKodyAgendy";}}
        #endregion
        #region Set properties from datarow
        /// <summary>
        /// Forwards the chosen Properties values to the base implementation, which decides which
        /// columns are copied.
        /// </summary>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }
        #endregion
        #region Properies
        public DBString KodAgendy
        {
            // Throws only when write access is denied, the value is not the AccessDeny marker, and
            // it differs from the current field. Assigning an equal value or AccessDeny without
            // write access is silently ignored. For example, a caller who read AccessDeny from the
            // getter can assign it back without an error.
            set { if ((DBBool)!IsAccessWrite("kodAgendy") && value != DBString.AccessDeny && (DBBool)!kodAgendy.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyAgendy/kodAgendy)"); }  if (IsAccessWrite("kodAgendy")) kodAgendy = value;  }
            // Without read access, callers get the AccessDeny marker instead of the stored value.
            get { if (IsAccessRead("kodAgendy")) return kodAgendy; else return DBString.AccessDeny; }
        }
        public DBString NazevAgendy
        {
            // Same write and read rules as KodAgendy, applied to the nazevAgendy field.
            set { if ((DBBool)!IsAccessWrite("nazevAgendy") && value != DBString.AccessDeny && (DBBool)!nazevAgendy.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyAgendy/nazevAgendy)"); }  if (IsAccessWrite("nazevAgendy")) nazevAgendy = value;  }
            get { if (IsAccessRead("nazevAgendy")) return nazevAgendy; else return DBString.AccessDeny; }
        }
        public DBDateTime PlatnostOd
        {
            // Same write and read rules as KodAgendy, applied to the platnostOd field.
            set { if ((DBBool)!IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && (DBBool)!platnostOd.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyAgendy/platnostOd)"); }  if (IsAccessWrite("platnostOd")) platnostOd = value;  }
            get { if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny; }
        }
        public DBDateTime PlatnostDo
        {
            // Same write and read rules as KodAgendy, applied to the platnostDo field.
            set { if ((DBBool)!IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && (DBBool)!platnostDo.Equals(value)) { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyAgendy/platnostDo)"); }  if (IsAccessWrite("platnostDo")) platnostDo = value;  }
            get { if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny; }
        }
        #endregion
        #region FillPropertiesFromDTRowAfterLoadMDA
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column passes through ToString before the cast, so a DBNull column reaches the
            // conversion as an empty string. The dates are also converted from text rather than
            // taken as DateTime.
            kodAgendy = (DBString)dr["kodAgendy"].ToString();
            nazevAgendy = (DBString)dr["nazevAgendy"].ToString();
            platnostOd = (DBDateTime)dr["platnostOd"].ToString();
            platnostDo = (DBDateTime)dr["platnostDo"].ToString();
        }
        #endregion
        #region FillDTRowFromPropertiesBeforeSaveMDA
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the raw fields, not the properties, so saving is not limited by read rights.
            // The column names must match those read in FillPropertiesFromDataRowAfterLoadMDA.
            dr["kodAgendy"] = kodAgendy.Value;
            dr["nazevAgendy"] = nazevAgendy.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
        }
        #endregion
        #region JeToModelovanyObjekt
        public override bool JeToModelovanyObjekt { get { return true; } }
        #endregion
        #region LoadToList
        public static List<isp_eKodyAgendy> LoadToList(DBGuid sId,
                                             string _where = null,
                                             CYVETODataProviderParameters _addp = null)
        {
            // The new instance exists only to carry sId into the generic loader. A null _where is
            // handed on unchanged.
            return new isp_eKodyAgendy(sId).LoadToList<isp_eKodyAgendy>(_where, _addp);
        }
        #endregion
        #region LoadToList(DataTable)
        public static List<isp_eKodyAgendy> LoadToList(DBGuid sId, DataTable dataTable)
        {
            // Builds objects from rows the caller has already loaded, instead of querying by
            // SQLObjectName.
            return new isp_eKodyAgendy(sId).LoadToList<isp_eKodyAgendy>(dataTable);
        }
        #endregion
        #region LoadToList(Expression)
        public static List<isp_eKodyAgendy> LoadToList(DBGuid sId,
                                             Expression<Func<isp_eKodyAgendy, bool>> expression,
                                             CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated to SQL text before loading, so it can only use what the
            // visitor can translate.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new isp_eKodyAgendy(sId).LoadToList<isp_eKodyAgendy>(where, _addp);
        }
        #endregion
        #region GetSQLCount(customDataProviderParams)
        //zjisti pocet zaznamu splnujici podminku ve where,
        //where muze obsahovat podminky ala [where] part a take @parametr,
        //ktere se musi predat pres custom parameters
        public static int GetRecordsCount(DBGuid sId,
                                     Expression<Func<isp_eKodyAgendy, bool>> expression,
                                     CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // A fresh instance supplies only the object name; the rows themselves are never
            // loaded.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new isp_eKodyAgendy(sId).SQLObjectName, sId, where, parameters);
        }
        #endregion
        #region Exists
        public static bool ExistsRecords(DBGuid sId,
                                           Expression<Func<isp_eKodyAgendy, bool>> expression,
                                           CYVETODataProviderParameters parameters = null)
        {
            // True when at least one row matches; this costs one count query rather than loading
            // the rows.
            return GetRecordsCount(sId, expression, parameters) > 0;	
        }
        #endregion
        #region GetSingle(Expression)
        public static isp_eKodyAgendy GetSingleOrNull(DBGuid sId,
                                             Expression<Func<isp_eKodyAgendy, bool>> expression,
                                             CYVETODataProviderParameters parameters = null,
                                             string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The text is handed to the base method for the case where more than one row matches.
            return new isp_eKodyAgendy(sId).GetSingleOrNull<isp_eKodyAgendy>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        #endregion
        #region GetSingle(Expression)
        public static isp_eKodyAgendy GetSingle(DBGuid sId,
                                         Expression<Func<isp_eKodyAgendy, bool>> expression,
                                         CYVETODataProviderParameters parameters = null,
                                         string textProViceZaznamuOnlyMessageBoxException = null,
                                         string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Unlike GetSingleOrNull, this also takes a text for the case where no row matches.
            return new isp_eKodyAgendy(sId).GetSingle<isp_eKodyAgendy>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion
    }
}
