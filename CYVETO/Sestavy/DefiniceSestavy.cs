/*
 * Holds one report definition: fields stored in the database, plus runtime settings that callers
 * fill in before printing. ServerLoad copies the columns of the first row of the first table from
 * LoadDataset into typed fields, then derives flags from them: haveReport, haveFilter, the report
 * format and the side processing. ServerSave writes the stored fields into the row from FillEmpty
 * and passes it to SaveDataSet; the runtime settings are not written. The static BeforePrint and
 * AfterLoadDatasource hand the definition to an IDoplnSestavu object from the proxy, but only when
 * a class name is stored.
 */
using System;
using System.Data;
using System.Collections;
using CYVETO.MileRio;
using static CYVETO.MileRio.ReportUtility;

namespace CYVETO.Sestavy
{
	[Serializable()]
	public class DefiniceSestavy : SmallBaseObject
	{
		#region Member variables

		/// <summary>
		/// Stored fields are assigned from column strings by implicit conversion, so a DBNull
		/// column arrives as an empty string rather than a null reference.
		/// </summary>
		private DBString kod;
		private DBGuid idParent;
		private DBString text;
		private DBString pathRpt;
		private DBString uzivatelskyText;
		private DBString idProc;
		private DBBool obecnaSestava;
		private DBString cisloSestavy;
		private DBBool portrait;
		/// <summary>
		/// userModified is neither loaded nor saved here; it only changes through its accessor.
		/// </summary>
		private DBBool userModified;
		private DBBool userDefined;
		
		private DBString oIDoplnSestavuDllName;
		private DBString oIDoplnSestavuClassName;

		#endregion
		#region Destructor

		~DefiniceSestavy()
		{}

		#endregion
		#region Constructors

		/// <summary>
		/// Delegates with no user and no machine name; both can still be set later through their
		/// properties.
		/// </summary>
		public DefiniceSestavy(DBGuid sId) : this(sId, null, null)
        {        	
        }		
        
		#region XRVRPT
        /// <summary>
        /// The runtime state starts from these initializers; ServerLoad changes only userRdlc,
        /// reportFormat, sideProcessing, posilatParametr and the RDLC definition id among them.
        /// </summary>
        private GeneralReport generalReport = new GeneralReport();
		private bool isGrid = false;
		private bool isTree = false;
        /// <summary>
        /// Starts false through implicit conversion from bool; ServerLoad replaces it only when the
        /// userRdlc column exists.
        /// </summary>
        private DBBool userRdlc = false;

        private GeneralReportRdlc generalReportRdlc = new GeneralReportRdlc();

		private string titulek = null;
		private string titulekPopis = null;
		private bool showFilter = true;
		private bool showEmptyReport = false;
		private bool generalTemplate = false;
		private Hashtable formulaFields = null;
		private ReportUtility.ReportOutputs reportOutput = CYVETO.MileRio.ReportUtility.ReportOutputs.Preview;
		/// <summary>
		/// Independent of the stored portrait flag; ServerLoad does not copy one into the other.
		/// </summary>
		private ReportUtility.ReportPaperOrientations reportPaperOrientation = CYVETO.MileRio.ReportUtility.ReportPaperOrientations.Portrait;
		private ReportUtility.ReportFormats reportFormat = CYVETO.MileRio.ReportUtility.ReportFormats.Rpt;
		private ReportUtility.SideProcessings sideProcessing = CYVETO.MileRio.ReportUtility.SideProcessings.ClientActivated;
		private DBBool posilatParametr = null;
		private DBGuid user_id = null;
		private string machineName = null;
		#endregion		
		/// <summary>
		/// Persisted by ServerLoad and ServerSave, but its property has no access check, unlike the
		/// other stored fields.
		/// </summary>
		private DBGuid cSestavySeznam_id_filter = null;

		/// <summary>
		/// base(sId) takes the identifier; user and machine name are kept only for callers to read
		/// back.
		/// </summary>
		public DefiniceSestavy(DBGuid sId, DBGuid user_id, string machineName) : base(sId)
        {
	        this.user_id = user_id;
	        this.machineName = machineName;
        }
		#endregion
		#region Propeties
		/// <summary>
		/// Constant name of the SQL object behind this definition.
		/// </summary>
		public override string SQLObjectName
		{
			get { return "cSestavySeznamAgenda";}
		}
		#endregion
		#region Serialization & deserialization

		/// <summary>
		/// Needs at least one row in Tables[0], otherwise Rows[0] throws. All columns are required
		/// except userRdlc and cRDReportDefinition_id, which are checked with Columns.Contains
		/// first.
		/// </summary>
		public override void ServerLoad(string Guid)
		{
			DataSet dataSet = LoadDataset(Guid);
			
			ID = dataSet.Tables[0].Rows[0]["ID"].ToString();
			this.kod = dataSet.Tables[0].Rows[0]["kod"].ToString();
			this.idParent = dataSet.Tables[0].Rows[0]["idParent"].ToString();
			this.text = dataSet.Tables[0].Rows[0]["text"].ToString();
			this.pathRpt = dataSet.Tables[0].Rows[0]["pathRpt"].ToString();
			this.uzivatelskyText = dataSet.Tables[0].Rows[0]["uzivatelskyText"].ToString();
			this.idProc = dataSet.Tables[0].Rows[0]["IDproc"].ToString();
			this.obecnaSestava = dataSet.Tables[0].Rows[0]["obecnaSestava"].ToString();
			this.portrait = dataSet.Tables[0].Rows[0]["portrait"].ToString();
			this.cisloSestavy = dataSet.Tables[0].Rows[0]["cisloSestavy"].ToString();
			// Must run before the haveFilter check below, which reads it. Example: an empty IDproc
			// gives length 0, so haveReport is false.
			haveReport = idProc.Value.ToString().Length>0;
			this.posilatParametr = dataSet.Tables[0].Rows[0]["posilatParametr"].ToString();
			
			oIDoplnSestavuDllName = dataSet.Tables[0].Rows[0]["oIDoplnSestavuDllName"].ToString();
			oIDoplnSestavuClassName = dataSet.Tables[0].Rows[0]["oIDoplnSestavuClassName"].ToString();
			cSestavySeznam_id_filter = dataSet.Tables[0].Rows[0]["cSestavySeznam_id_filter"].ToString();
			this.userDefined = dataSet.Tables[0].Rows[0]["userDefined"].ToString();
            // Casts the raw cell to bool, so the column must hold a real boolean; a DBNull there
            // makes the cast throw.
            this.userRdlc = dataSet.Tables[0].Columns.Contains("userRdlc") ? (bool)dataSet.Tables[0].Rows[0]["userRdlc"] : false;
            this.generalReportRdlc.CRDReportDefinition_id = dataSet.Tables[0].Columns.Contains("cRDReportDefinition_id") ? dataSet.Tables[0].Rows[0]["cRDReportDefinition_id"].ToString() : null;

            // Only switches to Rdlc; when userRdlc is false, reportFormat keeps its current value
            // (Rpt by default).
            if (this.userRdlc)
                ReportFormat = ReportUtility.ReportFormats.Rdlc;

			// haveFilter is only ever raised here, never cleared, so a general report or one with
			// a procedure id always gets a filter.
			if(obecnaSestava.ToBoolean() || haveReport) 
				this.haveFilter = true;

			// Case-sensitive match: "C" gives client, "S" gives server, and any other value leaves
			// sideProcessing as it was (ClientActivated by default).
			if (dataSet.Tables[0].Rows[0]["sideProcesing"].ToString().Equals("C"))
				this.sideProcessing = ReportUtility.SideProcessings.ClientActivated;
			else if (dataSet.Tables[0].Rows[0]["sideProcesing"].ToString().Equals("S"))
				this.sideProcessing = ReportUtility.SideProcessings.ServerActivated;
        }
		/// <summary>
		/// Every field read below must be non-null, whether from ServerLoad or a setter, or .Value
		/// throws. userRdlc, the RDLC definition id, sideProcessing and userModified are not
		/// written.
		/// </summary>
		public override void ServerSave()
		{
			DataSet dataSet = FillEmpty();
			DataRow r = dataSet.Tables[0].Rows[0];
			
			r["kod"] = kod.Value;
			r["idParent"] = idParent.Value;
			r["text"] = text.Value;
			r["pathRpt"] = pathRpt.Value;
			r["uzivatelskyText"] = uzivatelskyText.Value;
			r["IDproc"] = idProc.Value;		
			r["obecnaSestava"] = this.obecnaSestava.Value;
			r["portrait"] = this.portrait.Value;
			r["cisloSestavy"] = cisloSestavy.Value;
			r["posilatParametr"] = posilatParametr.Value;
			
			r["oIDoplnSestavuDllName"] = oIDoplnSestavuDllName.Value;
			r["oIDoplnSestavuClassName"] = oIDoplnSestavuClassName.Value;
			r["cSestavySeznam_id_filter"] = cSestavySeznam_id_filter.Value;
			r["userDefined"] =this.userDefined.Value;

			base.SaveDataSet(dataSet);
        }
		#endregion
		#region IDoplnSestavu
		/// <summary>
		/// Passes this definition to the proxy, which returns the object that supplements the
		/// report.
		/// </summary>
		public IDoplnSestavu VratObjektIDoplnSestavu()
		{
			return cDefiniceSestavySingl_Proxy.VratObjektIDoplnSestavu(this);
		}
		#endregion
		#region Properties XRVRPT

		public GeneralReport GeneralReport
		{
			get { return generalReport; }
			set { generalReport = value; }
		}

		//vrati true,pokud se jedna o sestavu, ktera se bude pouzivat v grido, ktere se bude sestavovat podle definicnich souboru
        public bool IsGrid
		{
			get { return isGrid; }
			set { isGrid = value; }
		}
		public bool IsTree
		{
			get { return isTree; }
			set { isTree = value; }
		}

        /// <summary>
        /// Setting this does not change ReportFormat; only ServerLoad maps userRdlc to Rdlc.
        /// </summary>
        public DBBool UserRdlc
        {
            get { return userRdlc; }
            set { userRdlc = value; }
        }
        public GeneralReportRdlc GeneralReportRdlc
        {
            get { return generalReportRdlc; }
            set { generalReportRdlc = value; }
        }

		public string Titulek
		{
			get { return titulek; }
			set { titulek = value; }
		}		

		public string TitulekPopis
		{
			get { return titulekPopis; }
			set { titulekPopis = value; }
		}	
		
		public bool ShowFilter
		{
			get { return showFilter; }
			set { showFilter = value; }
		}

		/// <summary>
		/// ukazuje pokud je zaskrtnut vstup 
		/// Zda zobrazit zprávu nebo otevřít objekt s
		///  chybou - bez dat
		/// v module fremework
		/// </summary>
		public bool ShowEmptyReport
		{
			get { return showEmptyReport; }
			set { showEmptyReport = value; }
		}

		/// <summary>
		/// Znaci, zda se ma pouzit obecna sablona 
		/// </summary>
		public bool GeneralTemplate
		{
			get { return generalTemplate; }
			set { generalTemplate = value; }
		}
		
		/// <summary>
		/// Null until a caller assigns a table.
		/// </summary>
		public Hashtable FormulaFields
		{
			get { return formulaFields; }
			set { formulaFields = value; }
		}
		public ReportUtility.ReportOutputs ReportOutput
		{
			get { return reportOutput; }
			set { reportOutput = value; }
		}
		public ReportUtility.ReportPaperOrientations ReportPaperOrientation
		{
			get { return reportPaperOrientation; }
			set { reportPaperOrientation = value; }
		}

        public ReportUtility.ReportFormats ReportFormat
        {
            get { return reportFormat; }
            set { reportFormat = value; }
        }
		public ReportUtility.SideProcessings SideProcessing
		{
			get { return sideProcessing; }
			set { sideProcessing = value; }
		}
		public DBBool PosilatParametr
		{
			get { return posilatParametr; }
			set { posilatParametr = value; }
		}
		
		public DBGuid User_id
		{
			get { return user_id; }
			set { user_id = value; }
		}
		public string MachineName
		{
			get { return machineName; }
			set { machineName = value; }
		}
		#endregion
		#region Accessors
		public DBString Kod
		{
			// If IsAccessRead fails for the lowercase field key, the getter returns the AccessDeny
			// sentinel instead of the value. The setters drop the value without error when
			// IsAccessWrite fails.
			get { if(IsAccessRead("kod")) return kod; else return (DBString)DBString.AccessDeny; }
			set { if(IsAccessWrite("kod")) kod = value; }
		}

        public DBGuid IdParent
		{
			get { if(IsAccessRead("idParent")) return idParent; else return (DBGuid)DBGuid.AccessDeny; }
			set { if(IsAccessWrite("idParent")) idParent = value; }
		}

		public DBString Text
		{
			get { if(IsAccessRead("text")) return text; else return (DBString)DBString.AccessDeny; }
			set { if(IsAccessWrite("text")) text = value; }
		}

        public DBString PathRpt
		{
			get { if(IsAccessRead("pathRpt")) return pathRpt; else return (DBString)DBString.AccessDeny; }
			set { if(IsAccessWrite("pathRpt")) pathRpt = value; }
		}

		public DBString UzivatelskyText
		{
			get { if(IsAccessRead("uzivatelskyText")) return uzivatelskyText; else return (DBString)DBString.AccessDeny; }
			set { if(IsAccessWrite("uzivatelskyText")) uzivatelskyText = value; }
		}

		public DBString IDProc
		{
			get { if(IsAccessRead("idProc")) return idProc; else return (DBString)DBString.AccessDeny; }
			set { if(IsAccessWrite("idProc")) idProc = value; }
		}

		public DBBool ObecnaSestava
		{
			get { if(IsAccessRead("obecnaSestava")) return obecnaSestava; else return (DBBool)DBBool.AccessDeny; }
			set { if(IsAccessWrite("obecnaSestava")) obecnaSestava = value; }
		}

		public DBString CisloSestavy
		{
			get { if(IsAccessRead("cisloSestavy")) return cisloSestavy; else return (DBString)DBString.AccessDeny; }
			set { if(IsAccessWrite("cisloSestavy")) cisloSestavy = value; }
		}

		public DBBool Portrait
		{
			get { if(IsAccessRead("portrait")) return portrait; else return (DBBool)DBBool.AccessDeny; }
			set { if(IsAccessWrite("portrait")) portrait = value; }
		}

		public DBBool UserModified
		{
			get { if(IsAccessRead("userModified")) return userModified; else return (DBBool)DBBool.AccessDeny; }
			set { if(IsAccessWrite("userModified")) userModified = value; }
		}

		/// <summary>
		/// No IsAccessRead or IsAccessWrite check here.
		/// </summary>
		public DBGuid CSestavySeznam_id_filter
		{
			get { return cSestavySeznam_id_filter; }
			set { cSestavySeznam_id_filter = value; }
		}

		public DBBool UserDefined
		{
			get { if(IsAccessRead("userDefined")) return userDefined; else return (DBBool)DBBool.AccessDeny; }
			set { if(IsAccessWrite("userDefined")) userDefined = value; }
		}
		
		public DBString OIDoplnSestavuDllName
		{
			get { if(IsAccessRead("oIDoplnSestavuDllName")) return oIDoplnSestavuDllName; else return (DBString)DBString.AccessDeny; }
			set { if(IsAccessWrite("oIDoplnSestavuDllName")) oIDoplnSestavuDllName = value; }
		}

		public DBString OIDoplnSestavuClassName
		{
			get { if(IsAccessRead("oIDoplnSestavuClassName")) return oIDoplnSestavuClassName; else return (DBString)DBString.AccessDeny; }
			set { if(IsAccessWrite("oIDoplnSestavuClassName")) oIDoplnSestavuClassName = value; }
		}
		#endregion
		
		#region o sloupečcích
		/// <summary>
		/// ServerLoad sets haveReport and haveFilter; everything else in this region is set only by
		/// callers.
		/// </summary>
		private bool haveReport = false;
		private bool haveFilter = false;
		private bool haveSort = false;
		private SloupecekProSestavu[] sloupeckySestavy = null;
		private SloupecekProSestavuSortovaci[] sloupeckySestavySortovaci = null;
        
		/// <summary>
		/// pevnyWhere, whereProNacteniDatSestavy and addpProNacteniDatSestavy stay null until a
		/// caller assigns them; nothing in this class reads them.
		/// </summary>
		private string pevnyWhere = null;
		private string whereProNacteniDatSestavy = null;
		private Hashtable addpProNacteniDatSestavy = null;
        

		public bool HaveReport
		{
			get { return haveReport; }
			set { haveReport = value; }
		}
		public bool HaveFilter
		{
			get { return haveFilter; }
			set { haveFilter = value; }
		}
		public bool HaveSort
		{
			get { return haveSort; }
			set { haveSort = value; }
		}
		public SloupecekProSestavu[] SloupeckySestavy
		{
			get { return sloupeckySestavy; }
			set { sloupeckySestavy = value; }
		}
		public SloupecekProSestavuSortovaci[] SloupeckySestavySortovaci
		{
			get { return sloupeckySestavySortovaci; }
			set { sloupeckySestavySortovaci = value; }
		}
		public string PevnyWhere
		{
			get { return pevnyWhere; }
			set { pevnyWhere = value; }
		}
		public string WhereProNacteniDatSestavy
		{
			get { return whereProNacteniDatSestavy; }
			set { whereProNacteniDatSestavy = value; }
		}
		public Hashtable AddpProNacteniDatSestavy
		{
			get { return addpProNacteniDatSestavy; }
			set { addpProNacteniDatSestavy = value; }
		}
		#endregion
		#region Static na volání objektu
		/// <summary>
		/// Run before printing. Without a stored class name nothing happens; otherwise DoplnSestavu
		/// gets the whole definition to adjust.
		/// </summary>
		public static void BeforePrint(DefiniceSestavy def)
		{
			if(! def.OIDoplnSestavuClassName.IsNull)
			{
				IDoplnSestavu ido = def.VratObjektIDoplnSestavu();
				ido.DoplnSestavu(def);
			}
		}

		/// <summary>
		/// Run after the data source is loaded, with the same class-name condition. Each call asks
		/// the proxy for the object again and passes it the loaded DataSet.
		/// </summary>
		public static void AfterLoadDatasource(DefiniceSestavy def, DataSet dataSource)
		{
			if(! def.OIDoplnSestavuClassName.IsNull)
			{
				IDoplnSestavu ido = def.VratObjektIDoplnSestavu();
				ido.DoplnSestavuPoNacteni(def, dataSource);
			}
		}
		#endregion
	}
}
