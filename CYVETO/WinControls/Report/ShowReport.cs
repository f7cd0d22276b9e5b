/*
 * Builds report definitions and hands them either to the desktop report form or to the web layer.
 * Callers can pass a finished GeneralReportRdlc, a DataTable or DataSet, a grid
 * (ISeznamSCudlySeVsemaVlastnostma), a history procedure name or a tree. The many ReportGrid
 * overloads fill in defaults and lead into two workers: the DataSet worker with a
 * CancelEventHandler, and the grid worker that takes summaryFields. The grid worker turns the
 * grid's column array, sort text, filter and colour styles into RDLC column, group and
 * background-expression settings, or into GeneralReport grid settings when the format is not RDLC.
 * Both workers end the same way: on the desktop a frmReports is prepared and shown when needed,
 * and under the web interface the definition and data are stored on the agenda. History and tree
 * prints fetch or build their own table first, and PrepareDataTree uses the static fields col and
 * dr as scratch storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using CYVETO.Sestavy;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.RDReports;
using static CYVETO.MileRio.CYVETODataCommunication;
using CYVETO.MileRio.TransparentProxy;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Holds only static entry points; apart from the two static scratch fields at the end of the
    /// class there is no state.
    /// </summary>
    public class ShowReport
    {
        /// <summary>
        /// Private, so no instance can be created; every member is static.
        /// </summary>
        private ShowReport()
        {
        }
        /// <summary>
        /// Passes a null definition, so the overload below creates a fresh DefiniceSestavy for the
        /// current session, user and machine.
        /// </summary>
        public static void GenerateReportRdlc(PraAgenda agenda, GeneralReportRdlc generalReportRdlc, CancelEventHandler predTiskem = null)
        {
            GenerateReportRdlc(agenda, null, generalReportRdlc, predTiskem);
        }
        /// <summary>
        /// Prints a ready-made RDLC report. The definition, new when null, is changed in place: the
        /// format becomes rdlc, filter, sort and empty-report display are turned off, and
        /// HaveReport is on. The report's own ReportSource becomes the data handed to ReportGrid.
        /// Because HaveSort and HaveFilter are false, ReportGrid then takes the branch that calls
        /// the report-tab handler directly.
        /// </summary>
        public static void GenerateReportRdlc(PraAgenda agenda, DefiniceSestavy definiceSestavy, GeneralReportRdlc generalReportRdlc, CancelEventHandler predTiskem = null)
        {
            if (definiceSestavy == null)
            {
                // Session.Current supplies the session ID and user id, and Environment.MachineName
                // is the key for per-machine settings.
                definiceSestavy = new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id, Environment.MachineName);
            }
            // Attaches the RDLC report object to the definition; the other values set on this
            // definition are overwritten even when the caller supplied it.
            definiceSestavy.GeneralReportRdlc = generalReportRdlc;
            definiceSestavy.ReportFormat = ReportUtility.ReportFormats.rdlc;
            definiceSestavy.ObecnaSestava = false;
            definiceSestavy.HaveFilter = false;
            definiceSestavy.HaveSort = false;
            definiceSestavy.HaveReport = true;
            definiceSestavy.ShowEmptyReport = false;
            // ReportSource must already be a DataSet; the call goes through the DataSet overload
            // to the desktop/web worker.
            ReportGrid(agenda, definiceSestavy, generalReportRdlc.ReportSource);
        }
        
        /// <summary>
        /// Wraps the table in a new DataSet. A DataTable can belong to only one DataSet, so a table
        /// that already has an owner makes Tables.Add throw ArgumentException. That happens outside
        /// any try block, so the exception reaches the caller. The grid overload below passes
        /// GetDataTable().Copy(), which has no owning set.
        /// </summary>
        public static void ReportGrid(PraAgenda agenda, DefiniceSestavy definiceSestavy, DataTable dataSourceTable, LLReportData llData = null)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dataSourceTable);
            ReportGrid(agenda, definiceSestavy, ds, llData);
        }

        /// <summary>
        /// Forwards with a null before-print handler.
        /// </summary>
        public static void ReportGrid(PraAgenda agenda, DefiniceSestavy definiceSestavy, DataSet dataSourceDataset, LLReportData llData = null)
        {
            ReportGrid(agenda, definiceSestavy, dataSourceDataset, null, llData);
        }
        /// <summary>
        /// Final step for all non-grid prints. The definition is passed by ref to
        /// PrepareTabsAndForms, so the form can replace or change it before HaveSort, HaveFilter
        /// and ReportOutput are read afterwards. Only the exceptions thrown inside this method's
        /// try block are handled here.
        /// </summary>
        public static void ReportGrid(PraAgenda agenda, DefiniceSestavy definiceSestavy, DataSet dataSourceDataset, CancelEventHandler predTiskem, LLReportData llData = null)
        {
            try
            {
                // Reset to false whatever the caller set.
                definiceSestavy.ShowEmptyReport = false;
                // HlavniTrida.Instance.BezimSWebovymRozhranim chooses between the desktop form and
                // the web hand-off.
                if (!CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.BezimSWebovymRozhranim)
                {
                    frmReports frmR = new frmReports(agenda);

                    // Argument order: data, then the after-print handler (null here), then
                    // predTiskem, then llData.
                    frmR.PrepareTabsAndForms(ref definiceSestavy, dataSourceDataset, null, predTiskem, llData);

                    // With neither a sort nor a filter tab, the report-tab handler is invoked
                    // directly with null sender and arguments.
                    if (definiceSestavy.HaveSort == false && definiceSestavy.HaveFilter == false)
                        frmR.AvReportTab_SelectedIndexChanged(null, null);

                    // The form is shown only for the Default output; other outputs stop after
                    // preparation.
                    if (definiceSestavy.ReportOutput.Equals(ReportUtility.ReportOutputs.Default))
                        frmR.ShowAsForm(agenda);
                }
                else
                {
                    // Only stores the definition and data on the agenda; nothing is printed in
                    // this process.
                    parametryProWebAkci(agenda, definiceSestavy, dataSourceDataset);
                }

            }
            catch (EmptyReport emptyReport)
            {
                // An EmptyReport exception carries a message for the user, shown as information
                // under the caption "Tisk".
                AvMessageBox.Show(emptyReport.Message, "Tisk", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any other exception is handed to CYVETOErrors.UserErrors together with the
                // session ID, login name and agenda.
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, agenda);
            }
        }

        /// <summary>
        /// Grid print with defaults: general template on, all-columns display off (the user may
        /// switch it), portrait, options shown, bgrid true, and no filter text, report name or
        /// titles. GetDataTable().Copy() is a copy without an owner, so the grid's own table is
        /// neither put into the new DataSet nor altered by the column renaming and filtering done
        /// later.
        /// </summary>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda, string sReportFileName, LLReportData llData = null)
        {
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, true, false, true, true, avSeznamSCudly.GetDataTable().Copy(), true, null, null, null, null, llData);
        }

        /// <summary>
        /// Adds a null after-print handler.
        /// </summary>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda, string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti, System.Data.DataTable dt, bool bgrid, string ceskyVyraz, string jmenoSestavy, string titulek, string titulekPopis, LLReportData llData = null)
        {
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate, bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dt, bgrid, ceskyVyraz, jmenoSestavy, titulek, titulekPopis, null, llData);
        }

        /// <summary>
        /// Adds null summaryFields. The non-RDLC branch then falls back to the grid's
        /// GetSummaryItem(); the RDLC branch always takes its sum columns from GetSummaryItem().
        /// </summary>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda, string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti, System.Data.DataTable dt, bool bgrid, string ceskyVyraz, string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, LLReportData llData = null)
        {
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate, bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dt, bgrid, ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku, null, llData);
        }

        /// <summary>
        /// Wraps dt in a new DataSet under the same single-owner rule as the DataTable overload
        /// above; a table already in another set makes Tables.Add throw here, outside any try
        /// block.
        /// </summary>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda, string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti, System.Data.DataTable dt, bool bgrid, string ceskyVyraz, string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, string[] summaryFields, LLReportData llData = null)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(dt);
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate, bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, ds, bgrid, ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku, summaryFields, llData);
        }

        /// <summary>
        /// DataSet variant without handlers.
        /// </summary>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda, string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti, System.Data.DataSet dataSource, bool bgrid, string ceskyVyraz, string jmenoSestavy, string titulek, string titulekPopis, LLReportData llData = null)
        {
            // The cast makes the null bind to the EventHandler poTisku parameter of the overload
            // below.
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate, bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dataSource, bgrid, ceskyVyraz, jmenoSestavy, titulek, titulekPopis, (EventHandler)null, llData);
        }

        /// <summary>
        /// Forwards with null summaryFields.
        /// </summary>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda, string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti, System.Data.DataSet dataSource, bool bgrid, string ceskyVyraz, string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, LLReportData llData = null)
        {
            ReportGrid(avSeznamSCudly, agenda, sReportFileName, bGeneralTemplate, bZobrazitVsechnySloupce, bOrientationPortrail, bZobrazitMoznosti, dataSource, bgrid, ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku, null, llData);
        }
        /// <summary>
        /// Obecná metoda pro tsk gridu. Je pøíprava i pro tisk bez gridu. Do souèasné doby se nepoužívalo - veškeré tisky byly pøes gridy. Nìjakı tisk pøes dataset byl pøes obecnou sestavu pøímo.
        /// </summary>
        /// <param name="avSeznamSCudly"></param>
        /// <param name="agenda"></param>
        /// <param name="sReportFileName"></param>
        /// <param name="bGeneralTemplate"></param>
        /// <param name="bZobrazitVsechnySloupce">Pokud false, povolí si uživatel pøepnout</param>
        /// <param name="bOrientationPortrail"></param>
        /// <param name="bZobrazitMoznosti"></param>
        /// <param name="dataSource"></param>
        /// <param name="bgrid"></param>
        /// <param name="ceskyVyraz"></param>
        /// <param name="jmenoSestavy"></param>
        /// <param name="titulek"></param>
        /// <param name="titulekPopis"></param>
        public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma avSeznamSCudly, PraAgenda agenda, string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti, System.Data.DataSet dataSource, bool bgrid, string ceskyVyraz, string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, string[] summaryFields, LLReportData llData = null)
        {
            // Fills a new DefiniceSestavy from the grid settings, then finishes like the DataSet
            // worker. Any exception during the build, such as a failed Int16.Parse on the column
            // array or a grid column missing from the data, ends in the catch blocks below, so
            // nothing is printed. The RDLC grid branch reads avSeznamSCudly directly, so a caller
            // passing bgrid true must also pass a grid.
            try
            {
                // The formula fields collected here (filter text and grid items) are attached to
                // the definition once the title checks begin.
                System.Collections.Hashtable formulaFields = new System.Collections.Hashtable();
                // A new definition is built on every call; nothing from an earlier print carries
                // over.
                DefiniceSestavy definiceSestavy = new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id, Environment.MachineName);

                definiceSestavy.IsGrid = bgrid;
                definiceSestavy.PathRpt = sReportFileName;
                definiceSestavy.GeneralTemplate = bGeneralTemplate;
                // Runs after PathRpt and GeneralTemplate are set and before the ReportFormat check
                // further down, so that check sees whatever this call puts on the definition.
                ReportUtility.SetSideProcessingAndFormat(ref definiceSestavy);

                // Only landscape is set explicitly; for portrait the definition keeps its own
                // default orientation.
                if (!bOrientationPortrail)
                    definiceSestavy.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Landscape;

                definiceSestavy.ObecnaSestava = false;
                // CisloSestavy holds jmenoSestavy as passed, null for most convenience overloads.
                definiceSestavy.CisloSestavy = jmenoSestavy;

                //filtr
                if (ceskyVyraz != null && ceskyVyraz.Trim().Length > 0)
                    UtilsReport.AddFormulaField(formulaFields, "filter_k", "Filtr sestavy: " + ceskyVyraz.Trim());
                else
                    UtilsReport.AddFormulaField(formulaFields, "filter_k", "Filtr sestavy: žádný");

                //TISK GRIDU
                if (avSeznamSCudly != null)
                {
                    // PolozkyProGridReport is a two-row array: column j gives a formula field name
                    // in [0, j] and its value in [1, j], and GetLength(1) is the number of pairs.
                    // Example: {{"a","b"},{"1","2"}} adds a = 1 and b = 2.
                    if (avSeznamSCudly.PolozkyProGridReport != null)
                    {
                        string[,] popisGrid = avSeznamSCudly.PolozkyProGridReport;
                        for (int i = 0; i < popisGrid.GetLength(1); i++)
                            UtilsReport.AddFormulaField(formulaFields, popisGrid[0, i].ToString(), popisGrid[1, i].ToString());
                    }
                }

                // Assigns the Hashtable itself; the filter text and the grid items added above are
                // all it holds.
                definiceSestavy.FormulaFields = formulaFields;
                definiceSestavy.Titulek = titulek;
                // Falls back to agenda.Label only when no title was passed; with no agenda either,
                // the title stays null.
                if (titulek == null)
                    if (agenda != null) definiceSestavy.Titulek = agenda.Label;
                definiceSestavy.TitulekPopis = titulekPopis;

                // As in GenerateReportRdlc, there is no filter or sort tab, so the shared tail
                // calls the report-tab handler directly.
                definiceSestavy.HaveFilter = false;
                definiceSestavy.HaveSort = false;
                definiceSestavy.HaveReport = true;
                definiceSestavy.ShowEmptyReport = false;

                // Grid translation happens only for bgrid true; history prints pass false and go
                // straight to the tail with only the template path, titles and formula fields set.
                if (definiceSestavy.IsGrid)
                {
                    // ReportFormat comes from the definition after SetSideProcessingAndFormat, so
                    // the choice follows the stored settings rather than a parameter.
                    if (definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.rdlc))
                    {
                        // A fresh RDLC report object; everything it needs (columns, groups, sort,
                        // filter text, colours, data) is filled in below.
                        GeneralReportRdlc generalReportRdlc = new GeneralReportRdlc();

                        // Both switches are read per user and machine under this key prefix and
                        // count as on only when the stored text is exactly "true".
                        string nastaveniText = @"NastaveniAplikace\Sestavy";
                        string fixedWidthColumn = AvCompConfigSingl.GetProperty(definiceSestavy.User_id, definiceSestavy.MachineName, nastaveniText + "\\AdjustColumnsToGridSize", null);
                        string addBackGroundColor = AvCompConfigSingl.GetProperty(definiceSestavy.User_id, definiceSestavy.MachineName, nastaveniText + "\\GridShowColor", null);

                        generalReportRdlc.IsGrid = definiceSestavy.IsGrid;
                        // A blank setting leaves the GeneralReportRdlc default width mode; any
                        // non-blank text other than "true" turns fixed width off.
                        if (!string.IsNullOrWhiteSpace(fixedWidthColumn))
                            generalReportRdlc.FixedColumnWidth = fixedWidthColumn.Equals("true");
                        // The page heading is the title chosen above, which may be the agenda
                        // label.
                        generalReportRdlc.ReportSections.PageHeader.Nadpis = definiceSestavy.Titulek;
                        generalReportRdlc.JmenoSestavy = jmenoSestavy;
                        generalReportRdlc.ShowFilterKriteriaOnReport = true;
                        generalReportRdlc.ShowSortKriteriaOnReport = true;
                        generalReportRdlc.SortKriteriaVisibleOnReport = true;
                        generalReportRdlc.FilterKriteriaVisibleOnReport = true;
                        // filtrExist records whether the SQL panel text is a real condition. It
                        // later decides whether the grid filter description is appended with " a
                        // zároveň " or replaces the text.
                        bool filtrExist = true;
                        string filterOnReport = avSeznamSCudly.SqlPanelText == null ? "" : avSeznamSCudly.SqlPanelText;
                        generalReportRdlc.FilterOnReport = filterOnReport;
                        //pokud se jedná o nefiltrovaný výpis z dané agendy
                        if (generalReportRdlc.FilterOnReport.Trim().Equals("1 = 1") || string.IsNullOrWhiteSpace(generalReportRdlc.FilterOnReport))
                        {
                            // Example: SqlPanelText " 1 = 1 " trims to "1 = 1" and a null text
                            // becomes "", and both are shown as "žádná".
                            generalReportRdlc.FilterOnReport = "žádná";
                            filtrExist = false;
                        }
                        // The report shows its record count; the sort and filter texts built below
                        // are shown as well.
                        generalReportRdlc.ShowNumberOfRecords = true;
                        // GetSort() gives text such as "Cena Desc,Nazev Asc". Each comma item that
                        // splits on spaces into exactly two parts adds a ColumnsToSort entry:
                        // "Desc" means descending and any other word ascending, and "$" in the
                        // name becomes "_" to match the renamed data columns. An item with extra
                        // spaces, such as " Nazev Asc" after a comma and space, splits into three
                        // parts and is left out.
                        string sortKriteria = avSeznamSCudly.GetSort();
                        if (!string.IsNullOrWhiteSpace(sortKriteria))
                        {
                            string[] arrSortKriteriaOnReport = sortKriteria.Split(',');
                            foreach (string sortItem in arrSortKriteriaOnReport)
                            {
                                if (sortItem.Split(' ').Length == 2)
                                {
                                    generalReportRdlc.ColumnsToSort.Add(sortItem.Split(' ')[0].Replace("$", "_"), sortItem.Split(' ')[1] == "Desc" ?
                                                                                                GeneralReportRdlc.SortDirection.Descending :
                                                                                                GeneralReportRdlc.SortDirection.Ascending);
                                }
                            }
                            // Header text: "Cena Desc" becomes "Cena Sestupně" and "Nazev Asc"
                            // becomes "Nazev Vzestupně"; column names are swapped for captions
                            // further on.
                            sortKriteria = sortKriteria.Trim().Replace(" Desc", " Sestupně").Replace(" Asc", " Vzestupně");
                        }
                        else
                            sortKriteria = "žádná";
                        // Sum columns named by the grid; a listed visible column gets a Sum
                        // aggregate.
                        List<string> lstSummaryItems = new List<string>();
                        if (avSeznamSCudly.GetSummaryItem() != null)
                            lstSummaryItems = avSeznamSCudly.GetSummaryItem().ToList();
                        //pokud dostaneme pouze jeden DataSet, tak jsme pøi tisku tøídì sloupcù a poládek - mùžeme pou¾ít tuto logiku
                        if (dataSource.Tables.Count == 1)
                        {
                            // "$" in column names becomes "_" here, and in the same way in the
                            // column array, the sort and filter texts and the colour style names,
                            // so every lookup by name below uses one form; for example "a$b"
                            // becomes "a_b". The caller's DataSet columns are renamed in place.
                            foreach (DataColumn dataColumn in dataSource.Tables[0].Columns)
                            {
                                dataColumn.ColumnName = dataColumn.ColumnName.Replace("$", "_");
                            }
                            dataSource.Tables[0].AcceptChanges();
                            // Rows of the grid column array as used here: [0] column name, [1]
                            // caption, [2] display position (negative hides the column), [3] sort
                            // direction text, [4] group order (negative means not grouped), [6]
                            // grid width. Every [2] and [4] entry must parse as an integer.
                            string[,] sortCol = avSeznamSCudly.GetGridColumns();
                            // countColGrid counts the visible columns. Positions are later matched
                            // against 0 up to countColGrid - 1, so a visible column whose position
                            // falls outside that range gets no definition.
                            int countColGrid = 0;
                            for (int i = 0; i < sortCol.GetLength(1); i++)
                            {
                                if (!(Int16.Parse(sortCol[2, i]) < 0))
                                {
                                    countColGrid++;
                                }
                                sortCol[0, i] = sortCol[0, i].Replace("$", "_");
                            }
                            // Emits visible columns in display order. Example: positions 1, -1 and
                            // 0 give countColGrid 2; i = 0 picks the third column, i = 1 the
                            // first, and the hidden second column is skipped.
                            for (int i = 0; i < countColGrid; i++)
                            {
                                for (int j = 0; j < sortCol.GetLength(1); j++)
                                {
                                    if (i == Int16.Parse(sortCol[2, j]))
                                    {
                                        // Maps the data column name to its caption, which becomes
                                        // the report header for that column.
                                        generalReportRdlc.ColumnsMapping.Add(sortCol[0, j], sortCol[1, j]);
                                        GeneralReportRdlc.ColumnDefinition colDef = new GeneralReportRdlc.ColumnDefinition();
                                        colDef.ColumnMapping.Add(sortCol[0, j], sortCol[1, j]);
                                        // DataColumnCollection returns null for an unknown name,
                                        // so a grid column missing from the data makes the next
                                        // line throw, and the whole print ends in the general
                                        // catch.
                                        DataColumn dc = dataSource.Tables[0].Columns[sortCol[0, j]];
                                        colDef.Type = dc.DataType;
                                        // Summary matching uses the renamed form, so the names
                                        // from GetSummaryItem() must match after "$" has been
                                        // replaced.
                                        if (lstSummaryItems.Contains(sortCol[0, j]))
                                            colDef.Aggregate = GeneralReportRdlc.Aggregate.Sum;
                                        // "Asc"/"Ascending" and "Desc"/"Descending" are
                                        // recognised. Any other non-blank text leaves the
                                        // definition's default direction, and a blank entry means
                                        // NoSort.
                                        if (!string.IsNullOrWhiteSpace(sortCol[3, j]))
                                        {
                                            switch (sortCol[3, j])
                                            {
                                                case "Asc":
                                                case "Ascending":

                                                    colDef.SortDirection = GeneralReportRdlc.SortDirection.Ascending;
                                                    break;
                                                case "Desc":
                                                case "Descending":
                                                    colDef.SortDirection = GeneralReportRdlc.SortDirection.Descending;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            colDef.SortDirection = GeneralReportRdlc.SortDirection.NoSort;
                                        }
                                        // Grid width scaled by 0.75; for example "120" gives 90.
                                        // double.Parse uses the current culture.
                                        if (generalReportRdlc.FixedColumnWidth)
                                        {
                                            colDef.Width = Convert.ToInt32(((double)0.75) * double.Parse(sortCol[6, j]));
                                        }
                                        generalReportRdlc.ReportColumnDefinition.Add(sortCol[0, j], colDef);
                                        // Example: "Cena Sestupně" with caption "Price" becomes
                                        // "Price Sestupně". The match needs the space left before
                                        // the direction word.
                                        sortKriteria = sortKriteria.Replace(sortCol[0, j] + " ", sortCol[1, j] + " ");
                                    }
                                }
                            }
                            //kvùli grupování a dle pevného poøadí sloupcù (je pote¾ jednodu¹¹í vzhled ve výstupu)
                            Dictionary<int, string> dictCol = new Dictionary<int, string>();
                            // Grouped columns: dictCol maps group order to column name, so a
                            // repeated order value makes Dictionary.Add throw ArgumentException.
                            // Grouped columns are mapped to their own name, not to the caption,
                            // and this definition gets no Sum aggregate.
                            for (int i = 0; i < sortCol.GetLength(1); i++)
                            {
                                if (!(Int16.Parse(sortCol[4, i]) < 0))
                                {
                                    dictCol.Add(Int32.Parse(sortCol[4, i]), sortCol[0, i]);
                                    generalReportRdlc.ColumnsMapping.Add(sortCol[0, i], sortCol[0, i]);
                                    GeneralReportRdlc.ColumnDefinition colDef = new GeneralReportRdlc.ColumnDefinition();
                                    colDef.ColumnMapping.Add(sortCol[0, i], sortCol[0, i]);
                                    DataColumn dc = dataSource.Tables[0].Columns[sortCol[0, i]];
                                    colDef.Type = dc.DataType;
                                    if (!string.IsNullOrWhiteSpace(sortCol[3, i]))
                                    {
                                        switch (sortCol[3, i])
                                        {
                                            case "Asc":
                                            case "Ascending":
                                                colDef.SortDirection = GeneralReportRdlc.SortDirection.Ascending;
                                                break;
                                            case "Desc":
                                            case "Descending":
                                                colDef.SortDirection = GeneralReportRdlc.SortDirection.Descending;
                                                break;
                                            default:
                                                break;
                                        }

                                    }
                                    generalReportRdlc.ReportColumnDefinition.Add(sortCol[0, i], colDef);
                                }
                            }
                            // Groups are added from the lowest order upward; orders 2 and 0 put
                            // the order-0 column outermost. Each group takes its aggregate and
                            // direction from the definition now stored under that column name.
                            var dictColOrderd = from grp in dictCol orderby grp.Key ascending select grp;
                            foreach (var itemOrder in dictColOrderd)
                            {
                                var colDefinition = generalReportRdlc.ReportColumnDefinition[itemOrder.Value];
                                generalReportRdlc.ReportGroupDefinition.Add(itemOrder.Value, new GeneralReportRdlc.GroupDefinition(new GeneralReportRdlc.SectionGroupFooter(), new GeneralReportRdlc.SectionGroupHeader(), colDefinition.Aggregate, colDefinition.SortDirection, null, true));
                            }
                            //pro podbarveni - do formulare prijde slovnik;

                            //barvièky do gridu
                            if (!string.IsNullOrWhiteSpace(addBackGroundColor))
                            {
                                // Colour styles are turned into an expression only when the
                                // GridShowColor setting is exactly "true" and the grid has colour
                                // styles.
                                if (addBackGroundColor.Equals("true"))
                                {
                                    // Builds one nested IIf background expression from all colour
                                    // styles. The loop runs from the last style to the first. The
                                    // last style creates =IIf(test,"colour",placeholder), and each
                                    // earlier style replaces the placeholder with its own IIf. At
                                    // index 0 the placeholder becomes colorDefault. With styles S0
                                    // and S1 the result is =IIf(S1,c1,IIf(S0,c0,default)), so the
                                    // later style in the array is tested first. A single style is
                                    // both last and first and gets the default at once.
                                    if (avSeznamSCudly.ColorStyles != null)
                                    {
                                        string format = "";
                                        // Alternating row colours: an odd RowNumber gives
                                        // BackgroundColor and an even one
                                        // BackgroundColorAlternate, both as HTML colour text from
                                        // ColorTranslator.
                                        string colorDefault = "iif(RowNumber(Nothing) Mod 2, \"" + ColorTranslator.ToHtml(generalReportRdlc.ReportSections.TableDetail.BackgroundColor) + "\", \"" + ColorTranslator.ToHtml(generalReportRdlc.ReportSections.TableDetail.BackgroundColorAlternate) + "\")";
                                        //musíme jít od zadu
                                        for (int i = avSeznamSCudly.ColorStyles.Length - 1; i > -1 ; i--)
                                        {
                                            string Field = avSeznamSCudly.ColorStyles[i].ColumnName.Replace("$", "_");
                                            //muze to podbarvovat sloupec, který není ve výpisu - není do nej zabráno místo - více neškodí - pouze potencionálnì jinı pomìr v citelnosti
                                            if (!generalReportRdlc.ReportColumnDefinition.ContainsKey(Field))
                                            {
                                                GeneralReportRdlc.ColumnDefinition colDef = new GeneralReportRdlc.ColumnDefinition();
                                                colDef.ColumnMapping.Add(Field, Field);
                                                DataColumn dc = dataSource.Tables[0].Columns[Field];
                                                colDef.Type = dc.DataType;
                                                colDef.ShowInReport = false;
                                                colDef.Width = 0;
                                                generalReportRdlc.ReportColumnDefinition.Add(Field, colDef);
                                            }
                                            //pokud je to podbarvovaci sestava, mení to pouze místo podbarvení, neumístí se do zavorek - pokud by to bylo místo formatovaci sestavy, zustane puvodni - je to ovlivnìne zpùsobem podminkove formatovani v agendì.
                                            string condition = returnCondition(avSeznamSCudly.ColorStyles[i].Podminka);

                                            // Quoted placeholder that marks where the next,
                                            // lower-index style or the default colour goes; until
                                            // it is replaced it is a plain string literal in the
                                            // expression.
                                            string includeValue = "\"preplacni\"";
                                            // valueCondition starts as the ToString text of
                                            // Hodnota1, or empty when Hodnota1 is null.
                                            string valueCondition = "";
                                            if (avSeznamSCudly.ColorStyles[i].Hodnota1 != null)
                                                valueCondition = avSeznamSCudly.ColorStyles[i].Hodnota1.ToString();
                                            string doubleCondition = "";
                                            // For "<>" with a null or DBNull value, the comparison
                                            // is dropped: operator and value become empty and the
                                            // test is IsNothing(Fields!F.Value). The format below
                                            // then puts the colour in the false branch.
                                            if (condition.Equals("<>"))
                                            {
                                                if (avSeznamSCudly.ColorStyles[i].Hodnota1 == DBNull.Value || avSeznamSCudly.ColorStyles[i].Hodnota1 == null)
                                                {
                                                    valueCondition = "";
                                                    doubleCondition = "IsNothing";
                                                    condition = "";
                                                }
                                            }
                                            // For "=" with a null or DBNull value, the test
                                            // becomes Not IsNothing(Fields!F.Value) with no
                                            // operator or value.
                                            if (condition.Equals("="))
                                            {
                                                if (avSeznamSCudly.ColorStyles[i].Hodnota1 == DBNull.Value || avSeznamSCudly.ColorStyles[i].Hodnota1 == null)
                                                {
                                                    valueCondition = "";
                                                    doubleCondition = "Not IsNothing";
                                                    condition = "";
                                                }
                                                else if (avSeznamSCudly.ColorStyles[i].Hodnota1 is string)
                                                {
                                                    // String values are quoted and booleans lower-cased.
                                                    // Other types use the value's ToString text as it
                                                    // stands.
                                                    valueCondition = "\"" + valueCondition + "\"";
                                                }
                                                else if (avSeznamSCudly.ColorStyles[i].Hodnota1 is bool)
                                                {
                                                    // Boolean text such as "True" becomes "true".
                                                    valueCondition = valueCondition.ToLower();
                                                }
                                            }
                                            // Conditions other than "=" also quote string values;
                                            // for example ">" with "M" gives (Fields!F.Value) >
                                            // "M".
                                            if (!condition.Equals("=") && avSeznamSCudly.ColorStyles[i].Hodnota1 is string)
                                                valueCondition = "\"" + valueCondition + "\"";
                                            //posledni in true, nekonci es
                                            if (i == avSeznamSCudly.ColorStyles.Length - 1)
                                            {
                                                // Example for the last style with column Cena, ">"
                                                // and 100: =IIf((Fields!Cena.Value) >
                                                // 100,"<colour>","preplacni"). The empty {5} leaves
                                                // bare parentheses around the field.
                                                if (doubleCondition.Equals("IsNothing"))
                                                    format = string.Format("=IIf({5}(Fields!{0}.Value) {2} {3},{4},\"{1}\")", Field, ColorTranslator.ToHtml(avSeznamSCudly.ColorStyles[i].Barva), condition, valueCondition, includeValue, doubleCondition);
                                                else
                                                    format = string.Format("=IIf({5}(Fields!{0}.Value) {2} {3},\"{1}\",{4})", Field, ColorTranslator.ToHtml(avSeznamSCudly.ColorStyles[i].Barva), condition, valueCondition, includeValue, doubleCondition);
                                            }
                                            else
                                            {
                                                // Same IIf without the leading "="; at most one
                                                // placeholder is present at a time, so Replace
                                                // inserts exactly one nested test.
                                                if (doubleCondition.Equals("IsNothing"))
                                                    format = format.Replace(includeValue, string.Format("IIf({5}(Fields!{0}.Value) {2} {3},{4},\"{1}\")", Field, ColorTranslator.ToHtml(avSeznamSCudly.ColorStyles[i].Barva), condition, valueCondition, includeValue, doubleCondition));
                                                else
                                                    format = format.Replace(includeValue, string.Format("IIf({5}(Fields!{0}.Value) {2} {3},\"{1}\",{4})", Field, ColorTranslator.ToHtml(avSeznamSCudly.ColorStyles[i].Barva), condition, valueCondition, includeValue, doubleCondition));
                                            }
                                            if (i == 0)
                                            {
                                                // Closes the chain: the last remaining placeholder
                                                // becomes the alternating default colour.
                                                format = format.Replace(includeValue, colorDefault);
                                            }
                                        }
                                        //nastaveni barev do jiz upravene sestavy
                                        if (!string.IsNullOrWhiteSpace(format))
                                            generalReportRdlc.ReportSections.TableDetail.BackgroundColorExpression = format;
                                    }
                                }
                            }
                            //pokud byl sloupec setøiden, ale není ve výpisu - musíme jej doplnit
                            foreach (string col in generalReportRdlc.ColumnsToSort.Keys)
                            {
                                // A column sorted in the grid but not displayed gets a hidden,
                                // zero-width definition. Its caption comes from the column array,
                                // or the name itself when the name is not found there, and the
                                // sort text then shows that caption.
                                string Field = col;
                                string NameField = Field;
                                if(!generalReportRdlc.ReportColumnDefinition.ContainsKey(Field))
                                {
                                    for (int i = 0; i < sortCol.GetLength(1); i++)
                                    {
                                        if (sortCol[0, i] == Field)
                                        {
                                            //musíme ziskat popisek sloupce - protoze u nemo se provádí mapování.
                                            NameField = sortCol[1,i];
                                            break;
                                        }
                                    }
                                    GeneralReportRdlc.ColumnDefinition colDef = new GeneralReportRdlc.ColumnDefinition();
                                    colDef.ColumnMapping.Add(Field, NameField);
                                    DataColumn dc = dataSource.Tables[0].Columns[Field];
                                    colDef.Type = dc.DataType;
                                    colDef.ShowInReport = false;
                                    colDef.Width = 0;
                                    generalReportRdlc.ReportColumnDefinition.Add(Field, colDef);
                                    //nastavíme sortkriteria
                                    sortKriteria = sortKriteria.Replace(Field, NameField);
                                }


                            }
                            // Prefix printed before sums.
                            generalReportRdlc.SumPrefix = "Σ ";
                            // Final sort text after direction words and captions have been
                            // substituted.
                            generalReportRdlc.SortKriteriaOnReport = sortKriteria;
                            //uprava filtru: (pokud je)
                            string filterNew = string.IsNullOrWhiteSpace(avSeznamSCudly.GetFilter()) ? "" : avSeznamSCudly.GetFilter().Replace("$", "_");
                            // GetFilter() is used as a DataTable.Select expression, with "$"
                            // replaced to match the renamed columns; the matching rows then
                            // replace the single table.
                            string filterDescription = null;
                            if (!string.IsNullOrWhiteSpace(filterNew))
                            {
                                // CopyToDataTable throws on an empty row set, so when nothing
                                // matches, an empty Clone with the same columns is used instead.
                                DataRow[] filteredRows = dataSource.Tables[0].Select(filterNew);
                                DataTable dtFiltered = filteredRows.Length > 0 ? filteredRows.CopyToDataTable() : dataSource.Tables[0].Clone();
                                // Clear followed by Add keeps one table, the filtered one, as
                                // Tables[0]; the caller's DataSet is changed in place.
                                dataSource.Tables.Clear();
                                dataSource.Tables.Add(dtFiltered);
                                // The result of ReportUtility.vratCSSynataxi is rewritten so that
                                // each column name with a space on both sides becomes its caption;
                                // a name at the very start or end of the text has no space on one
                                // side and stays as it is.
                                filterDescription = ReportUtility.vratCSSynataxi(filterNew.Trim());
                                foreach (string Field in generalReportRdlc.ReportColumnDefinition.Keys)
                                {
                                    string FieldOrig = Field;
                                    GeneralReportRdlc.ColumnDefinition colDef = generalReportRdlc.ReportColumnDefinition[FieldOrig];
                                    filterDescription = filterDescription.Replace(" " + FieldOrig + " ", " " + colDef.ColumnMapping[FieldOrig].ToString() + " ");
                                }
                                // Example: SQL text "stav = 1" plus a grid filter gives "stav = 1
                                // a zároveň <description>"; with no SQL condition, the description
                                // stands alone.
                                generalReportRdlc.FilterOnReport = filtrExist ? generalReportRdlc.FilterOnReport + " a zároveň " + filterDescription : filterDescription;
                            }
                            // The set and its single table get the fixed names "Dataset" and
                            // "DataTable" before becoming the report source.
                            dataSource.DataSetName = "Dataset";
                            dataSource.Tables[0].TableName = "DataTable";
                        }
                        // Also reached when dataSource holds several tables; then only the header
                        // settings above apply and the data go through unchanged.
                        generalReportRdlc.ReportSource = dataSource;
                        definiceSestavy.GeneralReportRdlc = generalReportRdlc;
                    }
                    else
                    {
                        // Non-RDLC branch: the grid column array, filter, sort and SQL panel text
                        // go to GeneralReport as they are, without "$" renaming. summaryFields
                        // from the caller take priority over the grid's GetSummaryItem(). The
                        // GeneralReport is read from the definition, changed and assigned back.
                        GeneralReport generalReport = definiceSestavy.GeneralReport;
                        //nadpisy sloupcu v gridu jsou take eliminovany.
                        if (avSeznamSCudly != null)
                        {
                            //muze se zasilat i split dataset
                            generalReport.GridDataSetting = avSeznamSCudly.GetGridColumns();
                            generalReport.GridDataFilter = avSeznamSCudly.GetFilter();
                            generalReport.GridDataSort = avSeznamSCudly.GetSort();
                            generalReport.AgendaDataFilter = avSeznamSCudly.SqlPanelText;
                            if (summaryFields == null)
                                summaryFields = avSeznamSCudly.GetSummaryItem();
                            generalReport.SummaryFields = summaryFields;
                        }

                        // This flag is set even without a grid object.
                        generalReport.GridShowAllColumns = bZobrazitVsechnySloupce;
                        definiceSestavy.GeneralReport = generalReport;
                    }
                }

                // Same tail as the DataSet worker, except that poTisku goes in the slot after the
                // data and the before-print slot gets null.
                if (!CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.BezimSWebovymRozhranim)
                {
                    frmReports frmR = new frmReports(agenda);
                    frmR.PrepareTabsAndForms(ref definiceSestavy, dataSource, poTisku, null, llData);

                    if (definiceSestavy.HaveSort == false && definiceSestavy.HaveFilter == false)
                        frmR.AvReportTab_SelectedIndexChanged(null, null);

                    if (definiceSestavy.ReportOutput.Equals(ReportUtility.ReportOutputs.Default))
                        frmR.ShowAsForm(agenda);
                }
                else
                {
                    // Web hand-off with the possibly filtered and renamed DataSet.
                    parametryProWebAkci(agenda, definiceSestavy, dataSource);
                }
            }
            catch (EmptyReport emptyReport)
            {
                // Same EmptyReport handling as the DataSet worker.
                AvMessageBox.Show(emptyReport.Message, "Tisk", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any other failure in building or showing the report is passed to
                // CYVETOErrors.UserErrors.
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, agenda);
            }
        }
        /// <summary>
        /// Tisk historie - formou obecneho tisku - musime volat i pro tlacitko historie v detailu. Z tohoto duvodu nedavame jako private.
        /// </summary>
        /// <param name="Agenda"></param>
        /// <param name="ProcName"></param>
        /// <param name="UID"></param>
        public static void TiskHistorie(PraAgenda Agenda, string ProcName, string UID)
        {
            // No object table or description, so no parameters are sent, and the procedure name
            // together with the format setting decides the branch.
            TiskHistorie(Agenda, ProcName, null, null, UID);
        }
        /// <summary>
        /// Tisk historie - formou obecneho tisku - musime volat i pro tlacitko historie v detailu. Z tohoto duvodu nedavame jako private.
        /// </summary>
        /// <param name="Agenda"></param>
        /// <param name="ProcName"></param>
        /// <param name="historicObjectTable"></param>
        /// <param name="popisObjektu"></param>
        /// <param name="UID"></param>
        public static void TiskHistorie(PraAgenda Agenda, string ProcName, string historicObjectTable, string popisObjektu, string UID)
        {
            // An empty list object; it is used only in the template branch and is disposed there.
            AvSeznamSCudly avSeznamSCudly = new AvSeznamSCudly();

            // Parameters are sent only when an object table is given: "object", "popisek" and
            // "tisk" = 1.
            CYVETODataProviderParameters parameters = new CYVETODataProviderParameters();
            if (historicObjectTable != null)
            {
                parameters.Add("object", historicObjectTable);
                parameters.Add("popisek", popisObjektu);
                parameters.Add("tisk", 1);
            }
            // History rows come from the stored procedure ProcName for this session and UID, with
            // no where clause.
            DataTable dataTableHistoric = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(ProcName, Session.Current.ID, UID, null, parameters);

            // pokus only supplies User_id and MachineName for the setting lookup.
            DefiniceSestavy pokus = new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id, Environment.MachineName);
            string nastaveniText = @"NastaveniAplikace\Sestavy";
            string format = AvCompConfigSingl.GetProperty(pokus.User_id, pokus.MachineName, nastaveniText + "\\ReportFormatGrid", null);

            // RDLC is used only when the per-user/machine setting ReportFormatGrid is exactly
            // "rdlc" and ProcName is "chistoryshow" in any letter case; otherwise the
            // "GeneralHist.rpt" template goes through the grid worker.
            if (!string.IsNullOrWhiteSpace(format) && format.Equals("rdlc") && ProcName.ToLower().Equals("chistoryshow"))
            {
                // The table must have the history columns that preparePrintHistoryRdlc looks up.
                GeneralReportRdlc generalReportRdlc = preparePrintHistoryRdlc(popisObjektu, Agenda, dataTableHistoric);
                GenerateReportRdlc(Agenda, generalReportRdlc);
                pokus = null;
            }
            else
            {
                // bgrid false, so the worker skips all grid translation and uses this table as the
                // only data; all columns are shown, portrait, with no options.
                ReportGrid(avSeznamSCudly, Agenda, "GeneralHist.rpt", false, true, true, false, dataTableHistoric, false, null, null, null, null);

                // Disposed after the print call returns.
                avSeznamSCudly.Dispose();
                avSeznamSCudly = null;
            }
        }
        /// <summary>
        /// Adds a null where clause.
        /// </summary>
        public static void TiskHistorie(PraAgenda Agenda, string ProcName, string historicObjectTable, string popisObjektu, string UID, string nazevObjektu)
        {
            TiskHistorie(Agenda, ProcName, historicObjectTable, popisObjektu, UID, nazevObjektu, null);
        }
        /// <summary>
        /// Like the other overloads, but it also sends "nazev", and "tisk" is 1 without a where
        /// clause and 2 with one. The where text is also passed to the data call. Here the RDLC
        /// choice depends only on the format setting, not on ProcName.
        /// </summary>
        public static void TiskHistorie(PraAgenda Agenda, string ProcName, string historicObjectTable, string popisObjektu, string UID, string nazevObjektu, string where)
        {
            AvSeznamSCudly avSeznamSCudly = new AvSeznamSCudly();

            CYVETODataProviderParameters parameters = new CYVETODataProviderParameters();
            if (historicObjectTable != null)
            {
                parameters.Add("object", historicObjectTable);
                parameters.Add("popisek", popisObjektu);
                parameters.Add("nazev", nazevObjektu);
                parameters.Add("tisk", string.IsNullOrEmpty(where) ? 1 : 2);
            }
            DataTable dataTableHistoric = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(ProcName, Session.Current.ID, UID, where, parameters);

            DefiniceSestavy pokus = new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id, Environment.MachineName);
            string nastaveniText = @"NastaveniAplikace\Sestavy";
            string format = AvCompConfigSingl.GetProperty(pokus.User_id, pokus.MachineName, nastaveniText + "\\ReportFormatGrid", null);

            // Exact, case-sensitive comparison with "rdlc"; a blank or missing setting selects the
            // template branch.
            if (!string.IsNullOrWhiteSpace(format) && format.Equals("rdlc"))
            {
                GeneralReportRdlc generalReportRdlc = preparePrintHistoryRdlc(popisObjektu, Agenda, dataTableHistoric);
                GenerateReportRdlc(Agenda, generalReportRdlc);
                pokus = null;
            }
            else
            {
                // Same template print as the other overload, with all columns, portrait and no
                // grid translation.
                ReportGrid(avSeznamSCudly, Agenda, "GeneralHist.rpt", false, true, true, false, dataTableHistoric, false, null, null, null, null);

                avSeznamSCudly.Dispose();
                avSeznamSCudly = null;
            }
        }
        /// <summary>
        /// Tree print without a report name.
        /// </summary>
        public static void TiskTree(ITreeViewSeVsemaVlastnostma tree, PraAgenda agenda)
        {
            TiskTree(tree, agenda, null);
        }
        /// <summary>
        /// Flattens the tree into one row per node, sets up a tree definition for "Tree.rpt", and
        /// for RDLC builds nested groups so that each level prints as an indented heading.
        /// </summary>
        public static void TiskTree(ITreeViewSeVsemaVlastnostma tree, PraAgenda agenda, string jmenoSestavy)
        {
            DataSet ds = new DataSet();
            DataTable dataTableTree = new DataTable("Tree");
            // Ten string columns, Node0 to Node9, one per tree level. PrepareDataTree writes path
            // segment i into column i, so a path deeper than ten levels makes that assignment
            // throw.
            for (int j = 0; j < 10; j++)
                dataTableTree.Columns.Add("Node" + j.ToString(), System.Type.GetType("System.String"));
            // Rows are added depth-first, parents before children.
            PrepareDataTree(tree.CYVETOTreeView.CYVETONodes, dataTableTree);
            DefiniceSestavy definiceSestavy = new DefiniceSestavy(Session.Current.ID, Session.Current.CUzivatel_id, Environment.MachineName);
            definiceSestavy.PathRpt = "Tree.rpt";
            definiceSestavy.CisloSestavy = jmenoSestavy;
            definiceSestavy.GeneralTemplate = false;
            // The title is set only when the agenda has NadpisNadAgendou; otherwise it stays at
            // the definition's default.
            if (agenda != null)
                if (agenda.NadpisNadAgendou != null) definiceSestavy.Titulek = agenda.NadpisNadAgendou;
            // Frames and grid lines are turned off for the tree layout; the GeneralReport is read,
            // changed and assigned back.
            GeneralReport generalReport = definiceSestavy.GeneralReport;
            generalReport.ShowReportFrames = false;
            generalReport.ShowReportGrid = false;
            definiceSestavy.GeneralReport = generalReport;
            definiceSestavy.HaveFilter = false;
            definiceSestavy.HaveSort = false;
            definiceSestavy.HaveReport = true;
            definiceSestavy.ReportPaperOrientation = ReportUtility.ReportPaperOrientations.Portrait;
            definiceSestavy.IsTree = true;

            // Runs after the definition is filled, so the format check below uses what this call
            // sets.
            ReportUtility.SetSideProcessingAndFormat(ref definiceSestavy);
            if (definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.rdlc))
            {
                // poradi records tree order: rows get 0, 1, 2 and so on in the order
                // PrepareDataTree added them, so the order survives the leaf filter and sorts rows
                // back into place.
                dataTableTree.Columns.Add("poradi", typeof(Int32));
                dataTableTree.AcceptChanges();
                int j = 0;
                foreach (DataRow row in dataTableTree.Rows)
                {
                    row["poradi"] = j;
                    j++;
                }
                dataTableTree.AcceptChanges();


                // Collects every column with no non-null value; a three-level tree drops Node3 to
                // Node9. DefaultView.RowFilter is used only for counting and is overwritten below.
                // Removal waits until after the loop because a collection cannot change while it
                // is being enumerated.
                List<string> removeCols = new List<string>();
                foreach (DataColumn column in dataTableTree.Columns)
                {
                    dataTableTree.DefaultView.RowFilter = string.Format("{0} is not null", column.ColumnName);
                    if (dataTableTree.DefaultView.Count == 0)
                        removeCols.Add(column.ColumnName);
                }
                foreach (var item in removeCols)
                {
                    dataTableTree.Columns.Remove(item);
                }
                dataTableTree.AcceptChanges();

                // Keeps the leaves, whatever their depth: the rows are in tree order, so a row is a
                // parent exactly when the next row has more columns filled; parents are left out.
                string formatStringRows = "";
                //sestava korektne nefunguje se všanmi prázdnými sloupci.
                for (int k = 0; k + 1 < dataTableTree.Rows.Count; k++)
                {
                    // ItemArray counts include poradi, which is set in every row, so the
                    // comparison is on filled Node columns. Example: rows 0 "A", 1 "A\B", 2
                    // "A\B\C", 3 "A\D" give 2, 3, 4 and 3 non-null values, so rows 0 and 1 are
                    // left out and the filter is "poradi not in (0, 1)". The last row is never
                    // left out.
                    if (dataTableTree.Rows[k + 1].ItemArray.Count(v => v != DBNull.Value) > dataTableTree.Rows[k].ItemArray.Count(v => v != DBNull.Value))
                    {
                        formatStringRows += formatStringRows == "" ? "poradi not in (" + dataTableTree.Rows[k]["poradi"] : ", " + dataTableTree.Rows[k]["poradi"];
                    }
                }
                // With no parent rows the filter stays "" and every row is kept.
                if (formatStringRows != "") formatStringRows += ")";
                dataTableTree.DefaultView.RowFilter = formatStringRows;
                // ToTable copies only the rows that pass the filter into a new table with the same
                // columns.
                dataTableTree = dataTableTree.DefaultView.ToTable();

                ds.Tables.Add(dataTableTree);
                GeneralReportRdlc generalReportRdlc = new GeneralReportRdlc();
                generalReportRdlc.ReportSections.PageHeader.Nadpis = definiceSestavy.Titulek;
                generalReportRdlc.JmenoSestavy = jmenoSestavy;
                generalReportRdlc.ShowFilterKriteriaOnReport = false;
                generalReportRdlc.ShowSortKriteriaOnReport = false;
                generalReportRdlc.SortKriteriaVisibleOnReport = false;
                generalReportRdlc.FilterKriteriaVisibleOnReport = false;
                generalReportRdlc.ShowNumberOfRecords = false;
                generalReportRdlc.IsTree = definiceSestavy.IsTree;
                generalReportRdlc.ReportSource = ds;
                // Every column except the last becomes a nested group with a suppressed footer and
                // a small white header, so each level prints as a heading. The last column is
                // poradi, since it was added after the Node columns; it is sorted ascending and
                // keeps the leaves in tree order.
                int poradiSloupce = 0;
                //musime ohradit tree view z obou stran - taktik jdeme vzhurù, pokud není sloupec prázdnı (pokud je sloupec prázdný -> pak je zarazen mezi posledním nevyplnìnım sloupcem a sloupec s názvem sloupcem -> zpusobuje grupování vepøed - tím nedostaneme poadovanı vzhled
                foreach (DataColumn column in dataTableTree.Columns)
                {
                    poradiSloupce++;
                    generalReportRdlc.ColumnsMapping.Add(column.ColumnName, column.ColumnName);
                    GeneralReportRdlc.ColumnDefinition colDef = new GeneralReportRdlc.ColumnDefinition();
                    colDef.ColumnMapping.Add(column.ColumnName, column.ColumnName);
                    colDef.Type = column.DataType;
                    // The width depends on the orientation of the new GeneralReportRdlc, not on
                    // the definition's Portrait setting.
                    if (generalReportRdlc.ReportPaperOrientation.Equals(ReportUtility.ReportPaperOrientations.Portrait))
                        colDef.Width = 500;
                    else
                        colDef.Width = 680;
                    GeneralReportRdlc.SectionGroupFooter groupFooter = new GeneralReportRdlc.SectionGroupFooter();
                    groupFooter.Supress = true;
                    groupFooter.Height = 0;
                    GeneralReportRdlc.SectionGroupHeader groupHeader = new GeneralReportRdlc.SectionGroupHeader();
                    groupHeader.BackgroundColor = Color.White;
                    groupHeader.GroupPadding = 20;
                    groupHeader.Height = 5;
                    groupHeader.Font = new Font("Arial", 8f);
                    generalReportRdlc.GroupDefinitionStyle.GroupHeader.BackgroundColor = Color.White;
                    generalReportRdlc.GroupDefinitionStyle.GroupFooter.BackgroundColor = Color.White;
                    // The group is added only while the running count is below the column count,
                    // so exactly the last column is left out.
                    if (poradiSloupce < dataTableTree.Columns.Count)
                    {
                        generalReportRdlc.ReportGroupDefinition.Add(column.ColumnName, new GeneralReportRdlc.GroupDefinition(groupFooter, groupHeader, GeneralReportRdlc.Aggregate.None, GeneralReportRdlc.SortDirection.NoSort, null, false));
                    }
                    else
                    {
                        colDef.SortDirection = GeneralReportRdlc.SortDirection.Ascending;
                    }
                    generalReportRdlc.ReportColumnDefinition.Add(column.ColumnName, colDef);
                }
                // Table header, detail and footer are suppressed with height 1, leaving the group
                // headers as the visible content.
                generalReportRdlc.ReportSections.TableHeader.Supress = true;
                generalReportRdlc.ReportSections.TableHeader.Height = 1;
                generalReportRdlc.ReportSections.TableDetail.Supress = true;
                generalReportRdlc.ReportSections.TableDetail.Height = 1;
                generalReportRdlc.ReportSections.TableFooter.Supress = true;
                generalReportRdlc.ReportSections.TableFooter.Height = 1;
                // Passes the filled definition, so its title, path and IsTree stay;
                // GenerateReportRdlc then forces the rdlc format and turns filter and sort off.
                GenerateReportRdlc(agenda, definiceSestavy, generalReportRdlc);
            }
            else
                ReportGrid(agenda, definiceSestavy, ds);
        }
        /// <summary>
        /// Metoda pro vykresleni nodu.
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="dataTableTree"></param>
        private static void PrepareDataTree(CYVETO.Prizpusobeni.ITreeViewNode[] nodes, System.Data.DataTable dataTableTree)
        {
            // Depth-first walk: the nodes of each level are sorted by Text, and each node's row is
            // added before its children's rows, so a parent row directly precedes its first child.
            // CYVETOFullPath split on a backslash gives one segment per level; "A\B" fills Node0 =
            // "A" and Node1 = "B" and leaves the rest DBNull. col and dr are overwritten for every
            // node, and recursion starts only after the row has been added.
            var query = from x in nodes orderby x.Text select x;
            foreach (CYVETO.Prizpusobeni.ITreeViewNode node in query)
            {
                col = node.CYVETOFullPath().Split(Convert.ToChar(@"\"));
                dr = dataTableTree.NewRow();
                for (int i = 0; i < col.Length; i++)
                    dr[i] = col[i];
                dataTableTree.Rows.Add(dr);
                if (node.CYVETONodes.Count() > 0) PrepareDataTree(node.CYVETONodes, dataTableTree);
            }
        }
        /// <summary>
        /// Nastavení vstupnıch promìnnıch pro agendu s pøedefinovanım øádkem.
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="definiceSestavy"></param>
        /// <param name="dsSource"></param>
        private static void parametryProWebAkci(PraAgenda agenda, DefiniceSestavy definiceSestavy, DataSet dsSource)
        {
            // ParametryProAkci holds the definition at index 0 and the DataSet at index 1, and
            // WusrControlProAkci names the web control that takes them. The agenda and its
            // WebovaNadstavba must not be null.
            agenda.WebovaNadstavba.ParametryProAkci = new object[] { definiceSestavy, dsSource };
            agenda.WebovaNadstavba.WusrControlProAkci = "Sestavy/wusrObecnaSestava.ascx";
        }
        /// <summary>
        /// Pøíprava RDLC sestavy na míru - tisk historie.
        /// </summary>
        /// <param name="popisObjektu"></param>
        /// <param name="agenda"></param>
        /// <param name="datHistory"></param>
        /// <returns></returns>
        private static GeneralReportRdlc preparePrintHistoryRdlc(string popisObjektu, PraAgenda agenda, DataTable datHistory)
        {
            // The heading is "Historie: " followed by NadpisNadAgendou, or only "Historie:" when
            // there is no agenda.
            GeneralReportRdlc generalReportRdlc = new GeneralReportRdlc();
            if (agenda != null)
                generalReportRdlc.ReportSections.PageHeader.Nadpis = "Historie: " + agenda.NadpisNadAgendou;
            else
                generalReportRdlc.ReportSections.PageHeader.Nadpis = "Historie:";
            // The caller's table itself is renamed "Datatable" and placed in a new "Dataset", so
            // Tables.Add throws ArgumentException if that table already belongs to another
            // DataSet.
            DataSet dsSource = new DataSet("Dataset");
            datHistory.TableName = "Datatable";
            dsSource.Tables.Add(datHistory);
            generalReportRdlc.ReportSource = dsSource;
            // Each definition takes its DataType from datHistory, so the table must contain
            // property, staraHodnota, novaHodnota, cas, login, loginZastupovanyUzivatel,
            // jmenoObjektu and poradoveCisloZmeny. A missing column returns null from Columns[...]
            // and causes a NullReferenceException. Only jmenoObjektu and poradoveCisloZmeny are
            // sorted ascending, and staraHodnota and novaHodnota take
            // RdlcConstant.HistoryFieldPortraitWidth where the others use fixed numbers.
            generalReportRdlc.ReportColumnDefinition.Add("property", new GeneralReportRdlc.ColumnDefinition(70, new Dictionary<string, string>(1) { { "property", "Vlastnost" } }, true, GeneralReportRdlc.Aggregate.None, GeneralReportRdlc.SortDirection.NoSort, datHistory.Columns["property"].DataType, false, GeneralReportRdlc.Alignment.Center));
            generalReportRdlc.ReportColumnDefinition.Add("staraHodnota", new GeneralReportRdlc.ColumnDefinition(RdlcConstant.HistoryFieldPortraitWidth, new Dictionary<string, string>(1) { { "staraHodnota", "Stará hodnota" } }, true, GeneralReportRdlc.Aggregate.None, GeneralReportRdlc.SortDirection.NoSort, datHistory.Columns["staraHodnota"].DataType, true, GeneralReportRdlc.Alignment.Center));
            generalReportRdlc.ReportColumnDefinition.Add("novaHodnota", new GeneralReportRdlc.ColumnDefinition(RdlcConstant.HistoryFieldPortraitWidth, new Dictionary<string, string>(1) { { "novaHodnota", "Nová hodnota" } }, true, GeneralReportRdlc.Aggregate.None, GeneralReportRdlc.SortDirection.NoSort, datHistory.Columns["novaHodnota"].DataType, true, GeneralReportRdlc.Alignment.Center));
            generalReportRdlc.ReportColumnDefinition.Add("cas", new GeneralReportRdlc.ColumnDefinition(50, new Dictionary<string, string>(1) { { "cas", "Čas" } }, true, GeneralReportRdlc.Aggregate.None, GeneralReportRdlc.SortDirection.NoSort, datHistory.Columns["cas"].DataType, false, GeneralReportRdlc.Alignment.Center));
            generalReportRdlc.ReportColumnDefinition.Add("login", new GeneralReportRdlc.ColumnDefinition(60, new Dictionary<string, string>(1) { { "login", "Uživatel" } }, true, GeneralReportRdlc.Aggregate.None, GeneralReportRdlc.SortDirection.NoSort, datHistory.Columns["login"].DataType, false, GeneralReportRdlc.Alignment.Center));
            generalReportRdlc.ReportColumnDefinition.Add("loginZastupovanyUzivatel", new GeneralReportRdlc.ColumnDefinition(60, new Dictionary<string, string>(1) { { "loginZastupovanyUzivatel", "Zastup. uživatel" } }, true, GeneralReportRdlc.Aggregate.None, GeneralReportRdlc.SortDirection.NoSort, datHistory.Columns["loginZastupovanyUzivatel"].DataType, false, GeneralReportRdlc.Alignment.Center));
            generalReportRdlc.ReportColumnDefinition.Add("jmenoObjektu", new GeneralReportRdlc.ColumnDefinition(100, new Dictionary<string, string>(1) { { "jmenoObjektu", "Objekt" } }, true, GeneralReportRdlc.Aggregate.None, GeneralReportRdlc.SortDirection.Ascending, datHistory.Columns["jmenoObjektu"].DataType, false, GeneralReportRdlc.Alignment.Center));
            generalReportRdlc.ReportColumnDefinition.Add("poradoveCisloZmeny", new GeneralReportRdlc.ColumnDefinition(100, new Dictionary<string, string>(1) { { "poradoveCisloZmeny", "Číslo změny" } }, false, GeneralReportRdlc.Aggregate.None, GeneralReportRdlc.SortDirection.Ascending, datHistory.Columns["poradoveCisloZmeny"].DataType, false, GeneralReportRdlc.Alignment.Center));

            //pokud chceme seèist dle object (jméno objektu), musime predat groupdefiniton pro agregaci - viz.: group jmenoObjektu rozdeluje výstup od jména objektu

            GeneralReportRdlc.ColumnDefinition colDefinition = generalReportRdlc.ReportColumnDefinition["jmenoObjektu"];
            // Groups the output by jmenoObjektu with a Sum aggregate, taking the sort direction
            // (ascending) from that column's definition.
            generalReportRdlc.ReportGroupDefinition.Add("jmenoObjektu", new GeneralReportRdlc.GroupDefinition(new GeneralReportRdlc.SectionGroupFooter(), new GeneralReportRdlc.SectionGroupHeader(), GeneralReportRdlc.Aggregate.Sum, colDefinition.SortDirection, null, false));

            // Marks the report as a history print, with fixed column widths, a record count and no
            // filter or sort text.
            generalReportRdlc.IsHistoryPrint = true;
            generalReportRdlc.FixedColumnWidth = true;
            generalReportRdlc.ShowFilterKriteriaOnReport = false;
            generalReportRdlc.ShowSortKriteriaOnReport = false;
            generalReportRdlc.SortKriteriaVisibleOnReport = false;
            generalReportRdlc.FilterKriteriaVisibleOnReport = false;
            generalReportRdlc.ShowNumberOfRecords = true;

            return generalReportRdlc;
        }
        /// <summary>
        /// Pomocná funkce pro pøevod barev výstupu z podbarvování - souhlasí pouze pro formátovací i podbarvovací sestavu (jiné výstupy pro pøedešlı typ neplatí).
        /// </summary>
        /// <param name="colorConditionsEnum"></param>
        /// <returns></returns>
        private static string returnCondition(ColorConditionsEnum colorConditionsEnum)
        {
            // Maps a colour condition to an RDLC comparison operator; any value not listed here
            // yields "=".
            string condition = "=";
            if (colorConditionsEnum.Equals(ColorConditionsEnum.conditionGT))
                condition = ">";
            else if (colorConditionsEnum.Equals(ColorConditionsEnum.conditionGTEQ))
                condition = ">=";
            else if (colorConditionsEnum.Equals(ColorConditionsEnum.conditionLT))
                condition = "<";
            else if (colorConditionsEnum.Equals(ColorConditionsEnum.conditionLTEQ))
                condition = "<=";
            else if (colorConditionsEnum.Equals(ColorConditionsEnum.conditionNEQ))
                condition = "<>";
            return condition;
        }

        /// <summary>
        /// Scratch holders for PrepareDataTree: col holds the current node's path segments and dr
        /// the row being filled. Being static, they are shared by all calls and keep the last
        /// values after a print.
        /// </summary>
        private static string[] col = null;
        private static DataRow dr = null;
    }
}
