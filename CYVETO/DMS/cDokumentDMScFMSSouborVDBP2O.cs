/*
 * Reads rows of the cDokumentDMS table, left-joined to cFMSSouborVDB on HL.id = FMS.cObjectID,
 * into objects whose DB-typed properties each name the aliased SQL column they correspond to. The
 * static entry points create a fresh instance as a loader, copy any additional parameters onto it,
 * set a WHERE string, call LoadDataFromDataStore and then GetList. Lambda filters are first turned
 * into SQL text by CYVETOExpressionVisitorForLoadToList using the column mapping taken from this
 * type. The overrides further down supply the select column list, the FROM and JOIN definition and
 * the ORDER BY text for that query, and a count path queries the same procedure name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.Sys;
using System.Linq;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.DMS
{
	/// <summary>
	/// Each instance is one joined row: HL columns describe the document record, FMS columns
	/// describe a matching file row.
	/// </summary>
	[Serializable]
    public class cDokumentDMScFMSSouborVDBP2O : Base4P2O<cDokumentDMScFMSSouborVDBP2O, SmallBaseObject>
	{
		/// <summary>
		/// Fields from _id to _cUTInterniDoklad_id hold columns of the HL table; the FSM/FMS fields
		/// after them hold the joined file row.
		/// </summary>
		private DBGuid _id;
		private DBInt _lastVersion;
		private DBGuid _cDokumentDMS_id;
		private DBGuid _dmsID;
		private DBString _jmeno;
		private DBString _typ;
		private DBDateTime _cas;
		private DBString _deleted;
		private DBGuid _cUTInterniDoklad_id;
		private DBGuid _FSM_id;
		private DBString _FSM_nazevSouboru;
		private DBDateTime _FSM_platnostOd;
		private DBDateTime _FSM_platnostDo;
		private DBString _FSM_typSouboru;
		private DBDateTime _FMS_datumVlozeni;
		private DBString _FSM_typSouboruKonverzePodepsany;
		private DBBool _FSM_samostatnyPodpis;
		private DBString _FSM_hashSouboru;
		private DBString _FSM_hashSouboruKonverzepodepsany;

		#region "Properties"
		/// <summary>
		/// The attribute text is the aliased SQL column for this property; HL is the alias given to
		/// cDokumentDMS in GetSSWSQLFromAndJoins.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}


		[MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion
		{
			get
			{
				return this._lastVersion;
			}
			set
			{
				this._lastVersion = value;
			}
		}


		[MDASQLSelectColumnMapping("HL.cDokumentDMS_id")]
		public DBGuid CDokumentDMS_id
		{
			get
			{
				return this._cDokumentDMS_id;
			}
			set
			{
				this._cDokumentDMS_id = value;
			}
		}


		[MDASQLSelectColumnMapping("HL.dmsID")]
		public DBGuid DmsID
		{
			get
			{
				return this._dmsID;
			}
			set
			{
				this._dmsID = value;
			}
		}


		[MDASQLSelectColumnMapping("HL.jmeno")]
		public DBString Jmeno
		{
			get
			{
				return this._jmeno;
			}
			set
			{
				this._jmeno = value;
			}
		}


		[MDASQLSelectColumnMapping("HL.typ")]
		public DBString Typ
		{
			get
			{
				return this._typ;
			}
			set
			{
				this._typ = value;
			}
		}


		[MDASQLSelectColumnMapping("HL.cas")]
		public DBDateTime Cas
		{
			get
			{
				return this._cas;
			}
			set
			{
				this._cas = value;
			}
		}


		[MDASQLSelectColumnMapping("HL.deleted")]
		public DBString Deleted
		{
			get
			{
				return this._deleted;
			}
			set
			{
				this._deleted = value;
			}
		}


		[MDASQLSelectColumnMapping("HL.cUTInterniDoklad_id")]
		public DBGuid CUTInterniDoklad_id
		{
			get
			{
				return this._cUTInterniDoklad_id;
			}
			set
			{
				this._cUTInterniDoklad_id = value;
			}
		}


		/// <summary>
		/// FMS is the left-joined cFMSSouborVDB, so this and the following FMS-mapped properties
		/// can hold null values for a document with no matching file row.
		/// </summary>
		[MDASQLSelectColumnMapping("FMS.id")]
		public DBGuid FSM_id
		{
			get
			{
				return this._FSM_id;
			}
			set
			{
				this._FSM_id = value;
			}
		}


		[MDASQLSelectColumnMapping("FMS.nazevSouboru")]
		public DBString FSM_nazevSouboru
		{
			get
			{
				return this._FSM_nazevSouboru;
			}
			set
			{
				this._FSM_nazevSouboru = value;
			}
		}


		[MDASQLSelectColumnMapping("FMS.platnostOd")]
		public DBDateTime FSM_platnostOd
		{
			get
			{
				return this._FSM_platnostOd;
			}
			set
			{
				this._FSM_platnostOd = value;
			}
		}


		[MDASQLSelectColumnMapping("FMS.platnostDo")]
		public DBDateTime FSM_platnostDo
		{
			get
			{
				return this._FSM_platnostDo;
			}
			set
			{
				this._FSM_platnostDo = value;
			}
		}


		[MDASQLSelectColumnMapping("FMS.typSouboru")]
		public DBString FSM_typSouboru
		{
			get
			{
				return this._FSM_typSouboru;
			}
			set
			{
				this._FSM_typSouboru = value;
			}
		}


		/// <summary>
		/// This property starts with FMS_ rather than FSM_, and the select list and
		/// SSWSQLSelectColumnNamesEnum spell it the same way, so a rename must touch all three
		/// places.
		/// </summary>
		[MDASQLSelectColumnMapping("FMS.datumVlozeni")]
		public DBDateTime FMS_datumVlozeni
		{
			get
			{
				return this._FMS_datumVlozeni;
			}
			set
			{
				this._FMS_datumVlozeni = value;
			}
		}


		[MDASQLSelectColumnMapping("FMS.typSouboruKonverzePodepsany")]
		public DBString FSM_typSouboruKonverzePodepsany
		{
			get
			{
				return this._FSM_typSouboruKonverzePodepsany;
			}
			set
			{
				this._FSM_typSouboruKonverzePodepsany = value;
			}
		}


		[MDASQLSelectColumnMapping("FMS.samostatnyPodpis")]
		public DBBool FSM_samostatnyPodpis
		{
			get
			{
				return this._FSM_samostatnyPodpis;
			}
			set
			{
				this._FSM_samostatnyPodpis = value;
			}
		}


		[MDASQLSelectColumnMapping("FMS.hashSouboru")]
		public DBString FSM_hashSouboru
		{
			get
			{
				return this._FSM_hashSouboru;
			}
			set
			{
				this._FSM_hashSouboru = value;
			}
		}


		/// <summary>
		/// The property and its select alias end in "Konverzepodepsany" with a lowercase p, while
		/// the source column FMS.hashSouboruKonverzePodepsany has an uppercase P.
		/// </summary>
		[MDASQLSelectColumnMapping("FMS.hashSouboruKonverzePodepsany")]
		public DBString FSM_hashSouboruKonverzepodepsany
		{
			get
			{
				return this._FSM_hashSouboruKonverzepodepsany;
			}
			set
			{
				this._FSM_hashSouboruKonverzepodepsany = value;
			}
		}

		#endregion

		#region "Overrides"
		/// <summary>
		/// The same name is passed as text to the row count query in GetRecordsCount, so both must
		/// change together.
		/// </summary>
		protected override string ProcedureName
		{
			get { return "cDokumentDMScFMSSouborVDB"; }
		}

		#endregion

		#region "get list methods"

		/// <summary>
		/// String-filter entry point: loads with LoadToListDefinitionEnum.All and no message texts,
		/// so any number of rows, including none, comes back as a list.
		/// </summary>
		public static List<cDokumentDMScFMSSouborVDBP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
            return getListFromDBStore(sId, _addParams, _where);
		}

		/// <summary>
		/// Every list path ends here. A new, empty instance serves only as the loader, and the rows
		/// it reads come back from GetList. Parameters and Where must be set before
		/// LoadDataFromDataStore, because the load is the step that consumes them.
		/// </summary>
		private static List<cDokumentDMScFMSSouborVDBP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			cDokumentDMScFMSSouborVDBP2O obj = new cDokumentDMScFMSSouborVDBP2O();
			// A null dictionary means no additional parameters, and the loop is skipped.
			if (_addParams != null)
			{
				// Each enum key is stored under its name through SetAdditionalParam, e.g.
				// AdditionalParamsEnum.id is stored under "id".
				foreach (AdditionalParamsEnum key in _addParams.Keys)
					obj.SetAdditionalParam(key, _addParams[key]);
			}
			obj.Where = _where;

            obj.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return obj.GetList();
		}

		public static List<cDokumentDMScFMSSouborVDBP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cDokumentDMScFMSSouborVDBP2O, bool>> expression = null)
		{
            return getListFromDBStore(sId, _addParams, expression);
		}

		/// <summary>
		/// Translates the lambda to a SQL WHERE string using the attribute mapping, e.g. x =&gt;
		/// x.Jmeno == ... refers to HL.jmeno. It then reuses the string overload, so both filter
		/// styles share one load path.
		/// </summary>
		private static List<cDokumentDMScFMSSouborVDBP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<cDokumentDMScFMSSouborVDBP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
            Dictionary<string, string> cyvetoSQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(cDokumentDMScFMSSouborVDBP2O));

            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, cyvetoSQLSelectColumnMapping);
            
            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		/// <summary>
		/// Converts the enum to its member name and stores the value through the string-keyed
		/// overload, so the two overloads read and write the same entries.
		/// </summary>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			string s = _param.ToString();
			this.SetAdditionalParam(s, _value);
		}

		/// <summary>
		/// Reads back the entry stored by SetAdditionalParam under the same enum name.
		/// </summary>
		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			string s = _param.ToString();
			return this.GetAdditionalParam(s);
		}
		#endregion

		#region "CYVETO4new"

        /// <summary>
        /// sessionId must be assigned before SetWhereStringFromExpressinTree, because that method
        /// passes sessionId to the expression translator. The order-by columns set here are what
        /// GetOrderByString reads during the load.
        /// </summary>
        private static List<cDokumentDMScFMSSouborVDBP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<cDokumentDMScFMSSouborVDBP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            cDokumentDMScFMSSouborVDBP2O obj = new cDokumentDMScFMSSouborVDBP2O();

            obj.sessionId = sId;

            obj.cyvetoOrderByColumns = orderByColumns;

            obj.SetWhereStringFromExpressinTree(expression);

            obj.CYVETOWhereParams = whereParams;

            obj.LoadDataFromDataStore(sId);
            return obj.GetList();            
        }

        /// <summary>
        /// Builds the WHERE string the same way as the list path, but only asks for a row count.
        /// The parameter keys become their enum names, e.g. {id: g} becomes {"id": g}. A null
        /// dictionary is passed on as null rather than as an empty one.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cDokumentDMScFMSSouborVDBP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            Dictionary<string, string> cyvetoSQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(cDokumentDMScFMSSouborVDBP2O));
            
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, cyvetoSQLSelectColumnMapping);
            
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("cDokumentDMScFMSSouborVDB", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : (from k in parameters select new { k.Key, k.Value }).ToDictionary(value => value.Key.ToString(), value => value.Value)));
        }

        /// <summary>
        /// Costs one count query and returns true for any count of one or more.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cDokumentDMScFMSSouborVDBP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            int records = GetRecordsCount(sId, expression, parameters);

            return records > 0;
        }


        /// <summary>
        /// Loads with the SingleOrNull definition and the text for the several-rows case. LINQ
        /// SingleOrDefault then returns null for an empty list and throws InvalidOperationException
        /// if more than one row reaches it.
        /// </summary>
        public static cDokumentDMScFMSSouborVDBP2O GetSingleOrNull(DBGuid sId, Expression<Func<cDokumentDMScFMSSouborVDBP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Loads with the Single definition and both message texts. LINQ Single then throws
        /// InvalidOperationException for an empty list or for more than one row.
        /// </summary>
        public static cDokumentDMScFMSSouborVDBP2O GetSingle(DBGuid sId, Expression<Func<cDokumentDMScFMSSouborVDBP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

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
        /// Holds the structured filter, which has only an Id condition. The Id member comes from
        /// SSWSQLWhereParamsBase.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {            
            private string id_expression
            {
                get { return "HL.[id] = @id"; }
            }
            

            public CYVETOWhereParamsDef()
            {
            }

            /// <summary>
            /// Returns null when Id is null, so an unset params object adds no filter at all.
            /// </summary>
            public override string GetComposedWhere()
            {
                string result = null;

                // For an Id g, this calls addWhereParamToWhere(null, "HL.[id] = @id", "@id",
                // "'g'"), with the GUID text wrapped in single quotes.
                if (!Id.IsNull)
                    result = addWhereParamToWhere((result), (id_expression), ("@id"), ("'"+Id.ToString()+"'"));
                return result;
            }
        }


        /// <summary>
        /// The getter lazily creates an empty params object, so callers can set
        /// CYVETOWhereParams.Id without a null check. The cast requires that whatever is stored in
        /// cyvetoWhereParams is a CYVETOWhereParamsDef.
        /// </summary>
        public cDokumentDMScFMSSouborVDBP2O.CYVETOWhereParamsDef CYVETOWhereParams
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


        /// <summary>
        /// The getter creates an empty dictionary on first read. GetOrderByString reads the field
        /// directly, so a null field gives no ordering, while an empty one goes through
        /// getOrderByString.
        /// </summary>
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
        /// Stores the translated filter in whereFromExpression and also returns it. It reads
        /// sessionId, so that must already be set on the instance.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<cDokumentDMScFMSSouborVDBP2O, bool>>
            expression)
        {
            Dictionary<string, string> cyvetoSQLSelectColumnMapping =
                GetMDASQLSelectColumnMapping(typeof (cDokumentDMScFMSSouborVDBP2O));

            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId,
                cyvetoSQLSelectColumnMapping);

            return whereFromExpression;
        }

        /// <summary>
        /// Maps each column enum to its name and each direction to "asc" or "desc", passing any
        /// other direction value on as its enum name. Entries keyed None are dropped. For example,
        /// {FSM_platnostOd: Descending, None: Ascending} becomes {"FSM_platnostOd": "desc"}, and a
        /// null field returns null.
        /// </summary>
        protected override string GetOrderByString()
        {
            string result = null;

            if (cyvetoOrderByColumns != null)
                result = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString())));

            return result;
        }


        /// <summary>
        /// HL columns keep their own names. Each FMS column gets an alias equal to its property
        /// name, so for example FMS.id comes back as FSM_id and does not collide with HL.id under
        /// the name "id".
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return
                new List<SSWSQLSelectColumnDetails>()
                {
										new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]"},
										new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"},
										new SSWSQLSelectColumnDetails() { ColumnName = "cDokumentDMS_id", ColumnExpression = "HL.[cDokumentDMS_id]"},
										new SSWSQLSelectColumnDetails() { ColumnName = "dmsID", ColumnExpression = "HL.[dmsID]"},
										new SSWSQLSelectColumnDetails() { ColumnName = "jmeno", ColumnExpression = "HL.[jmeno]"},
										new SSWSQLSelectColumnDetails() { ColumnName = "typ", ColumnExpression = "HL.[typ]"},
										new SSWSQLSelectColumnDetails() { ColumnName = "cas", ColumnExpression = "HL.[cas]"},
										new SSWSQLSelectColumnDetails() { ColumnName = "deleted", ColumnExpression = "HL.[deleted]"},
										new SSWSQLSelectColumnDetails() { ColumnName = "cUTInterniDoklad_id", ColumnExpression = "HL.[cUTInterniDoklad_id]"},
										new SSWSQLSelectColumnDetails() { ColumnName = "FSM_id", ColumnAlias = "FSM_id", ColumnExpression = "FMS.id"},
										new SSWSQLSelectColumnDetails() { ColumnName = "FSM_nazevSouboru", ColumnAlias = "FSM_nazevSouboru", ColumnExpression = "FMS.nazevSouboru"},
										new SSWSQLSelectColumnDetails() { ColumnName = "FSM_platnostOd", ColumnAlias = "FSM_platnostOd", ColumnExpression = "FMS.platnostOd"},
										new SSWSQLSelectColumnDetails() { ColumnName = "FSM_platnostDo", ColumnAlias = "FSM_platnostDo", ColumnExpression = "FMS.platnostDo"},
										new SSWSQLSelectColumnDetails() { ColumnName = "FSM_typSouboru", ColumnAlias = "FSM_typSouboru", ColumnExpression = "FMS.typSouboru"},
										new SSWSQLSelectColumnDetails() { ColumnName = "FMS_datumVlozeni", ColumnAlias = "FMS_datumVlozeni", ColumnExpression = "FMS.datumVlozeni"},
										new SSWSQLSelectColumnDetails() { ColumnName = "FSM_typSouboruKonverzePodepsany", ColumnAlias = "FSM_typSouboruKonverzePodepsany", ColumnExpression = "FMS.typSouboruKonverzePodepsany"},
										new SSWSQLSelectColumnDetails() { ColumnName = "FSM_samostatnyPodpis", ColumnAlias = "FSM_samostatnyPodpis", ColumnExpression = "FMS.samostatnyPodpis"},
										new SSWSQLSelectColumnDetails() { ColumnName = "FSM_hashSouboru", ColumnAlias = "FSM_hashSouboru", ColumnExpression = "FMS.hashSouboru"},
										new SSWSQLSelectColumnDetails() { ColumnName = "FSM_hashSouboruKonverzepodepsany", ColumnAlias = "FSM_hashSouboruKonverzepodepsany", ColumnExpression = "FMS.hashSouboruKonverzePodepsany"},
                };
        }

        /// <summary>
        /// Because the join is a LEFT JOIN, documents without a file row are still returned with
        /// null FMS values. A document with several matching cFMSSouborVDB rows appears once per
        /// file row.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails()
            {
				FromDetails = { TableName = "cDokumentDMS", Alias = "HL" },
				JoinsDetails = 
						{ 
							{ "FMS", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cFMSSouborVDB", Alias = "FMS", Conditions = "HL.id = FMS.cObjectID"} },
						}
			};
        }

        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }

        /// <summary>
        /// Each member after None is spelled exactly like a ColumnName in GetSSWSQLSelectColumns,
        /// and GetOrderByString sends these names into the ORDER BY as text. None is the entry that
        /// GetOrderByString skips.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None, id, lastVersion, cDokumentDMS_id, dmsID, jmeno, typ, cas, deleted, cUTInterniDoklad_id, FSM_id, FSM_nazevSouboru, FSM_platnostOd, FSM_platnostDo, FSM_typSouboru, FMS_datumVlozeni, FSM_typSouboruKonverzePodepsany, FSM_samostatnyPodpis, FSM_hashSouboru, FSM_hashSouboruKonverzepodepsany
        }


        /// <summary>
        /// Backing field for CYVETOOrderByColumns; null means no ORDER BY is produced.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        #endregion

		/// <summary>
		/// The member names are used as string keys via ToString in SetAdditionalParam,
		/// GetAdditionalParam and GetRecordsCount, so renaming a member changes the key that is
		/// stored or sent.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None, orderby, join, id
		}
	}
}
