namespace CYVETO.EDS.Ciselniky
{
    using Sys.SQLUtils;
    using MileRio;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data.SqlClient;

    /// <summary>
    /// p2o pro řídící tabulku _eKodyCinnostAgenda
    /// </summary>
    [Serializable]
    public partial class _eKodyCinnostAgendaP2O : Base4P2O<_eKodyCinnostAgendaP2O, CYVETO.MileRio.SmallBaseObject>
    {
        /// <summary>
        /// additional params for transfer beetween code logic (like keys i.e.)
        /// don't confuse with CYVETOWhereParams
        /// Number of pairs allowed:1
        /// </summary>
        public enum AdditionalParamsEnum
        {
            /// <summary>
            /// Members are passed on by name through ToString, so renaming a member changes the key
            /// the lower layer receives. Only one pair of parameters is allowed, as the summary
            /// states.
            /// </summary>
            None, orderby, join, id

        }

        /// <summary>
        /// enum for the names of the columns of the select. for using in orderby option. Identifies/vyctuje columns.
        /// the string values of the enum according to the attributes assigned to the columns properties - MDASQLSelectColumnMapping().
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            /// <summary>
            /// Member names are turned into ORDER BY column names with ToString in
            /// GetOrderByString. Each name must match a ColumnName or ColumnAlias in
            /// GetSSWSQLSelectColumns, letter for letter. None is skipped when ordering.
            /// </summary>
            None, id, lastVersion, 
                treeViewText, kod, charakterLong, charakter, popis, cilVlady, zavaznost, prurezovy, 
                    profilujici, identifikacniUdaje, bilance, indikatory, parametry, harmonogram, eKodyKapitola_id, 
                    
                /// <summary>
                /// The explicit 18 is the value druh already gets by counting from None = 0 through
                /// eKodyKapitola_id = 17, so the numbering stays the same. Later members continue
                /// from it: eKodyCinnost_id = 19, urovenHierarchie = 20, platnostOd = 21,
                /// platnostDo = 22, uroven = 23. Changing this value or inserting a member above it
                /// shifts every later number.
                /// </summary>
                druh = 18, eKodyCinnost_id, urovenHierarchie, platnostOd, platnostDo,
                uroven
        }

        #region ProcedureName
        /// <summary>
        /// nazev procedury
        /// </summary>
        protected override string ProcedureName
        {
            get
            {
                // The same name is repeated as a literal in GetRecordsCount. Keep the two equal.
                return "_eKodyCinnostAgenda";
            }
        }
        #endregion

        /// <summary>
        /// jak nastavit pořadí, pokud je zadáváno
        /// </summary>
        /// <param name="_param"></param>
        /// <param name="_value"></param>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            string strParam = _param.ToString();
            SetAdditionalParam(strParam, _value);
        }

        /// <summary>
        /// pokud je zadáváno, jak nastavit pořadí v on-line versi
        /// </summary>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string strParam = _param.ToString();
            return GetAdditionalParam(strParam);
        }

        #region CYVETOWhereParams
        /// <summary>
        /// automaticky vygenerovaná struktura pro zadávání podmínek where odděleně od složitých expression.
        /// Is used only if no lambdaExpression are used (in GetListFromDBStore for example).
        /// Number of pairs allowed:1
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            /// <summary>
            /// id_expression
            /// </summary>
            private string id_expression
            {
                get { return "HL.[id] = @id"; }
            }

            /// <returns></returns>
            public override string GetComposedWhere()
            {
                string where = null;
                // With a null Id no condition is added. The method then returns null and the query
                // carries no id filter.
                if (!(Id.IsNull))
                {
                    // id_expression
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");   
                }
                // Null means no where condition from these parameters.
                return where;
            }

        }

        private System.Collections.Generic.Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        #endregion

        #region GetListFromDBStore

        /// <param name="sId"></param>
        /// <param name="_addParams"></param>
        /// <param name="_where"></param>
        /// <returns></returns>
        public static List<_eKodyCinnostAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // This overload takes a ready SQL where string. The overload below takes an expression
            // and turns it into such a string first.
            return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.None);
        }

        /// <summary>
        /// jak nacitat seznam dat
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_addParams"></param>
        /// <param name="_where"></param>
        /// <param name="loadToListDefinition"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        /// <param name="textProNullOnlyMessageBoxException"></param>
        /// <returns></returns>
        private static List<_eKodyCinnostAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null,
            string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // A fresh object is built per call, so additional parameters and the where string
            // never carry over between queries.
            _eKodyCinnostAgendaP2O o = new _eKodyCinnostAgendaP2O();
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum param in _addParams.Keys)
                {
                    o.SetAdditionalParam(param, _addParams[param]);
                }
            }

            // Where and the additional parameters must be assigned before LoadDataFromDataStore.
            // They are read while loading, not afterwards.
            o.Where = _where;

            o.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException,
                textProNullOnlyMessageBoxException);

            // The loaded rows are returned as a list. The load definition None sets no rule on how
            // many rows must come back.
            return o.GetList();
        }


        /// <summary>
        /// jak nacitat seznam dat pro Prepsat
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_addParams"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static List<_eKodyCinnostAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression = null)
        {
            // The expression is translated to SQL through the column mapping taken from the
            // MDASQLSelectColumnMapping attributes. It ends in the same string-based load.
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.None);
        }

        /// <summary>
        /// jak nacitat seznam dat pro Prepsat
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_addParams"></param>
        /// <param name="expression"></param>
        /// <param name="loadToListDefinition"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        /// <param name="textProNullOnlyMessageBoxException"></param>
        /// <returns></returns>
        private static List<_eKodyCinnostAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression = null, 
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // get mapping
            Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyCinnostAgendaP2O));
            // get where
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);

            // return data
            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, 
                textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// list from store by parameters, not expression. Using where parameters CYVETOWhereParams.
        /// There is ability to use orderby.
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="whereParams"></param>
        /// <param name="expression"></param>
        /// <param name="orderByColumns"></param>
        /// <returns></returns>
        private static List<_eKodyCinnostAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression = null,
            Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            _eKodyCinnostAgendaP2O o = new _eKodyCinnostAgendaP2O();
            // sessionId must be set before SetWhereStringFromExpressinTree, because that method
            // passes sessionId to the expression visitor.
            o.sessionId = sId;
            // A null orderByColumns leaves the field null, so GetOrderByString returns null and no
            // ORDER BY is added.
            o.cyvetoOrderByColumns = orderByColumns;
            // The expression-based where and the CYVETOWhereParams are both set on the object
            // before loading. Loading runs only after all filters and the ordering are in place.
            o.SetWhereStringFromExpressinTree(expression);
            o.CYVETOWhereParams = whereParams;
            o.LoadDataFromDataStore(sId);
            return o.GetList();
        }
        #endregion

        #region ExistsRecords
        /// <summary>
        /// vrati pocet záznamů akceptujicich podmínku expression a další where parametry.
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // get mapping
            Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyCinnostAgendaP2O));
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);

            // This must name the same source as ProcedureName. The count and the list queries then
            // read the same data.
            string procedureName = "_eKodyCinnostAgenda";
            // The enum keys are turned into their names to become provider parameters, so a key id
            // becomes the parameter "id". When parameters is null, null is passed on instead of an
            // empty dictionary.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(procedureName,
                sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters != null ?
                parameters.ToDictionary(k => k.Key.ToString(), v => v.Value) : null));
        }
        /// <summary>
        /// vrati true pokud existuji záznamy akceptujici podmínku expression a další where parametry.
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // This is a count, not a TOP 1 probe. It returns true for any count of one or more and
            // false for zero.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        #endregion

        #region GetSingleOrNull, GetSingle

        /// <summary>
        /// Nacteni Singlu fce pro P2O
        /// - textProViceZaznamuOnlyMessageBoxException nastavit na  "omezene platnosti" pro eTermin
        /// </summary>
        /// <param name="sId">sId</param>
        /// <param name="expression">expression</param>
        /// <param name="parameters">dodatecné parametry pro dotaz</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">text pro záznamem včetně textu zmiňujícího record, bude se oddělovat dvojteckou</param>
        /// <returns></returns>
        public static _eKodyCinnostAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // With an empty result SingleOrDefault gives null. More than one row is already
            // stopped by the load with SingleOrNull.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull
              , textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Nacteni Singlu fce pro P2O
        /// - textProViceZaznamuOnlyMessageBoxException nastavit na  "omezene platnosti" pro eTermin
        /// </summary>
        /// <param name="sId">sId</param>
        /// <param name="expression">expression</param>
        /// <param name="parameters">dodatecné parametry pro dotaz</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">text pro záznamem včetně textu zmiňujícího record, bude se oddělovat dvojteckou</param>
        /// <param name="textProNullOnlyMessageBoxException">text pro záznamem včetně textu zmiňujícího record, bude se oddělovat dvojteckou</param>
        /// <returns></returns>
        public static _eKodyCinnostAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, object> parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Single throws InvalidOperationException when the list holds zero rows or more than
            // one. This applies even if the load with SingleMustFind has let such a result
            // through.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleMustFind
                , textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException
                , textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
        }

        #endregion

        #region UkladatPrimoPresSQL
        /// <summary>
        /// override
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            get
            {
                // Returns false, so this object does not report direct saving through SQL.
                return false;
            }
        }
        #endregion

        #region GetCYVETOUseUcetniRok
        /// <summary>
        /// GetCYVETOUseUcetniRok
        /// </summary>
        /// <returns></returns>
        public override bool GetCYVETOUseUcetniRok()
        {
            // Returns false, so queries for this list are not tied to an accounting year.
            return false;
        }
        #endregion

        #region GetCYVETOUseSelectDistinct
        /// <summary>
        /// GetCYVETOUseSelectDistinct
        /// </summary>
        /// <returns></returns>
        public override bool GetCYVETOUseSelectDistinct()
        {
            // Returns false, so the select is built without DISTINCT.
            return false;
        }

        #endregion

        #region CYVETOWhereParams

        /// <summary>
        /// Another approach to attain information to where condition in load2list from datastore.
        /// Don't use it with GetListFromDBStore method where lambdaExpression must be. Use GetListFromDBStoreNew(...2 parameters);
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // The getter never returns null; it lazily creates an empty definition. Setting
                // null is allowed, and the next read makes a new empty one. The cast assumes the
                // base field holds only a CYVETOWhereParamsDef, which only this setter and getter
                // put there.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set
            {
                cyvetoWhereParams = value;
            }
        }


        #endregion

        #region CYVETOOrderByColumns

        /// <summary>
        /// orderby column where key = name of column, value = order by Asc Desc
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // The getter never returns null, so callers can add columns to it directly. Keys
                // keep insertion order only as far as Dictionary enumeration does, and that order
                // sets the ORDER BY sequence.
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set
            {
                cyvetoOrderByColumns = value;
            }
        }

        #endregion

        #region SetWhereStringFromExpressinTree
        /// <summary>
        /// SetWhereStringFromExpressinTree
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression)
        {   
            Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyCinnostAgendaP2O));

           // The result is kept in whereFromExpression for the load and also returned to the
           // caller. A null expression is passed straight to the visitor.
           whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mapping);

            return whereFromExpression;
        }

        #endregion

        #region GetOrderByString
        /// <summary>
        /// Method 
        /// </summary>
        protected override string GetOrderByString()
        {
            string ret = null;
            if (cyvetoOrderByColumns != null)
                ret = this.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                    .ToDictionary(k => k.Key.ToString(), v => v.Value.ToString()));
            return ret;
        }
        #endregion

        #region GetSSWSQLSelectColumns

        /// <summary>
        /// fce GetSSWSQLSelectColumns
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // Each ColumnName or ColumnAlias here must have the same text as a member of
            // SSWSQLSelectColumnNamesEnum for ordering to work. Every expression refers to the
            // table by the alias HL set in GetSSWSQLFromAndJoins.
            return new System.Collections.Generic.List<SSWSQLSelectColumnDetails>
        {
        // _eKodyCinnostAgenda.
        new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"}
        ,new SSWSQLSelectColumnDetails() { ColumnAlias = "treeViewText", ColumnExpression = "HL.kod + isNull('' - '' + HL.popis, '''')"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "kod", ColumnExpression = "HL.[kod]"}
        ,new SSWSQLSelectColumnDetails() { ColumnAlias = "charakterLong", ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyFunkceStatu'',''charakter'', HL.[charakter])"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "charakter", ColumnExpression = "HL.[charakter]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "popis", ColumnExpression = "HL.[popis]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "cilVlady", ColumnExpression = "HL.[cilVlady]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "zavaznost", ColumnExpression = "HL.[zavaznost]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "prurezovy", ColumnExpression = "HL.[prurezovy]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "profilujici", ColumnExpression = "HL.[profilujici]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "identifikacniUdaje", ColumnExpression = "HL.[identifikacniUdaje]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "bilance", ColumnExpression = "HL.[bilance]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "indikatory", ColumnExpression = "HL.[indikatory]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "parametry", ColumnExpression = "HL.[parametry]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "harmonogram", ColumnExpression = "HL.[harmonogram]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "eKodyKapitola_id", ColumnExpression = "HL.[eKodyKapitola_id]"}

        ,new SSWSQLSelectColumnDetails() { ColumnName = "druh", ColumnExpression = "HL.[druh]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "eKodyCinnost_id", ColumnExpression = "HL.[eKodyCinnost_id]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "urovenHierarchie", ColumnExpression = "HL.[urovenHierarchie]"}

        ,new SSWSQLSelectColumnDetails() { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]"}
        ,new SSWSQLSelectColumnDetails() { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]"}

        ,new SSWSQLSelectColumnDetails() { ColumnAlias = "uroven", ColumnExpression = "case charakter when ''V'' then urovenHierarchie else urovenHierarchie + 6 end" }
        };
        }
        #endregion

        #region GetSSWSQLFromAndJoins

        /// <summary>
        /// fce GetSSWSQLFromAndJoins
        /// </summary>
        /// <returns></returns>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // HL is the alias all column expressions and mapping attributes use. Renaming it means
            // changing every HL.[...] reference in the column list and the attributes.
            return new SSWSQLFromAndJoinsDetails()
            {
                // zakladni tabulka = isp_eKodyCinnost
                FromDetails = { TableName = "isp_eKodyCinnost", Alias = "HL" }
            };
        }
        #endregion

        #region GetCYVETOFixedWhereCondition

        /// <summary>
        /// vrací pevnou hlavní skupinu podmínek where, která platí napevno v dotazu, musí být uzavřena v závorkách
        /// </summary>
        /// <returns>typ.: string, př.: (like 'firma%' or nazev like '% firma')</returns>
        public override string GetCYVETOFixedWhereCondition()
        {
            // Null means no fixed condition is added. A non-null value must be enclosed in
            // parentheses, as the summary requires.
            return null;
        }

        #endregion

        #region P2O properties
        /// <summary>
        /// Identifikator radku
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public MileRio.DBGuid Id { get; set; }

        /// <summary>
        /// data verze
        /// </summary>
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public MileRio.DBInt LastVersion { get; set; }

        /// <summary>
        /// isp_eKodyCinnost.kod + ' - ' + isp_eKodyCinnost.popis
        /// </summary>
        public MileRio.DBString TreeViewText { get; set; }


        /// <summary>
        /// Kod
        /// </summary>
        [MDASQLSelectColumnMapping("HL.kod")]
        public MileRio.DBString Kod { get; set; }

        /// <summary>
        /// charakter string
        /// </summary>
        public MileRio.DBString CharakterLong { get; set; }

        /// <summary>
        /// Charakter
        /// </summary>
        [MDASQLSelectColumnMapping("HL.charakter")]
        public MileRio.DBString Charakter { get; set; }

        /// <summary>
        /// Popis
        /// </summary>
        [MDASQLSelectColumnMapping("HL.popis")]
        public MileRio.DBString Popis { get; set; }

        /// <summary>
        /// Cil vlady
        /// </summary>
        [MDASQLSelectColumnMapping("HL.cilVlady")]
        public MileRio.DBString CilVlady { get; set; }

        /// <summary>
        /// Zavaznost 
        /// </summary>
        [MDASQLSelectColumnMapping("HL.zavaznost")]
        public MileRio.DBString Zavaznost { get; set; }

        /// <summary>
        /// Cilova skupina 
        /// </summary>
        [MDASQLSelectColumnMapping("HL.prurezovy")]
        public MileRio.DBString Prurezovy { get; set; }

        /// <summary>
        /// Profiler 
        /// </summary>
        [MDASQLSelectColumnMapping("HL.profilujici")]
        public MileRio.DBString Profilujici { get; set; }

        /// <summary>
        /// Identifikovane udaje
        /// </summary>
        [MDASQLSelectColumnMapping("HL.identifikacniUdaje")]
        public MileRio.DBString IdentifikacniUdaje { get; set; }

        /// <summary>
        /// bilance
        /// </summary>
        [MDASQLSelectColumnMapping("HL.bilance")]
        public MileRio.DBString Bilance { get; set; }

        /// <summary>
        /// indikatory
        /// </summary>
        [MDASQLSelectColumnMapping("HL.indikatory")]
        public MileRio.DBString Indikatory { get; set; }

        /// <summary>
        /// parametry
        /// </summary>
        [MDASQLSelectColumnMapping("HL.parametry")]
        public MileRio.DBString Parametry { get; set; }

        /// <summary>
        /// harmonogram 
        /// </summary>
        [MDASQLSelectColumnMapping("HL.harmonogram")]
        public MileRio.DBString Harmonogram { get; set; }

        /// <summary>
        /// Kapitola
        /// </summary>
        [MDASQLSelectColumnMapping("HL.eKodyKapitola_id")]
        public MileRio.DBGuid EKodyKapitola_id { get; set; }

        /// <summary>
        /// druh
        /// </summary>
        [MDASQLSelectColumnMapping("HL.druh")]
        public MileRio.DBString Druh { get; set; }

        /// <summary>
        /// EKodyCinnost_id
        /// </summary>
        [MDASQLSelectColumnMapping("HL.eKodyCinnost_id")]
        public MileRio.DBGuid EKodyCinnost_id { get; set; }

        /// <summary>
        /// UrovenHierarchie
        /// </summary>
        [MDASQLSelectColumnMapping("HL.urovenHierarchie")]
        public MileRio.DBInt UrovenHierarchie { get; set; }

        /// <summary>
        /// PlatnostOd
        /// </summary>
        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public MileRio.DBDateTime PlatnostOd { get; set; }

        /// <summary>
        /// PlatnostDo
        /// </summary>
        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public MileRio.DBDateTime PlatnostDo { get; set; }

        /// <summary>
        /// Uroven
        /// </summary>
        [MDASQLSelectColumnMapping("case charakter when ''V'' then urovenHierarchie else urovenHierarchie + 6 end")]
        public MileRio.DBInt Uroven { get; set; }

        #endregion

        #region CYVETOExpressionIsAktual

        /// <summary>
        /// pro LINQ
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            // Always returns true, whatever the record holds.
            return true;
        }

        #endregion
    }
}
