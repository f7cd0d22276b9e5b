/*
 * Loads address records (street, municipality, postal code, house numbers, state code) from the
 * "isp_eAdresa" table, left-joined to "cStat" for the state code, into lists of this object. Every
 * public loader goes through the same steps: a LINQ predicate is turned into an SQL WHERE string
 * using the column mapping read from the property attributes. That string and any additional
 * parameters are then set on a fresh instance, which loads from the data store and returns its
 * list. Count, exists and single-record helpers reuse those steps. Which columns, joins and ORDER
 * BY come out of the base class is decided by the override methods further down.
 */
using CYVETO.Sys.SQLUtils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Each instance acts both as one loaded address row and as a query object: its settings
    /// (Where, additional parameters, where params, order-by columns) must be set before
    /// LoadDataFromDataStore is called.
    /// </summary>
    [Serializable()]
    public class _eAdresaAgendaP2O : CYVETO.MileRio.Base4P2O<_eAdresaAgendaP2O, CYVETO.MileRio.SmallBaseObject>
    {
        /// <summary>
        /// The stored procedure or data source name that the base class loads through;
        /// GetRecordsCount passes the same "_eAdresaAgenda" text literally, so the two must be
        /// changed together.
        /// </summary>
        protected
        override string ProcedureName
        { get { return "_eAdresaAgenda"; } }
        /// <summary>
        /// Loads with a raw SQL WHERE string and no single-row check, so any number of rows,
        /// including none, comes back as a list.
        /// </summary>
        public static List<_eAdresaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null)
        {
            var loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None;
            return _eAdresaAgendaP2O.getListFromDBStore(sId, _addParams, _where, loadToListDefinition);
        }
        /// <summary>
        /// Shared loader behind every public method: a throwaway instance carries the query
        /// settings, and its GetList result is returned. The two message texts are passed on to
        /// LoadDataFromDataStore and are only set by the single-record helpers.
        /// </summary>
        private static List<_eAdresaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            _eAdresaAgendaP2O _eAdresaAgendaP2O = new _eAdresaAgendaP2O();
            // Each entry is stored under its enum name, so the order of the dictionary does not
            // matter; a null dictionary simply adds no parameters.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum param in _addParams.Keys)
                {
                    _eAdresaAgendaP2O.SetAdditionalParam(param, _addParams[param]);
                }
            }
            // A null _where is assigned as-is and means no caller filter.
            _eAdresaAgendaP2O.Where = _where;
            // The load definition decides whether a row count other than expected is treated as an
            // error; None accepts any count.
            _eAdresaAgendaP2O.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return _eAdresaAgendaP2O.GetList();
        }
        /// <summary>
        /// Predicate-based variant; the expression is translated to SQL before loading, and a null
        /// expression is passed on to the translator unchanged.
        /// </summary>
        public static List<_eAdresaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, Expression<Func<_eAdresaAgendaP2O, bool>> expression = null)
        {
            var loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None;
            return _eAdresaAgendaP2O.getListFromDBStore(sId, _addParams, expression, loadToListDefinition);
        }
        private static List<_eAdresaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, Expression<Func<_eAdresaAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Maps properties to SQL column expressions using the MDASQLSelectColumnMapping
            // attributes on the properties at the end of this class, for example Obec to
            // "HL.obec".
            Dictionary<string, string> mdaSQLSelectColumnMapping = _eAdresaAgendaP2O.GetMDASQLSelectColumnMapping(typeof(_eAdresaAgendaP2O));
            // The visitor receives the session id as well as the mapping, so the same predicate is
            // translated in the context of the calling session.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSQLSelectColumnMapping);
            // Passes a string, so this call resolves to the string-where overload rather than
            // calling itself.
            return _eAdresaAgendaP2O.getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        /// <summary>
        /// Keys of additional parameters; their names, not their numbers, reach the base class, so
        /// renaming a member changes the parameter name that is sent.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            /// <summary>
            /// The explicit 1 leaves None at 0, and orderby and join follow as 2 and 3.
            /// </summary>
            idObjektu = 1,
            orderby,
            join
        }
        /// <summary>
        /// Converts the enum to its name, e.g. orderby becomes "orderby", and stores it through the
        /// string-keyed base overload.
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            string objectAddParamName = _param.ToString();
            this.SetAdditionalParam(objectAddParamName, _value);
        }
        /// <summary>
        /// Reads back a value stored by the enum overload above, looked up by the same enum name.
        /// </summary>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            string objectAddParamName = _param.ToString();
            return this.GetAdditionalParam(objectAddParamName);
        }

        #region CYVETO helper functions
        /// <summary>
        /// Alternative load path that uses typed where params and typed order-by columns instead of
        /// additional parameters; the session id is set on the instance first because
        /// SetWhereStringFromExpressinTree reads it.
        /// </summary>
        private static List<_eAdresaAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eAdresaAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            List<_eAdresaAgendaP2O> listDataObjects;

            var dObjektsDCUCIZApNew = new _eAdresaAgendaP2O();
            dObjektsDCUCIZApNew.sessionId = sId;
            dObjektsDCUCIZApNew.cyvetoOrderByColumns = orderByColumns;
            // Must follow the sessionId assignment, since the translation passes this.sessionId to
            // the visitor.
            dObjektsDCUCIZApNew.SetWhereStringFromExpressinTree(expression);
            dObjektsDCUCIZApNew.CYVETOWhereParams = whereParams;

            // No single-row check and no message texts, so the full list is returned whatever its
            // size.
            dObjektsDCUCIZApNew.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null);

            listDataObjects = dObjektsDCUCIZApNew.GetList();

            return listDataObjects;
        }

        /// <summary>
        /// Counts rows matching the predicate without loading them; enum-keyed parameters are
        /// re-keyed by their names, and a null dictionary stays null.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eAdresaAgendaP2O, bool>> expression = null, Dictionary<_eAdresaAgendaP2O.AdditionalParamsEnum, object> parameters = null)
        {
            Dictionary<string, string> mdaSQLSelectColumnMapping = _eAdresaAgendaP2O.GetMDASQLSelectColumnMapping(typeof(_eAdresaAgendaP2O));
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSQLSelectColumnMapping);

            // The count helper is given the source name, the translated WHERE and the converted
            // parameters, and returns the row count as an int.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eAdresaAgenda",
                sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }
        /// <summary>
        /// True when at least one row matches; a count of 0 gives false.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eAdresaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Loads with SingleOrNull so the load itself checks for more than one row, using the
        /// optional message text; LINQ SingleOrDefault then gives null for an empty list.
        /// </summary>
        public static _eAdresaAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eAdresaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Requires exactly one row: the load definition raises an error for none or several rows,
        /// and Single also throws on an empty list or one with more than one element.
        /// </summary>
        public static _eAdresaAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eAdresaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.ThrowErrorIfNoRowOrMoreRowThenOneRowIsSelected, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        /// <summary>
        /// Returning false keeps saving on the base class's default path instead of direct SQL.
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// False leaves queries unfiltered by accounting year for this table.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }
        /// <summary>
        /// False means the generated SELECT has no DISTINCT, so duplicate rows from the join would
        /// be kept.
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        /// <summary>
        /// Typed filter that builds its WHERE from the Id and IdObjektu values; Id takes
        /// precedence, and IdObjektu is only used when Id is null.
        /// </summary>
        [Serializable()]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            /// <summary>
            /// Pokud je Id nastaven, pracuje se s nim jako by jediny!
            /// </summary>

            public CYVETOWhereParamsDef()
            {
                // Casting a null string gives a DBGuid whose IsNull is true, so a new filter adds
                // no condition until a value is set.
                IdObjektu = (DBGuid)(string)null;
            }

            /// <summary>
            /// Filter used for IdObjektu; both it and id_expression compare against HL.id, the
            /// primary key of the address table.
            /// </summary>
            private string idObjektu_expression = "HL.id=@idObjektu";
            [DefaultValue(null)]
            public DBGuid IdObjektu { get; set; }
            /// <summary>
            /// Filter used when the Id value inherited from the base class is set.
            /// </summary>
            private string id_expression = "HL.[id] = @id";


            public override string GetComposedWhere()
            {
                string whereString = null;
                // The else branch means that a set IdObjektu is ignored whenever Id is also set.
                if (!Id.IsNull)
                {
                    whereString = addWhereParamToWhere(whereString, id_expression, "@id", "'" + Id.ToString() + @"'");
                }
                else
                {
                    if (!this.IdObjektu.IsNull)
                    {
                        whereString = addWhereParamToWhere(whereString, idObjektu_expression, "@idObjektu", "'" + IdObjektu.ToString() + @"'");
                    }
                }

                return whereString;
            }
        }

        /// <summary>
        /// Getter creates a default filter on first read, so callers can set IdObjektu without null
        /// checks. The cast assumes the base field holds this type.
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
                this.cyvetoWhereParams = value;
            }
        }
        /// <summary>
        /// Backing field kept null until used, so GetOrderByString can tell "no ordering" apart
        /// from an empty set.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// Reading this property replaces null with an empty dictionary, after which
        /// GetOrderByString passes an empty mapping rather than returning null.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }


        protected string SetWhereStringFromExpressinTree(Expression<Func<_eAdresaAgendaP2O, bool>> expression)
        {
            Dictionary<string, string> mdaSQLSelectColumnMapping = _eAdresaAgendaP2O.GetMDASQLSelectColumnMapping(typeof(_eAdresaAgendaP2O));
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, this.sessionId, mdaSQLSelectColumnMapping);

            return whereFromExpression;
        }

        /// <summary>
        /// Reads the field, not the property, so the getter's lazy creation does not run here.
        /// </summary>
        protected override string GetOrderByString()
        {
            if (cyvetoOrderByColumns != null)
            {
                // Drops None entries and converts keys and directions to their names, e.g. {psc:
                // Asc} becomes {"psc": "Asc"}; key names match the ColumnName values in
                // GetSSWSQLSelectColumns.
                return this.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value.ToString()));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Names must stay identical to the ColumnName strings below, because order-by keys are
        /// passed on by name.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum { None, id, lastVersion, cStat_id, cisloPopisne, cisloEvidencni, cisloOrientacni, ulice, obec, postaDorucovaci, psc, kodStatu }

        /// <summary>
        /// Column list for the generated SELECT; every column comes from the address alias HL
        /// except kodStatu, which comes from the joined state table ST.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails> {
            new SSWSQLSelectColumnDetails
            {
                ColumnName = "id",
                ColumnExpression = "HL.[id]"
            },
            new SSWSQLSelectColumnDetails
            {
                ColumnName = "lastVersion",
                ColumnExpression = "HL.[lastVersion]"
            },
            new SSWSQLSelectColumnDetails
            {
                ColumnName = "cStat_id",
                ColumnExpression = "HL.[cStat_id]"
            },
            new SSWSQLSelectColumnDetails
            {
                ColumnName = "cisloPopisne",
                ColumnExpression = "HL.[cisloPopisne]"
            },
            new SSWSQLSelectColumnDetails
            {
                ColumnName = "cisloEvidencni",
                ColumnExpression = "HL.[cisloEvidencni]"
            },
            new SSWSQLSelectColumnDetails
            {
                ColumnName = "cisloOrientacni",
                ColumnExpression = "HL.[cisloOrientacni]"
            },
            new SSWSQLSelectColumnDetails
            {
                ColumnName = "ulice",
                ColumnExpression = "HL.[ulice]"
            },
            new SSWSQLSelectColumnDetails
            {
                ColumnName = "obec",
                ColumnExpression = "HL.[obec]"
            },
            new SSWSQLSelectColumnDetails
            {
                ColumnName = "postaDorucovaci",
                ColumnExpression = "HL.[postaDorucovaci]"
            },
            new SSWSQLSelectColumnDetails
            {
                ColumnName = "psc",
                ColumnExpression = "HL.[psc]"
            },
            new SSWSQLSelectColumnDetails
            {
                ColumnName = "kodStatu",
                ColumnExpression = "ST.kodStatu"
            }
        };
        }

        /// <summary>
        /// The join is LEFT so that addresses with no matching state row are still returned, with
        /// KodStatu left empty.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails
            {
                FromDetails = { TableName = "isp_eAdresa", Alias = "HL" },
                JoinsDetails = {
                    { "ST", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "cStat", Alias = @"ST", Conditions = @"HL.cStat_id = ST.id" } }
                    }
            };
        }

        /// <summary>
        /// Null means no fixed condition is added on top of the caller's filters.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// The MDASQLSelectColumnMapping attributes below supply the property-to-column map used
        /// when translating predicates, so each must name the same column as the matching select
        /// entry.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        [MDASQLSelectColumnMapping("HL.cStat_id")]
        public DBGuid CStat_id { get; set; }

        [MDASQLSelectColumnMapping("HL.cisloPopisne")]
        public DBString CisloPopisne { get; set; }

        [MDASQLSelectColumnMapping("HL.cisloEvidencni")]
        public DBString CisloEvidencni { get; set; }

        [MDASQLSelectColumnMapping("HL.cisloOrientacni")]
        public DBString CisloOrientacni { get; set; }

        [MDASQLSelectColumnMapping("HL.ulice")]
        public DBString Ulice { get; set; }

        [MDASQLSelectColumnMapping("HL.obec")]
        public DBString Obec { get; set; }

        [MDASQLSelectColumnMapping("HL.postaDorucovaci")]
        public DBString PostaDorucovaci { get; set; }

        [MDASQLSelectColumnMapping("HL.psc")]
        public DBString Psc { get; set; }

        /// <summary>
        /// Comes from the left-joined state table, so it may be null even when CStat_id is set.
        /// </summary>
        [MDASQLSelectColumnMapping("ST.kodStatu")]
        public DBString KodStatu { get; set; }
    }
}
