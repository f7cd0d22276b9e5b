/*
 * Loads rows of the isp_eKodyPoskytovatelOsoba table, aliased HL, into lists of this class, and
 * counts or checks for such rows under the name returned by ProcedureName. Each public static
 * loader creates a temporary instance, copies the additional parameters and a WHERE string onto
 * it, calls LoadDataFromDataStore and returns that instance's GetList result. Typed lambda filters
 * become SQL WHERE text through CYVETOExpressionVisitorForLoadToList. That visitor uses a column
 * map read from the MDASQLSelectColumnMapping attributes on the properties. The overridden members
 * describe the query to the base class: its column list, FROM table, sort columns and optional
 * id-based WHERE parameters, all written against the HL alias.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.EDS.Ciselniky;


namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	///	e-kódy poskytovatel osoba agenda
	/// </summary>
	[Serializable]
	public class _eKodyPoskytovatelOsobaAgendaP2O : Base4P2O<_eKodyPoskytovatelOsobaAgendaP2O, SmallBaseObject>
	{
		/// <summary>
        /// definice jména procedury
        /// </summary>
		protected override string ProcedureName { get { return "_eKodyPoskytovatelOsobaAgenda"; } }
		#region CYVETO Load Statements
		
		#region Variant with _addParams parameter
		/// <summary>
		/// načítá všechny záznamy z DB do seznamu
		/// umožňuje načítání s jedním nebo více přídavnými parametry
		/// </summary>
		public static List<_eKodyPoskytovatelOsobaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum,object> _addParams = null,
																	   string _where = null)
		{
          // Passes 0 as the load definition, unlike GetSingle and GetSingleOrNull, which pass a
          // named single-record mode.
          return getListFromDBStore(sId, _addParams, _where,0);
      
        }

        /// <summary>
        /// Shared worker for every string-filtered load; the expression overload also ends here
        /// once its lambda has been turned into text. Each call builds a fresh instance, so no
        /// filter or parameter state carries over between loads.
        /// </summary>
        private static List<_eKodyPoskytovatelOsobaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum,object> _addParams = null,
															   string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = 0, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
          _eKodyPoskytovatelOsobaAgendaP2O newObj = new _eKodyPoskytovatelOsobaAgendaP2O();
          if (_addParams != null)
          {
              // Each enum key is stored under its member name through SetAdditionalParam, so
              // AdditionalParamsEnum.idObjektu is stored under the key idObjektu; a null
              // dictionary adds nothing.
              foreach (AdditionalParamsEnum _param in _addParams.Keys)
                  newObj.SetAdditionalParam(_param, _addParams[_param]);
          }
          // The WHERE text is assigned before LoadDataFromDataStore so that the load on the next
          // line sees it.
          newObj.Where = _where;
          newObj.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
          return newObj.GetList();
        }
		#endregion

		#region Variant with _addParams parameter and a parameter of type Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> Where
		/// <summary>
		/// načítá všechny záznamy z DB do seznamu, přitom lze definovat filter WHERE statement
		/// </summary>
		public static List<_eKodyPoskytovatelOsobaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null,
															   Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression = null)
	    {
          // Because expression is typed as an Expression, a call passing a lambda binds to this
          // overload, while a call passing a string binds to the other one.
          return getListFromDBStore(sId, _addParams, expression, 0);
      
        }

        private static List<_eKodyPoskytovatelOsobaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum,object> _addParams = null,
															   Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = 0, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
          // The map is built from the MDASQLSelectColumnMapping attributes on this class's
          // properties, which give the SQL text for each property a lambda can reference.
          Dictionary<string, string> dicSQLMappingExpression = GetMDASQLSelectColumnMapping(typeof(_eKodyPoskytovatelOsobaAgendaP2O));
          // The session id goes to the visitor along with the lambda and the map; the resulting
          // text takes the place of the string filter used by the other overload.
          string whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, dicSQLMappingExpression);
         
          return getListFromDBStore(sId, _addParams, whereFromExpression,loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }


        #endregion

		/// <summary>
		/// Set additional param for using in select - for example it can be @idPridavnyParametrTridy in the where clause
		/// </summary>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			// call base function
			base.SetAdditionalParam(_param.ToString(), _value);
		}

		/// <summary>
		/// Reads back a value stored by SetAdditionalParam under the same enum-name key.
		/// </summary>
		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			return base.GetAdditionalParam(_param.ToString());
		}
		#endregion

		#region Toto je dopňkový kód
		/// <summary>
		/// načítá všechny záznamy z DB do seznamu
		/// </summary>
		private static List<_eKodyPoskytovatelOsobaAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			// Unlike the public loaders, this one places the session id, sort columns and typed
			// WHERE parameters on the instance instead of additional parameters.
			_eKodyPoskytovatelOsobaAgendaP2O newObj = new _eKodyPoskytovatelOsobaAgendaP2O();
			newObj.sessionId = sId;
			newObj.cyvetoOrderByColumns = orderByColumns;
			// SetWhereStringFromExpressinTree reads sessionId, so the assignment two lines above
			// has to come first.
			newObj.SetWhereStringFromExpressinTree(expression);
			newObj.CYVETOWhereParams = whereParams;
			newObj.LoadDataFromDataStore(sId, 0, null, null);
			return newObj.GetList();
		}

        /// <summary>
        /// Vráti počet záznamov v tabuľke
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression = null, Dictionary<_eKodyPoskytovatelOsobaAgendaP2O.AdditionalParamsEnum, object> parameters = null)
        {
            // Builds the filter text the same way as the expression load path, from the same
            // attribute map.
            Dictionary<string, string> dicSQLMappingExpression = GetMDASQLSelectColumnMapping(typeof(_eKodyPoskytovatelOsobaAgendaP2O));
            string whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, dicSQLMappingExpression);
        	
            // The procedure name repeats the value of ProcedureName as a literal, so both have to
            // change together. Parameter keys are turned into their enum names, as in the load
            // path, and a null dictionary is passed on as null.
            return  CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyPoskytovatelOsobaAgenda", sId, whereFromExpression, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k=> k.Key.ToString(),v=> v.Value)));
        	
        }


        /// <summary>
        /// Vráti, či v tabuľke existujú záznamy
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression, Dictionary<_eKodyPoskytovatelOsobaAgendaP2O.AdditionalParamsEnum, object> parameters = null)
        {
            // Any count above zero gives true. Expression has no default here, unlike in
            // GetRecordsCount, but null can still be passed.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

   
    
		/// <summary>
		/// Vráti objekt ak existuje jeden záznam, inak vráti null.
		/// </summary>
		public static _eKodyPoskytovatelOsobaAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression, Dictionary<_eKodyPoskytovatelOsobaAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			// Loads in SingleOrNullShowInPopUpWindow mode; SingleOrDefault then gives null for an
			// empty list and throws InvalidOperationException if the list still holds more than
			// one row.
			return (_eKodyPoskytovatelOsobaAgendaP2O)getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNullShowInPopUpWindow, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

		/// <summary>
		/// Vráti objekt ak existuje jeden záznam, inak sa vyvolá chyba
		/// </summary>
		public static _eKodyPoskytovatelOsobaAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression, Dictionary<_eKodyPoskytovatelOsobaAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException =null, string textProNullOnlyMessageBoxException = null)
		{
			// Same path in SingleShowInPopUpWindow mode, with both message texts passed on; Single
			// throws InvalidOperationException if the returned list is empty or holds more than
			// one row.
			return (_eKodyPoskytovatelOsobaAgendaP2O)getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleShowInPopUpWindow, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}
				
		#endregion

		#region override some base methods for greates performance
		
        /// <summary>
        /// This override and the two methods below each report a constant false to the base class
        /// for UkladatPrimoPresSQL, GetCYVETOUseUcetniRok and GetCYVETOUseSelectDistinct.
        /// </summary>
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
		// dau príznak, že nepottebuje select distinct
		public override bool GetCYVETOUseSelectDistinct()
		{
			return false;
		}
		
		#endregion
		
		#region // MDA extension - special where parameters for generating SQL SELECTs from ISP
		/// <summary>
		/// Member names, not their numbers, reach the query: SetAdditionalParam and GetRecordsCount
		/// key values by ToString, so renaming a member renames the parameter.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None = 0,
			idObjektu = 1,
			orderby = 2,
			join = 3,
		}
		
		/// <summary>
		/// Typed WHERE parameters for this table; GetComposedWhere turns whichever id is set into a
		/// single condition.
		/// </summary>
		[Serializable]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
			/// <summary>
			/// DefaultValue null marks null as the default for serialization, and the constructor
			/// sets IdObjektu to that same null.
			/// </summary>
			[DefaultValue((string)null)]
			public DBGuid IdObjektu{ get; set; }

			/// <summary>
			/// Filters on the parent eKodyPoskytovatel_id column, written without the HL prefix
			/// that id_expression uses.
			/// </summary>
			private string idObjektu_expression
			{
				get
				{
					return "eKodyPoskytovatel_id = @idObjektu";
				}
			}


		
			public CYVETOWhereParamsDef()
			{
				IdObjektu = null;
			}
		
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
				if (Id.IsNull == false) // operator == je epesivní, použije se toto
			{
				where = addWhereParamToWhere(where, id_expression, "@id", "\'" + Id.ToString() + "\'");
			}
			else	if (IdObjektu.IsNull == false) 
{
		where = addWhereParamToWhere(where, idObjektu_expression, "@idObjektu", "\'" + IdObjektu.ToString() + "\'");
	}
			return where;
		}

		}

		/// <summary>
		/// The getter creates an empty CYVETOWhereParamsDef on first read, so callers can set
		/// IdObjektu without a null check. The cast relies on cyvetoWhereParams holding this type,
		/// which the setter's parameter type ensures for assignments made through this property.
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
		#endregion

		
		#region CYVETO order by
		
		/// <summary>
		/// Sort keys for CYVETOOrderByColumns; GetOrderByString sends each member name as text.
		/// Apart from None, each name equals a ColumnName or ColumnAlias in GetSSWSQLSelectColumns,
		/// so the two lists have to be kept in step.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None = 0,
			id = 1,
			lastVersion = 2,
			utvar = 3,
			schvalil = 4,
			funkce = 5,
			vypracoval = 6,
			email = 7,
			telefon = 8,
			eKodyPoskytovatel_id = 9,
			unqCheckSum = 10,
			platnost = 11,
		}
		
		/// <summary>
		/// Reading CYVETOOrderByColumns replaces null with an empty dictionary, while
		/// GetListFromDBStoreNew can store null here again.
		/// </summary>
		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
		
		public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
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
		/// Nastaví prostredníctvom tzv. stromu na where klauzulu,
		/// tento prístup je pohodovejší ako použitie extensions, je viac type save
		/// pozri kód UI
		/// </summary>
		/// <param name="expression"></param>
		protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression)
		{
			Dictionary<string, string> dicSQLMappingExpression = GetMDASQLSelectColumnMapping(typeof(_eKodyPoskytovatelOsobaAgendaP2O));
			// Stores the text in whereFromExpression as well as returning it; this depends on
			// sessionId being set beforehand.
			whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, dicSQLMappingExpression);
			return whereFromExpression;
		}
		
		protected override string GetOrderByString()
		{
			// The null-conditional operators pass null to the base when no sort columns were ever
			// set. Entries keyed None are dropped, so None never reaches the ORDER BY. Each enum
			// name is used as the key and its sort direction as the value.
			return base.getOrderByString(cyvetoOrderByColumns? .Where(p=> p.Key != SSWSQLSelectColumnNamesEnum.None)? .ToDictionary(p=> p.Key.ToString(), p=> p.Value));
		}

		/// <summary>
		/// Every ColumnExpression reads from the HL alias declared in GetSSWSQLFromAndJoins, in the
		/// same order as SSWSQLSelectColumnNamesEnum. platnost is the only entry given a
		/// ColumnAlias instead of a ColumnName, with a quoted literal as its expression rather than
		/// a table column.
		/// </summary>
		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			return new List<SSWSQLSelectColumnDetails>{
			new SSWSQLSelectColumnDetails{ ColumnName = "id", ColumnExpression = "HL.[id]"},
			new SSWSQLSelectColumnDetails{ ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"},
			new SSWSQLSelectColumnDetails{ ColumnName = "utvar", ColumnExpression = "HL.[utvar]"},
			new SSWSQLSelectColumnDetails{ ColumnName = "schvalil", ColumnExpression = "HL.[schvalil]"},
			new SSWSQLSelectColumnDetails{ ColumnName = "funkce", ColumnExpression = "HL.[funkce]"},
			new SSWSQLSelectColumnDetails{ ColumnName = "vypracoval", ColumnExpression = "HL.[vypracoval]"},
			new SSWSQLSelectColumnDetails{ ColumnName = "email", ColumnExpression = "HL.[email]"},
			new SSWSQLSelectColumnDetails{ ColumnName = "telefon", ColumnExpression = "HL.[telefon]"},
			new SSWSQLSelectColumnDetails{ ColumnName = "eKodyPoskytovatel_id", ColumnExpression = "HL.[eKodyPoskytovatel_id]"},
			new SSWSQLSelectColumnDetails{ ColumnName = "unqCheckSum", ColumnExpression = "HL.[unqCheckSum]"},
			new SSWSQLSelectColumnDetails{ ColumnAlias = "platnost", ColumnExpression = "''P''"},
			};
		}
			
		/// <summary>
		/// HL is the alias that every column, WHERE and mapping expression in this class refers to;
		/// only the FROM table is set and no joins are declared.
		/// </summary>
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			return new SSWSQLFromAndJoinsDetails{
					// FROM isp_eKody použitie v HL
							FromDetails = {TableName = "isp_eKodyPoskytovatelOsoba", Alias = "HL"}
			};
		}

		/// <summary>
		/// Vrátí pevnou podmínku dotazu, která je používána v SQL dotazu vždy
		/// </summary>
		public override string GetCYVETOFixedWhereCondition()
		{
			// Returns null, so this class supplies no fixed condition of its own.
			string fixedWhere = null;
			return fixedWhere;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Backing fields for the mapped properties below; the setters store values without any
		/// checks.
		/// </summary>
		private DBGuid id;
		private DBInt lastVersion;
		private DBString utvar;
		private DBString schvalil;
		private DBString funkce;
		private DBString vypracoval;
		private DBString email;
		private DBString telefon;
		private DBGuid eKodyPoskytovatel_id;
		private DBInt unqCheckSum;
		private DBString platnost;

		/// <summary>
		/// Each MDASQLSelectColumnMapping value is collected by GetMDASQLSelectColumnMapping into
		/// the map given to the expression visitor, so its HL prefix must match the FROM alias.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id
		{
			get { return id; }
			set { id = value; }
		}

		[MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion
		{
			get { return lastVersion; }
			set { lastVersion = value; }
		}

		[MDASQLSelectColumnMapping("HL.utvar")]
		public DBString Utvar
		{
			get { return utvar; }
			set { utvar = value; }
		}

		[MDASQLSelectColumnMapping("HL.schvalil")]
		public DBString Schvalil
		{
			get { return schvalil; }
			set { schvalil = value; }
		}

		[MDASQLSelectColumnMapping("HL.funkce")]
		public DBString Funkce
		{
			get { return funkce; }
			set { funkce = value; }
		}

		[MDASQLSelectColumnMapping("HL.vypracoval")]
		public DBString Vypracoval
		{
			get { return vypracoval; }
			set { vypracoval = value; }
		}

		[MDASQLSelectColumnMapping("HL.email")]
		public DBString Email
		{
			get { return email; }
			set { email = value; }
		}

		[MDASQLSelectColumnMapping("HL.telefon")]
		public DBString Telefon
		{
			get { return telefon; }
			set { telefon = value; }
		}

		[MDASQLSelectColumnMapping("HL.eKodyPoskytovatel_id")]
		public DBGuid EKodyPoskytovatel_id
		{
			get { return eKodyPoskytovatel_id; }
			set { eKodyPoskytovatel_id = value; }
		}

		[MDASQLSelectColumnMapping("HL.unqCheckSum")]
		public DBInt UnqCheckSum
		{
			get { return unqCheckSum; }
			set { unqCheckSum = value; }
		}

		/// <summary>
		/// Platnost maps to the same literal used as its select expression, so a lambda on Platnost
		/// compares against that constant rather than a stored column.
		/// </summary>
		[MDASQLSelectColumnMapping("''P''")]
		public DBString Platnost
		{
			get { return platnost; }
			set { platnost = value; }
		}

		#endregion
	}
}
