/*
 * Loads report rows from table cSestavySeznam (alias HL), left-joined to their test actions (TA)
 * and test definitions (DT), into lists of this type. Static entry points create a throwaway
 * instance and load into it: they copy additional parameters, set a where string, call
 * LoadDataFromDataStore with a single/all mode, then return GetList. A where string can be passed
 * raw or built from a LINQ expression tree, using the property-to-column mapping taken from the
 * attributes. The overrides near the end supply the select list, FROM/JOIN clauses, ORDER BY text
 * and parameterised where clauses for the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;

namespace CYVETO.MileRio
{
	/// <summary>
	/// Each property's attribute gives its SQL column; GetMDASQLSelectColumnMapping reads these so
	/// that an expression over a property is translated to that column in the where text.
	/// </summary>
	[Serializable]
	public class cSVTestSestavyG2GP2O : Base4P2O<cSVTestSestavyG2GP2O, SmallBaseObject>
	{
		#region IdentifierC
		/// <summary>
		/// The same name is passed as a literal to the row-count query in GetRecordsCount, so both
		/// must change together.
		/// </summary>
		protected override string ProcedureName
		{
			get
			{
				return "cSVTestSestavyG2G";
			}
		}
		#endregion

		#region CYVETOStatic

		/// <summary>
		/// Properties mapped to HL come from cSestavySeznam and are set for every returned row.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]  
		public DBGuid Id { get; set; }
		[MDASQLSelectColumnMapping("HL.lastVersion")]  
		public DBInt LastVersion { get; set; }
		[MDASQLSelectColumnMapping("HL.kodSestava")]  
		public DBString KodSestava { get; set; }
		[MDASQLSelectColumnMapping("HL.kodModul")]  
		public DBString KodModul { get; set; }
		[MDASQLSelectColumnMapping("HL.poradi")]  
		public DBString Poradi { get; set; }
		[MDASQLSelectColumnMapping("HL.idParent")]  
		public DBGuid IdParent { get; set; }
		[MDASQLSelectColumnMapping("HL.text")]  
		public DBString Text { get; set; }
		[MDASQLSelectColumnMapping("HL.uzivatelskyText")]  
		public DBString UzivatelskyText { get; set; }
		[MDASQLSelectColumnMapping("HL.pathRpt")]  
		public DBString PathRpt { get; set; }
		[MDASQLSelectColumnMapping("HL.iDproc")]  
		public DBString IDproc { get; set; }
		[MDASQLSelectColumnMapping("HL.cisloSestavy")]  
		public DBString CisloSestavy { get; set; }
		[MDASQLSelectColumnMapping("HL.obecnaSestava")]  
		public DBBool ObecnaSestava { get; set; }
		[MDASQLSelectColumnMapping("HL.guidProPravo")]  
		public DBString GuidProPravo { get; set; }
		[MDASQLSelectColumnMapping("HL.oIDoplnSestavuClassName")]  
		public DBString OIDoplnSestavuClassName { get; set; }
		[MDASQLSelectColumnMapping("HL.oIDoplnSestavuDllName")]  
		public DBString OIDoplnSestavuDllName { get; set; }
		[MDASQLSelectColumnMapping("HL.portrait")]  
		public DBBool Portrait { get; set; }
		[MDASQLSelectColumnMapping("HL.posilatParametr")]  
		public DBBool PosilatParametr { get; set; }
		[MDASQLSelectColumnMapping("HL.sideProcesing")]  
		public DBString SideProcesing { get; set; }
		[MDASQLSelectColumnMapping("HL.userDefined")]  
		public DBBool UserDefined { get; set; }
		[MDASQLSelectColumnMapping("HL.cSestavySeznam_id_filter")]  
		public DBGuid CSestavySeznam_id_filter { get; set; }
		[MDASQLSelectColumnMapping("HL.web")]  
		public DBBool Web { get; set; }
		/// <summary>
		/// TA columns come through a left join, so they are null for a report that has no matching
		/// cSVDefiniceTestAkce row.
		/// </summary>
		[MDASQLSelectColumnMapping("TA.id")]  
		public DBGuid CSVDefiniceTestAkce_id { get; set; }
		[MDASQLSelectColumnMapping("TA.testovat")]  
		public DBBool Testovat { get; set; }
		[MDASQLSelectColumnMapping("TA.vyberovaKriteria")]  
		public DBString VyberovaKriteria { get; set; }

		#endregion


		#region LoadToListFromDataStore


		/// <summary>
		/// Raw-SQL overload: the where text is used as given and all matching rows are loaded.
		/// </summary>
		public static List<cSVTestSestavyG2GP2O> GetListFromDBStore(DBGuid sId, Dictionary<cSVTestSestavyG2GP2O.AdditionalParamsEnum, Object> _addParams = null, string _where = null)
		{
			return getListFromDBStore(sId, _addParams, _where);
		}

		/// <summary>
		/// Shared loader: the instance exists only to carry parameters and receive rows. Additional
		/// parameters and Where must be set before LoadDataFromDataStore, which uses them. The two
		/// message texts are passed through unchanged for the Single and SingleOrNull modes.
		/// </summary>
		private static List<cSVTestSestavyG2GP2O> getListFromDBStore(DBGuid sId, Dictionary<cSVTestSestavyG2GP2O.AdditionalParamsEnum, Object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			cSVTestSestavyG2GP2O so = new cSVTestSestavyG2GP2O();
			// A null dictionary adds no parameters; keys are stored under their enum names by
			// SetAdditionalParam.
			if (_addParams != null)
				foreach (AdditionalParamsEnum key in _addParams.Keys)
					so.SetAdditionalParam(key, _addParams[key]);
			so.Where = _where;
			so.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return so.GetList();
		}






		/// <summary>
		/// Expression overload: the predicate is turned into SQL and then handled like the
		/// raw-string overload.
		/// </summary>
		public static List<cSVTestSestavyG2GP2O> GetListFromDBStore(DBGuid sId, Dictionary<cSVTestSestavyG2GP2O.AdditionalParamsEnum, Object> _addParams = null, System.Linq.Expressions.Expression<Func<cSVTestSestavyG2GP2O, bool>> expression = null)
		{
			return getListFromDBStore(sId, _addParams, expression);
		}

		/// <summary>
		/// Translates the expression against this type's column mapping, e.g. x =&gt; x.KodModul ==
		/// v becomes a condition on HL.kodModul, then delegates to the string-based loader.
		/// </summary>
		private static List<cSVTestSestavyG2GP2O> getListFromDBStore(DBGuid sId, Dictionary<cSVTestSestavyG2GP2O.AdditionalParamsEnum, Object> _addParams = null, System.Linq.Expressions.Expression<Func<cSVTestSestavyG2GP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			var MDAColumnMapping = GetMDASQLSelectColumnMapping(typeof(cSVTestSestavyG2GP2O));
			string whereByExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, MDAColumnMapping);
			return getListFromDBStore(sId, _addParams, whereByExpression, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}







		#endregion

		#region AdditionalParams

		//konstanty pro ulozeni hodnot do additional params dictionary - musi byt hash safe
		public enum AdditionalParamsEnum : int
		{
			/// <summary>
			/// Values are stored by name (ToString), so renaming a member changes the parameter
			/// key, e.g. cSVDefiniceTest_id is stored as "cSVDefiniceTest_id".
			/// </summary>
			None = 0,cSVDefiniceTest_id, cSVLeftDefiniceTest_id, orderby, join
		}

		/// <summary>
		/// Maps the enum to its name so the base class's string-keyed store is used;
		/// GetAdditionalParam reads through the same name.
		/// </summary>
		public void SetAdditionalParam(AdditionalParamsEnum _param, Object _value)
		{
			string param = _param.ToString();
			base.SetAdditionalParam(param, _value);
		}

		public Object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			string param = _param.ToString();
			return base.GetAdditionalParam(param);
		}


		#endregion

		#region NewGetDataMethod

		/// <summary>
		/// sessionId must be assigned before SetWhereStringFromExpressinTree, which reads it for
		/// the translation. A null orderByColumns leaves the field null, so GetOrderByString adds
		/// no ordering.
		/// </summary>
		private static List<cSVTestSestavyG2GP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cSVTestSestavyG2GP2O, bool>> expression = null, Dictionary<cSVTestSestavyG2GP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			cSVTestSestavyG2GP2O o = new cSVTestSestavyG2GP2O();
			o.sessionId = sId;
			o.cyvetoOrderByColumns = orderByColumns;
			o.SetWhereStringFromExpressinTree(expression);
			o.CYVETOWhereParams = whereParams;
			o.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);
			return o.GetList();
		}

		/// <summary>
		/// Runs a count query instead of loading rows. Parameter keys are converted to enum names
		/// the same way SetAdditionalParam does, and a null dictionary is passed on as null.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cSVTestSestavyG2GP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, Object> parameters = null)
		{
			var MDAColumnMapping = GetMDASQLSelectColumnMapping(typeof(cSVTestSestavyG2GP2O));
			string whereByExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, MDAColumnMapping);
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("cSVTestSestavyG2G", sId, whereByExpression, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
		}

		/// <summary>
		/// True when the count is 1 or more. No rows are materialised.
		/// </summary>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cSVTestSestavyG2GP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// SingleOrDefault yields null for an empty list and throws InvalidOperationException if
		/// the list has more than one element.
		/// </summary>
		public static cSVTestSestavyG2GP2O GetSingleOrNull(DBGuid sId, Expression<Func<cSVTestSestavyG2GP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

		/// <summary>
		/// Single throws InvalidOperationException when the returned list is empty or has more than
		/// one element.
		/// </summary>
		public static cSVTestSestavyG2GP2O GetSingle(DBGuid sId, Expression<Func<cSVTestSestavyG2GP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
		}

		/// <summary>
		/// This override and the two below return constant false.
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

		public override bool GetCYVETOUseSelectDistinct()
		{
			return false;
		}

		#endregion

		#region CYVETOWhereParams

		/// <summary>
		/// The getter creates an empty parameter set on first use, so it never returns null.
		/// Assigning null makes the next get start a fresh empty set.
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

		[Serializable]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
			/// <summary>
			/// Both filters start as null DBGuid values, so GetComposedWhere skips them until a
			/// caller sets them.
			/// </summary>
			public CYVETOWhereParamsDef()
			{
				CSVDefiniceTest_id = (DBGuid)(string)null;
				CSVLeftDefiniceTest_id = (DBGuid)(string)null;
			}

			private string cSVDefiniceTest_id_expression
			{
				get
				{
					// Keeps only action rows that belong to the given test definition.
					return "TA.[cSVDefiniceTest_id] = @cSVDefiniceTest_id";
				}
			}
			[System.ComponentModel.DefaultValue(null)]
			public DBGuid CSVDefiniceTest_id { get; set; }

			private string cSVLeftDefiniceTest_id_expression
			{
				get
				{
					// Keeps reports whose action belongs to no test or to another test. Through
					// the left join, this also keeps reports with no action row, whose TA columns
					// are null.
					return "( TA.[cSVDefiniceTest_id] is null or TA.[cSVDefiniceTest_id]  != @cSVLeftDefiniceTest_id )";
				}
			}
			[System.ComponentModel.DefaultValue(null)]
			public DBGuid CSVLeftDefiniceTest_id { get; set; }

			private string id_expression
			{
				get
				{
					return "HL.[id] = @id";
				}
			}

			/// <summary>
			/// Builds the where text from the set filters, starting from null; with nothing set it
			/// returns null. Values are inserted as quoted literals, e.g. '…guid…'.
			/// </summary>
			public override string GetComposedWhere()
			{
				string result = null;
				// Id takes precedence: when it is set, both test filters are ignored, even if they
				// are also set.
				if (!Id.IsNull)
					result = addWhereParamToWhere(result, id_expression, "@id", "'" + Id.ToString() + "'"); 
				else
				{
					// When Id is null, the two test filters are independent and each is added only
					// if non-null.
					if (!CSVDefiniceTest_id.IsNull)
						result = addWhereParamToWhere(result, cSVDefiniceTest_id_expression, "@cSVDefiniceTest_id", "'" + CSVDefiniceTest_id.ToString() + "'");
					if (!CSVLeftDefiniceTest_id.IsNull)
						result = addWhereParamToWhere(result, cSVLeftDefiniceTest_id_expression, "@cSVLeftDefiniceTest_id", "'" + CSVLeftDefiniceTest_id.ToString() + "'");
				}
				return result;
			}
		}

		#endregion

		#region CYVETOBuildDefaultSQLInfo

		#region CYVETOOrderByColumns

				/// <summary>  
				/// cSVTestSestavyG2G  
				/// </summary>  
				public enum SSWSQLSelectColumnNamesEnum : int 
				{
					 /// <summary>
					 /// Member names must equal the ColumnName values in GetSSWSQLSelectColumns,
					 /// because GetOrderByString uses Key.ToString() as the column name. None is
					 /// dropped there.
					 /// </summary>
					 None = 0,
					id,
					lastVersion,
					kodSestava,
					kodModul,
					poradi,
					idParent,
					text,
					uzivatelskyText,
					pathRpt,
					iDproc,
					cisloSestavy,
					obecnaSestava,
					guidProPravo,
					oIDoplnSestavuClassName,
					oIDoplnSestavuDllName,
					portrait,
					posilatParametr,
					sideProcesing,
					userDefined,
					cSestavySeznam_id_filter,
					web,
					cSVDefiniceTestAkce_id,
					testovat,
					vyberovaKriteria
				}

				/// <summary>
				/// Read directly by GetOrderByString, so a null field means no ORDER BY. The
				/// property below creates an empty dictionary on first get.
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

				#endregion

		#region SetWhereStringFromExpressinTree

		/// <summary>
		/// Stores the translated condition in whereFromExpression as well as returning it. Uses the
		/// instance's sessionId, so that must be set first.
		/// </summary>
		protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<cSVTestSestavyG2GP2O, bool>> expression)
		{
			var MDAColumnMapping = GetMDASQLSelectColumnMapping(typeof(cSVTestSestavyG2GP2O));
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, MDAColumnMapping);
			return whereFromExpression;
		}

		#endregion

		#region SetSSWSQLSelectColumns

				protected override string GetOrderByString()
				{
					string orderBy = null;

					// Entries keyed None are dropped, and the directions become "asc"/"desc". E.g.
					// {kodSestava: Ascending, None: Descending} gives {"kodSestava": "asc"}. Any
					// other direction value is passed by its enum name.
					if (cyvetoOrderByColumns != null)
						orderBy = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => (v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString())));

					return orderBy;
				}

				/// <summary>
				/// Returns a new list on each call. TA.id is given the alias cSVDefiniceTestAkce_id
				/// so it does not share the name id with HL.[id].
				/// </summary>
				public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
				{
						return new List<SSWSQLSelectColumnDetails>()
						{
							new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "kodSestava", ColumnExpression = "HL.[kodSestava]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "kodModul", ColumnExpression = "HL.[kodModul]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "poradi", ColumnExpression = "HL.[poradi]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "idParent", ColumnExpression = "HL.[idParent]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "text", ColumnExpression = "HL.[text]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "uzivatelskyText", ColumnExpression = "HL.[uzivatelskyText]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "pathRpt", ColumnExpression = "HL.[pathRpt]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "iDproc", ColumnExpression = "HL.[iDproc]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "cisloSestavy", ColumnExpression = "HL.[cisloSestavy]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "obecnaSestava", ColumnExpression = "HL.[obecnaSestava]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "guidProPravo", ColumnExpression = "HL.[guidProPravo]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "oIDoplnSestavuClassName", ColumnExpression = "HL.[oIDoplnSestavuClassName]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "oIDoplnSestavuDllName", ColumnExpression = "HL.[oIDoplnSestavuDllName]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "portrait", ColumnExpression = "HL.[portrait]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "posilatParametr", ColumnExpression = "HL.[posilatParametr]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "sideProcesing", ColumnExpression = "HL.[sideProcesing]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "userDefined", ColumnExpression = "HL.[userDefined]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "cSestavySeznam_id_filter", ColumnExpression = "HL.[cSestavySeznam_id_filter]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "web", ColumnExpression = "HL.[web]"},
							new SSWSQLSelectColumnDetails() { ColumnName = "cSVDefiniceTestAkce_id", ColumnAlias = "cSVDefiniceTestAkce_id", ColumnExpression = "TA.id"},
							new SSWSQLSelectColumnDetails() { ColumnName = "testovat", ColumnExpression = "TA.testovat"},
							new SSWSQLSelectColumnDetails() { ColumnName = "vyberovaKriteria", ColumnExpression = "TA.vyberovaKriteria"}
						}; 
				}

				#endregion

		#region SetSSWSQLFromAndJoins

				/// <summary>
				/// HL is the base table. TA is left-joined on the report id, and DT is left-joined
				/// through TA's test id. A report with several action rows appears once per action
				/// row. No select column reads DT.
				/// </summary>
				public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
				{
					return new SSWSQLFromAndJoinsDetails()
					{
						FromDetails = { TableName = "cSestavySeznam", Alias = "HL" },
						JoinsDetails = 
						{
							{ 
								"TA", 
								new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() 
								{ 
									IsLeftJoin = true, 
									TableName = "cSVDefiniceTestAkce", 
									Alias = "TA", 
									Conditions = @"HL.id= TA.cSestavySeznam_id" 
								} 
							}, 
							{ 
								"DT", 
								new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() 
								{ 
									IsLeftJoin = true, 
									TableName = "cSVDefiniceTest", 
									Alias = "DT", 
									Conditions = @"TA.cSVDefiniceTest_id = DT.id" 
								} 
							} 
						}
					}; 
				}

				#endregion

		#region SetCYVETOFixedWhereCondition

				/// <summary>
				/// Returning null adds no fixed condition, so rows are filtered only by the where
				/// text and where parameters.
				/// </summary>
				public override string GetCYVETOFixedWhereCondition()
				{
						return null;
				}

				#endregion

		#endregion
	}
}
