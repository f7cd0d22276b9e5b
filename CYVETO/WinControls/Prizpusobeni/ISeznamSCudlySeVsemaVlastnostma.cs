/*
 * Declares the full grid-list contract by merging ISeznamSCudly, ISeznamProMenu,
 * IDataGridProAgendu and IOptionToXML, and adds members for column mapping, filtering, grouping,
 * sorting, selection, aggregation, requery and XML option storage. Column-level settings are
 * addressed by column-name strings or arrays of them, and several mappings come back as
 * two-dimensional string arrays. BeginUpdate has a parameterless form and a form taking a bool,
 * and both pair with a single EndUpdate. Selection changes and data loading are reported through
 * events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.WinControls.Prizpusobeni
{
    public interface ISeznamSCudlySeVsemaVlastnostma : CYVETO.WinControls.Interfaces.ISeznamSCudly, CYVETO.WinControls.Interfaces.ISeznamProMenu, CYVETO.Prizpusobeni.IDataGridProAgendu, CYVETO.MileRio.IOptionToXML
    {
        /// <summary>
        /// Write-only: there is no getter, so a caller cannot read back the value it set.
        /// </summary>
        bool NacitatImplicitniFiltr { set; }
        bool ZobrazitFilterPriPrvnimNacteni { get; set; }
        void SetHeaderTooltip(string columnName, string newText);
        /// <summary>
        /// Two dictionaries keyed by string, one holding a Type and one an object, which match the
        /// two single-column SetFilterTypeMapping overloads below.
        /// </summary>
        Dictionary<string, Type> TypesForFilterTypeMapping { get; }
        Dictionary<string, object> ObjectsForFilterTypeMapping { get; }
        void SetFilterTypeMapping(string _nazevSloupecku, Type _typ);
        void SetFilterTypeMapping(string _nazevSloupecku, object _object);
        string[] LongDateTimeColumns { get; set; }
        string[] CheckBoxColumns { get; set; }
        string SqlPanelText { get; set; }
        bool FilterEnabled { get; set; }
        bool GroupingEnabled { get; set; }
        bool FilterTabPageVisible { get; set; }
        string[] InvisibleColumns { get; set; }
        /// <summary>
        /// Read-only, so callers can test this flag but the interface gives them no way to reset
        /// it.
        /// </summary>
        bool UzProbehlRequery { get; }
        string LoadKeyValue { get; set; }
        bool SortEnabled { get; set; }
        string NazevNadrizAgendy { get; }
        string[,] PolozkyProGridReport { get; set; }
        string IdParentSQLColumnName { get; set; }
        bool NahoditWorkingOkno { get; set; }
        string FilterExpression { get; set; }
        string HlavickaIdParamertName { get; set; }
        string IdSqlColumnMaping { get; set; }
        bool GroupPanelShow { get; set; }
        CYVETO.MileRio.AvSeznamMenu.Item ItemForDoubleClick { get; set; }
        void ZrusZebru();
        string GuidForXML { get; set; }
        string PrefixForGuidForXML { get; set; }
        string GuidProText { get; set; }
        string NazevProcProNaplneniTmpHist { get; set; }
        string PrimaryTablePrefix { get; set; }
        string PrimaryTableName { get; set; }
        void StopniTimerOdeberEvent();
        void DruhyRefreshKvuliSumamPodruhe();
        void ShowSelectedRow();
        void FiltrujSe(string filter);
        bool VratFilterProPodSeznam(string guidProFrmWorking);
        /// <summary>
        /// These getters sit beside the SetFilterTypeMapping, SetSQLColumnMapping and
        /// SetFilterColumnMapping methods. Filter types come back both as a Type array and as
        /// strings, and the other mappings come back as two-dimensional string arrays.
        /// </summary>
        Type[] GetRealFilterTypeMapping();
        string[,] GetFilterTypeMapping();
        string[,] GetSQLColumnMapping();
        string[,] GetFilterColumnMapping();
        string[,] GetColumnMapping();
        void SmazNastaveniZXml();
        DataTable GetFilteredRows();
        /// <summary>
        /// Reading and saving options each come as a parameterless form and a form taking a uid
        /// string.
        /// </summary>
        void ReadOptionFromXML();
        void ReadOptionFromXML(string uid);
        void SaveOptionToXML();
        void SaveOptionToXML(string uid);
        /// <summary>
        /// The DataTable form has overloads with and without the createColumns flag, while the
        /// DataView form always requires the flag.
        /// </summary>
        void SetDataTable(DataTable sourceTable);
        void SetDataTable(DataTable sourceTable, bool createColumns);
        void SetDataTable(DataView sourceView, bool createColumns);
        void UpravSloupce();
        /// <summary>
        /// Data-set names and public names are passed as separate arrays, and the three-array
        /// overload adds guidsProPravo.
        /// </summary>
        void ColumnMapping(string[] dataSetNames, string[] publicNames);
        void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo);
        void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin);
        void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin);
        string GetSort();
        string[,] GetGridColumns();
        string[] GetSummaryItem();
        string GetFilter();
        void BeginUpdate();
        void BeginUpdate(bool odeberZdroj);
        void EndUpdate();
        DataRow[] GetSelectedRowsSpojeneSGridem();
        void Refresh();
        /// <summary>
        /// Marked Obsolete, so every call compiles with a warning carrying the attribute's message,
        /// but implementers must still provide the method.
        /// </summary>
        [Obsolete("Implementováno na úrovni agendy.")]
        void SetEnableOnMenuItem(string UID, bool enable);
        /// <summary>
        /// Rows are addressed by an int row handle, by an array of row numbers, or by a column name
        /// with one or more values. Only the single-value SelectRows returns an int.
        /// </summary>
        void UnselectRow(int rowHandle);
        int SelectRows(string sColumn, string sValue);
        void SelectRows(string sColumn, string[] sValues);
        void SelectRows(int[] radky);
        int[] GetSelectedRowsNumbers();
        /// <summary>
        /// The array overloads take column names and type names as separate string arrays, and the
        /// three-argument form adds a Type array that GetRealFilterTypeMapping returns as Type
        /// values.
        /// </summary>
        void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ);
        void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, Type[] realTypy);
        void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL);
        void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL);
        void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter);
        void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter);
        void SetAdditionalFilterConditions(string[] uids, string[] publicNames, Type[] types);
        /// <summary>
        /// The returned dictionary is keyed by string arrays, which compare by reference under the
        /// default comparer, so a lookup only succeeds with the same array instance that was used
        /// as the key.
        /// </summary>
        Dictionary<string[], Type> GetAdditionalFilterConditions();
        void SetRefreshInterval(int second);
        /// <summary>
        /// Requery takes a maxCount, and the thread-based variants come with no limit, with a
        /// maxCount, or without a count.
        /// </summary>
        void Requery(int maxCount);
        void RequeryVeVlakne();
        void RequeryVeVlakne(int maxCount);
        void RequeryVeVlakneBezCount();
        void SetAggregateColumns(string[] names, CYVETO.WinControls.Custom.SummaryType[] functions);
        /// <summary>
        /// Aggregates take names and SummaryType functions as separate arrays, and the longer
        /// overload adds inColumns and texts arrays.
        /// </summary>
        void SetAggregateColumns(string[] names, CYVETO.WinControls.Custom.SummaryType[] functions, string[] inColumns, string[] texts);
        event CYVETO.WinControls.Agendy.EventHandlerAA SelectionChange;
        void InitializeInfoBar(string[] texty);
        void SetInfoBarText(int index, string newText);
        /// <summary>
        /// A read-only bool declared beside two events of the same ProbihaNacitaniDatDelegate type.
        /// </summary>
        bool PodporujeProbihaNacitaniDatEvent { get; }
        event CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent;
        event CYVETO.WinControls.Agendy.ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent;
        CYVETO.WinControls.Custom.AvisGridStyle[] ColorStyles { get; set; }
        void SetSortOrder(string[] columns, CYVETO.WinControls.Custom.ColumnSortOrder[] order);
        void SetSeznamyProVyber(object[] definitions);
        void ColumnsCustomization();
        /// <summary>
        /// Mouse clicks are wired by passing in an Action&lt;object, MouseEventArgs&gt; rather than
        /// by subscribing to an event.
        /// </summary>
        void SetOnMouseClick(Action<object, MouseEventArgs> delegateClick);
        /// <summary>
        /// Returns a plain object for the given Point, so callers must check its type themselves.
        /// </summary>
        object LocateObject(Point point);
        string FocusedColumnName { get; set; }
    }
}
