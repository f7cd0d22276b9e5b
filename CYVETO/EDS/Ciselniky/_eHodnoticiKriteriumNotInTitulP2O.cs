/*
 * Loads, counts and checks records through the data-store procedure named
 * "_eHodnoticiKriteriumNotInTitul". Its SELECT, FROM and fixed WHERE pieces read
 * isp_eHodnoticiKriteriumTitul (alias HL), left-joined to isp_eKodyHodnoticiKriterium (alias KHK).
 * Each static entry point creates a fresh instance and copies any enum-keyed additional parameters
 * into it. It sets a WHERE string, which is either passed in or translated from a LINQ predicate
 * using the column mapping for this type. It then calls LoadDataFromDataStore and returns GetList.
 * Single-record and count helpers are built on the same path, and the fixed condition always
 * narrows the result by validity and by an @id parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.MileRio;
using System.Data;
using CYVETO.Sys.SQLUtils;
using CYVETO.Sys;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class _eHodnoticiKriteriumNotInTitulP2O : Base4P2O<_eHodnoticiKriteriumNotInTitulP2O, SmallBaseObject>
    {
        private DBGuid _id;
        /// <summary>
        /// The attribute gives the SQL column expression for this property, such as HL.id. The
        /// type-wide column mapping passed to CYVETOExpressionVisitorForLoadToList.GetSQLWhere is
        /// built from these attributes, so predicates on the property can be written as SQL.
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private DBInt _lastVersion;
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion
        {
            get { return _lastVersion; }
            set { _lastVersion = value; }
        }

        private DBString _nazev;
        /// <summary>
        /// Nazev comes from the left-joined KHK table, so it can be null when an HL row has no
        /// matching isp_eKodyHodnoticiKriterium row.
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KHK.nazev")]
        public DBString Nazev
        {
            get { return _nazev; }
            set { _nazev = value; }
        }

        private DBDateTime _platnostOd;
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd
        {
            get { return _platnostOd; }
            set { _platnostOd = value; }
        }

        private DBDateTime _platnostDo;
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo
        {
            get { return _platnostDo; }
            set { _platnostDo = value; }
        }

        /// <summary>
        /// Unlike the properties above, this one and the next have no MDASQLSelectColumnMapping
        /// attribute.
        /// </summary>
        private DBGuid _eKodyHodnoticiKriteriumTyp_id;
        public DBGuid EKodyHodnoticiKriteriumTyp_id
        {
            get { return _eKodyHodnoticiKriteriumTyp_id; }
            set { _eKodyHodnoticiKriteriumTyp_id = value; }
        }

        private DBGuid _eHodnoticiKriteriumTitul_id;
        public DBGuid EHodnoticiKriteriumTitul_id
        {
            get { return _eHodnoticiKriteriumTitul_id; }
            set { _eHodnoticiKriteriumTitul_id = value; }
        }

        protected override string ProcedureName
        {
            // The same literal is passed directly to
            // GetResultRowCountFromDataStoreViaSelectCountParametr in GetRecordsCount, so a rename
            // has to change both places.
            get { return "_eHodnoticiKriteriumNotInTitul"; }
        }

        public static List<_eHodnoticiKriteriumNotInTitulP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // This overload passes LoadToListDefinitionEnum.None and no message texts, so only the
            // list helpers with an expression ask for single-record checks.
            return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null);
        }

        /// <summary>
        /// This is the shared worker for every other list and single-record method. It builds a
        /// throwaway instance, so no filter or parameter state carries over between calls.
        /// </summary>
        private static List<_eHodnoticiKriteriumNotInTitulP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            _eHodnoticiKriteriumNotInTitulP2O obj = new _eHodnoticiKriteriumNotInTitulP2O();
            // Each key goes through the enum overload of SetAdditionalParam, so it is stored under
            // its enum name; for example, orderby is stored under "orderby".
            if (_addParams != null)
                foreach (AdditionalParamsEnum k in _addParams.Keys)
                    obj.SetAdditionalParam(k, _addParams[k]);
            // Where is assigned even when it is null, so an instance used without a filter has a
            // null Where.
            obj.Where = _where;
            obj.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return obj.GetList();
        }

        public static List<_eHodnoticiKriteriumNotInTitulP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression = null)
        {
            Dictionary<string, string> tableColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumNotInTitulP2O));
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, tableColumnMapping);
            // _where is typed as string here, so this call resolves to the string overload above
            // and not back to this expression overload.
            return _eHodnoticiKriteriumNotInTitulP2O.GetListFromDBStore(sId, _addParams, _where);
        }

        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // The enum member name becomes the key string, for example AdditionalParamsEnum.join
            // becomes "join". Renaming an enum member therefore changes the key the base class
            // receives.
            string pom = _param.ToString();
            base.SetAdditionalParam(pom, _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string pom = _param.ToString();
            return base.GetAdditionalParam(pom);
        }

        public enum AdditionalParamsEnum
        {
            None,
            orderby,
            join,
            id
        }

        #region new - expressions and orderby
        /// <summary>
        /// sessionId is assigned before SetWhereStringFromExpressinTree because that method passes
        /// sessionId to GetSQLWhere. Reversing those two steps would translate the expression with
        /// the previous, unset session.
        /// </summary>
        private static List<_eHodnoticiKriteriumNotInTitulP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, Base4P2O<_eHodnoticiKriteriumNotInTitulP2O, SmallBaseObject>.CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            _eHodnoticiKriteriumNotInTitulP2O obj = new _eHodnoticiKriteriumNotInTitulP2O();
            obj.sessionId = sId;
            // The field is set directly rather than through CYVETOOrderByColumns, so a null
            // argument stays null and GetOrderByString then returns null.
            obj.cyvetoOrderByColumns = orderByColumns;
            obj.SetWhereStringFromExpressinTree(expression);
            obj.CYVETOWhereParams = whereParams;

            obj.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null);

            return obj.GetList();
        }

        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            Dictionary<string, string> tableColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumNotInTitulP2O));
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, tableColumnMapping);
            
            // Parameter keys are converted to their enum names in the same way as in
            // SetAdditionalParam, for example AdditionalParamsEnum.id becomes "id". A null
            // dictionary is passed through as null.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eHodnoticiKriteriumNotInTitul", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {

            // Existence is decided by a full row count compared with zero, so it costs as much as
            // GetRecordsCount.
            return _eHodnoticiKriteriumNotInTitulP2O.GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static _eHodnoticiKriteriumNotInTitulP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // SetNullOnNoData is passed down, and SingleOrDefault returns null for an empty list.
            // It throws InvalidOperationException if the list holds more than one element.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SetNullOnNoData, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        public static _eHodnoticiKriteriumNotInTitulP2O GetSingle(DBGuid sId, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // DenyLessOrMoreRecordsException and both message texts are passed down to the load.
            // Single also throws InvalidOperationException on an empty list or on one with several
            // elements.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.DenyLessOrMoreRecordsException, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        private static List<_eHodnoticiKriteriumNotInTitulP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            Dictionary<string, string> tableColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumNotInTitulP2O));
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, tableColumnMapping);

            return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        // to overide
        public override bool UkladatPrimoPresSQL
        {
            get
            {
                return false;
            }
        }

        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        #region SQL where, orderby property
        #region Operators and Access (from old Methods)
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            #region Id Parametrized
            string id_expression { get { return "HL.[id] = @id"; } }
            #endregion
            /// <summary>
            /// Final Method which composes Where Statements to final CYVETOWhereParams (SQL) Text
            /// </summary>
            /// <returns></returns>
            public override string GetComposedWhere()
            {
                // composedSQL stays null when Id is null, so the method then returns null and adds
                // no condition.
                string composedSQL = null;

                if (!this.Id.IsNull)
                {
                    // The value is wrapped in single quotes before it is handed over, so a Guid
                    // value g is passed as the text 'g'.
                    composedSQL = addWhereParamToWhere(composedSQL, id_expression, "@id", "'" + this.Id.ToString() + "'");
                }

                return composedSQL;
            }
        }
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // The instance is created lazily, so reading this property never returns null. The
                // cast in the return line throws InvalidCastException if the base field holds
                // another SSWSQLWhereParamsBase subtype.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef() { };
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { this.cyvetoWhereParams = value; }
        }

        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // The getter lazily creates an empty dictionary. GetOrderByString reads the field
                // instead, so an untouched getter leaves the field null.
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                
                return cyvetoOrderByColumns;
            }
            set { this.cyvetoOrderByColumns = value; }
        }

        protected string SetWhereStringFromExpressinTree(Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression)
        {
            Dictionary<string, string> tableColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumNotInTitulP2O));
            // The result is stored in whereFromExpression and also returned, so callers can use
            // either one.
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, tableColumnMapping);
            return whereFromExpression;
        }

        protected override string GetOrderByString()
        {
            string outOrderByString = null;
            // Entries keyed None are dropped and the remaining keys are converted to their names.
            // For example, {platnostOd, None} becomes the single key "platnostOd". If the field is
            // null, the base getOrderByString is not called at all.
            if (this.cyvetoOrderByColumns != null)
                outOrderByString = base.getOrderByString(this.cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value));

            return outOrderByString;
        }
        #endregion

        #region Operators and Access (from old Methods)
        /// <summary>
        /// Each member except None has the same spelling as a ColumnName in GetSSWSQLSelectColumns,
        /// which keeps the name conversion in GetOrderByString in step with the select list.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            vaha,
            platnostOd,
            platnostDo,
            eKodyHodnoticiKriterium_id,
            eKodyFunkceStatu_id,
            nazev,
            kriteria_id
        }

        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // HL columns are written in bracketed form, while nazev and kriteria_id come from the
            // joined KHK table. KHK.id is exposed under the alias kriteria_id, so it does not
            // share the name of the id column taken from HL.
            return new List<SSWSQLSelectColumnDetails>
            {
                new SSWSQLSelectColumnDetails() {ColumnName = "id", ColumnExpression = "HL.[id]" },
                new SSWSQLSelectColumnDetails() {ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
                new SSWSQLSelectColumnDetails() {ColumnName = "vaha", ColumnExpression = "HL.[vaha]" },
                new SSWSQLSelectColumnDetails() {ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]" },
                new SSWSQLSelectColumnDetails() {ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]" },
                new SSWSQLSelectColumnDetails() {ColumnName = "eKodyHodnoticiKriterium_id", ColumnExpression = "HL.[eKodyHodnoticiKriterium_id]" },
                new SSWSQLSelectColumnDetails() {ColumnName = "eKodyFunkceStatu_id", ColumnExpression = "HL.[eKodyFunkceStatu_id]" },
                new SSWSQLSelectColumnDetails() {ColumnName = "nazev", ColumnExpression = "KHK.nazev" },
                new SSWSQLSelectColumnDetails() {ColumnName = "kriteria_id", ColumnAlias = "kriteria_id", ColumnExpression = "KHK.id" }
                
            };
        }

        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // IsLeftJoin keeps HL rows that have no KHK match by eKodyHodnoticiKriterium_id; those
            // rows get null KHK columns.
            SSWSQLFromAndJoinsDetails outModel = new SSWSQLFromAndJoinsDetails() { FromDetails = {TableName = "isp_eHodnoticiKriteriumTitul", Alias = "HL" } ,JoinsDetails =
                { {"KHK", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin = true,TableName = "isp_eKodyHodnoticiKriterium", Alias = "KHK", Conditions = "HL.eKodyHodnoticiKriterium_id = KHK.id"}}
            } };
            return outModel;
        }

        public override string GetCYVETOFixedWhereCondition()
        {
            // The condition keeps rows that fnc_ValidPlatnost accepts for the current date. It
            // also drops ids used as eKodyHodnoticiKriterium_id by open-ended rows (platnostDo is
            // null) whose eKodyFunkceStatu_id equals @id. Any query on this type therefore needs a
            // value for @id.
            return "dbo.fnc_ValidPlatnost(platnostOd, platnostDo, getdate()) = ''P'' and id not in (select eKodyHodnoticiKriterium_id from dbo.isp_eHodnoticiKriteriumTitul where eKodyFunkceStatu_id = @id and platnostDo is null)";
        }
        #endregion

        public bool CYVETOExpressionIsAktual()
        {
            // The method returns true unconditionally and does not depend on instance state.
            return true;
        }
        #endregion
        #endregion

    }
}
