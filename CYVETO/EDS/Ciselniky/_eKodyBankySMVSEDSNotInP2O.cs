using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using CYVETO;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable()]
    public class _eKodyBankySMVSEDSNotInP2O : Base4P2O<_eKodyBankySMVSEDSNotInP2O, SmallBaseObject>
    {
        #region Definice zdrojove tabulky
        protected override string ProcedureName
        {
            get
            {
                return "_eKodyBankySMVSEDSNotIn";
            }
        }

        public static List<_eKodyBankySMVSEDSNotInP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where);
        }

        private static List<_eKodyBankySMVSEDSNotInP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.ListMayContainMultipleItems, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var retBES = new _eKodyBankySMVSEDSNotInP2O();

            if (_addParams != null)
            {
                // Every entry is copied onto the instance before Where is set and the load runs,
                // so the parameters reach the same query.
                foreach (var key in _addParams.Keys) retBES.SetAdditionalParam(key, _addParams[key]);
            }

            // A null _where leaves only the fixed smvs condition and any conditions coming from
            // the base class.
            retBES.Where = _where;
            retBES.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

            return retBES.GetList();
        }

        public static List<_eKodyBankySMVSEDSNotInP2O> GetListFromDBStore(DBGuid sId, Dictionary<_eKodyBankySMVSEDSNotInP2O.AdditionalParamsEnum, Object> _addParams = null, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }

        private static List<_eKodyBankySMVSEDSNotInP2O> getListFromDBStore(DBGuid sId, Dictionary<_eKodyBankySMVSEDSNotInP2O.AdditionalParamsEnum, Object> _addParams = null, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.ListMayContainMultipleItems, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // pokud je vyraz kompatibilni s MDA, potom lze pod system naparsovat do retezce where
            var mdasqlselectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSNotInP2O));
            // The expression is turned into a SQL WHERE string through the column mapping taken
            // from the MDASQLSelectColumnMapping attributes on the properties. A predicate that
            // uses a property without that attribute cannot be mapped to a column.
            String where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdasqlselectColumnMapping);
            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion

        #region Pridavne atributy
        /// <summary>
        /// Enum member names are used as parameter names through ToString, so renaming a member
        /// changes the parameter that is sent.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            orderby,
            join,
            id
        };

        /// <summary>
        /// Nastaveni pridavneho atributu.
        /// </summary>
        /// <param name="_param">Nazev a typ pridavneho parametru.</param>
        /// <param name="_value">Hodnota pridavneho parametru.</param>
        public void SetAdditionalParam(_eKodyBankySMVSEDSNotInP2O.AdditionalParamsEnum _param, Object _value)
        {
            var _paramString = _param.ToString();
            SetAdditionalParam(_paramString, _value);
        }

        public Object GetAdditionalParam(_eKodyBankySMVSEDSNotInP2O.AdditionalParamsEnum _param)
        {
            var _paramString = _param.ToString();
            return GetAdditionalParam(_paramString);
        }
        #endregion

        #region Metody pro nacitani pomoci CYVETO parametru filtru a razeni LINQ
        static private List<_eKodyBankySMVSEDSNotInP2O> GetListFromDBStoreNew(DBGuid sId, _eKodyBankySMVSEDSNotInP2O.CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            var retBES = new _eKodyBankySMVSEDSNotInP2O();
            // The session id must be set before the WHERE string is built, because
            // SetWhereStringFromExpressinTree reads sessionId.
            retBES.sessionId = sId;
            // A null value is allowed here; GetOrderByString then returns null and no ORDER BY is
            // applied.
            retBES.cyvetoOrderByColumns = orderByColumns;
            // pokud je vyraz kompatibilni s MDA, potom lze pod system naparsovat do retezce where
            retBES.SetWhereStringFromExpressinTree(expression);
            // These parameters are assigned after the expression WHERE, and both are kept on the
            // instance for the load that follows.
            retBES.CYVETOWhereParams = whereParams;
            retBES.LoadDataFromDataStore(sId);
            return retBES.GetList();
        }

        /// <summary>
        /// Vypocte celkovy pocet radku podle zadane expression a ostatnich parametru filtru.
        /// </summary>
        /// <param name="expression">LINQ navratovy vyraz pro urceni WHERE.</param>
        /// <param name="parameters">Ostatni parametry, které mají vliv na WHERE (@datod, @datdo, ...).</param>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression = null, Dictionary<_eKodyBankySMVSEDSNotInP2O.AdditionalParamsEnum, Object> parameters = null)
        {
            var mdasqlselectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSNotInP2O));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdasqlselectColumnMapping);
            // The table or procedure name here is a literal that repeats ProcedureName; the two
            // must be kept in step. Enum keys are turned into their names so they can be used as
            // provider parameters, and a null dictionary is passed on as null.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyBankySMVSEDSNotIn", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// Vrati true pokud existuji radky, ktere splnuji zadany expression a dalsi parametry.
        /// </summary>
        /// <param name="parameters">Ostatni parametry, které mají vliv na WHERE (@datod, @datdo, ...).</param>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression, Dictionary<_eKodyBankySMVSEDSNotInP2O.AdditionalParamsEnum, Object> parameters = null)
        {
            // Existence is decided by a full row count, so it costs as much as GetRecordsCount.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Z datoveho zdroje presune data do pole.
        /// </summary>
        /// <param name='sId'>UISessionData</param>
        /// <param name="parameters">Ostatni parametry, které mají vliv na WHERE (@datod, @datdo, ...).</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text chyby, pokud se ma vyhodit vyjimka, v pripade, ze je vice nez jeden vysledek.</param>
        public static _eKodyBankySMVSEDSNotInP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression, Dictionary<_eKodyBankySMVSEDSNotInP2O.AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // ListMayContainMaxOneItem makes the load itself reject more than one row, with
            // textProViceZaznamuOnlyMessageBoxException as its message. SingleOrDefault then
            // returns null on an empty result and throws if the list holds more than one item.
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.ListMayContainMaxOneItem, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Z datoveho zdroje presune data do pole.
        /// </summary>
        /// <param name='sId'>UISessionData</param>
        /// <param name="parameters">Ostatni parametry, které mají vliv na WHERE (@datod, @datdo, ...).</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text chyby, pokud se ma vyhodit vyjimka, v pripade, ze je vice nez jeden vysledek.</param>
        /// <param name="textProNullOnlyMessageBoxException">Text chyby, pokud se ma vyhodit vyjimka, pokud nebyl nalezen zadny zaznam.</param>
        public static _eKodyBankySMVSEDSNotInP2O GetSingle(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression, Dictionary<_eKodyBankySMVSEDSNotInP2O.AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // ListMayContainOnlyOneItem is passed so the load itself checks for exactly one row,
            // using the given message texts. Single() then also throws if the list does not hold
            // exactly one item.
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.ListMayContainOnlyOneItem, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
        }

        /// <summary>
        /// Urcuje, zda se uklada primo pres SQL.
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            // false means saving does not go directly through SQL.
            get { return false; }
        }

        /// <summary>
        /// Urcuje, zda se pouziva ucetni rok.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            // false means queries for this list are not limited by accounting year.
            return false;
        }

        /// <summary>
        /// Urcuje, zda se SELECT DISTINCT.
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct()
        {
            // false means the SELECT is built without DISTINCT.
            return false;/* defaultne se nepouziva */
        }

        /// <summary>
        /// Parametry pro konstrukci WHERE podminky.
        /// </summary>
        public _eKodyBankySMVSEDSNotInP2O.CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // The getter is lazy, so reading the property never returns null. Setting null
                // only clears the field until the next read.
                if (cyvetoWhereParams == null) cyvetoWhereParams = new _eKodyBankySMVSEDSNotInP2O.CYVETOWhereParamsDef();
                return (_eKodyBankySMVSEDSNotInP2O.CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set
            {
                cyvetoWhereParams = value;
            }
        }

        /// <summary>
        /// Parametry serazeni nactenych dat nebo zaznamu v SQL selektu.
        /// </summary>
        private Dictionary<_eKodyBankySMVSEDSNotInP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        /// <summary>
        /// Parametry serazeni nactenych dat nebo zaznamu v SQL selektu.
        /// </summary>
        public Dictionary<_eKodyBankySMVSEDSNotInP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // The getter creates an empty dictionary on first read. Because of that, an ORDER
                // BY built after this property has been read comes from an empty dictionary rather
                // than from null.
                if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<_eKodyBankySMVSEDSNotInP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set
            {
                cyvetoOrderByColumns = value;
            }
        }

        /// <summary>
        /// Nastavi vyraz WHERE z navratoveho vyrazu LINQ.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression)
        {
            var mdasqlselectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSNotInP2O));
            // The result is stored in whereFromExpression as well as returned, so it is used by
            // the following load on this instance.
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mdasqlselectColumnMapping);
            return whereFromExpression;
        }

        /// <summary>
        /// Metoda vyhodnoti CYVETO parametry a vrati retezec pro ORDER BY.
        /// </summary>
        protected override string GetOrderByString()
        {
            // The private field is checked here rather than the public property, because the
            // property getter would create an empty dictionary as a side effect.
            if (cyvetoOrderByColumns != null)
            {
                // Keys equal to None are dropped before the ORDER BY is built, so None never
                // reaches the SQL as a column name. If every key is None, the dictionary passed on
                // is empty.
                return getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value.ToString()));
            }
            return null;
        }

        /// <summary>
        /// Dodela zoznam CYVETO definicie SELECT castí pre ORM.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // Each ColumnName must match a member of SSWSQLSelectColumnNamesEnum, because ORDER BY
            // keys are converted to text from that enum. All expressions use the HL alias set in
            // GetSSWSQLFromAndJoins.
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]" },
                new SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
                new SSWSQLSelectColumnDetails { ColumnName = "kodBanky", ColumnExpression = "HL.[kodBanky]" },
                new SSWSQLSelectColumnDetails { ColumnName = "swift", ColumnExpression = "HL.[swift]" },
                new SSWSQLSelectColumnDetails { ColumnName = "nazev", ColumnExpression = "HL.[nazev]" },
                new SSWSQLSelectColumnDetails { ColumnName = "zkratka", ColumnExpression = "HL.[zkratka]" },
                new SSWSQLSelectColumnDetails { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]" },
                new SSWSQLSelectColumnDetails { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]" },
                new SSWSQLSelectColumnDetails { ColumnName = "cStat_id", ColumnExpression = "HL.[cStat_id]" },
                new SSWSQLSelectColumnDetails { ColumnName = "smvs", ColumnExpression = "HL.[smvs]" },
            };
        }

        /// <summary>
        /// Returns SSWSQLFromAndJoinsDetails according to CYVETO standards for ORM autogenerated SELECT statement.
        /// </summary>
        /// <returns>List with parsed SQL.</returns>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails
            {
                FromDetails =
                {
                    TableName = "isp_eKodyBanky", // from table
                    Alias = "HL"
                },
            };
        }

        /// <summary>
        /// Returns fixed WHERE condition used in ORM query.
        /// </summary>
        /// <returns>Empty string means no conditions.</returns>
        public override string GetCYVETOFixedWhereCondition()
        {
            // Every query this class builds filters to rows whose smvs column is 0. Changing this
            // widens or narrows every list, count and existence check the class returns.
            return @"HL.[smvs] = 0";
        }

        /// <summary>
        /// Parametry pro konstrukci WHERE podminky.
        /// </summary>
        [Serializable()]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            private string id_expression
            {
                get
                {
                    return "HL.[id] = @id";
                }
            }

            public override string GetComposedWhere()
            {
                string where = null;
                // The id condition is added only when Id holds a value. With a null Id this
                // returns null, meaning no extra condition.
                if (!Id.IsNull)
                {
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
                }
                return where;
            }
        }

        /// <summary>
        /// Definice SQL sloupce.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            /// <summary>
            /// None is left out when ORDER BY is built, so it works as a placeholder and never as a
            /// real column.
            /// </summary>
            None,
            id,
            lastVersion,
            kodBanky,
            swift,
            nazev,
            zkratka,
            platnostOd,
            platnostDo,
            cStat_id,
            smvs,
        };
        #endregion

        #region Pristupove metody pro jednotlive sloupce zdrojove tabulky
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.id")]
        public CYVETO.MileRio.DBGuid Id { get; set; }

        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.lastVersion")]
        public CYVETO.MileRio.DBInt LastVersion { get; set; }

        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.kodBanky")]
        public CYVETO.MileRio.DBString KodBanky { get; set; }

        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.swift")]
        public CYVETO.MileRio.DBString Swift { get; set; }

        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.nazev")]
        public CYVETO.MileRio.DBString Nazev { get; set; }

        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.zkratka")]
        public CYVETO.MileRio.DBString Zkratka { get; set; }

        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.platnostOd")]
        public CYVETO.MileRio.DBDateTime PlatnostOd { get; set; }

        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.platnostDo")]
        public CYVETO.MileRio.DBDateTime PlatnostDo { get; set; }

        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.cStat_id")]
        public CYVETO.MileRio.DBGuid CStat_id { get; set; }

        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMappingAttribute("HL.smvs")]
        public CYVETO.MileRio.DBBool Smvs { get; set; }
        #endregion
        #region Expression methods

        /// <summary>
        /// Expression method: zaznam je aktualni.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            // Every record counts as current, because no validity check is made against platnostOd
            // or platnostDo.
            return true;
        }
        #endregion
    }
}
