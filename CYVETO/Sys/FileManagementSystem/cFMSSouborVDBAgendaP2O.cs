/*
 * Loads records of the cFMSSouborVDB table, aliased HL, into typed objects that each hold one
 * row's columns. The static loaders create a temporary instance, give it extra parameters and a
 * WHERE string, call LoadDataFromDataStore and return its list. The WHERE string is either passed
 * in raw or built from a lambda over this class, using the HL column mappings on its properties.
 * GetRecordsCount and ExistsRecords build the same filter but only ask for a row count. The nested
 * CYVETOWhereParamsDef builds a WHERE clause from Id, CObjectID and JenPlatne, and
 * GetOrderByString builds sorting from a column-to-direction map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYVETO.MileRio;

using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;


using sswfname = System.String;
using sswfpath = System.String;
using sswfcontent = System.String;
using sswfsizebytes = CYVETO.MileRio.DBInt;
using sswftimecreated = CYVETO.MileRio.DBDateTime;
using sswftimemodified = CYVETO.MileRio.DBDateTime;
using sswfdrive = System.String;
using sswfattributes = System.String;
using sswfbase64binary = System.String;



namespace CYVETO.Sys.FileManagementSystem
{
    [Serializable]
    public class cFMSSouborVDBAgendaP2O : Base4P2O<cFMSSouborVDBAgendaP2O, SmallBaseObject>
    {
        /// <summary>
        /// Each backing field matches a property in the Customization region, whose attribute names
        /// its HL column.
        /// </summary>
        private DBGuid id;
        private DBInt lastVersion;
        private DBString typSouboru;
        private DBString vazbaNaObjekt;
        private DBGuid cObjectID;
        private DBDateTime datumVlozeni;
        private DBString nazevSouboru;
        private DBString hashSouboru;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        private DBString typSouboruKonverzePodepsany;
        private DBBool samostatnyPodpis;
        private DBString hashSouboruKonverzePodepsany;

        /// <summary>
        /// Each member's name is passed as a string key through SetAdditionalParam, so renaming a
        /// member changes the key the load receives.
        /// </summary>
        public enum AdditionalParamsEnum
        {
          
            None,
            jenPlatne,
            orderby,
            join,
            cObjectID,
            id,
        }

        /// <summary>
        /// The same name appears as a literal in GetRecordsCount, so lists and counts use the same
        /// source only while both are changed together.
        /// </summary>
        protected override string ProcedureName
        {
            get
            {
                return @"cFMSSouborVDBAgenda";
            }
        }

        /// <summary>
        /// Overload for callers that already have a SQL WHERE fragment as text.
        /// </summary>
        public static List<cFMSSouborVDBAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where);
        }

        /// <summary>
        /// Shared worker for every list and single loader: one instance is created only to carry
        /// the filter and receive the rows, and its list is returned. loadToListDefinition and the
        /// two message texts are passed to the load unchanged.
        /// </summary>
        private static List<cFMSSouborVDBAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            cFMSSouborVDBAgendaP2O db = new cFMSSouborVDBAgendaP2O();

            // With a null dictionary no additional parameters are set at all.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum _param in _addParams.Keys)
                    db.SetAdditionalParam(_param, _addParams[_param]);
            }
            // Assigned even when null, so the instance's Where always equals the caller's
            // argument.
            db.Where = _where;
            db.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return db.GetList();
        }

        /// <summary>
        /// Overload for callers that filter with a lambda over this class's properties instead of
        /// SQL text.
        /// </summary>
        public static List<cFMSSouborVDBAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cFMSSouborVDBAgendaP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }

        /// <summary>
        /// The lambda is turned into SQL text using the HL column names from the property
        /// attributes. The loading itself is then done by the string-based worker.
        /// </summary>
        private static List<cFMSSouborVDBAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cFMSSouborVDBAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var mapping = GetMDASQLSelectColumnMapping(typeof(cFMSSouborVDBAgendaP2O));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);

            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// The enum member's name is used as the key, e.g. jenPlatne becomes "jenPlatne".
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            string propName = _param.ToString();
            SetAdditionalParam(propName, _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string propName = _param.ToString();
            return GetAdditionalParam(propName);
        }

        /// <summary>
        /// Builds its filter from three parts: a typed parameter object, a lambda and an order-by
        /// map, instead of the additional-parameter dictionary.
        /// </summary>
        private static List<cFMSSouborVDBAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cFMSSouborVDBAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            var loadObject = new cFMSSouborVDBAgendaP2O();
            // Set before SetWhereStringFromExpressinTree, because that method passes sessionId to
            // the expression visitor.
            loadObject.sessionId = sId;

            //Set order by columns
            loadObject.cyvetoOrderByColumns = orderByColumns;

            //Set where clause from expression tree
            loadObject.SetWhereStringFromExpressinTree(expression);

            //Set where clause from runtime parameters 
            loadObject.CYVETOWhereParams = whereParams;

            loadObject.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);

            return loadObject.GetList();
        }

        /// <summary>
        /// Builds the same WHERE as the lambda loaders but asks the store only for a row count. The
        /// parameter dictionary is rekeyed to enum names, so jenPlatne becomes "jenPlatne", and a
        /// null dictionary is passed on as null.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cFMSSouborVDBAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            var mapping = GetMDASQLSelectColumnMapping(typeof(cFMSSouborVDBAgendaP2O));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(@"cFMSSouborVDBAgenda", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// Returns True if there exists at least one record that satisfies the expression (and the specified optional parameters)
        /// </summary>
        /// <returns>True/False</returns>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cFMSSouborVDBAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // The whole filter is counted and the count compared with zero.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Vraci jeden zaznam, pripadne null, pokud zadny nenajde. V pripade nalezeni vice zaznamu hodi vyjimku CYVETOBusinessLogicException
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        /// <returns></returns>
        public static cFMSSouborVDBAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<cFMSSouborVDBAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // The SingleOrNull definition makes the load itself check the row count.
            // SingleOrDefault then turns an empty list into null and a one-item list into its
            // item.
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Vraci jeden zaznam, pripadne hodi vyjimku CYVETOObjectNullException, pokud zadny nenajde. V pripade nalezeni vice zaznamu hodi vyjimku CYVETOBusinessLogicException
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static cFMSSouborVDBAgendaP2O GetSingle(DBGuid sId, Expression<Func<cFMSSouborVDBAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // With the Single definition the load reports both no rows and several rows, passing
            // the matching message text. Single then takes the one row.
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
        }

        /// <summary>
        /// Fixed override: this class answers false.
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            get { return false; }
        }

        /// <summary>
        /// Fixed override: this class returns false for the accounting-year setting.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        /// <summary>
        /// Fixed override: this class returns false for SELECT DISTINCT.
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        #region Customization

        /// <summary>
        /// GetMDASQLSelectColumnMapping reads these attribute values to turn property access in
        /// lambdas into SQL. Each must name the same column as the matching entry in
        /// GetSSWSQLSelectColumns, which writes it with brackets.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get => id; set => id = value; }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get => lastVersion; set => lastVersion = value; }

        [MDASQLSelectColumnMapping("HL.typSouboru")]
        public DBString TypSouboru { get => typSouboru; set => typSouboru = value; }

        [MDASQLSelectColumnMapping("HL.vazbaNaObjekt")]
        public DBString VazbaNaObjekt { get => vazbaNaObjekt; set => vazbaNaObjekt = value; }

        [MDASQLSelectColumnMapping("HL.cObjectID")]
        public DBGuid CObjectID { get => cObjectID; set => cObjectID = value; }

        [MDASQLSelectColumnMapping("HL.datumVlozeni")]
        public DBDateTime DatumVlozeni { get => datumVlozeni; set => datumVlozeni = value; }

        [MDASQLSelectColumnMapping("HL.nazevSouboru")]
        public DBString NazevSouboru { get => nazevSouboru; set => nazevSouboru = value; }

        [MDASQLSelectColumnMapping("HL.hashSouboru")]
        public DBString HashSouboru { get => hashSouboru; set => hashSouboru = value; }

        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd { get => platnostOd; set => platnostOd = value; }

        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo { get => platnostDo; set => platnostDo = value; }

        [MDASQLSelectColumnMapping("HL.typSouboruKonverzePodepsany")]
        public DBString TypSouboruKonverzePodepsany { get => typSouboruKonverzePodepsany; set => typSouboruKonverzePodepsany = value; }

        [MDASQLSelectColumnMapping("HL.samostatnyPodpis")]
        public DBBool SamostatnyPodpis { get => samostatnyPodpis; set => samostatnyPodpis = value; }

        [MDASQLSelectColumnMapping("HL.hashSouboruKonverzePodepsany")]
        public DBString HashSouboruKonverzePodepsany { get => hashSouboruKonverzePodepsany; set => hashSouboruKonverzePodepsany = value; }

        /// <summary>
        /// Returns the constant true, whatever the object's state.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }

        /// <summary>
        /// Typed filter whose set values become a WHERE clause. A value that stays null adds no
        /// condition.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            private DBGuid cObjectID;
            private DBBool jenPlatne;

            /// <summary>
            /// Both filters start as typed nulls, so a fresh instance adds nothing to the WHERE
            /// clause until a caller sets them.
            /// </summary>
            public CYVETOWhereParamsDef()
            {
                CObjectID = (DBGuid)null;
                JenPlatne = (DBBool)null;
            }

            private string cObjectID_expression { get { return @"HL.[cObjectID]=@cObjectID"; } }
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid CObjectID { get => cObjectID; set => cObjectID = value; }

            private string jenPlatne_expression { get { return @"(@jenPlatne = 0 OR dbo.fnc_ValidPlatnost(HL.platnostOd, HL.platnostDo, GetDate()) = ''P'')"; } }
            [System.ComponentModel.DefaultValue(null)]
            public DBBool JenPlatne { get => jenPlatne; set => jenPlatne = value; }

            /// <summary>
            /// Unlike the other two, this expression has no property of its own in this class. It
            /// is used when Id is set.
            /// </summary>
            private string id_expression { get { return @"HL.[id] = @id"; } }

            public override string GetComposedWhere()
            {
                string where = null;

                string iS_expression;
                string iS;
                string iCYVETOValue;

                if (!Id.IsNull)
                {
                    iS_expression = id_expression;
                    iS = "@id";
                    // GUID values are wrapped in single quotes. The boolean below is passed as a
                    // bare 1 or 0.
                    iCYVETOValue = "'" + Id.ToString() + "'";
                    where = addWhereParamToWhere(where, iS_expression, iS, iCYVETOValue);
                }
                else
                {
                    if (!CObjectID.IsNull)
                    {
                        iS_expression = cObjectID_expression;
                        iS = "@cObjectID";
                        iCYVETOValue = "'" + CObjectID.ToString() + "'";
                        where = addWhereParamToWhere(where, iS_expression, iS, iCYVETOValue);
                    }

                    if (!JenPlatne.IsNull)
                    {
                        iS_expression = jenPlatne_expression;
                        iS = "@jenPlatne";
                        iCYVETOValue = JenPlatne.IsTrue ? "1" : "0";
                        where = addWhereParamToWhere(where, iS_expression, iS, iCYVETOValue);
                    }
                }

                return where;
            }
        }


        /// <summary>
        /// Reading never returns null: a missing object is created on first access. Assigning null
        /// makes the next read create a fresh, empty one.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();

                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set
            {
                cyvetoWhereParams = value;
            }
        }

        //For sorting name of column is used without table prefix
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        /// <summary>
        /// Contains a map with individual column names and corresponding sorting type (ascending/descending)
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            // Reading through the property creates an empty map when none exists. GetOrderByString
            // reads the field directly, so it does not do this.
            get
            {
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();

                return cyvetoOrderByColumns;
            }
            set
            {
                cyvetoOrderByColumns = value;
            }
        }

        /// <summary>
        /// Stores the translated lambda in whereFromExpression and also returns it. It uses
        /// sessionId, so that must be set before the call.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<cFMSSouborVDBAgendaP2O, bool>> expression)
        {
            var mapping = GetMDASQLSelectColumnMapping(typeof(cFMSSouborVDBAgendaP2O));
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mapping);
            return whereFromExpression;

        }

        /// <summary>
        /// Member names are written as ORDER BY column names without the HL prefix. They must match
        /// the ColumnName values in GetSSWSQLSelectColumns, while None is only a placeholder.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            /// <summary />
            id,
    
    /// <summary />
    lastVersion,
    
    /// <summary />
    typSouboru,
    
    /// <summary />
    vazbaNaObjekt,
    
    /// <summary />
    cObjectID,
    
    /// <summary />
    datumVlozeni,
    
    /// <summary />
    nazevSouboru,
    
    /// <summary />
    hashSouboru,
    
    /// <summary />
    platnostOd,
    
    /// <summary />
    platnostDo,
    
    /// <summary />
    typSouboruKonverzePodepsany,
    
    /// <summary />
    samostatnyPodpis,
    
    /// <summary />
    hashSouboruKonverzePodepsany
    

        }

        /// <summary>
        /// Returns null when no map was set. Otherwise None keys are dropped and directions become
        /// "asc" or "desc", with any other value written as its enum name. E.g. {platnostOd:
        /// Descending, None: Ascending} becomes {"platnostOd": "desc"} before getOrderByString.
        /// </summary>
        protected override string GetOrderByString()
        {
            string orderBy = null;
            if (cyvetoOrderByColumns != null)
                orderBy = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()));

            return orderBy;
        }

        #endregion

        #region Metody z rozhrani ISSWPropertiesWithSQLAnotation
        /// <summary>
        /// Each ColumnName is the name of a result column and each ColumnExpression reads it from
        /// the HL alias, which GetSSWSQLFromAndJoins defines.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            List<SSWSQLSelectColumnDetails> columnsDetails = new List<SSWSQLSelectColumnDetails>(){
{ new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "typSouboru", ColumnExpression = "HL.[typSouboru]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "vazbaNaObjekt", ColumnExpression = "HL.[vazbaNaObjekt]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "cObjectID", ColumnExpression = "HL.[cObjectID]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "datumVlozeni", ColumnExpression = "HL.[datumVlozeni]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "nazevSouboru", ColumnExpression = "HL.[nazevSouboru]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "hashSouboru", ColumnExpression = "HL.[hashSouboru]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "typSouboruKonverzePodepsany", ColumnExpression = "HL.[typSouboruKonverzePodepsany]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "samostatnyPodpis", ColumnExpression = "HL.[samostatnyPodpis]", }},
{ new SSWSQLSelectColumnDetails() { ColumnName = "hashSouboruKonverzePodepsany", ColumnExpression = "HL.[hashSouboruKonverzePodepsany]", }},
            };
            return columnsDetails;
        }

        /// <summary>
        /// Defines the HL alias that every column expression, mapping attribute and WHERE fragment
        /// in this class refers to.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails() { FromDetails = { TableName="cFMSSouborVDB", Alias="HL" } };
        }

        /// <summary>
        /// Returns null: no fixed condition is added to the filters built above.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }


        #endregion


    }
}
