/*
 * Reads rows of the cUzivatelSkupina table, left-joined to cUzivatel and cSkupinaUziv, into lists
 * of this type. Callers filter with named additional parameters plus either a raw where string or
 * a LINQ predicate. The predicate path builds a property-to-column mapping from the attributes on
 * the properties and passes it to CYVETOExpressionVisitorForLoadToList, which turns the predicate
 * into SQL where text and adds its parameters. Every list path ends by configuring a fresh
 * instance and calling LoadDataFromDataStore and then GetList. GetRecordsCount feeds the same
 * where text to a count query instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    [Serializable()]
    public class cUzivatelSkupinaDetailP2O : Base4P2O<cUzivatelSkupinaDetailP2O, SmallBaseObject>
    {
        /// <summary>
        /// Keys are turned into strings with ToString, so each member's name becomes the parameter
        /// name; for example, cUzivatel_id is sent as "cUzivatel_id". Renaming a member changes the
        /// parameter that gets sent.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            cSkupinaUziv_id,
            cUzivatel_id,
            jenPlatneUzivatele,
            orderby,
            join,
        }

        #region Serializable

        #endregion Serializable

        /// <summary>
        /// The same literal is repeated in GetRecordsCount, so both must change together or the
        /// list and the count will query different sources.
        /// </summary>
        protected override String ProcedureName { get { return "c" + "UzivatelSkupinaDetail"; } }

        /// <summary>
        /// The other public overload differs only in its third parameter type, so a call that omits
        /// it or passes a bare null matches both; naming _where or expression picks one.
        /// </summary>
        public static List<cUzivatelSkupinaDetailP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, String _where = null)
        {
            return getListFromDBStore(sId, _addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value), _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
        }

        #region Move to OLD1
        /// <summary>
        /// Core loader that every list path reaches. Filters are stored on a new instance before
        /// loading, so concurrent calls share no state. The cardinality mode and both message texts
        /// are passed unchanged to LoadDataFromDataStore.
        /// </summary>
        static List<cUzivatelSkupinaDetailP2O> getListFromDBStore(DBGuid sId, Dictionary<String, object> _addParams = null, String _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
        {
            cUzivatelSkupinaDetailP2O objBM = new cUzivatelSkupinaDetailP2O();

            // A null dictionary leaves the instance with no additional parameters; the dictionary
            // cannot hold duplicate keys.
            if (_addParams != null)
                foreach (KeyValuePair<String, Object> k in _addParams)
                    objBM.SetAdditionalParam(k.Key, k.Value);

            objBM.Where = _where;

            // Must run after the parameters and Where are set, because the load reads them from
            // this instance.
            objBM.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

            return objBM.GetList();
        }
        //Возвращает список объктов по parameters с either where или expression
        public static List<cUzivatelSkupinaDetailP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, Expression<Func<cUzivatelSkupinaDetailP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
        }
        /// <summary>
        /// Converts the enum-keyed parameters to the provider's parameter collection, lets the
        /// visitor append the predicate's parameters to it, and then hands the collection with the
        /// generated where text to the string-keyed loader.
        /// </summary>
        static List<cUzivatelSkupinaDetailP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, Expression<Func<cUzivatelSkupinaDetailP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
        {
            var mapping = Base4P2O<cUzivatelSkupinaDetailP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(cUzivatelSkupinaDetailP2O));
            var cyvetoDataCommunicationParameters = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(_addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value));
            // Passed by ref because the visitor may add parameters to the collection or replace
            // it. Both the returned text and the collection must go to the query together.
            var composedWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref cyvetoDataCommunicationParameters, mapping);
            return getListFromDBStore(sId, cyvetoDataCommunicationParameters, composedWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            string parameter = _param.ToString();
            SetAdditionalParam(parameter, _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string parameter = _param.ToString();
            return GetAdditionalParam(parameter);
        }
        #endregion

        /// <summary>
        /// Builds the query from typed CYVETOWhereParamsDef filters and an order-by dictionary
        /// instead of string-keyed parameters.
        /// </summary>
        private static List<cUzivatelSkupinaDetailP2O> GetListFromDBStoreNew(DBGuid sId, cUzivatelSkupinaDetailP2O.CYVETOWhereParamsDef whereParams = null, Expression<Func<cUzivatelSkupinaDetailP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            var objBM = new cUzivatelSkupinaDetailP2O();
            // Must precede SetWhereStringFromExpressinTree, which passes sessionId to the visitor.
            objBM.sessionId = sId;
            objBM.cyvetoOrderByColumns = orderByColumns;
            objBM.SetWhereStringFromExpressinTree(expression);
            // A null here is harmless, since the CYVETOWhereParams getter creates an empty filter
            // set on the next read.
            objBM.CYVETOWhereParams = whereParams;
            objBM.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All);
            return objBM.GetList();
        }

        /// <summary>
        /// Composes the where text and parameters in the same way as the expression list loader,
        /// but asks the store for a row count.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cUzivatelSkupinaDetailP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            var mapping = Base4P2O<cUzivatelSkupinaDetailP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(cUzivatelSkupinaDetailP2O));
            var cyvetoDataCommunicationParameters = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));
            var composedWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref cyvetoDataCommunicationParameters, mapping);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("c" + "UzivatelSkupinaDetail", sId, composedWhere, cyvetoDataCommunicationParameters);
        }

        /// <summary>
        /// Runs the full count and compares it with zero; for example, a count of 3 gives true and
        /// 0 gives false.
        /// </summary>
        public static Boolean ExistsRecords(DBGuid sId, Expression<Func<cUzivatelSkupinaDetailP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// After the SingleOrNull load, SingleOrDefault returns null for an empty list and throws
        /// InvalidOperationException if the list still holds more than one row.
        /// </summary>
        public static cUzivatelSkupinaDetailP2O GetSingleOrNull(DBGuid sId, Expression<Func<cUzivatelSkupinaDetailP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, String textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Single throws InvalidOperationException if the returned list is empty or holds more than
        /// one row.
        /// </summary>
        public static cUzivatelSkupinaDetailP2O GetSingle(DBGuid sId, Expression<Func<cUzivatelSkupinaDetailP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
        }

        #region Query Definition

        /// <summary>
        /// Each attribute string is the SQL column that GetMDASQLSelectColumnMapping links to the
        /// property. A predicate on a property is written against that column, so the text must
        /// match an alias and column in GetSSWSQLFromAndJoins.
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cUzivatel_id")]
        public DBGuid CUzivatel_id { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cSkupinaUziv_id")]
        public DBGuid CSkupinaUziv_id { get; set; }
        /// <summary>
        /// UZ and SU columns come through left joins, so they are null on rows whose user or group
        /// row is not found.
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("UZ.login")]
        public DBString Login { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("UZ.platnostOd")]
        public DBDateTime PlatnostOdUzivatel { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("UZ.platnostDo")]
        public DBDateTime PlatnostDoUzivatel { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("UZ.generalMail")]
        public DBBool GeneralMail { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("UZ.cZamestnanec_id")]
        public DBGuid CZamestnanec_id { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("UZ.cZamestnanecNotNull")]
        public DBString CZamestnanecNotNull { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("SU.kod")]
        public DBString KodSkupina { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("SU.nazev")]
        public DBString NazevSkupina { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("SU.popis")]
        public DBString PopisSkupina { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("SU.platnostOd")]
        public DBDateTime PlatnostOdSkupina { get; set; }
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("SU.platnostDo")]
        public DBDateTime PlatnostDoSkupina { get; set; }

        public override Boolean UkladatPrimoPresSQL { get { return false; } }

        public override bool GetCYVETOUseUcetniRok() { return false; }

        public override bool GetCYVETOUseSelectDistinct() { return false; }

        /// <summary>
        /// The getter never returns null, because it creates an empty filter set when none exists.
        /// The cast is needed because the stored field has the base class type.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams { get { if (cyvetoWhereParams == null) { cyvetoWhereParams = new CYVETOWhereParamsDef(); } return (CYVETOWhereParamsDef)cyvetoWhereParams; } set { cyvetoWhereParams = value; } }
        /// <summary>
        /// Null means no ordering. GetOrderByString reads this field directly, so reading the
        /// public property first turns null into an empty dictionary.
        /// </summary>
        Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns { get { if (cyvetoOrderByColumns == null) { cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>(); } return cyvetoOrderByColumns; } set { cyvetoOrderByColumns = value; } }
        /// <summary>
        /// Starts from a null parameter collection so the visitor creates its own. Generated
        /// parameters are then copied into the additional parameters, so the where text and its
        /// values reach the load together. The text is both stored in whereFromExpression and
        /// returned.
        /// </summary>
        protected String SetWhereStringFromExpressinTree(Expression<Func<cUzivatelSkupinaDetailP2O, bool>> expression)
        {
            var mapping = Base4P2O<cUzivatelSkupinaDetailP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(cUzivatelSkupinaDetailP2O));
            CYVETODataCommunication.CYVETODataProviderParameters cyvetoDataCommunicationParameters = null;
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, ref cyvetoDataCommunicationParameters, mapping);
            if (cyvetoDataCommunicationParameters != null)
            {
                foreach (var item in cyvetoDataCommunicationParameters)
                {
                    SetAdditionalParam(item.Key, item.Value);
                }
            }
            return whereFromExpression;
        }
        protected override String GetOrderByString()
        {
            String vyraz = null;

            // Entries keyed None are dropped, Ascending and Descending become "asc" and "desc",
            // and any other value is sent by its name. For example, {login: Descending, None:
            // Ascending} becomes {"login": "desc"}.
            if (cyvetoOrderByColumns != null)
                vyraz = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()));

            return vyraz;
        }

        /// <summary>
        /// Declared with new, so it hides the base class's nested type of the same name and adds
        /// filters specific to this query.
        /// </summary>
        [System.Serializable]
        public new class CYVETOWhereParamsDef : Base4P2O<cUzivatelSkupinaDetailP2O, SmallBaseObject>.SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
            {
                this.CSkupinaUziv_id = null;
                this.CUzivatel_id = null;
                this.JenPlatneUzivatele = null;
            }
            String cSkupinaUziv_id_expression { get { return "HL.cSkupinaUziv_id" + " = @cSkupinaUziv_id"; } }
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid CSkupinaUziv_id { get; set; }
            String cUzivatel_id_expression { get { return "HL.cUzivatel_id" + " = @cUzivatel_id"; } }
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid CUzivatel_id { get; set; }
            /// <summary>
            /// getdate() is evaluated on the database server when the query runs, so validity is
            /// judged by server time rather than client time. Rows whose user join found nothing
            /// fail this test and are left out. With JenPlatneUzivatele false the test is skipped.
            /// </summary>
            String jenPlatneUzivatele_expression { get { return "@jenPlatneUzivatele = 0 or (dbo.fnc_ValidOdDo(UZ.platnostOd, UZ.platnostDo, getdate())=1 and UZ.deleted=0)"; } }
            [System.ComponentModel.DefaultValue(null)]
            public DBBool JenPlatneUzivatele { get; set; }

            String id_expression { get { return "HL.[id] = @id"; } }
            /// <summary>
            /// A set Id takes precedence, and all other filters are ignored. Otherwise each filter
            /// that is not null adds its fragment. With no filter set, the result is null. For
            /// example, CSkupinaUziv_id set and JenPlatneUzivatele true adds two fragments, and the
            /// second gets "1", so its "= 0" branch is false and the validity test applies.
            /// </summary>
            public override string GetComposedWhere()
            {
                string where = null;
                if (!Id.IsNull)
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
                else
                {

                    if (!CSkupinaUziv_id.IsNull)
                        where = addWhereParamToWhere(where, cSkupinaUziv_id_expression, "@cSkupinaUziv_id", "'" + CSkupinaUziv_id.ToString() + "'");
                    if (!CUzivatel_id.IsNull)
                        where = addWhereParamToWhere(where, cUzivatel_id_expression, "@cUzivatel_id", "'" + CUzivatel_id.ToString() + "'");
                    // The flag is sent as the literal 1 or 0 to match the comparison inside
                    // jenPlatneUzivatele_expression.
                    if (!JenPlatneUzivatele.IsNull)
                        where = addWhereParamToWhere(where, jenPlatneUzivatele_expression, "@jenPlatneUzivatele", JenPlatneUzivatele.IsTrue ? "1" : "0");
                }
                return where;
            }
        }

        /// <summary>
        /// Member names are used through ToString as order-by column names, so each must equal a
        /// ColumnName in GetSSWSQLSelectColumns. None is filtered out by GetOrderByString and never
        /// reaches SQL.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            cUzivatel_id,
            cSkupinaUziv_id,
            login,
            platnostOdUzivatel,
            platnostDoUzivatel,
            generalMail,
            cZamestnanec_id,
            cZamestnanecNotNull,
            kodSkupina,
            nazevSkupina,
            popisSkupina,
            platnostOdSkupina,
            platnostDoSkupina,
        }

        /// <summary>
        /// ColumnAlias is set where the output name differs from the source column. This keeps
        /// UZ.platnostOd and SU.platnostOd apart as platnostOdUzivatel and platnostOdSkupina.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails(){ ColumnName = "id", ColumnExpression = "HL.[id]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "cUzivatel_id", ColumnExpression = "HL.[cUzivatel_id]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "cSkupinaUziv_id", ColumnExpression = "HL.[cSkupinaUziv_id]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "login", ColumnExpression = "UZ.login" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "platnostOdUzivatel", ColumnAlias = "platnostOdUzivatel", ColumnExpression = "UZ.platnostOd" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "platnostDoUzivatel", ColumnAlias = "platnostDoUzivatel", ColumnExpression = "UZ.platnostDo" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "generalMail", ColumnExpression = "UZ.generalMail" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "cZamestnanec_id", ColumnExpression = "UZ.cZamestnanec_id" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "cZamestnanecNotNull", ColumnExpression = "UZ.cZamestnanecNotNull" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "kodSkupina", ColumnAlias = "kodSkupina", ColumnExpression = "SU.kod" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "nazevSkupina", ColumnAlias = "nazevSkupina", ColumnExpression = "SU.nazev" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "popisSkupina", ColumnAlias = "popisSkupina", ColumnExpression = "SU.popis" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "platnostOdSkupina", ColumnAlias = "platnostOdSkupina", ColumnExpression = "SU.platnostOd" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "platnostDoSkupina", ColumnAlias = "platnostDoSkupina", ColumnExpression = "SU.platnostDo" },
            };
        }

        /// <summary>
        /// HL is the base table. Both joins are left joins on id, so a link row is kept even when
        /// its user or group row is missing. Each dictionary key equals the alias used in the
        /// column expressions and mapping attributes.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails =
                {
                    TableName = "cUzivatelSkupina",
                    Alias = "HL"
                },
                JoinsDetails = 
                {
                    { "UZ", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){
                        IsLeftJoin= true,
                        TableName = "cUzivatel",
                        Alias = "UZ",
                        Conditions = @"HL.cUzivatel_id = UZ.id"
                    } },
                    { "SU", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){
                        IsLeftJoin= true,
                        TableName = "cSkupinaUziv",
                        Alias = "SU",
                        Conditions = @"HL.cSkupinaUziv_id = SU.id"
                    } },
                }
            };
        }
        #endregion

        #region ==================== SSOW ====================

        /// <summary>
        /// Returning null adds no fixed condition, so only the caller's filters limit the rows.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }
        #endregion
    }
}
