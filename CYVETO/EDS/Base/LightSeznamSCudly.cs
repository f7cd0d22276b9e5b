/*
 * A lightweight list control that puts a LightGrid above a status bar with one panel and
 * implements the agenda framework's list interfaces. Many interface members return fixed values or
 * do nothing, and the working ones forward to the grid. Rows come from the grid's load methods
 * and, for a single row, from ObjektProLoad.LoadTable, matched by the IDIdentifier column. Each
 * change of the current row goes through dataGrid1_CurrentCellChanged, which selects the row,
 * passes its id and DataRow first to SynchronizeEvent and then to ObjektProSynchronizaci, and
 * updates the "position/count" text. A search-criteria mode swaps the context menu between a
 * search menu built on demand and the menu the agenda supplies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Agendy;


namespace CYVETO.EDS.Base
{
	public class LightSeznamSCudly : System.Windows.Forms.UserControl, WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostmaWin, WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma, WinControls.Interfaces.ISeznamSCudly, WinControls.Interfaces.ISeznamProMenu, CYVETO.Prizpusobeni.IDataGridProAgendu, WinControls.Interfaces.IControl, CYVETO.MileRio.IOdstranSiObjekty
	{
		#region OdstranSiObjekty
		public bool OdstranSiObjektyVolano
		{get{return odstranSiObjektyVolano;}}
		
		private bool odstranSiObjektyVolano = false;
		
		/// <summary>
		/// Marks the list as released and detaches the grid from its data, so the grid drops its
		/// reference to the table.
		/// </summary>
		public void OdstranSiObjekty()
		{
			odstranSiObjektyVolano = true;
			dataGrid.DataSource = null;
		}
		#endregion
		
		/// <summary>
		/// Always returns null, so callers must accept a missing dictionary.
		/// </summary>
		public System.Collections.Generic.Dictionary <string[], Type> GetAdditionalFilterConditions()
		{
			return null;
		}
		
		#region ObjektProLoad
		CYVETO.MileRio.IDataSource objektProLoad;
		/// <summary>
		/// Objekt z kterého se načítají/ukládají data pro seznam
		/// </summary>
		public CYVETO.MileRio.IDataSource ObjektProLoad 
		{
			get {return objektProLoad;}
			
			set 
			{
				objektProLoad = value;
			}
		}
		#endregion

		#region Implementace ISeznamSCudly

		public void ColumnMapping(string[] dataSetNames, string[] publicNames)
		{
			dataGrid.ColumnMapping(dataSetNames, publicNames);
		}

		/// <summary>
		/// Unlike the two-argument overload, this overload passes nothing to the grid and ignores
		/// all its arguments.
		/// </summary>
		public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
		{
		}
	
		public void SetSQLColumnMapping(string[] dataSetNames, string[] sqlNames)
		{
		}

		public string[] LongDateTimeColumns
		{
			get {return null;}
			set {}
		}

		public string[] CheckBoxColumns
		{
			get {return null;}
			set	{}
		}
	
		public event CYVETO.WinControls.Interfaces.SynchronizeDelegate SynchronizeEvent;

		CYVETO.WinControls.Interfaces.AvISynchronize objektProSynchronizaci;

		public CYVETO.WinControls.Interfaces.AvISynchronize ObjektProSynchronizaci
		{
			get {return objektProSynchronizaci;}
			set {objektProSynchronizaci = value;}
		}

		string uid;

		public string UID
		{
			get	{return uid;}
			set	{uid = value;}
		}

		public void RequeryVeVlakne()
		{
			RequeryVeVlakne(-1);
		}

		/// <summary>
		/// Every maxCount leads to the same call, Requery(-1). The work runs synchronously on the
		/// caller's thread.
		/// </summary>
		public void RequeryVeVlakne(int maxCount)
		{
			Requery(-1);
		}

		string nazevProcProNaplneniTmpHist = "cHistoryShow";

		public string NazevProcProNaplneniTmpHist
		{
			get {return nazevProcProNaplneniTmpHist;}
			set {nazevProcProNaplneniTmpHist = value;}
		}

		/// <summary>
		/// Nastaví jméno tabulky pro sloupec (uid), kterým budou řízeny agendou závislé položky (kontextové menu, option panel).
		/// </summary>
		public string PrimaryTableName
		{
			get{return primaryTableName;}
			set{primaryTableName = value;}
		}

		string primaryTableName = null;

		string primaryTablePrefix;

		/// <summary>
		/// Nastaví jméno tabulky pro prefix sloupců (uid), které jsou připojovány před název položek (kontextové menu, option panel).
		/// </summary>
		public string PrimaryTablePrefix
		{
			get{return primaryTablePrefix;}
			set{primaryTablePrefix = value;}
		}

		public CYVETO.MileRio.PraAgenda Agenda
		{			
			get{return agenda;}
		}

		/// <summary>
		/// The cast throws InvalidCastException when the agenda is another PraAgenda type, or
		/// returns null when there is no agenda. Check JeToAgendaIsprofin first.
		/// </summary>
		public AgendaIsprofinBase iAgenda
		{
			get{return (AgendaIsprofinBase)agenda;}
		}

		CYVETO.MileRio.PraAgenda agenda;

		/// <summary>
		/// Row last passed on by Synchronize, or null when no row was current.
		/// </summary>
		DataRow firstSynchronizeDataRow = null;

		/// <summary>
		/// Set to true once Synchronize has raised SynchronizeEvent. From then on FirstSynchronize
		/// stops raising its own initial event.
		/// </summary>
		bool firstSynchronizeNahradit = false;
		
		/// <summary>
		/// Reloads one row by uid and merges it into the grid's table. There are three cases: if
		/// the row is new, it is appended; if it exists in both tables, it is overwritten; if it is
		/// gone from the source, it is removed. With no table loaded yet, the whole dataset is
		/// refreshed instead.
		/// </summary>
		public void RefreshRow(string uid)
		{
			System.Data.DataTable dt = GetDataTable();
			if(dt != null)
			{
				// Resetting the last row to -1 makes the closing dataGrid1_CurrentCellChanged call
				// synchronize again, even when the same row index stays current.
				posledneVybranyRadek = -1;
				
				DataTable dtNew = ObjektProLoad.LoadTable(uid);
				DataColumn[] primaryColumns = dtNew.PrimaryKey;
				// Rows.Find needs a primary key, so the key is set to the id column for the lookup
				// and the original key is restored straight after. Without the restore, callers
				// would see a different key.
				dtNew.PrimaryKey = new DataColumn[]{dtNew.Columns[IDIdentifier]};
				DataRow drNew = dtNew.Rows.Find(uid);
				dtNew.PrimaryKey = primaryColumns;
				
				primaryColumns = dt.PrimaryKey;
				dt.PrimaryKey = new DataColumn[]{dt.Columns[IDIdentifier]};
				DataRow drOld =dt.Rows.Find(uid);
				dt.PrimaryKey = primaryColumns;
				
				if(drNew != null)
				{
					if(drOld == null)
					{
						drOld = dt.NewRow();
						
						// ItemArray copies values by position, so both tables must have the same
						// column order.
						drOld.ItemArray = drNew.ItemArray;
							
						dt.Rows.Add(drOld);
						
						SelectRowByID(drOld[IDIdentifier]);
					}
					else
					{
						drOld.ItemArray = drNew.ItemArray;
						SelectRowByID(drOld[IDIdentifier]);
					}
				}
				else
				{
					if(drOld != null) dt.Rows.Remove(drOld);
				}
				
				// Called directly with null arguments to run the same selection, synchronization
				// and status-bar update that a user's row change would trigger.
				dataGrid1_CurrentCellChanged(null, null);
			}
			else RefreshDataset();
		}

		/// <summary>
		/// Scans the current view and makes the first row whose column 0 equals id current and
		/// selected. Matching uses object.Equals, so the id must be in the grid's first column and
		/// have the same runtime type. For example, a boxed int never equals a string.
		/// </summary>
		void SelectRowByID(object id)
		{
			int count = dataGrid.CurrentView.Count;
			for(int r = 0; r < count; r++)
			{
				if(id.Equals(dataGrid[r, 0]))
				{
					dataGrid.CurrentRowIndex = r;
					dataGrid.Select(r);
					return;
				}
			}
		}

		public bool NevyvolavejSynchroEventy
		{
			get {return false;}
			set	{}
		}
		
		public void OnSynchronize(string UID, DataRow dr)
		{

		}
	
		/// <summary>
		/// Raises the initial synchronization only if Synchronize has not already raised
		/// SynchronizeEvent. It then passes the current row, or nulls when no row is current, to
		/// the synchronization object.
		/// </summary>
		public void FirstSynchronize()
		{
			if(SynchronizeEvent != null)
			{

				if(!firstSynchronizeNahradit)
				{
					SynchronizeEvent(caMain.PrvniSynchro, null);
				}
			}
			
			bool jeCriteriumListReuest=false;
			
			DataGridTableStyle dgts = dataGrid.GetCurrentStyle();
			
			// When the grid shows the table style with this mapping name, the synchronization
			// object is skipped entirely.
			if(dgts != null) jeCriteriumListReuest = (dgts.MappingName == "HledaciBatulka");
			
			if(objektProSynchronizaci != null && !jeCriteriumListReuest)
			{
				if(CurrentRowNumber > -1)
					objektProSynchronizaci.Synchronize(CurrentDataRow[IDIdentifier].ToString(), CurrentDataRow);
				else
					objektProSynchronizaci.Synchronize(null, null);
			}
		}
		
		public DataRow CurrentDataRow
		{
			get {return dataGrid.CurrentDataRow;}
		}

		public bool ProbihaNacitaniDat
		{get {return false;}}

		public event WinControls.Agendy.ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent;

		public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ)
		{}       

		public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, System.Type[] realTypy)
		{}      
		
		public void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter)
		{}      

		//=================================
		#region specifická implementace
		
		CYVETO.MileRio.AvSeznamMenu.Item itemForDoubleClick;

		public CYVETO.MileRio.AvSeznamMenu.Item ItemForDoubleClick
		{
			get {return itemForDoubleClick;}
			set {itemForDoubleClick = value;}
		}
		#endregion
		//==================================

		public WinControls.Custom.AvisGridStyle[] ColorStyles
		{
			get {return dataGrid.ColorStyles;} 
			set {dataGrid.ColorStyles = value;}
		}

		#region ISeznamSCudlySeVsemaVlastnostomaWin

		public string GuidForXML
		{
			get	{return "";}
			set	{}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),DefaultValue(null)]
		public string PrefixForGuidForXML
		{
			get	{return "";}
			set	{}
		}
		#endregion

		public void SetAggregateColumns(string[] names, CYVETO.WinControls.Custom.SummaryType[] functions)
		{
		}


		public string IDIdentifier
		{
			get {return iDIdentifier;}
			set	{iDIdentifier = value;}
		}

		private string iDIdentifier = "id";
		#endregion
		
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.StatusBarPanel pozicePocetPanel;
		private LightGrid dataGrid;
		private System.ComponentModel.Container components = null;

		public LightSeznamSCudly(CYVETO.MileRio.PraAgenda agenda)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			dataGrid.LightSeznam = this;
			
			this.agenda = agenda;
			dataGrid.CurrentCellChanged += new System.EventHandler(this.dataGrid1_CurrentCellChanged);
		}
		
		public bool JeToAgendaIsprofin()
		{
			return agenda is CYVETO.EDS.Base.AgendaIsprofinBase;
		}

        /// <summary>
        /// This constructor leaves agenda null. Agenda then returns null, NazevNadrizAgendy returns
        /// "", and Requery always goes to the data-loading branch.
        /// </summary>
        public LightSeznamSCudly()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Set after InitializeComponent, because the designer code assigns null to this
            // property.
            dataGrid.LightSeznam = this;

            // The handler is attached after the grid is built, so the designer's initial settings
            // do not trigger synchronization.
            dataGrid.CurrentCellChanged += new System.EventHandler(this.dataGrid1_CurrentCellChanged);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			dataGrid = new CYVETO.EDS.Base.LightGrid();
			statusBar = new System.Windows.Forms.StatusBar();
			pozicePocetPanel = new System.Windows.Forms.StatusBarPanel();
			((System.ComponentModel.ISupportInitialize)(dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pozicePocetPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid1
			// 
			dataGrid.AlternatingBackColor = System.Drawing.Color.Lavender;
			dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			dataGrid.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGrid.BackgroundColor = System.Drawing.Color.LightGray;
			dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGrid.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
			dataGrid.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			dataGrid.CaptionForeColor = System.Drawing.Color.MidnightBlue;
			dataGrid.CaptionVisible = false;
			dataGrid.ColorStyles = null;
			dataGrid.DataMember = "";
			dataGrid.DoubleClickItem = null;
			dataGrid.FlatMode = true;
			dataGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			dataGrid.ForeColor = System.Drawing.Color.MidnightBlue;
			dataGrid.GridLineColor = System.Drawing.Color.Gainsboro;
			dataGrid.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			dataGrid.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			dataGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			dataGrid.HeaderForeColor = System.Drawing.Color.WhiteSmoke;
			dataGrid.IsMultiSelect = false;
			dataGrid.LightSeznam = null;
			dataGrid.LinkColor = System.Drawing.Color.Teal;
			dataGrid.Location = new System.Drawing.Point(0, 0);
			dataGrid.Name = "dataGrid1";
			dataGrid.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
			dataGrid.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
			dataGrid.SelectionBackColor = System.Drawing.Color.CadetBlue;
			dataGrid.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			dataGrid.Size = new System.Drawing.Size(600, 352);
			dataGrid.TabIndex = 0;
			// 
			// statusBar
			// 
			statusBar.Location = new System.Drawing.Point(0, 356);
			statusBar.Name = "statusBar";
			statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																													pozicePocetPanel});
			statusBar.ShowPanels = true;
			statusBar.Size = new System.Drawing.Size(600, 20);
			statusBar.SizingGrip = false;
			statusBar.TabIndex = 1;
			statusBar.Text = "Info:";
			// 
			// pozicePocetPanel
			// 
			pozicePocetPanel.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			pozicePocetPanel.Text = "0/0";
			pozicePocetPanel.Width = 150;
			// 
			// LightSeznamSCudly
			// 
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.dataGrid);
			this.Name = "LightSeznamSCudly";
			this.Size = new System.Drawing.Size(600, 376);
			((System.ComponentModel.ISupportInitialize)(dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pozicePocetPanel)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// Both items share MenuItem1_Click, which tells them apart only by their Text. Renaming
		/// "Hledat" changes which branch runs. Ctrl+F triggers the search item.
		/// </summary>
		private void createLocalMenu()
		{
			localMenuVyhledavani = new AvContextMenu();
			
			AvMenuItem mnuHledat= new AvMenuItem("Hledat", new System.EventHandler(this.MenuItem1_Click));
			mnuHledat.Shortcut = Shortcut.CtrlF;
			AvMenuItem mnuZpet= new AvMenuItem("Zpět", new System.EventHandler(this.MenuItem1_Click));
				
			localMenuVyhledavani.MenuItems.Add(mnuHledat);
			localMenuVyhledavani.MenuItems.Add(mnuZpet);
		}


		///
		/// Nastavit lokální menu
		/// 

		GridContextMenu localMenuZAgendy;
		AvContextMenu localMenuVyhledavani;
		
		/// <summary>
		/// Any GridContextMenu is stored as the agenda menu even while search mode is on.
		/// IsSeachCriteria later restores it from that field.
		/// </summary>
		public override ContextMenu ContextMenu
		{
			get{return base.ContextMenu;}
			set
			{
				if(value is GridContextMenu)
				{
					localMenuZAgendy = (GridContextMenu)value;
					
				// Any item with UID "OPRAV" becomes the grid's double-click item. If several items
				// match, the last one wins.
				for(int i = 0, count = ((AvContextMenu)localMenuZAgendy).MenuItems.Count; i < count; i++)
					{
						AvMenuItem mi = ((AvContextMenu)localMenuZAgendy).MenuItems[i] as AvMenuItem;
						if(mi!=null)
							if(dataGrid != null)
								if("OPRAV".Equals(mi.UID))
									dataGrid.DoubleClickItem=mi;
					}
				}
				// In search mode the visible menu stays the search menu. The new value takes
				// effect only when the mode is switched off.
				if(!isSeachCriteria) base.ContextMenu = value;
			}
		}
		
		/// <summary>
		/// ISeznamSCudlySeVsemaVlastnostma: lehký seznam nemá uložené filtry, volby si jen pamatuje.
		/// </summary>
		bool nacitatImplicitniFiltr = true;
		public bool NacitatImplicitniFiltr { set { nacitatImplicitniFiltr = value; } }
		public bool ZobrazitFilterPriPrvnimNacteni { get; set; }

		bool isSeachCriteria = false;

		/// <summary>
		/// Switching on builds the search menu on the first use and shows it. Switching off shows
		/// the stored agenda menu, which may be null if no GridContextMenu was ever assigned.
		/// </summary>
		public bool IsSeachCriteria
		{
			get {return isSeachCriteria;}
			set 
			{
				isSeachCriteria = value;

				if(value) 
				{
					if(localMenuVyhledavani == null) createLocalMenu();
					base.ContextMenu = localMenuVyhledavani;
				}
				else base.ContextMenu = localMenuZAgendy;
			}
		}
		
		/// <summary>
		/// Enables or disables every item of the agenda's menu in the main menu through
		/// SetEnableOnMenuItem. This requires a non-null Agenda with a menu.
		/// </summary>
		private void PovolitMenuAgendyVMainMenu(bool povolit)
		{
			for(int i = 0, count = Agenda.AvMenu.Items.Length; i < count; i++)
			{
				CYVETO.MileRio.AvSeznamMenu.Item agendaMenuItem = Agenda.AvMenu.Items[i];
				SetEnableOnMenuItem(agendaMenuItem.ID, povolit);
			}
		} 

		#region ISeznamSCudly

		public void FilterData()
		{
			FilterData(false);
		}
		
		/// <param name="vzdyBezVlakna">
		/// XP: !!! Nevyužíváno !!! , pro zachování 4.0 API stačí 3.0 -> 4.1 API
		/// </param>
		public void FilterData(bool vzdyBezVlakna)
		{
			// The flag is ignored; both overloads only show the selection conditions.
			this.dataGrid.ZobrazVyberovePodminky();
		}
		
		public void SetAdditionalFilterConditions(string[] uids, string[] publicNames, Type[] types)
		{}

		public void Requery()
		{
			Requery(-1);
		}

		/// <summary>
		/// Only int.MinValue forces data loading for a top-level agenda. For example, Requery()
		/// passes -1: with an agenda whose NadAgenda is null the selection conditions appear, while
		/// a sub-agenda or a missing agenda loads data with ZobrazData(false).
		/// </summary>
		public void Requery(int maxCount)
		{
			if(maxCount != int.MinValue && agenda != null && agenda.NadAgenda == null) 
				dataGrid.ZobrazVyberovePodminky();
			else
				dataGrid.ZobrazData(false);
		}

		public void RefreshDataset()
		{
			// Forces the next cell change to synchronize again after the reload.
			posledneVybranyRadek = -1;
			//pokud se zde nepovoli znovu navazat spojeni tak jsou zde dve moznosti 
			//vzdycky zobrazit podminky nebo nechat aby se zobrazilo jestli se nema navazat spojeni
			if(!dataGrid.ZobrazData(true)) dataGrid.ZobrazVyberovePodminky();
			// Refreshes the status bar even when the selection conditions were shown instead of
			// data.
			UpdateStatusBar();
		}

		public bool IsMultiSelect
		{
			get{return dataGrid.IsMultiSelect;}
			set{dataGrid.IsMultiSelect = value;}
		}

		public int CurrentRowNumber
		{
			get {return dataGrid.CurrentRowNumber;}
			set {dataGrid.CurrentRowNumber = value;}
		}

		public string NazevNadrizAgendy
		{
			get{if(agenda != null)return agenda.Label; else return "";}
		}

		public void UpravSloupce()
		{
			dataGrid.UpravSloupce();
		}

		public System.Data.DataTable GetDataTable()
		{
			return dataGrid.GetDataTable();
		}

		public DataTable GetSelectedRows()
		{
            return dataGrid.GetSelectedRows();
		}

		/// <summary>
		/// Repaints this control, then the grid, and then recomputes the "position/count" text.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh(); 
			dataGrid.Refresh();
			UpdateStatusBar();
		}

		public void ZrusZebru()
		{dataGrid.ZrusZebru();}

		public CYVETO.WinControls.Agendy.AvFramesSeznamDetail MainFrame
		{
			get {return mainFrame;}
			set	{mainFrame = value;}
		}
		CYVETO.WinControls.Agendy.AvFramesSeznamDetail mainFrame;

		/// <summary>
		/// Does nothing unless both this list's UID and the main frame are set. The frame receives
		/// the list's UID together with the item's UID.
		/// </summary>
		public void SetEnableOnMenuItem(string UID, bool enable)
		{
			if(this.UID !=null && mainFrame != null)
				mainFrame.SetEnableOnMenuItem(this.UID, UID, enable);
		}

		public string[,] GetGridColumns()
		{
			return dataGrid.GetGridColumns();
		}
		
		public string GetSort()
		{
			return dataGrid.GetSort();
		}
		#endregion
		
		#region context menu

        /// <summary>
        /// Only AvMenuItem senders are handled. "Hledat" copies the grid's WHERE condition into the
        /// load object and reloads through RefreshDataset. Any other item shows the already loaded
        /// data, or the selection conditions when none are loaded.
        /// </summary>
        public void MenuItem1_Click(object sender, System.EventArgs e)
        {
            if (sender is AvMenuItem)
                if ((sender as AvMenuItem).Text == "Hledat")
                {
                    ObjektProLoad.Where = dataGrid.VratWhere();
                    RefreshDataset();
                }
                else
                    if (!dataGrid.ZobrazDataJizNactena())
                    dataGrid.ZobrazVyberovePodminky();
        }
        #endregion

        #region private members
        /// <summary>
        /// Row number that was last selected and synchronized. The value -1 means none, which
        /// guarantees that the next cell change synchronizes.
        /// </summary>
        int posledneVybranyRadek = -1;
		
		/// <summary>
		/// Synchronizes only when the current row differs from the remembered one. A repeated event
		/// for the same row only updates the status bar. Example: with the remembered row at 3,
		/// moving to 3 skips synchronization. After a reset to -1, row 3 synchronizes again.
		/// </summary>
		private void dataGrid1_CurrentCellChanged(object ignored1, EventArgs ignored2)
		{
			//pokud se již nastavovala pozice editem tak se nemusí při refresh přenastavovat
			if(CurrentRowNumber != posledneVybranyRadek)
			{
				posledneVybranyRadek = CurrentRowNumber;
				dataGrid.Select(posledneVybranyRadek);
				// In search-criteria mode the grid shows conditions rather than data rows, so
				// nothing is passed to dependent lists.
				if(!IsSeachCriteria) Synchronize();
			}
			
			UpdateStatusBar();
		}
		
		private void UpdateStatusBar()
		{
			// Shows the one-based position and the row count. For example, row index 4 in a 10-row
			// view shows "5/10", and an empty view with index -1 shows "0/10"-style text with a
			// count of 0, that is "0/0".
			pozicePocetPanel.Text = (dataGrid.CurrentRowIndex+1).ToString() + "/" + dataGrid.CurrentView.Count;
		}
		#endregion
		
		/// <summary>
		/// Passes the current row first to SynchronizeEvent subscribers and then to
		/// ObjektProSynchronizaci. When no row is current, both receive nulls. The current row must
		/// contain the IDIdentifier column, because its value is converted to the uid string.
		/// </summary>
		public void Synchronize()
		{
			if(CurrentRowNumber > -1)
				firstSynchronizeDataRow = CurrentDataRow;
			else
				firstSynchronizeDataRow = null;
			
			//Pomocí synchronizačního eventu se předávají: 
			//uid očima agendy závislého seznamu neboť takový očekává SeznamFrm Agenda
			//a uid objektu daného agendy závislého seznamu neboť takový očekávají závislé seznamy agendy Agenda (uid viz FillUidDenomintorAsM + FillUidDenomintorAsD)
			
			//Pomocí synchronizačího objektuAF se předají předávají: 
			//uid objektu daného agendy závislého seznamu neboť takový očekávají formuláře agendy Agenda
			//FormullářFrm se neptá na uid závislého seznamu
			
			//Pokud nějaký Frm má nahradit svůj synchronizační realizovaný přes obakaj, tak si musí nastavit TORozhraní pro SeznamFrm
			if(SynchronizeEvent != null)
			{
				if(CurrentRowNumber > -1)
				{
					firstSynchronizeDataRow = CurrentDataRow;
					SynchronizeEvent(CurrentDataRow[IDIdentifier].ToString(), firstSynchronizeDataRow);
				}
				else
				{
					SynchronizeEvent(null,  null);
				}
				
				// After this, FirstSynchronize no longer raises its own initial event.
				firstSynchronizeNahradit = true;
			}
			
			//od platnosti je zde: ObjektProSynchronizaci.Synchronize
			if(objektProSynchronizaci != null)
			{
				if(CurrentRowNumber > -1)
					objektProSynchronizaci.Synchronize(
					CurrentDataRow[IDIdentifier].ToString(), 
					CurrentDataRow);
				else
					objektProSynchronizaci.Synchronize(
						null, 
						null);
			}
		}

        #region nepotřebné ale povinné jelikož implementují interface

        /// <summary>
        /// Members from here on satisfy the interfaces with fixed return values or empty bodies.
        /// Setters discard their values, so nothing set through them is kept.
        /// </summary>
        public string SqlPanelText
        {
            get { return null; }
            set { }
        }

        public bool FilterEnabled
        {
            get { return true; }
            set { }
        }

        public bool GroupingEnabled
        {
            get { return true; }
            set { }
        }

        public bool FilterTabPageVisible
        {
            get { return true; }
            set { }
        }

        public string[] InvisibleColumns
        {
            get { return null; }
            set { }
        }

        public bool UzProbehlRequery
        {
            get { return true; }
        }

        public string LoadKeyValue
        {
            get { return null; }
            set { }
        }

        public bool SortEnabled
        {
            get { return true; }
            set { }
        }

        public string[,] PolozkyProGridReport
        {
            get { return null; }
            set { }
        }

        public string IdParentSQLColumnName
        {
            get { return null; }
            set { }
        }

        public bool NahoditWorkingOkno
        {
            get { return true; }
            set { }
        }

        //vývojová příprava KI
        public CYVETO.WinControls.Filter.cDefiniceFiltru Definice
        {
            get { return null; }
            set { }
        }
        //vývojová příprava KI
        public string FilterExpression
        {
            get { return null; }
            set { }
        }

        //vývojová příprava KASRAZENKA
        public string HlavickaIdParamertName
        {
            get { return null; }
            set { }
        }

        public string IdSqlColumnMaping
        {
            get { return null; }
            set { }
        }

        public bool GroupPanelShow
        {
            get { return false; }
            set { }
        }

        public string GuidProText
        {
            get { return ""; }
            set { }
        }

        public void StopniTimerOdeberEvent()
        { }

        public void DruhyRefreshKvuliSumamPodruhe()
        { }

        public void ShowSelectedRow()
        { }
        public void FiltrujSe(string filter)
        { }
        public bool VratFilterProPodSeznam(string guidProFrmWorking)
        { return true; }
        public System.Type[] GetRealFilterTypeMapping()
        { return null; }
        public string[,] GetFilterTypeMapping()
        { return null; }
        public string[,] GetSQLColumnMapping()
        { return null; }
        public string[,] GetFilterColumnMapping()
        { return null; }
        public CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterObject[] GetSeznamyObjectProVyber()
        { return null; }
        public CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterDefOnly[] GetSeznamyDefOnlyProVyber()
        { return null; }
        public string[,] GetColumnMapping()
        { return null; }
        public void SmazNastaveniZXml()
        { }
        public System.Data.DataTable GetFilteredRows()
        { return null; }

        public void ReadOptionFromXML()
        { }
        public void ReadOptionFromXML(string uid)
        { }
        public void SaveOptionToXML()
        { }
        public void SaveOptionToXML(string uid)
        { }

        public void SetSortOrder(string[] columns, CYVETO.WinControls.Custom.ColumnSortOrder[] order)
        { }
        public void SetDataTable(System.Data.DataTable sourceTable)
        { }
        public void SetDataTable(System.Data.DataTable sourceTable, bool createColumns)
        { }
        public void SetDataTable(System.Data.DataView sourceView, bool createColumns)
        { }

        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        { }
        public void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin)
        { }

		public string GetFilter()
		{return null;}
		
		public void BeginUpdate()
		{}
		public void BeginUpdate(bool odeberZdroj)
        {}
		public void EndUpdate()
		{}

        public System.Data.DataRow[] GetSelectedRowsSpojeneSGridem()
        { return null; }

        public void RefreshDataset(bool vzdyBezVlakna)
        { }

        #region podpora pro výpočet součtů na této úrovni
        public void UnselectRow(int rowHandle)
        { }
        #endregion
        #endregion

        /// <summary>
        /// Vybere první řádek, ve kterém se celý sloupec ztotožňuje s hledaným textem.
        /// </summary>
        /// <param name="sColumn">Sloupec, kde se hledá shoda.</param>
        /// <param name="sValue">Text, který musí odpovídat celému sloupci v daném řádku.</param>
        /// <returns>Handle zaměřeného řádku.</returns>
        public int SelectRows(string sColumn, string sValue)
        {
            // DataView.Find needs a sort, so the view is sorted by sColumn before the lookup. The
            // returned index is the position in that sorted view, or -1 when there is no match.
            // The view keeps the new sort afterwards, so the grid order follows sColumn.
            DataView view = dataGrid.CurrentView;
            string original = view.Sort;
            view.Sort = sColumn;
            int index = view.Find(sValue);
            if (index > -1)
            {
                // The row is selected only when it is found; otherwise the current row stays as it
                // was.
                dataGrid.CurrentRowIndex = index;
                dataGrid.Select(index);
            }
            return index;
        }
        public void SelectRows(string sColumn, string[] sValues)
        { }
        public void SelectRows(int[] radky)
        { }
        public int[] GetSelectedRowsNumbers()
        { return null; }

        public void SetRefreshInterval(int second)
        { }

        public void RequeryVeVlakneBezCount()
        { }


        public void SetAggregateColumns(string[] names, CYVETO.WinControls.Custom.SummaryType[] functions, string[] inColumns, string[] texts)
        { }

        public event WinControls.Agendy.EventHandlerAA SelectionChange;
        

        public void InitializeInfoBar(string[] texty)
        {
        }
		
        public void SetInfoBarText(int index, string newText)
        {}

		public string[] GetSummaryItem()
		{return null;}




        #region přidané metody rozhraní - primárně pro filterlist

        public bool ShowFiltrMenu
        {
            get { return true; }
        }

        public System.Collections.Generic.Dictionary<string, object> ObjectsForFilterTypeMapping
        {
            get
            {
                return null;
            }
        }

        public void SetFilterTypeMapping(string _nazevSloupecku, object _object)
        {

        }

        public void SetFilterTypeMapping(string _nazevSloupecku, System.Type _typ)
        {

        }

        public System.Collections.Generic.Dictionary<string, System.Type> TypesForFilterTypeMapping
        {

            get
            {
                return null;
            }
        }

        public void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL)
        {
        }


        public void SetSeznamyProVyber(object[] definitions)
        {
        }



        public void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter)
        { }

        #endregion



        //implemented for ISeznamSCudly
        public event WinControls.Agendy.ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent;
        /// <summary>
        /// Reports false, so callers know that ProbihaNacitaniDatEvent and
        /// AfterProbihaNacitaniDatEvent are not raised by this list.
        /// </summary>
        public bool PodporujeProbihaNacitaniDatEvent { get { return false; }}

		/// <summary>
		/// This member and the ones up to SetOnMouseClick throw NotImplementedException, so callers
		/// must not use them on this list.
		/// </summary>
		public void SetHeaderTooltip(string columnName, string newText)
		{
			throw new NotImplementedException();
		}

		public void ColumnsCustomization()
		{
			throw new NotImplementedException();
		}

		public string FocusedColumnName
		{
			get 
			{
				throw new NotImplementedException();
			}
			set 
			{
				throw new NotImplementedException();
			}
		}

		public object LocateObject(System.Drawing.Point point)
		{
			throw new NotImplementedException();
		}

		public void SetOnMouseClick(Action<object, MouseEventArgs> delegateClick)
		{
			throw new NotImplementedException();
		}

		//for Windows klient
		Size WinControls.Interfaces.IControl.Size 
		{
			get 
			{
				return base.Size;
			}
			set 
			{
				base.Size = value;
			}
		}

		//for Windows klient
		Point WinControls.Interfaces.IControl.Location 
		{
			get 
			{
				return base.Location;
			}
			set 
			{
				base.Location = value;
			}
		}

		//for Windows klient
		string WinControls.Interfaces.IControl.Name 
		{
			get 
			{
				return base.Name;
			}
			set 
			{
				base.Name = value;
			}
		}

		//for Windows klient
		int WinControls.Interfaces.IControl.TabIndex
		{
			get
			{
				return base.TabIndex;
			}
			set
			{
				base.TabIndex = value;
			}
		}
	}
}
