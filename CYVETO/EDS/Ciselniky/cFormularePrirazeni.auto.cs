/*
 * Maps rows of the _eFormularePrirazeni data object to a class with two string columns,
 * kodFormulare and nazev, each guarded by its own read and write access check. Loading fills the
 * fields from a DataRow and saving writes their raw values back into one, without going through
 * the checks that the public properties apply. Static helpers turn a LINQ expression into an SQL
 * where clause, then use it for a list load, a count, an existence test or a single-record fetch.
 * Each helper runs on a fresh instance built from the caller's sId.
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
    public class cFormularePrirazeni : cIsprofinCommunication
    {
        private DBString kodFormulare;
        private DBString nazev;

        #region Constructors

        /// <summary>
        /// Takes no sId, so public construction and every static helper below use the sId
        /// constructor instead.
        /// </summary>
        private cFormularePrirazeni()
        {
        }

        public cFormularePrirazeni(DBGuid sId) : base(sId) { }

        #endregion

        #region Properties

        public DBString KodFormulare
        {
            // Without write access the setter throws only when the caller tries to store a real
            // value that differs from the one held. Passing the AccessDeny marker or the current
            // value is ignored silently, so a value read back as AccessDeny can be assigned again
            // without error. With write access the value is stored as is.
            set
            {
                if ((DBBool)!IsAccessWrite("kodFormulare")
                    && value != (DBString)DBString.AccessDeny
                    && (DBBool)!kodFormulare.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eFormularePrirazeni/kodFormulare)");
                if (IsAccessWrite("kodFormulare"))
                    kodFormulare = value;
            }
            // Without read access callers get the AccessDeny marker instead of the stored code, so
            // code comparing the result must expect that marker.
            get { return IsAccessRead("kodFormulare") ? kodFormulare : (DBString)DBString.AccessDeny; }
        }

        public DBString Nazev
        {
            // Same guard as KodFormulare, keyed on the nazev access name. For example, without
            // write rights assigning the current name does nothing, while assigning a new one
            // throws.
            set
            {
                if ((DBBool)!IsAccessWrite("nazev")
                    && value != (DBString)DBString.AccessDeny
                    && (DBBool)!nazev.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eFormularePrirazeni/nazev)");
                if (IsAccessWrite("nazev"))
                    nazev = value;
            }
            get { return IsAccessRead("nazev") ? nazev : (DBString)DBString.AccessDeny; }
        }

        #endregion

        #region SmallBaseObject: members

        public override string SQLObjectName
        {
            // Used as the source name for the count query in GetRecordsCount.
            get { return "_eFormularePrirazeni"; }
        }

        public enum Properties
        {
            /// <summary>
            /// Names selectable in SetPropertiesFromDataRow; they match the public property names,
            /// with ID added.
            /// </summary>
            ID, KodFormulare, Nazev
        }

        // ReSharper disable RedundantOverload.Global
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Forwards the chosen enum values to the inherited generic overload typed on
            // Properties.
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }
        // ReSharper restore RedundantOverload.Global

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column goes through ToString and then the string-to-DBString conversion; a
            // DBNull column gives an empty string from ToString before that conversion.
            kodFormulare = dr["kodFormulare"].ToString();
            nazev = dr["nazev"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the fields, not the properties, so missing read rights never replace values
            // with AccessDeny on save. .Value is the raw value held in each DBString.
            dr["kodFormulare"] = kodFormulare.Value;
            dr["nazev"] = nazev.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        public static List<cFormularePrirazeni> LoadToList(DBGuid sId,
            string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cFormularePrirazeni(sId).LoadToList<cFormularePrirazeni>(_where, _addp);
        }

        public static List<cFormularePrirazeni> LoadToList(DBGuid sId,
            Expression<Func<cFormularePrirazeni, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The predicate is turned into SQL where text here, so it can only use what the
            // visitor can translate; the trailing null is passed through unchanged.
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return new cFormularePrirazeni(sId).LoadToList<cFormularePrirazeni>(_where, _addp);
        }

        // ReSharper disable once RedundantOverload.Global
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cFormularePrirazeni, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            var thisObjekt = new cFormularePrirazeni(sId);
            // The instance exists only to supply SQLObjectName; the count query runs directly
            // instead of loading records.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(thisObjekt.SQLObjectName,
                sId, _where, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cFormularePrirazeni, bool>> expression,
            CYVETODataProviderParameters parameters = null)
        {
            // Any positive count gives true, so the full count runs even when one match would
            // settle the answer.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        // ReSharper disable once RedundantOverload.Global
        public static cFormularePrirazeni GetSingleOrNull(DBGuid sId,
            Expression<Func<cFormularePrirazeni, bool>> expression,
            CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            var thisObjekt = new cFormularePrirazeni(sId);
            // The message argument is handed on unchanged to the inherited GetSingleOrNull
            // together with the built where clause.
            return thisObjekt.GetSingleOrNull<cFormularePrirazeni>(
                _where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cFormularePrirazeni GetSingle(DBGuid sId,
            Expression<Func<cFormularePrirazeni, bool>> expression,
            CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            var thisObjekt = new cFormularePrirazeni(sId);
            // Both message arguments are passed unchanged to the inherited GetSingle, which
            // decides when each is used.
            return thisObjekt.GetSingle<cFormularePrirazeni>(
                _where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion
    }
}
