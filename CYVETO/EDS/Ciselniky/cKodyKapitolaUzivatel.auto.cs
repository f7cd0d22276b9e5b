/*
 * Maps rows of the _eKodyKapitolaUzivatel data object, each pairing an isp_kodyka_id with a
 * cUzivatel_id, to a class with two GUID properties guarded per column by read and write access
 * checks. Server saves and hard deletes first run the inherited operation and then change the
 * cached version number kept under _eProjektUcastnik. Loading and saving copy the fields to and
 * from a DataRow directly. Static helpers build an instance from the caller's sId and run list
 * loads, counts, existence tests and single fetches. The expression-based helpers translate the
 * predicate into an SQL where clause and may replace the parameters object while doing so.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.EDS.Base;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class cKodyKapitolaUzivatel : cIsprofinCommunication
    {
        /// <summary>
        /// The version change runs only after base.ServerSave returns, so a save that throws leaves
        /// the cached version untouched.
        /// </summary>
        public override void ServerSave()
        {
            base.ServerSave();
            // The key is _eProjektUcastnik, not this class's SQLObjectName, so the change applies
            // to whatever is versioned under that name.
            CiselnikCacheCislaVerziServer.Instance.ZmenVerzi("_eProjektUcastnik");
        }

        /// <summary>
        /// Same order as ServerSave: the delete by guid runs first, then the _eProjektUcastnik
        /// version changes; a delete that throws leaves the version unchanged.
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            base.ServerHardDelete(guid);
            CiselnikCacheCislaVerziServer.Instance.ZmenVerzi("_eProjektUcastnik");
        }

        /// <summary>
        /// These fields back the two properties; loading and saving read and write them directly,
        /// outside the access checks.
        /// </summary>
        private DBGuid isp_kodyka_id;
        private DBGuid cUzivatel_id;

        #region Constructors

        private cKodyKapitolaUzivatel()
        {
        }

        public cKodyKapitolaUzivatel(DBGuid sId) : base(sId) { }

        #endregion

        #region Properties

        public DBGuid Isp_kodyka_id
        {
            // Without write access, assigning a different real GUID throws, while assigning the
            // AccessDeny marker or the GUID already held is ignored. With write access the value
            // is stored.
            set
            {
                if ((DBBool)!IsAccessWrite("isp_kodyka_id")
                    && value != (DBGuid)DBGuid.AccessDeny
                    && (DBBool)!isp_kodyka_id.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaUzivatel/isp_kodyka_id)");
                if (IsAccessWrite("isp_kodyka_id"))
                    isp_kodyka_id = value;
            }
            // When the column is unreadable, the getter returns the AccessDeny marker rather than
            // the stored GUID.
            get { return IsAccessRead("isp_kodyka_id") ? isp_kodyka_id : (DBGuid)DBGuid.AccessDeny; }
        }

        public DBGuid CUzivatel_id
        {
            // Same guard as Isp_kodyka_id, keyed on the cUzivatel_id access name, so each column's
            // write right is checked on its own.
            set
            {
                if ((DBBool)!IsAccessWrite("cUzivatel_id")
                    && value != (DBGuid)DBGuid.AccessDeny
                    && (DBBool)!cUzivatel_id.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaUzivatel/cUzivatel_id)");
                if (IsAccessWrite("cUzivatel_id"))
                    cUzivatel_id = value;
            }
            get { return IsAccessRead("cUzivatel_id") ? cUzivatel_id : (DBGuid)DBGuid.AccessDeny; }
        }

        #endregion

        #region SmallBaseObject: members

        public override string SQLObjectName
        {
            // Used as the source name for the count query in GetRecordsCount.
            get { return "_eKodyKapitolaUzivatel"; }
        }

        public enum Properties
        {
            /// <summary>
            /// Names selectable in SetPropertiesFromDataRow; they match the public property names,
            /// with ID added.
            /// </summary>
            ID, Isp_kodyka_id, CUzivatel_id
        }

        // ReSharper disable RedundantOverload.Global
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }
        // ReSharper restore RedundantOverload.Global

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Column values are turned into strings and then converted to DBGuid by the string
            // conversion; the column names must match those of the data object.
            isp_kodyka_id = dr["isp_kodyka_id"].ToString();
            cUzivatel_id = dr["cUzivatel_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // The raw .Value of each field is written, so the row receives the stored GUIDs
            // whatever the current access rights are.
            dr["isp_kodyka_id"] = isp_kodyka_id.Value;
            dr["cUzivatel_id"] = cUzivatel_id.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        public static List<cKodyKapitolaUzivatel> LoadToList(DBGuid sId,
            string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cKodyKapitolaUzivatel(sId).LoadToList<cKodyKapitolaUzivatel>(_where, _addp);
        }

        public static List<cKodyKapitolaUzivatel> LoadToList(DBGuid sId, DataTable dataTable)
        {
            // Builds the list from a DataTable the caller already has, instead of from a where
            // clause, so no query parameters are involved.
            return new cKodyKapitolaUzivatel(sId).LoadToList<cKodyKapitolaUzivatel>(dataTable);
        }

        public static List<cKodyKapitolaUzivatel> LoadToList(DBGuid sId,
            Expression<Func<cKodyKapitolaUzivatel, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // _addp is passed by ref, so whatever parameters object the visitor leaves there is
            // what the load receives, including when the caller passed null.
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null);
            return new cKodyKapitolaUzivatel(sId).LoadToList<cKodyKapitolaUzivatel>(_where, _addp);
        }

        // ReSharper disable once RedundantOverload.Global
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyKapitolaUzivatel, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            // As in LoadToList, the visitor may replace parameters before the count query uses it.
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null);
            var thisObjekt = new cKodyKapitolaUzivatel(sId);
            // The instance exists only to supply SQLObjectName; records are counted rather than
            // loaded.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(thisObjekt.SQLObjectName,
                sId, _where, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyKapitolaUzivatel, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            // Any positive count gives true, so the full count runs even when one match would
            // settle the answer.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        // ReSharper disable once RedundantOverload.Global
        public static cKodyKapitolaUzivatel GetSingleOrNull(DBGuid sId,
            Expression<Func<cKodyKapitolaUzivatel, bool>> expression,
            CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // parameters goes through the visitor by ref first, so the single fetch receives
            // whatever object the visitor left.
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null);
            var thisObjekt = new cKodyKapitolaUzivatel(sId);
            return thisObjekt.GetSingleOrNull<cKodyKapitolaUzivatel>(
                _where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cKodyKapitolaUzivatel GetSingle(DBGuid sId,
            Expression<Func<cKodyKapitolaUzivatel, bool>> expression,
            CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            // Same parameter handling as GetSingleOrNull; both message arguments are passed
            // unchanged to the inherited GetSingle.
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null);
            var thisObjekt = new cKodyKapitolaUzivatel(sId);
            return thisObjekt.GetSingle<cKodyKapitolaUzivatel>(
                _where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion
    }
}
