/*
 * Reads rows of the cSORegistrSmluvExport table into typed objects through the MileRio Base4P2O
 * loader. The table is aliased HL and left-joined to cStredisko (ST) to pick up the centre number.
 * The static entry points each build a fresh instance and load it with LoadDataFromDataStore
 * before returning GetList. Before loading they set additional parameters and a WHERE string,
 * which is either raw text or translated from a LINQ expression via the MDASQLSelectColumnMapping
 * attributes on the properties. The overrides hand the base class the column list, the FROM and
 * JOIN description, the composed filter from CYVETOWhereParamsDef, the ORDER BY text and several
 * fixed flags.
 */
namespace CYVETO.AvisME.RegistrSmluv
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Linq.Expressions;

	using CYVETO.MileRio;
	using CYVETO.Sys.SQLUtils;




		/// <summary>
	/// Export dat o rozesílaných dokladech v registru smluv pro agendu Registr smluv.
	/// </summary>




	[Serializable]
	public class cSORegistrSmluvExportAgendaP2O : MileRio.Base4P2O<cSORegistrSmluvExportAgendaP2O, MileRio.SmallBaseObject>
	{
		/// <summary>
		/// Backing fields, one per selected column. Each has a member of the same name in
		/// SSWSQLSelectColumnNamesEnum and an entry in GetSSWSQLSelectColumns, and is exposed
		/// through a property in the Nodes region. Adding a column means touching all four places.
		/// </summary>
		private MileRio.DBGuid id;
		private MileRio.DBInt lastVersion;
		private MileRio.DBString typDokladuRS;
		private MileRio.DBString cisloDokladu;
		private MileRio.DBString kodDokladu;
		private MileRio.DBString idDokladu;
		private MileRio.DBString cisloDokladuRS;
		private MileRio.DBDateTime datumDokladu;
		private MileRio.DBDateTime datumDoruceni;
		private MileRio.DBDateTime datumExportu;
		private MileRio.DBDateTime datumZverejneniRS;
		private MileRio.DBString kodAgendy;
		private MileRio.DBString odpovednaOsobaJmeno;
		private MileRio.DBString odpovednaOsobaPrijmeni;
		private MileRio.DBString odpovednaOsobaPozice;
		private MileRio.DBString cisloSmlouvy;
		private MileRio.DBString cisloSmlouvyRS;
		private MileRio.DBDateTime datumPodpisuSmlouvy;
		private MileRio.DBString cisloObjednavky;
		private MileRio.DBString cisloObjednavkyRS;
		private MileRio.DBDateTime datumVystaveniObjednavky;
		private MileRio.DBString predmet;
		private MileRio.DBDecimal castkaBezDPH;
		private MileRio.DBDecimal castka;
		private MileRio.DBString iC;
		private MileRio.DBString nazevPartnera;
		private MileRio.DBString adresaPartneraUlice;
		private MileRio.DBString adresaPartneraCisloOrientacni;
		private MileRio.DBString adresaPartneraCisloDomovni;
		private MileRio.DBString adresaPartneraMesto;
		private MileRio.DBString adresaPartneraPSC;
		private MileRio.DBString adresaPartneraKodStatu;
		private MileRio.DBString adresaPartneraStat;
		private MileRio.DBString souborXML;
		private MileRio.DBString stav;
		/// <summary>
		/// These GUID fields hold references to related records. Six of them feed the coalesce that
		/// produces cObjectIDProDMS.
		/// </summary>
		private MileRio.DBGuid cDokumentDMS_id;
		private MileRio.DBGuid cEFEkologickaFaktura_id;
		private MileRio.DBGuid cFaPrijatyDoklad_id;
		private MileRio.DBGuid cFaVydanyDoklad_id;
		private MileRio.DBGuid cObjednavka_id;
		private MileRio.DBGuid cPlatba_id;
		private MileRio.DBGuid cSmlouva_id;
		private MileRio.DBGuid cStredisko_id;
		private MileRio.DBString iDDSodeslana;
		private MileRio.DBString iDDSodpoved;
		private MileRio.DBGuid cSmlouva_id_platba;
		/// <summary>
		/// Not a table column: it carries the computed coalesce aliased cObjectIDProDMS in
		/// GetSSWSQLSelectColumns.
		/// </summary>
		private MileRio.DBGuid cObjectIDProDMS;
		/// <summary>
		/// Comes from the joined ST table rather than HL. Because the join is a left join, it stays
		/// null when cStredisko_id matches no centre.
		/// </summary>
		private MileRio.DBString cisloStrediska;

		/// <summary>
		/// The same name is passed as a literal to the row-count call in GetRecordsCount, so both
		/// must change together.
		/// </summary>
		protected override string ProcedureName { get { return "cSORegistrSmluvExportAgenda";} }

		/// <summary>
		/// Loads every matching row. _where is raw SQL text and is handed to the loader unchanged,
		/// so it must already use the HL alias and column names from GetSSWSQLSelectColumns.
		/// </summary>
		public static List<cSORegistrSmluvExportAgendaP2O> GetListFromDBStore(MileRio.DBGuid sId,
			Dictionary<cSORegistrSmluvExportAgendaP2O.AdditionalParamsEnum, object> _addParams = null,
			String _where = null)
		{
			// All is the list mode; GetSingle and GetSingleOrNull pass Single or SingleOrNull
			// instead through the private overloads.
			const MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.All;

			return getListFromDBStore(sId, _addParams, _where, loadToListDefinition);
		}
		/// <summary>
		/// Core loader used by every list path. A new instance per call keeps additional parameters
		/// and Where from one query out of the next. The order is: parameters, then Where, then the
		/// load, then GetList. The two message texts are only supplied by GetSingle and
		/// GetSingleOrNull.
		/// </summary>
		private static List<cSORegistrSmluvExportAgendaP2O> getListFromDBStore(MileRio.DBGuid sId,
			Dictionary<cSORegistrSmluvExportAgendaP2O.AdditionalParamsEnum, object> _addParams = null,
			String _where = null,
			MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.All,
			string textProViceZaznamuOnlyMessageBoxException = null,
			string textProNullOnlyMessageBoxException = null)
		{
			cSORegistrSmluvExportAgendaP2O reportSelectCommand = new cSORegistrSmluvExportAgendaP2O();

			if(_addParams != null)
			{
				// Each key goes through the enum overload below, so the parameter is stored under
				// the member's name, e.g. AdditionalParamsEnum.exportovane is stored as
				// "exportovane".
				foreach(var param in _addParams.Keys)
					reportSelectCommand.SetAdditionalParam(param, _addParams[param]);
			}
			// Assigned even when _where is null.
			reportSelectCommand.Where = _where;

			// The list mode and the two message texts travel together into the base loader, which
			// decides how a wrong row count for Single or SingleOrNull is reported.
			reportSelectCommand.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

			return reportSelectCommand.GetList();
		}
		/// <summary>
		/// Expression variant of the public list loader. It translates the lambda to SQL in the
		/// private overload below and then joins the string path.
		/// </summary>
		public static List<cSORegistrSmluvExportAgendaP2O> GetListFromDBStore(MileRio.DBGuid sId,
			Dictionary<cSORegistrSmluvExportAgendaP2O.AdditionalParamsEnum, object> _addParams = null ,
			Expression<Func<cSORegistrSmluvExportAgendaP2O, bool>> expression = null)
		{
			const MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.All;

			return getListFromDBStore(sId, _addParams, expression, loadToListDefinition);
		}
		private static List<cSORegistrSmluvExportAgendaP2O> getListFromDBStore(MileRio.DBGuid sId,
			Dictionary<cSORegistrSmluvExportAgendaP2O.AdditionalParamsEnum, object> _addParams = null ,
			Expression<Func<cSORegistrSmluvExportAgendaP2O, bool>> expression = null,
			MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.All,
			string textProViceZaznamuOnlyMessageBoxException = null,
			string textProNullOnlyMessageBoxException = null)
		{
			// The mapping is requested for this type. The properties carry
			// MDASQLSelectColumnMapping attributes with SQL such as HL.datumExportu, and those are
			// the column texts a translated lambda refers to.
			var mdaMapping = GetMDASQLSelectColumnMapping(typeof(cSORegistrSmluvExportAgendaP2O));
			// GetSQLWhere is an extension method, so this call is made even when expression is
			// null. Its string result is then treated exactly like a raw _where.
			string sqlWhere = expression.GetSQLWhere(sId, mdaMapping);

			return getListFromDBStore(sId, _addParams, sqlWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}



		/// <summary>
		/// Turns the enum member into its name and stores the value under that name; None is not
		/// filtered out and becomes "None".
		/// </summary>
		public void SetAdditionalParam(cSORegistrSmluvExportAgendaP2O.AdditionalParamsEnum _param, object _value)
		{
			string stringNazevParametru =_param.ToString();
			SetAdditionalParam(stringNazevParametru, _value);
		}

		/// <summary>
		/// Reads back a value stored by the setter above, looked up by the same enum-name string.
		/// </summary>
		public object GetAdditionalParam(cSORegistrSmluvExportAgendaP2O.AdditionalParamsEnum _param)
		{
			string stringNazevParametru =_param.ToString();
			return GetAdditionalParam(stringNazevParametru);
		}

		/// <summary>
		/// Alternative loader that uses the typed CYVETOWhereParamsDef filters and an ORDER BY
		/// dictionary instead of the additional-parameter dictionary.
		/// </summary>
		private static List<cSORegistrSmluvExportAgendaP2O> GetListFromDBStoreNew(MileRio.DBGuid sId,
		cSORegistrSmluvExportAgendaP2O.CYVETOWhereParamsDef whereParams = null,
		Expression<Func<cSORegistrSmluvExportAgendaP2O, bool>> expression = null,
		Dictionary<cSORegistrSmluvExportAgendaP2O.SSWSQLSelectColumnNamesEnum, Base4P2O<cSORegistrSmluvExportAgendaP2O, SmallBaseObject>.CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			cSORegistrSmluvExportAgendaP2O loader = new cSORegistrSmluvExportAgendaP2O();
			// sessionId must be set before SetWhereStringFromExpressinTree runs, because that
			// method passes sessionId to GetSQLWhere.
			loader.sessionId = sId;
			// A null dictionary here means GetOrderByString produces no ordering.
			loader.cyvetoOrderByColumns = orderByColumns;
			loader.SetWhereStringFromExpressinTree(expression);
			// A null whereParams is stored as is; the CYVETOWhereParams getter replaces it with a
			// default instance the next time it is read.
			loader.CYVETOWhereParams = whereParams;

			loader.LoadDataFromDataStore(sId, MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.All);

			return loader.GetList();
		}

		/// <summary>
		/// Counts rows without loading them. The lambda is translated exactly as in the expression
		/// list path. Enum keys of parameters are converted to their names, e.g. exportovane
		/// becomes "exportovane". When parameters is null, null is passed on to
		/// GetCYVETODataProviderParametersFromDictionary.
		/// </summary>
		public static int GetRecordsCount(MileRio.DBGuid sId,
				Expression<Func<cSORegistrSmluvExportAgendaP2O, bool>> expression = null,
				Dictionary<cSORegistrSmluvExportAgendaP2O.AdditionalParamsEnum, object> parameters = null)
		{
			var mdaMapping = GetMDASQLSelectColumnMapping(typeof(cSORegistrSmluvExportAgendaP2O));
			var sqlWhere = expression.GetSQLWhere(sId, mdaMapping);

			// The procedure name is repeated here as a literal instead of being read from
			// ProcedureName, because this method is static.
			return MileRio.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("cSORegistrSmluvExportAgenda",
					sId, sqlWhere, MileRio.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
		}
		/// <summary>
		/// True when GetRecordsCount returns 1 or more. Unlike the count method, the expression has
		/// no default here and must be supplied.
		/// </summary>
		public static bool ExistsRecords(MileRio.DBGuid sId,
				Expression<Func<cSORegistrSmluvExportAgendaP2O, bool>> expression,
				Dictionary<cSORegistrSmluvExportAgendaP2O.AdditionalParamsEnum, object> parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}


		/// <summary>
		/// Loads in SingleOrNull mode and then applies SingleOrDefault, which returns null for an
		/// empty list and throws for more than one element. No empty-result message is passed,
		/// since an empty result is allowed here.
		/// </summary>
		public static cSORegistrSmluvExportAgendaP2O GetSingleOrNull(MileRio.DBGuid sId,
			System.Linq.Expressions.Expression<Func<cSORegistrSmluvExportAgendaP2O, bool>> expression,
			Dictionary<cSORegistrSmluvExportAgendaP2O.AdditionalParamsEnum, object> parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}
		/// <summary>
		/// Loads in Single mode with both message texts, then applies Single, which throws when the
		/// returned list is empty or has more than one element.
		/// </summary>
		public static cSORegistrSmluvExportAgendaP2O GetSingle(MileRio.DBGuid sId,
			System.Linq.Expressions.Expression<Func<cSORegistrSmluvExportAgendaP2O, bool>> expression,
			Dictionary<cSORegistrSmluvExportAgendaP2O.AdditionalParamsEnum, object> parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null,
			string textProNullOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, MileRio.SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}


		/// <summary>
		/// Always false for this type.
		/// </summary>
		public override bool UkladatPrimoPresSQL
		{
			get { return false;}
		}










		#region CYVETO: SSWP2OGenerics
	#region Vlastnosti







	#region CYVETO: u...Ucetnictvi

		/// <summary>
		/// Fixed to false for this type; no condition in this file depends on it.
		/// </summary>
		public override bool GetCYVETOUseUcetniRok()
		{
			return false;
		}

	#endregion



		#region CYVETO: useSelectDistinct

		/// <summary>
		/// Fixed to false, so nothing here asks for duplicate rows to be collapsed.
		/// </summary>
		public override bool GetCYVETOUseSelectDistinct()
		{
			return false;
		}

		#endregion



	#endregion Vlastnosti











	#region CYVETO: Parametry

		/// <summary>
		/// Never returns null: the first read after construction, or after null was assigned,
		/// creates a default CYVETOWhereParamsDef. The inherited field is cast through object to
		/// hand it back as this nested type.
		/// </summary>
		public cSORegistrSmluvExportAgendaP2O.CYVETOWhereParamsDef CYVETOWhereParams
		{
			get
			{
				if(cyvetoWhereParams == null)
					cyvetoWhereParams = new cSORegistrSmluvExportAgendaP2O.CYVETOWhereParamsDef();
				return (cSORegistrSmluvExportAgendaP2O.CYVETOWhereParamsDef)(object)cyvetoWhereParams;
			}
			set
			{
				cyvetoWhereParams = value;
			}
		}


	#region SSWSQLSelectColumnNamesEnum

		/// <summary>
		/// Member names must match the ColumnName/ColumnAlias values in GetSSWSQLSelectColumns,
		/// because GetOrderByString writes them into ORDER BY with ToString. None is only a
		/// placeholder and is dropped there.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None,
			id, lastVersion, typDokladuRS, cisloDokladu, kodDokladu, idDokladu, cisloDokladuRS,
			datumDokladu, datumDoruceni, datumExportu, datumZverejneniRS, kodAgendy, odpovednaOsobaJmeno,
			odpovednaOsobaPrijmeni, odpovednaOsobaPozice, cisloSmlouvy, cisloSmlouvyRS, datumPodpisuSmlouvy,
			cisloObjednavky, cisloObjednavkyRS, datumVystaveniObjednavky, predmet, castkaBezDPH, castka, iC, nazevPartnera,
			adresaPartneraUlice, adresaPartneraCisloOrientacni, adresaPartneraCisloDomovni, adresaPartneraMesto, adresaPartneraPSC,
			adresaPartneraKodStatu, adresaPartneraStat, souborXML, stav, cDokumentDMS_id, cEFEkologickaFaktura_id, cFaPrijatyDoklad_id,
			cFaVydanyDoklad_id, cObjednavka_id, cPlatba_id, cSmlouva_id, cStredisko_id, iDDSodeslana, iDDSodpoved, cSmlouva_id_platba,
			cObjectIDProDMS, cisloStrediska
		};

		/// <summary>
		/// Null means no ordering. Reading CYVETOOrderByColumns makes this field non-null, so from
		/// then on GetOrderByString builds its text from an empty dictionary instead of returning
		/// null directly.
		/// </summary>
		private Dictionary<cSORegistrSmluvExportAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

		/// <summary>
		/// Lazily creates an empty dictionary, so callers can add entries without checking for
		/// null; the setter accepts null and resets to no ordering.
		/// </summary>
		public Dictionary<cSORegistrSmluvExportAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
			get
			{
				if(cyvetoOrderByColumns == null)
					cyvetoOrderByColumns = new Dictionary<cSORegistrSmluvExportAgendaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
				return cyvetoOrderByColumns;
			}
			set
			{
				cyvetoOrderByColumns = value;
			}
		}

	#endregion SSWSQLSelectColumnNamesEnum

	#region CYVETOWhereParamsDef

		/// <summary>
		/// Typed filters for this query. GetComposedWhere turns them into SQL fragments over the HL
		/// alias, and GetViditelnostDeclaration supplies the visibility part.
		/// </summary>
		[Serializable]
		public class CYVETOWhereParamsDef : MileRio.SSWSQLWhereParamsBase
		{
			/// <summary>
			/// Defaults to false in the constructor; GetComposedWhere does not read it.
			/// </summary>
			[System.ComponentModel.DefaultValue(false)]
			public MileRio.DBBool NenastavovatViditelnost { 
				get; 
				set; 
			}

			/// <summary>
			/// Matches rows whose datumExportu has been filled in.
			/// </summary>
			private String exportovane_expression
			{
				get
				{
					return "HL.datumExportu is not null";
				}
			}
			/// <summary>
			/// Null leaves the export state unrestricted; any non-null value adds
			/// exportovane_expression in GetComposedWhere.
			/// </summary>
			[System.ComponentModel.DefaultValue(null)]
			public MileRio.DBBool Exportovane { 
				get; 
				set; 
			}

			/// <summary>
			/// Matches rows whose datumExportu is still empty.
			/// </summary>
			private String neExportovane_expression
			{
				get
				{
					return "HL.datumExportu is null";
				}
			}
			/// <summary>
			/// Null leaves the filter off; any non-null value adds neExportovane_expression.
			/// </summary>
			[System.ComponentModel.DefaultValue(null)]
			public MileRio.DBBool NeExportovane { 
				get; 
				set; 
			}

			private String id_expression
			{
				get
				{
					return "HL.[id] = @id";
				}
			}


			/// <summary>
			/// Null by default; passed on as the user id for the visibility declaration.
			/// </summary>
			[System.ComponentModel.DefaultValue(null)]
			public MileRio.DBGuid CUzivatel_id_pouzeProViditelnost
				{
				get;
				set;
				}
			
			/// <summary>
			/// Sets the same defaults the DefaultValue attributes declare, so a fresh instance
			/// filters on nothing and asks for no particular user.
			/// </summary>
			public CYVETOWhereParamsDef()
			{
				this.NenastavovatViditelnost = false;





				this.Exportovane = null;
				this.NeExportovane = null;





				this.CUzivatel_id_pouzeProViditelnost = null;
			}

			/// <summary>
			/// Visibility for this query is tied to the cost-centre column of the main table, the
			/// same column used to join ST.
			/// </summary>
			protected override String viditelnostColumnExpression
			{
				get
				{
					return "HL.[cStredisko_id]";
				}
			}


			public override String GetComposedWhere()
			{
				String whereParam = null;
				if(!Id.IsNull)
				{
					// The GUID text is wrapped in single quotes so that it becomes a SQL literal
					// for @id.
					whereParam = addWhereParamToWhere(whereParam,
						id_expression, "@id", "'" + Id.ToString() + "'");




					// Returns early so that no other filter is combined with an id lookup.
					return whereParam;
				}
				else
				{








				// The third argument is "1" for true and "0" for false; it is passed along with
				// the fragment and its placeholder name.
				if(!Exportovane.IsNull)
				{
					whereParam = addWhereParamToWhere(whereParam,
						exportovane_expression, "@exportovane", Exportovane.IsTrue ? "1" : "0");
				}
				// Checked independently of Exportovane, so when both are set both fragments go
				// through addWhereParamToWhere in turn, each combined with the where text built so
				// far.
				if(!NeExportovane.IsNull)
				{
					whereParam = addWhereParamToWhere(whereParam,
						neExportovane_expression, "@neExportovane", NeExportovane.IsTrue ? "1" : "0");
				}



				}

				// Stays null when no filter was set.
				return whereParam;
			}

			public override String GetViditelnostDeclaration()
			{
				// Passes the fixed code "SO" and the optional user id to the inherited helper that
				// builds the visibility declaration.
				return getViditelnostDeclaration("SO", CUzivatel_id_pouzeProViditelnost);
			}
		}

	#endregion CYVETOWhereParamsDef

	#region AdditionalParamsEnum

		/// <summary>
		/// Keys for additional parameters. SetAdditionalParam and GetRecordsCount send each
		/// member's name as the parameter name, so renaming a member changes what reaches the data
		/// store.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None,
			exportovane, neExportovane, orderby, join, nenastavovatViditelnost,
			cUzivatel_id_pouzeProViditelnost
		}

	#endregion AdditionalParamsEnum

	#region SetWhereStringFromExpressinTree

		/// <summary>
		/// Stores the translated condition in the inherited whereFromExpression field and also
		/// returns it. It reads sessionId, so the session must be assigned first.
		/// </summary>
		protected string SetWhereStringFromExpressinTree(Expression<Func<cSORegistrSmluvExportAgendaP2O, bool>> expression)
		{
			var mdaMapping = GetMDASQLSelectColumnMapping(typeof(cSORegistrSmluvExportAgendaP2O));
			whereFromExpression = expression.GetSQLWhere(sessionId, mdaMapping);
			return whereFromExpression;
		}

	#endregion SetWhereStringFromExpressinTree

	#region GetOrderByString

		/// <summary>
		/// Builds the ORDER BY clause from CYVETOOrderByColumns. Entries keyed None are skipped.
		/// Ascending becomes "asc", Descending becomes "desc", and any other value is written out
		/// by its enum name. The result is null when the dictionary is null, which means no
		/// ordering.
		/// </summary>
		protected override String GetOrderByString()
		{
			String orderByStr = null;

			// Example: {datumExportu: Descending, None: Ascending} becomes {"datumExportu":
			// "desc"} before getOrderByString runs. The source is a dictionary, so ToDictionary
			// cannot meet duplicate keys here.
			if(cyvetoOrderByColumns != null)
				orderByStr = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(),
					v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString())));

			return orderByStr;
		}

	#endregion GetOrderByString




		#region CYVETO: CYVETO:  CYVETO:  u-DB1.csg



	#region GetSSWSQLSelectColumns

		/// <summary>
		/// Builds a new list on each call; all entries except the last two read one HL column under
		/// the same name. cObjectIDProDMS takes the first non-null of six ids in the listed order:
		/// a row with only cPlatba_id and cSmlouva_id set yields cPlatba_id. cDokumentDMS_id and
		/// cSmlouva_id_platba take no part in it. cisloStrediska reads ST.cislo and depends on the
		/// ST join in GetSSWSQLFromAndJoins.
		/// </summary>
		public override List<MileRio.SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			return new List<MileRio.SSWSQLSelectColumnDetails>
				{
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "id", ColumnExpression = "HL.[id]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "typDokladuRS", ColumnExpression = "HL.[typDokladuRS]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cisloDokladu", ColumnExpression = "HL.[cisloDokladu]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "kodDokladu", ColumnExpression = "HL.[kodDokladu]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "idDokladu", ColumnExpression = "HL.[idDokladu]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cisloDokladuRS", ColumnExpression = "HL.[cisloDokladuRS]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "datumDokladu", ColumnExpression = "HL.[datumDokladu]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "datumDoruceni", ColumnExpression = "HL.[datumDoruceni]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "datumExportu", ColumnExpression = "HL.[datumExportu]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "datumZverejneniRS", ColumnExpression = "HL.[datumZverejneniRS]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "kodAgendy", ColumnExpression = "HL.[kodAgendy]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "odpovednaOsobaJmeno", ColumnExpression = "HL.[odpovednaOsobaJmeno]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "odpovednaOsobaPrijmeni", ColumnExpression = "HL.[odpovednaOsobaPrijmeni]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "odpovednaOsobaPozice", ColumnExpression = "HL.[odpovednaOsobaPozice]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cisloSmlouvy", ColumnExpression = "HL.[cisloSmlouvy]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cisloSmlouvyRS", ColumnExpression = "HL.[cisloSmlouvyRS]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "datumPodpisuSmlouvy", ColumnExpression = "HL.[datumPodpisuSmlouvy]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cisloObjednavky", ColumnExpression = "HL.[cisloObjednavky]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cisloObjednavkyRS", ColumnExpression = "HL.[cisloObjednavkyRS]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "datumVystaveniObjednavky", ColumnExpression = "HL.[datumVystaveniObjednavky]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "predmet", ColumnExpression = "HL.[predmet]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "castkaBezDPH", ColumnExpression = "HL.[castkaBezDPH]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "castka", ColumnExpression = "HL.[castka]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "iC", ColumnExpression = "HL.[iC]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "nazevPartnera", ColumnExpression = "HL.[nazevPartnera]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "adresaPartneraUlice", ColumnExpression = "HL.[adresaPartneraUlice]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "adresaPartneraCisloOrientacni", ColumnExpression = "HL.[adresaPartneraCisloOrientacni]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "adresaPartneraCisloDomovni", ColumnExpression = "HL.[adresaPartneraCisloDomovni]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "adresaPartneraMesto", ColumnExpression = "HL.[adresaPartneraMesto]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "adresaPartneraPSC", ColumnExpression = "HL.[adresaPartneraPSC]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "adresaPartneraKodStatu", ColumnExpression = "HL.[adresaPartneraKodStatu]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "adresaPartneraStat", ColumnExpression = "HL.[adresaPartneraStat]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "souborXML", ColumnExpression = "HL.[souborXML]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "stav", ColumnExpression = "HL.[stav]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cDokumentDMS_id", ColumnExpression = "HL.[cDokumentDMS_id]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cEFEkologickaFaktura_id", ColumnExpression = "HL.[cEFEkologickaFaktura_id]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cFaPrijatyDoklad_id", ColumnExpression = "HL.[cFaPrijatyDoklad_id]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cFaVydanyDoklad_id", ColumnExpression = "HL.[cFaVydanyDoklad_id]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cObjednavka_id", ColumnExpression = "HL.[cObjednavka_id]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cPlatba_id", ColumnExpression = "HL.[cPlatba_id]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cSmlouva_id", ColumnExpression = "HL.[cSmlouva_id]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cStredisko_id", ColumnExpression = "HL.[cStredisko_id]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "iDDSodeslana", ColumnExpression = "HL.[iDDSodeslana]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "iDDSodpoved", ColumnExpression = "HL.[iDDSodpoved]" },
						new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cSmlouva_id_platba", ColumnExpression = "HL.[cSmlouva_id_platba]" },
					new MileRio.SSWSQLSelectColumnDetails(){ ColumnAlias = "cObjectIDProDMS", ColumnExpression = "coalesce(HL.[cEFEkologickaFaktura_id], HL.[cFaPrijatyDoklad_id], HL.[cFaVydanyDoklad_id], HL.[cObjednavka_id], HL.[cPlatba_id], HL.[cSmlouva_id])" },
					new MileRio.SSWSQLSelectColumnDetails(){ ColumnName = "cisloStrediska", ColumnAlias = "cisloStrediska", ColumnExpression = "ST.cislo" }
				};
		}


	#endregion GetSSWSQLSelectColumns

	#region GetSSWSQLFromAndJoins

		/// <summary>
		/// The main table is aliased HL, which every column expression, where fragment and mapping
		/// attribute assumes. The cStredisko join is keyed and aliased "ST". Being a left join, it
		/// keeps rows without a matching centre, with cisloStrediska null.
		/// </summary>
		public override MileRio.SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			return new MileRio.SSWSQLFromAndJoinsDetails()
				{
					FromDetails = { TableName = "cSORegistrSmluvExport", Alias = "HL" },
					JoinsDetails =
					{
						{ "ST", new MileRio.SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() {IsLeftJoin = true, TableName = "cStredisko", Alias = "ST", Conditions = "HL.cStredisko_id = ST.id"} }
					}

				};
		}

	#endregion GetSSWSQLFromAndJoins

		#endregion CYVETO: CYVETO:  CYVETO:  u-DB1.csg




	/// <summary>
	/// No built-in condition is added; rows are limited only by the Where text, a translated
	/// expression, the typed where parameters and the additional parameters.
	/// </summary>
	public override string GetCYVETOFixedWhereCondition()
	{
	    return null;
	}




		#endregion CYVETO: Parametry

		#endregion CYVETO: SSWP2OGenerics

		#region Nodes

		#region Id
		
		/// <summary>
		/// Each property's attribute text is the SQL that a lambda over that property is translated
		/// to. For example, x =&gt; x.Id == g refers to HL.id, so the text must stay in step with
		/// the select list and the HL alias.
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.id")]
		
		public MileRio.DBGuid Id
		{
			get { return id; }
			set { id = value; }
		}

		#endregion Id
		#region LastVersion
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.lastVersion")]
		public MileRio.DBInt LastVersion
		{
			get { return lastVersion; }
			set { lastVersion = value; }
		}

		#endregion LastVersion
		#region TypDokladuRS
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.typDokladuRS")]
		public MileRio.DBString TypDokladuRS
		{
			get { return typDokladuRS; }
			set { typDokladuRS = value; }
		}

		#endregion TypDokladuRS
		#region CisloDokladu
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloDokladu")]
		public MileRio.DBString CisloDokladu
		{
			get { return cisloDokladu; }
			set { cisloDokladu = value; }
		}

		#endregion CisloDokladu
		#region KodDokladu
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.kodDokladu")]
		public MileRio.DBString KodDokladu
		{
			get { return kodDokladu; }
			set { kodDokladu = value; }
		}

		#endregion KodDokladu
		#region IdDokladu
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.idDokladu")]
		public MileRio.DBString IdDokladu
		{
			get { return idDokladu; }
			set { idDokladu = value; }
		}

		#endregion IdDokladu
		#region CisloDokladuRS
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloDokladuRS")]
		public MileRio.DBString CisloDokladuRS
		{
			get { return cisloDokladuRS; }
			set { cisloDokladuRS = value; }
		}

		#endregion CisloDokladuRS
		#region DatumDokladu
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.datumDokladu")]
		public MileRio.DBDateTime DatumDokladu
		{
			get { return datumDokladu; }
			set { datumDokladu = value; }
		}

		#endregion DatumDokladu
		#region DatumDoruceni
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.datumDoruceni")]
		public MileRio.DBDateTime DatumDoruceni
		{
			get { return datumDoruceni; }
			set { datumDoruceni = value; }
		}

		#endregion DatumDoruceni
		#region DatumExportu
		
		/// <summary>
		/// Its null or non-null state is what the Exportovane and NeExportovane filters test.
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.datumExportu")]
		public MileRio.DBDateTime DatumExportu
		{
			get { return datumExportu; }
			set { datumExportu = value; }
		}

		#endregion DatumExportu
		#region DatumZverejneniRS
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.datumZverejneniRS")]
		public MileRio.DBDateTime DatumZverejneniRS
		{
			get { return datumZverejneniRS; }
			set { datumZverejneniRS = value; }
		}

		#endregion DatumZverejneniRS
		#region KodAgendy
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.kodAgendy")]
		public MileRio.DBString KodAgendy
		{
			get { return kodAgendy; }
			set { kodAgendy = value; }
		}

		#endregion KodAgendy
		#region OdpovednaOsobaJmeno
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.odpovednaOsobaJmeno")]
		public MileRio.DBString OdpovednaOsobaJmeno
		{
			get { return odpovednaOsobaJmeno; }
			set { odpovednaOsobaJmeno = value; }
		}

		#endregion OdpovednaOsobaJmeno
		#region OdpovednaOsobaPrijmeni
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.odpovednaOsobaPrijmeni")]
		public MileRio.DBString OdpovednaOsobaPrijmeni
		{
			get { return odpovednaOsobaPrijmeni; }
			set { odpovednaOsobaPrijmeni = value; }
		}

		#endregion OdpovednaOsobaPrijmeni
		#region OdpovednaOsobaPozice
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.odpovednaOsobaPozice")]
		public MileRio.DBString OdpovednaOsobaPozice
		{
			get { return odpovednaOsobaPozice; }
			set { odpovednaOsobaPozice = value; }
		}

		#endregion OdpovednaOsobaPozice
		#region CisloSmlouvy
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloSmlouvy")]
		public MileRio.DBString CisloSmlouvy
		{
			get { return cisloSmlouvy; }
			set { cisloSmlouvy = value; }
		}

		#endregion CisloSmlouvy
		#region CisloSmlouvyRS
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloSmlouvyRS")]
		public MileRio.DBString CisloSmlouvyRS
		{
			get { return cisloSmlouvyRS; }
			set { cisloSmlouvyRS = value; }
		}

		#endregion CisloSmlouvyRS
		#region DatumPodpisuSmlouvy
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.datumPodpisuSmlouvy")]
		public MileRio.DBDateTime DatumPodpisuSmlouvy
		{
			get { return datumPodpisuSmlouvy; }
			set { datumPodpisuSmlouvy = value; }
		}

		#endregion DatumPodpisuSmlouvy
		#region CisloObjednavky
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloObjednavky")]
		public MileRio.DBString CisloObjednavky
		{
			get { return cisloObjednavky; }
			set { cisloObjednavky = value; }
		}

		#endregion CisloObjednavky
		#region CisloObjednavkyRS
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloObjednavkyRS")]
		public MileRio.DBString CisloObjednavkyRS
		{
			get { return cisloObjednavkyRS; }
			set { cisloObjednavkyRS = value; }
		}

		#endregion CisloObjednavkyRS
		#region DatumVystaveniObjednavky
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.datumVystaveniObjednavky")]
		public MileRio.DBDateTime DatumVystaveniObjednavky
		{
			get { return datumVystaveniObjednavky; }
			set { datumVystaveniObjednavky = value; }
		}

		#endregion DatumVystaveniObjednavky
		#region Predmet
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.predmet")]
		public MileRio.DBString Predmet
		{
			get { return predmet; }
			set { predmet = value; }
		}

		#endregion Predmet
		#region CastkaBezDPH
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.castkaBezDPH")]
		public MileRio.DBDecimal CastkaBezDPH
		{
			get { return castkaBezDPH; }
			set { castkaBezDPH = value; }
		}

		#endregion CastkaBezDPH
		#region Castka
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.castka")]
		public MileRio.DBDecimal Castka
		{
			get { return castka; }
			set { castka = value; }
		}

		#endregion Castka
		#region IC
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.iC")]
		public MileRio.DBString IC
		{
			get { return iC; }
			set { iC = value; }
		}

		#endregion IC
		#region NazevPartnera
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.nazevPartnera")]
		public MileRio.DBString NazevPartnera
		{
			get { return nazevPartnera; }
			set { nazevPartnera = value; }
		}

		#endregion NazevPartnera
		#region AdresaPartneraUlice
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.adresaPartneraUlice")]
		public MileRio.DBString AdresaPartneraUlice
		{
			get { return adresaPartneraUlice; }
			set { adresaPartneraUlice = value; }
		}

		#endregion AdresaPartneraUlice
		#region AdresaPartneraCisloOrientacni
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.adresaPartneraCisloOrientacni")]
		public MileRio.DBString AdresaPartneraCisloOrientacni
		{
			get { return adresaPartneraCisloOrientacni; }
			set { adresaPartneraCisloOrientacni = value; }
		}

		#endregion AdresaPartneraCisloOrientacni
		#region AdresaPartneraCisloDomovni
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.adresaPartneraCisloDomovni")]
		public MileRio.DBString AdresaPartneraCisloDomovni
		{
			get { return adresaPartneraCisloDomovni; }
			set { adresaPartneraCisloDomovni = value; }
		}

		#endregion AdresaPartneraCisloDomovni
		#region AdresaPartneraMesto
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.adresaPartneraMesto")]
		public MileRio.DBString AdresaPartneraMesto
		{
			get { return adresaPartneraMesto; }
			set { adresaPartneraMesto = value; }
		}

		#endregion AdresaPartneraMesto
		#region AdresaPartneraPSC
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.adresaPartneraPSC")]
		public MileRio.DBString AdresaPartneraPSC
		{
			get { return adresaPartneraPSC; }
			set { adresaPartneraPSC = value; }
		}

		#endregion AdresaPartneraPSC
		#region AdresaPartneraKodStatu
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.adresaPartneraKodStatu")]
		public MileRio.DBString AdresaPartneraKodStatu
		{
			get { return adresaPartneraKodStatu; }
			set { adresaPartneraKodStatu = value; }
		}

		#endregion AdresaPartneraKodStatu
		#region AdresaPartneraStat
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.adresaPartneraStat")]
		public MileRio.DBString AdresaPartneraStat
		{
			get { return adresaPartneraStat; }
			set { adresaPartneraStat = value; }
		}

		#endregion AdresaPartneraStat
		#region SouborXML
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.souborXML")]
		public MileRio.DBString SouborXML
		{
			get { return souborXML; }
			set { souborXML = value; }
		}

		#endregion SouborXML
		#region Stav
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.stav")]
		public MileRio.DBString Stav
		{
			get { return stav; }
			set { stav = value; }
		}

		#endregion Stav
		#region CDokumentDMS_id
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cDokumentDMS_id")]
		public MileRio.DBGuid CDokumentDMS_id
		{
			get { return cDokumentDMS_id; }
			set { cDokumentDMS_id = value; }
		}

		#endregion CDokumentDMS_id
		#region CEFEkologickaFaktura_id
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cEFEkologickaFaktura_id")]
		public MileRio.DBGuid CEFEkologickaFaktura_id
		{
			get { return cEFEkologickaFaktura_id; }
			set { cEFEkologickaFaktura_id = value; }
		}

		#endregion CEFEkologickaFaktura_id
		#region CFaPrijatyDoklad_id
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cFaPrijatyDoklad_id")]
		public MileRio.DBGuid CFaPrijatyDoklad_id
		{
			get { return cFaPrijatyDoklad_id; }
			set { cFaPrijatyDoklad_id = value; }
		}

		#endregion CFaPrijatyDoklad_id
		#region CFaVydanyDoklad_id
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cFaVydanyDoklad_id")]
		public MileRio.DBGuid CFaVydanyDoklad_id
		{
			get { return cFaVydanyDoklad_id; }
			set { cFaVydanyDoklad_id = value; }
		}

		#endregion CFaVydanyDoklad_id
		#region CObjednavka_id
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cObjednavka_id")]
		public MileRio.DBGuid CObjednavka_id
		{
			get { return cObjednavka_id; }
			set { cObjednavka_id = value; }
		}

		#endregion CObjednavka_id
		#region CPlatba_id
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cPlatba_id")]
		public MileRio.DBGuid CPlatba_id
		{
			get { return cPlatba_id; }
			set { cPlatba_id = value; }
		}

		#endregion CPlatba_id
		#region CSmlouva_id
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cSmlouva_id")]
		public MileRio.DBGuid CSmlouva_id
		{
			get { return cSmlouva_id; }
			set { cSmlouva_id = value; }
		}

		#endregion CSmlouva_id
		#region CStredisko_id
		
		/// <summary>
		/// Also the join key to ST and the column used for visibility.
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cStredisko_id")]
		public MileRio.DBGuid CStredisko_id
		{
			get { return cStredisko_id; }
			set { cStredisko_id = value; }
		}

		#endregion CStredisko_id
		#region IDDSodeslana
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.iDDSodeslana")]
		public MileRio.DBString IDDSodeslana
		{
			get { return iDDSodeslana; }
			set { iDDSodeslana = value; }
		}

		#endregion IDDSodeslana
		#region IDDSodpoved
		
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.iDDSodpoved")]
		public MileRio.DBString IDDSodpoved
		{
			get { return iDDSodpoved; }
			set { iDDSodpoved = value; }
		}

		#endregion IDDSodpoved
		#region CSmlouva_id_platba
		
		/// <summary>
		/// Stored as its own column and, unlike cSmlouva_id, not part of the cObjectIDProDMS
		/// coalesce.
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cSmlouva_id_platba")]
		public MileRio.DBGuid CSmlouva_id_platba
		{
			get { return cSmlouva_id_platba; }
			set { cSmlouva_id_platba = value; }
		}

		#endregion CSmlouva_id_platba
		#region CObjectIDProDMS
		
		/// <summary>
		/// The mapping repeats the coalesce from GetSSWSQLSelectColumns, so a lambda filtering on
		/// this property compares the same computed value that is selected. Both texts must change
		/// together.
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("coalesce(HL.[cEFEkologickaFaktura_id], HL.[cFaPrijatyDoklad_id], HL.[cFaVydanyDoklad_id], HL.[cObjednavka_id], HL.[cPlatba_id], HL.[cSmlouva_id])")]
		public MileRio.DBGuid CObjectIDProDMS
		{
			get { return cObjectIDProDMS; }
			set { cObjectIDProDMS = value; }
		}

		#endregion CObjectIDProDMS
		#region CisloStrediska
		
		/// <summary>
		/// Maps to the joined ST table, so an expression on this property only translates into
		/// valid SQL while the ST join is present.
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("ST.cislo")]
		public MileRio.DBString CisloStrediska
		{
			get { return cisloStrediska; }
			set { cisloStrediska = value; }
		}

		#endregion CisloStrediska

		#endregion Nodes
	}
}
