/*
 * Implements the broad list interface on AvSeznamSCudly by sorting its members into three kinds.
 * Data, current row, selection by column value, sort order, column setup, colour styles and update
 * batching are passed to avROGrid1. Settings that are only kept, such as column lists and SQL
 * names, are stored in fields and returned unchanged. Filter, summary, info bar, column mapping
 * and XML option members are empty or return null, false or true constants. Every refresh and
 * requery variant falls back to the parameterless RefreshDataset or Requery of the class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// AvSeznamSCudly jako ISeznamSCudlySeVsemaVlastnostma (tak jej dostává tisk, ShowReport): co umí AvROGrid
    /// (data, řazení, výběr, sloupce, barvy), dělá grid; tento seznam nemá filtr, součty, info lištu ani uložené
    /// volby, takové členy jen pamatují hodnotu nebo nic nedělají (jako lehký seznam LightSeznamSCudly).
    /// </summary>
    public partial class AvSeznamSCudly : CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma
    {
        private string uid;
        private string[] longDateTimeColumns;
        private string sqlPanelText;
        private string[] invisibleColumns;
        /// <summary>
        /// Sorting is reported as enabled until set to false.
        /// </summary>
        private bool sortEnabled = true;
        private string[,] polozkyProGridReport;
        private string idParentSQLColumnName;
        private bool nahoditWorkingOkno;
        private string filterExpression;
        private string hlavickaIdParamertName;
        private string idSqlColumnMaping;
        private string guidForXML;
        private string prefixForGuidForXML;
        private string guidProText;
        /// <summary>
        /// The only field with a non-null default, so NazevProcProNaplneniTmpHist returns
        /// "cHistoryShow" until it is set.
        /// </summary>
        private string nazevProcProNaplneniTmpHist = "cHistoryShow";
        private string primaryTablePrefix;
        private string primaryTableName;
        private bool zobrazitFilterPriPrvnimNacteni;
        private bool nevyvolavejSynchroEventy;

        /// <summary>
        /// These events are declared for the interface; none of the members below raises them.
        /// </summary>
        public event SynchronizeDelegate SynchronizeEvent;
        public event ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent;
        public event ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent;

        #region ISeznamSCudly, ISeznamProMenu, IDataGridProAgendu

        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        public bool ProbihaNacitaniDat
        {
            // Always false: loading is never reported as in progress, matching
            // PodporujeProbihaNacitaniDatEvent.
            get { return false; }
        }

        public DataTable GetDataTable()
        {
            // Read straight from the grid; GetFilteredRows returns the same table because no
            // filter applies.
            return avROGrid1.GetDataTable();
        }

        public int CurrentRowNumber
        {
            get { return avROGrid1.CurrentRowNumber; }
            // Setting moves the grid's current row; SelectRows(string, string) reads it back after
            // selecting.
            set { avROGrid1.CurrentRowNumber = value; }
        }

        public DataRow CurrentDataRow
        {
            get { return avROGrid1.CurrentDataRow; }
        }

        public void RefreshDataset(bool vzdyBezVlakna)
        {
            // vzdyBezVlakna is ignored; the refresh always goes through the parameterless
            // RefreshDataset.
            RefreshDataset();
        }

        /// <summary>
        /// Both filtering overloads do nothing, and ShowFiltrMenu reports false.
        /// </summary>
        public void FilterData()
        {
        }

        public void FilterData(bool vzdyBezVlakna)
        {
        }

        public bool ShowFiltrMenu
        {
            get { return false; }
        }

        public bool NevyvolavejSynchroEventy
        {
            get { return nevyvolavejSynchroEventy; }
            set { nevyvolavejSynchroEventy = value; }
        }

        /// <summary>
        /// No first synchronization is performed, so SynchronizeEvent is not raised here.
        /// </summary>
        public void FirstSynchronize()
        {
        }

        /// <summary>
        /// The uid is not used: refreshing one row reloads the whole dataset.
        /// </summary>
        public void RefreshRow(string uid)
        {
            RefreshDataset();
        }

        #endregion

        #region ISeznamSCudlySeVsemaVlastnostma

        public bool NacitatImplicitniFiltr
        {
            // Write-only, and the value is discarded.
            set { }
        }

        public bool ZobrazitFilterPriPrvnimNacteni
        {
            get { return zobrazitFilterPriPrvnimNacteni; }
            set { zobrazitFilterPriPrvnimNacteni = value; }
        }

        public void SetHeaderTooltip(string columnName, string newText)
        {
        }

        /// <summary>
        /// Both filter type mappings read as null, and the SetFilterTypeMapping overloads below
        /// store nothing, so a caller reading them back after setting still gets null.
        /// </summary>
        public Dictionary<string, Type> TypesForFilterTypeMapping
        {
            get { return null; }
        }

        public Dictionary<string, object> ObjectsForFilterTypeMapping
        {
            get { return null; }
        }

        public void SetFilterTypeMapping(string _nazevSloupecku, Type _typ)
        {
        }

        public void SetFilterTypeMapping(string _nazevSloupecku, object _object)
        {
        }

        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ)
        {
        }

        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, Type[] realTypy)
        {
        }

        public string[] LongDateTimeColumns
        {
            get { return longDateTimeColumns; }
            set { longDateTimeColumns = value; }
        }

        public string SqlPanelText
        {
            get { return sqlPanelText; }
            set { sqlPanelText = value; }
        }

        public string[] InvisibleColumns
        {
            get { return invisibleColumns; }
            set { invisibleColumns = value; }
        }

        /// <summary>
        /// Always true, so the list counts as already queried even before any Requery.
        /// </summary>
        public bool UzProbehlRequery
        {
            get { return true; }
        }

        public bool SortEnabled
        {
            get { return sortEnabled; }
            set { sortEnabled = value; }
        }

        public string NazevNadrizAgendy
        {
            // Null: no parent agenda is reported.
            get { return null; }
        }

        /// <summary>
        /// Položky sestavy seznamu (řádek 0 jména polí vzorců, řádek 1 hodnoty); čte je ShowReport.
        /// </summary>
        public string[,] PolozkyProGridReport
        {
            get { return polozkyProGridReport; }
            set { polozkyProGridReport = value; }
        }

        public string IdParentSQLColumnName
        {
            get { return idParentSQLColumnName; }
            set { idParentSQLColumnName = value; }
        }

        public bool NahoditWorkingOkno
        {
            get { return nahoditWorkingOkno; }
            set { nahoditWorkingOkno = value; }
        }

        public string FilterExpression
        {
            get { return filterExpression; }
            set { filterExpression = value; }
        }

        public string HlavickaIdParamertName
        {
            get { return hlavickaIdParamertName; }
            set { hlavickaIdParamertName = value; }
        }

        public string IdSqlColumnMaping
        {
            get { return idSqlColumnMaping; }
            set { idSqlColumnMaping = value; }
        }

        public bool GroupPanelShow
        {
            get { return avROGrid1.GroupPanelShow; }
            set { avROGrid1.GroupPanelShow = value; }
        }

        public void ZrusZebru()
        {
            avROGrid1.ZrusZebru();
        }

        public string GuidForXML
        {
            get { return guidForXML; }
            set { guidForXML = value; }
        }

        public string PrefixForGuidForXML
        {
            get { return prefixForGuidForXML; }
            set { prefixForGuidForXML = value; }
        }

        public string GuidProText
        {
            get { return guidProText; }
            set { guidProText = value; }
        }

        public string NazevProcProNaplneniTmpHist
        {
            get { return nazevProcProNaplneniTmpHist; }
            set { nazevProcProNaplneniTmpHist = value; }
        }

        public string PrimaryTablePrefix
        {
            get { return primaryTablePrefix; }
            set { primaryTablePrefix = value; }
        }

        public string PrimaryTableName
        {
            get { return primaryTableName; }
            set { primaryTableName = value; }
        }

        /// <summary>
        /// Empty, as are DruhyRefreshKvuliSumamPodruhe and FiltrujSe below.
        /// </summary>
        public void StopniTimerOdeberEvent()
        {
        }

        public void DruhyRefreshKvuliSumamPodruhe()
        {
        }

        public void ShowSelectedRow()
        {
            avROGrid1.ShowSelectedRow();
        }

        public void FiltrujSe(string filter)
        {
        }

        public bool VratFilterProPodSeznam(string guidProFrmWorking)
        {
            // Always true, whatever guidProFrmWorking is.
            return true;
        }

        /// <summary>
        /// All mapping getters return null; the SetSQLColumnMapping and SetFilterColumnMapping
        /// overloads further down store nothing, so the nulls persist.
        /// </summary>
        public Type[] GetRealFilterTypeMapping()
        {
            return null;
        }

        public string[,] GetFilterTypeMapping()
        {
            return null;
        }

        public string[,] GetSQLColumnMapping()
        {
            return null;
        }

        public string[,] GetFilterColumnMapping()
        {
            return null;
        }

        public string[,] GetColumnMapping()
        {
            return null;
        }

        public void SmazNastaveniZXml()
        {
        }

        public DataTable GetFilteredRows()
        {
            // No filter applies, so the filtered rows are the full table from GetDataTable.
            return GetDataTable();
        }

        /// <summary>
        /// The XML option members neither read nor write anything, so nothing of this list is saved
        /// or restored through them.
        /// </summary>
        public void ReadOptionFromXML()
        {
        }

        public void ReadOptionFromXML(string uid)
        {
        }

        public void SaveOptionToXML()
        {
        }

        public void SaveOptionToXML(string uid)
        {
        }

        public void SetDataTable(DataTable sourceTable)
        {
            // Each SetDataTable overload passes its arguments to the matching grid overload
            // unchanged.
            avROGrid1.SetDataTable(sourceTable);
        }

        public void SetDataTable(DataTable sourceTable, bool createColumns)
        {
            avROGrid1.SetDataTable(sourceTable, createColumns);
        }

        public void SetDataTable(DataView sourceView, bool createColumns)
        {
            avROGrid1.SetDataTable(sourceView, createColumns);
        }

        public void UpravSloupce()
        {
            avROGrid1.UpravSloupce();
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            // guidsProPravo is dropped; only the names go on to the two-argument ColumnMapping of
            // the class.
            ColumnMapping(dataSetNames, publicNames);
        }

        /// <summary>
        /// Requests for a numeric format are ignored in both overloads.
        /// </summary>
        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        {
        }

        public void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin)
        {
        }

        public string GetSort()
        {
            // The sort comes from the grid, while GetFilter below returns null.
            return avROGrid1.GetSort();
        }

        public string[,] GetGridColumns()
        {
            // Null for both grid columns and summary items.
            return null;
        }

        public string[] GetSummaryItem()
        {
            return null;
        }

        public string GetFilter()
        {
            return null;
        }

        public void BeginUpdate()
        {
            avROGrid1.BeginUpdate();
        }

        public void BeginUpdate(bool odeberZdroj)
        {
            // odeberZdroj is ignored; both overloads start a plain grid update, which EndUpdate
            // closes.
            avROGrid1.BeginUpdate();
        }

        public void EndUpdate()
        {
            avROGrid1.EndUpdate();
        }

        public DataRow[] GetSelectedRowsSpojeneSGridem()
        {
            // Returns null rather than an empty array; GetSelectedRowsNumbers does the same.
            return null;
        }

        [Obsolete("Implementováno na úrovni agendy.")]
        public void SetEnableOnMenuItem(string UID, bool enable)
        {
        }

        /// <summary>
        /// Unselecting does nothing.
        /// </summary>
        public void UnselectRow(int rowHandle)
        {
        }

        public int SelectRows(string sColumn, string sValue)
        {
            // The single value is wrapped in a one-element array, e.g. ("ID", "5") becomes
            // SelectRows("ID", {"5"}). The result is the grid's CurrentRowNumber after that call,
            // not a count.
            avROGrid1.SelectRows(sColumn, new string[] { sValue });
            return avROGrid1.CurrentRowNumber;
        }

        public void SelectRows(string sColumn, string[] sValues)
        {
            avROGrid1.SelectRows(sColumn, sValues);
        }

        /// <summary>
        /// Selection by row numbers is ignored, unlike selection by column value.
        /// </summary>
        public void SelectRows(int[] radky)
        {
        }

        public int[] GetSelectedRowsNumbers()
        {
            return null;
        }

        public void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL)
        {
        }

        public void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL)
        {
        }

        public void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter)
        {
        }

        public void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter)
        {
        }

        /// <summary>
        /// Additional filter conditions are dropped and read back as null.
        /// </summary>
        public void SetAdditionalFilterConditions(string[] uids, string[] publicNames, Type[] types)
        {
        }

        public Dictionary<string[], Type> GetAdditionalFilterConditions()
        {
            return null;
        }

        /// <summary>
        /// The refresh interval is ignored.
        /// </summary>
        public void SetRefreshInterval(int second)
        {
        }

        public void Requery(int maxCount)
        {
            // Every requery variant ignores maxCount and the thread choice and calls the
            // parameterless Requery directly.
            Requery();
        }

        public void RequeryVeVlakne()
        {
            Requery();
        }

        public void RequeryVeVlakne(int maxCount)
        {
            Requery();
        }

        public void RequeryVeVlakneBezCount()
        {
            Requery();
        }

        /// <summary>
        /// Both aggregate overloads ignore their arguments.
        /// </summary>
        public void SetAggregateColumns(string[] names, SummaryType[] functions)
        {
        }

        public void SetAggregateColumns(string[] names, SummaryType[] functions, string[] inColumns, string[] texts)
        {
        }

        /// <summary>
        /// Info bar calls do nothing.
        /// </summary>
        public void InitializeInfoBar(string[] texty)
        {
        }

        public void SetInfoBarText(int index, string newText)
        {
        }

        public bool PodporujeProbihaNacitaniDatEvent
        {
            // False, which together with ProbihaNacitaniDat tells callers that no loading progress
            // is reported.
            get { return false; }
        }

        public AvisGridStyle[] ColorStyles
        {
            get { return avROGrid1.ColorStyles; }
            set { avROGrid1.ColorStyles = value; }
        }

        public void SetSortOrder(string[] columns, ColumnSortOrder[] order)
        {
            // The sort order goes to the grid whatever SortEnabled is.
            avROGrid1.SetSortOrder(columns, order);
        }

        public void SetSeznamyProVyber(object[] definitions)
        {
        }

        public void ColumnsCustomization()
        {
        }

        /// <summary>
        /// The click handler is not stored, so no mouse click reaches it.
        /// </summary>
        public void SetOnMouseClick(Action<object, MouseEventArgs> delegateClick)
        {
        }

        public object LocateObject(Point point)
        {
            // Hit testing always yields null.
            return null;
        }

        public string FocusedColumnName
        {
            get { return avROGrid1.FocusedColumnName; }
            set { avROGrid1.FocusedColumnName = value; }
        }

        #endregion
    }
}
