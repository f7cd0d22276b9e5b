/*
 * Loads rows from the cRDTimerMailLog table, aliased HL, into objects of this class and counts
 * them, on top of the Base4P2O base class. Each static entry point creates a fresh instance,
 * copies the additional params and a WHERE string into it, calls LoadDataFromDataStore and returns
 * GetList. Lambda filters are first turned into SQL text using the column names in the property
 * attributes. Overrides give the base class the select column list, the FROM table and alias, the
 * ORDER BY text and a typed where-param object. Counting goes through a separate select-count call
 * that names the procedure directly.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;
using CYVETO.Sys;
using SQLUtils = CYVETO.Sys.SQLUtils;
namespace CYVETO.MileRio.RDReports
{ 
		[Serializable]
		public class cRDTimerMailLogAgendaP2O :  Base4P2O<cRDTimerMailLogAgendaP2O, SmallBaseObject>
		{

			/// <summary>
			/// The same literal is passed to the count call in GetRecordsCount, so a rename must
			/// change both places.
			/// </summary>
			protected override string ProcedureName
			{
				get { return "cRDTimerMailLogAgenda"; }
			}


			/// <summary>
			/// This overload takes raw SQL WHERE text. It loads in mode All, so it applies no
			/// single-row checks.
			/// </summary>
			public static List<cRDTimerMailLogAgendaP2O> GetListFromDBStore(DBGuid sId,  Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null)
			{
				return getListFromDBStore(sId, _addParams, _where);
			}
			
			
			/// <summary>
			/// This is the shared loader. A new instance per call keeps params and Where from
			/// leaking between calls. Both must be set before LoadDataFromDataStore runs, because
			/// the load reads them. The two message texts are only forwarded with the load mode.
			/// </summary>
			private static List<cRDTimerMailLogAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
			{
				cRDTimerMailLogAgendaP2O sO = new cRDTimerMailLogAgendaP2O();
				if (_addParams != null)
				{
					// Each key is forwarded under its enum name, so cRDTimer_id becomes the
					// parameter name "cRDTimer_id". A null dictionary is skipped entirely.
					foreach (AdditionalParamsEnum key in _addParams.Keys)
						sO.SetAdditionalParam(key, _addParams[key]);
				}

				sO.Where = _where;

				sO.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

				return sO.GetList();
			}


			/// <summary>
			/// This overload takes a lambda filter, which is translated to SQL before it reaches
			/// the shared string-based loader.
			/// </summary>
			public static List<cRDTimerMailLogAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, Expression<Func<cRDTimerMailLogAgendaP2O, bool>> expression = null)
			{
				return getListFromDBStore(sId, _addParams, expression);
			}


			private static List<cRDTimerMailLogAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, Expression<Func<cRDTimerMailLogAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
			{
				// The mapping comes from the MDASQLSelectColumnMapping attributes on this type's
				// properties, such as CRDTimer_id to "HL.cRDTimer_id". The visitor can then turn
				// property accesses in the lambda into column references.
				Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof (cRDTimerMailLogAgendaP2O));

				string where = SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);

				// The translated text ends up in sO.Where exactly as a raw WHERE string would.
				return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			}


			/// <summary>
			/// The members are sent by their ToString names, so renaming a member changes the
			/// parameter name that reaches the data store.
			/// </summary>
			public enum AdditionalParamsEnum
			{
				None,
				cRDTimer_id,
				orderby,
				join
			}

			public void SetAdditionalParam(AdditionalParamsEnum _param, Object _value)
			{
				SetAdditionalParam(_param.ToString(), _value);
			}


			public Object GetAdditionalParam(AdditionalParamsEnum _param)
			{
				return GetAdditionalParam(_param.ToString());
			}

			/// <summary>
			/// Every mapping uses the HL alias declared in GetSSWSQLFromAndJoins, so changing the
			/// alias means updating all of these attributes.
			/// </summary>
			[SQLUtils.MDASQLSelectColumnMapping("HL.id")]
			public DBGuid Id { get; set; }
			[SQLUtils.MDASQLSelectColumnMapping("HL.lastVersion")]
			public DBInt LastVersion { get; set; }
			[SQLUtils.MDASQLSelectColumnMapping("HL.cRDTimer_id")]
			public DBGuid CRDTimer_id { get; set; }
			[SQLUtils.MDASQLSelectColumnMapping("HL.hashPrilohy")]
			public DBString HashPrilohy { get; set; }
			[SQLUtils.MDASQLSelectColumnMapping("HL.mailTo")]
			public DBString MailTo { get; set; }
			[SQLUtils.MDASQLSelectColumnMapping("HL.datumOdeslani")]
			public DBDateTime DatumOdeslani { get; set; }
			[SQLUtils.MDASQLSelectColumnMapping("HL.velikostPrilohy")]
			public DBInt VelikostPrilohy { get; set; }
			[SQLUtils.MDASQLSelectColumnMapping("HL.dobaZpracovani")]
			public DBInt DobaZpracovani { get; set; }
			[SQLUtils.MDASQLSelectColumnMapping("HL.status")]
			public DBString Status { get; set; }
			/// <summary>
			/// This private path uses the typed where params and order-by columns instead of
			/// additional params. sessionId must be assigned before
			/// SetWhereStringFromExpressinTree, because that method passes sessionId to
			/// GetSQLWhere.
			/// </summary>
			private static List<cRDTimerMailLogAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cRDTimerMailLogAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
			{
				cRDTimerMailLogAgendaP2O sO = new cRDTimerMailLogAgendaP2O();
				sO.sessionId = sId;
				sO.cyvetoOrderByColumns = orderByColumns;
				sO.SetWhereStringFromExpressinTree(expression);
				sO.CYVETOWhereParams = whereParams;
				sO.LoadDataFromDataStore(sId);
				return sO.GetList();
			}


			/// <summary>
			/// Translates the lambda the same way the list loaders do. It converts the enum-keyed
			/// parameters to a string-keyed dictionary by enum name, and null stays null. It then
			/// asks the data store for a row count instead of loading rows.
			/// </summary>
			public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDTimerMailLogAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, Object> parameters = null)
			{
				Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof (cRDTimerMailLogAgendaP2O));

				string where = SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);

				return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("cRDTimerMailLogAgenda", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary((parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value))));
			}


			/// <summary>
			/// Returns true when at least one row matches, using the same count query.
			/// </summary>
			public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDTimerMailLogAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null)
			{
				return GetRecordsCount(sId, expression, parameters) > 0;
			}


			/// <summary>
			/// Loads in SingleOrNull mode. LINQ SingleOrDefault then returns null for an empty list
			/// and throws if more than one row comes back.
			/// </summary>
			public static cRDTimerMailLogAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<cRDTimerMailLogAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
			{
				return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
			}			
			
			
			/// <summary>
			/// Loads in Single mode. LINQ Single then throws on an empty list or on more than one
			/// row.
			/// </summary>
			public static cRDTimerMailLogAgendaP2O GetSingle(DBGuid sId, Expression<Func<cRDTimerMailLogAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
			{
				return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
			}
			
			
			public override bool UkladatPrimoPresSQL { get { return false; }}


			public override bool GetCYVETOUseUcetniRok()
			{
				return false;
			}

			public override bool GetCYVETOUseSelectDistinct()
			{
				return false;
			}


			/// <summary>
			/// Lazily creates the where-param object on first read. It casts the base field, so a
			/// value of another type stored there would fail the cast.
			/// </summary>
			public CYVETOWhereParamsDef CYVETOWhereParams { get { if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef(); return (CYVETOWhereParamsDef)cyvetoWhereParams; } set { cyvetoWhereParams = value; } }


			/// <summary>
			/// The member names must equal the ColumnName values in GetSSWSQLSelectColumns, because
			/// GetOrderByString emits them through ToString.
			/// </summary>
			public enum SSWSQLSelectColumnNamesEnum
			{
				None,
				id,
				lastVersion,
				cRDTimer_id,
				hashPrilohy,
				mailTo,
				datumOdeslani,
				velikostPrilohy,
				dobaZpracovani,
				status
			}

			public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns { get { if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>(); return cyvetoOrderByColumns; } set { cyvetoOrderByColumns = value; } }


			/// <summary>
			/// A null value means no ordering. The CYVETOOrderByColumns getter replaces null with
			/// an empty dictionary.
			/// </summary>
			private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;


			/// <summary>
			/// Stores the translated condition in whereFromExpression and also returns it.
			/// </summary>
			protected string SetWhereStringFromExpressinTree(Expression<Func<cRDTimerMailLogAgendaP2O, bool>> expression)
			{
				Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof (cRDTimerMailLogAgendaP2O));

				whereFromExpression = SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mapping);

				return whereFromExpression;
			}


			/// <summary>
			/// Reads the field, not CYVETOOrderByColumns, so building the ORDER BY never creates
			/// an empty dictionary as a side effect.
			/// </summary>
			protected override string GetOrderByString()
			{
				string orderByString = null;
				// None keys are dropped, and the values are mapped to SQL keywords. For example,
				// {None: Ascending, datumOdeslani: Descending} becomes {"datumOdeslani": "desc"}.
				// Any other enum value falls back to its ToString text.
				if (cyvetoOrderByColumns != null)
					orderByString = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString())));
				
				return orderByString;
			}


			/// <summary>
			/// The HL alias matches the table alias in GetSSWSQLFromAndJoins, and the column names
			/// match SSWSQLSelectColumnNamesEnum.
			/// </summary>
			public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
			{
				return new List<SSWSQLSelectColumnDetails> 
				{
					  new SSWSQLSelectColumnDetails{ColumnName = "id", ColumnExpression = "HL.[id]"}
					, new SSWSQLSelectColumnDetails{ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"}
					, new SSWSQLSelectColumnDetails{ColumnName = "cRDTimer_id", ColumnExpression = "HL.[cRDTimer_id]"}
					, new SSWSQLSelectColumnDetails{ColumnName = "hashPrilohy", ColumnExpression = "HL.[hashPrilohy]"}
					, new SSWSQLSelectColumnDetails{ColumnName = "mailTo", ColumnExpression = "HL.[mailTo]"}
					, new SSWSQLSelectColumnDetails{ColumnName = "datumOdeslani", ColumnExpression = "HL.[datumOdeslani]"}
					, new SSWSQLSelectColumnDetails{ColumnName = "velikostPrilohy", ColumnExpression = "HL.[velikostPrilohy]"}
					, new SSWSQLSelectColumnDetails{ColumnName = "dobaZpracovani", ColumnExpression = "HL.[dobaZpracovani]"}
					, new SSWSQLSelectColumnDetails{ColumnName = "status", ColumnExpression = "HL.[status]"}
				};			
			}


			/// <summary>
			/// Reads a single table with no joins, under the alias HL that all column expressions
			/// use.
			/// </summary>
			public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
			{
				return new SSWSQLFromAndJoinsDetails
				{
					FromDetails = {TableName = "cRDTimerMailLog", Alias = "HL"}
				};
			}


			/// <summary>
			/// Null adds no fixed condition, so only caller filters restrict the rows.
			/// </summary>
			public override string GetCYVETOFixedWhereCondition()
			{
				return null;
			}

			[Serializable]
			public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
			{
				public CYVETOWhereParamsDef()
				{
					CRDTimer_id = (String)null;
				}


				/// <summary>
				/// The column here is unqualified while id_expression uses HL.[id]. Both resolve
				/// because the query reads a single table.
				/// </summary>
				private string cRDTimer_id_expression { get { return "cRDTimer_id = @cRDTimer_id"; } }

				[System.ComponentModel.DefaultValue((string)null)]
				public DBGuid CRDTimer_id { get; set; }

				private string id_expression { get { return "HL.[id] = @id"; } }

				public override string GetComposedWhere()
				{
					string where = null;

					if (!Id.IsNull)
						where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
					else if (!CRDTimer_id.IsNull)
						where = addWhereParamToWhere(where, cRDTimer_id_expression, "@cRDTimer_id", "'" + CRDTimer_id.ToString() + "'");
					return where;
				}
			}
		}
}
