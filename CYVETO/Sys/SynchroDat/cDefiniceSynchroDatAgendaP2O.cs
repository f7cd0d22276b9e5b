/*
 * Reads rows of the cDefiniceSynchroDat table (alias HL) into lists of this class, with the base
 * class building the SELECT from the column list, FROM clause, where text and ORDER BY that this
 * class supplies. The public entry points take a raw where string or a lambda; lambdas are turned
 * into SQL text through the column mapping and then forwarded to the string path. Each query makes
 * a fresh instance, sets its additional parameters and where text, calls LoadDataFromDataStore and
 * then returns GetList. The count and existence checks reuse the same lambda translation with a
 * SELECT COUNT call instead of a load.
 */
using CYVETO.Sys.SQLUtils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
namespace CYVETO.Sys.SynchroDat
{
	[Serializable()]
	public class cDefiniceSynchroDatAgendaP2O : CYVETO.MileRio.Base4P2O<cDefiniceSynchroDatAgendaP2O, CYVETO.MileRio.SmallBaseObject> 
	{

		/// <summary>
		/// The same literal is passed directly in GetRecordsCount, so a rename has to change both
		/// places.
		/// </summary>
		protected override string ProcedureName
		{
			get { return "cDefiniceSynchroDatAgenda"; }
		}
		 
		/// <summary>
		/// The expression overload has the same leading parameters, so a call with only sId, or
		/// with a bare null as the third argument, does not choose between the two; pass a typed
		/// string or name the argument.
		/// </summary>
		public static System.Collections.Generic.List<cDefiniceSynchroDatAgendaP2O> GetListFromDBStore(CYVETO.MileRio.DBGuid sId, System.Collections.Generic.Dictionary<cDefiniceSynchroDatAgendaP2O.AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
			return getListFromDBStore(sId, _addParams,  _where);
		}

		/// <summary>
		/// Worker for every list load. The new instance only carries the query: each additional
		/// parameter is stored under its enum name, the where text is set, and only then is the
		/// data loaded. loadToListDefinition (All, Single or SingleOrNull) and the two message
		/// texts go unchanged to LoadDataFromDataStore.
		/// </summary>
		private static System.Collections.Generic.List<cDefiniceSynchroDatAgendaP2O> getListFromDBStore(CYVETO.MileRio.DBGuid sId, System.Collections.Generic.Dictionary<cDefiniceSynchroDatAgendaP2O.AdditionalParamsEnum, object> _addParams = null, string _where = null, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			
			cDefiniceSynchroDatAgendaP2O o = new cDefiniceSynchroDatAgendaP2O();
			// A null dictionary skips the loop, so the query runs with no additional parameters.
			if (_addParams != null)
			{
				foreach (cDefiniceSynchroDatAgendaP2O.AdditionalParamsEnum _k in _addParams.Keys)
					o.SetAdditionalParam(_k, _addParams[_k]);
			}
			
			o.Where = _where;

			// The parameters and Where must already be set here, because the load builds its query
			// from them.
			o.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return o.GetList();
		}

		public static System.Collections.Generic.List<cDefiniceSynchroDatAgendaP2O> GetListFromDBStore(CYVETO.MileRio.DBGuid sId, System.Collections.Generic.Dictionary<cDefiniceSynchroDatAgendaP2O.AdditionalParamsEnum, object> _addParams = null, Expression<Func<cDefiniceSynchroDatAgendaP2O, bool>> expression=null)
		{
			return getListFromDBStore(sId, _addParams, expression);
		}

		private static System.Collections.Generic.List<cDefiniceSynchroDatAgendaP2O> getListFromDBStore(CYVETO.MileRio.DBGuid sId, System.Collections.Generic.Dictionary<cDefiniceSynchroDatAgendaP2O.AdditionalParamsEnum, object> _addParams = null, Expression<Func<cDefiniceSynchroDatAgendaP2O, bool>> expression = null, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// Translates the lambda into SQL text with the column mapping read from this type's
			// attributes, for example Id to HL.id, then hands that text to the string overload.
			Dictionary<string, string> _dict = cDefiniceSynchroDatAgendaP2O.GetMDASQLSelectColumnMapping(typeof (cDefiniceSynchroDatAgendaP2O));
			var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _dict);
			                                
			return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		} 
		/// <summary>
		/// The key is the enum member's name, so AdditionalParamsEnum.id is stored as "id".
		/// </summary>
		public void SetAdditionalParam(cDefiniceSynchroDatAgendaP2O.AdditionalParamsEnum _param, object _value)
		{
			string _sparam = _param.ToString();
			SetAdditionalParam(_sparam, _value);
		}

		public object GetAdditionalParam(cDefiniceSynchroDatAgendaP2O.AdditionalParamsEnum _param)
		{
			string _sparam = _param.ToString(); 
			return GetAdditionalParam(_sparam);
		}

		/// <summary>
		/// Unlike the other loaders, it sets sessionId and the ORDER BY columns in the initializer,
		/// puts the lambda's SQL into whereFromExpression instead of Where, and filters through a
		/// CYVETOWhereParamsDef object. sessionId has to be set before the translation, which reads
		/// it.
		/// </summary>
		private static System.Collections.Generic.List<cDefiniceSynchroDatAgendaP2O> GetListFromDBStoreNew(CYVETO.MileRio.DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cDefiniceSynchroDatAgendaP2O, bool>> expression = null, System.Collections.Generic.Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			var _this = new cDefiniceSynchroDatAgendaP2O()
			{
				sessionId = sId,
				cyvetoOrderByColumns = orderByColumns
			};

			// The expression is translated into whereFromExpression. The separate
			// CYVETOWhereParams filter is assigned on the next line.
			_this.SetWhereStringFromExpressinTree(expression);
			// A null value is accepted; the property getter later replaces it with an empty
			// CYVETOWhereParamsDef.
			_this.CYVETOWhereParams = whereParams;
			_this.LoadDataFromDataStore(sId);

			return _this.GetList();
		}

		/// <summary>
		/// Additional parameters are rekeyed by enum name, so {id: x} becomes {"id": x}; a null
		/// dictionary stays null.
		/// </summary>
		public static int GetRecordsCount(CYVETO.MileRio.DBGuid sId, Expression<Func<cDefiniceSynchroDatAgendaP2O, bool>> expression=null, System.Collections.Generic.Dictionary<cDefiniceSynchroDatAgendaP2O.AdditionalParamsEnum, object> parameters = null)
		{
			Dictionary<string, string> _dict = cDefiniceSynchroDatAgendaP2O.GetMDASQLSelectColumnMapping(typeof (cDefiniceSynchroDatAgendaP2O));
			var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _dict);

			return CYVETO.MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("cDefiniceSynchroDatAgenda", sId, _where, CYVETO.MileRio.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary( parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
		}

		/// <summary>
		/// The full matching count is computed and then compared with zero.
		/// </summary>
		public static bool ExistsRecords(CYVETO.MileRio.DBGuid sId, Expression<Func<cDefiniceSynchroDatAgendaP2O, bool>> expression, System.Collections.Generic.Dictionary<cDefiniceSynchroDatAgendaP2O.AdditionalParamsEnum, object> parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// The load runs in SingleOrNull mode. SingleOrDefault then returns null for an empty list
		/// and throws when more than one element comes back.
		/// </summary>
		public static cDefiniceSynchroDatAgendaP2O GetSingleOrNull(CYVETO.MileRio.DBGuid sId, Expression<Func<cDefiniceSynchroDatAgendaP2O, bool>> expression, System.Collections.Generic.Dictionary<cDefiniceSynchroDatAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

		/// <summary>
		/// Single throws on both an empty list and a list of more than one element.
		/// </summary>
		public static cDefiniceSynchroDatAgendaP2O GetSingle(CYVETO.MileRio.DBGuid sId, Expression<Func<cDefiniceSynchroDatAgendaP2O, bool>> expression, System.Collections.Generic.Dictionary<cDefiniceSynchroDatAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, CYVETO.MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}

		/// <summary>
		/// Fixed answers to the base class: each of these flags is false for this type.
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

		/// <summary>
		/// The getter creates an empty object on first read, so it never returns null. The cast
		/// means a stored object of another SSWSQLWhereParamsBase subtype throws
		/// InvalidCastException here.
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

		public System.Collections.Generic.Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
			get
			{
				// Same lazy rule as CYVETOWhereParams: reading this property never yields null.
				// GetOrderByString reads the field directly, so a dictionary that was never
				// touched produces no ORDER BY.
				if (cyvetoOrderByColumns == null)
					cyvetoOrderByColumns = new System.Collections.Generic.Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
				return cyvetoOrderByColumns;
			}
			set
			{
				cyvetoOrderByColumns = value;
			}
		}

		[Serializable()]
		public class CYVETOWhereParamsDef : CYVETO.MileRio.SSWSQLWhereParamsBase
		{
			
			public CYVETOWhereParamsDef()
			{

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
				string _where = null;
#region Where
				if (!Id.IsNull)
				{
					_where = addWhereParamToWhere(_where, id_expression, "@id", "'" +  Id.ToString() + "'");
				}
				#endregion 
				return _where;
			}


		}

		 /// <summary>
		 /// Saves the translated text in whereFromExpression and also returns it. It reads
		 /// sessionId, so the session must be set first.
		 /// </summary>
		 protected string SetWhereStringFromExpressinTree(Expression<Func<cDefiniceSynchroDatAgendaP2O, bool>> expression)
		{
			Dictionary<string, string> _dict = cDefiniceSynchroDatAgendaP2O.GetMDASQLSelectColumnMapping(typeof (cDefiniceSynchroDatAgendaP2O));
			this.whereFromExpression =  CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, _dict);
			return this.whereFromExpression;
		}

		/// <summary>
		/// Null means no ORDER BY. Only the property getter replaces it with an empty dictionary.
		/// </summary>
		private System.Collections.Generic.Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

		/// <summary>
		/// Drops None keys and maps Ascending to "asc" and Descending to "desc", with any other
		/// value kept as its enum name. Example: {poradi: Ascending, None: Descending} becomes
		/// {"poradi": "asc"}. Keys become column names through ToString, matching the ColumnName
		/// values in GetSSWSQLSelectColumns.
		/// </summary>
		protected override string GetOrderByString()
		{
			string _orderBy = null;
			if (cyvetoOrderByColumns != null)
				_orderBy = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != cDefiniceSynchroDatAgendaP2O.SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString())));

			return _orderBy;
		}
		 
		/// <summary>
		/// Column names match the SSWSQLSelectColumnNamesEnum members, which are used as ORDER BY
		/// keys. typPrenosuLong is the one computed column, given by ColumnAlias rather than
		/// ColumnName, and its quotes are doubled, which is the T-SQL escape for a quote inside a
		/// string literal.
		/// </summary>
		public override List<CYVETO.MileRio.SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns() 
		{
			List<CYVETO.MileRio.SSWSQLSelectColumnDetails> _columns = new List<CYVETO.MileRio.SSWSQLSelectColumnDetails>()
			{
				
	
				new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]"},
				
	
				new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"},
				
	
				new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "objektProPrenos", ColumnExpression = "HL.[objektProPrenos]"},
				
	
				new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "vynucenaProceduraProNacteni", ColumnExpression = "HL.[vynucenaProceduraProNacteni]"},

				new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnAlias = "typPrenosuLong", ColumnExpression = "dbo.fnc_nazevZkratky(''cDefiniceSynchroDat'',''typPrenosu'', HL.[typPrenosu])"},
								
	
				new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "typPrenosu", ColumnExpression = "HL.[typPrenosu]"},
				
	
				new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "poradi", ColumnExpression = "HL.[poradi]"},
				
	
				new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "skupina", ColumnExpression = "HL.[skupina]"},
				
	
				new CYVETO.MileRio.SSWSQLSelectColumnDetails { ColumnName = "povolitMazani", ColumnExpression = "HL.[povolitMazani]"},
				
	
			};
			
			return _columns;
		}		

		/// <summary>
		/// Single table with no joins. The HL alias set here is what every column expression and
		/// id_expression refer to.
		/// </summary>
		public override CYVETO.MileRio.SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins() 
		{
			CYVETO.MileRio.SSWSQLFromAndJoinsDetails _details = new CYVETO.MileRio.SSWSQLFromAndJoinsDetails();
			
			_details.FromDetails.TableName = "cDefiniceSynchroDat";
			_details.FromDetails.Alias = "HL";
            	
			return _details;
		}	
		
		/// <summary>
		/// Null means no fixed condition is added to the where text.
		/// </summary>
		public override string GetCYVETOFixedWhereCondition() 
		{
			string _condition = null;
			
			return _condition;
		}		
		#region Slozeni 
		/// <summary>
		/// The mapping attributes in this region are what GetMDASQLSelectColumnMapping reads when
		/// lambdas are translated into SQL.
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.id")]
		public CYVETO.MileRio.DBGuid Id
		{
			get { return this._id; }
			set { this._id = value; }
		}private CYVETO.MileRio.DBGuid _id;


		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.lastVersion")]
		public CYVETO.MileRio.DBInt LastVersion
		{
			get { return this._lastVersion; }
			set { this._lastVersion = value; }
		}private CYVETO.MileRio.DBInt _lastVersion;


		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.objektProPrenos")]
		public CYVETO.MileRio.DBString ObjektProPrenos
		{
			get { return this._objektProPrenos; }
			set { this._objektProPrenos = value; }
		}private CYVETO.MileRio.DBString _objektProPrenos;


		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.vynucenaProceduraProNacteni")]
		public CYVETO.MileRio.DBString VynucenaProceduraProNacteni
		{
			get { return this._vynucenaProceduraProNacteni; }
			set { this._vynucenaProceduraProNacteni = value; }
		}private CYVETO.MileRio.DBString _vynucenaProceduraProNacteni;


		/// <summary>
		/// Unlike its neighbours it has no mapping attribute; the select list provides it only as
		/// the computed alias typPrenosuLong.
		/// </summary>
		public CYVETO.MileRio.DBString TypPrenosuLong
		{
			get { return this._typPrenosuLong; }
			set { this._typPrenosuLong = value; }
		}private CYVETO.MileRio.DBString _typPrenosuLong;


		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.typPrenosu")]
		public CYVETO.MileRio.DBString TypPrenosu
		{
			get { return this._typPrenosu; }
			set { this._typPrenosu = value; }
		}private CYVETO.MileRio.DBString _typPrenosu;


		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.poradi")]
		public CYVETO.MileRio.DBInt Poradi
		{
			get { return this._poradi; }
			set { this._poradi = value; }
		}private CYVETO.MileRio.DBInt _poradi;


		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.skupina")]
		public CYVETO.MileRio.DBString Skupina
		{
			get { return this._skupina; }
			set { this._skupina = value; }
		}private CYVETO.MileRio.DBString _skupina;

		#endregion

		#region Enums
		/// <summary>
		/// Member names become parameter keys through ToString, so renaming a member changes the
		/// key sent to the data layer.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None,
			orderby, join, id
		}
		/// <summary>
		/// Names are used as written as ORDER BY column names, and None is filtered out in
		/// GetOrderByString.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None,
			id, lastVersion, objektProPrenos, vynucenaProceduraProNacteni, typPrenosuLong, typPrenosu, poradi, skupina, povolitMazani
		}
		#endregion

	}
}
