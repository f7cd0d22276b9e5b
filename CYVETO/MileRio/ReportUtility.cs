/*
 * Prepares Crystal Reports documents and data for a generic grid report, checks that the Crystal
 * Reports engine loads, picks report format and processing side from stored settings, and writes
 * grid data into an XML spreadsheet template. PrepareGeneralReport drives the main path: it
 * filters and sorts a DataView, builds the GridColumnsDefinition matrix, copies rows into a new
 * table, measures widths, counts the columns that fit, and then edits formulas, positions and
 * suppression of named report objects. The matrix and the width and digit arrays on GeneralReport
 * are shared state, so the helpers rely on this call order. ExportReportToExcel reads the same
 * matrix, so it must already be built.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Summary description for ReportUtility.
    /// </summary>
    public class ReportUtility
    {
        /// <summary>
        /// The private constructor blocks instances, because every member is static.
        /// </summary>
        private ReportUtility()
        {

        }

        // provede detekci instalace CR formou pokusu o čtení verze z .NET manifestu

        /// <summary>
        /// Zjisti jestli je v systemu nainstalována korektní verze Crystal Reports. Ke zjisteni pouzije informace
        /// o verzi Crystal Reports, kterou využívá její aktuální instalace.
        /// </summary>
        /// <param name="fullStartUpFilePath">Plná cesta ke spustitelnému souboru aplikace.</param>
        /// <returns>True - pokud byl ve složce kde se nachazi exe soubor nalezen skript pro spusteni upgrade CR. False - pokud nebylo nutné provádět upgrade CR,
        /// nebo upgrade CR bylo neuspěšné</returns>
        public static bool ZjistiVerziCrystaluANainstalujVyssi(string fullStartUpFilePath)
        {
            // The result becomes true only when the install script was started and waited for;
            // every other path returns false.
            bool b = false;

            // Set only after both version strings are known; it decides whether the install script
            // runs.
            bool majiStejnouVerzi = false;

            //V cyklu hledame verzi CR nactenou v .NET manifestu
            if (System.IO.File.Exists(fullStartUpFilePath))
            {
                // Loads the application's own executable to list the assemblies it was built
                // against; the check is skipped entirely when the file does not exist.
                System.Reflection.AssemblyName[] AssemlyRefs = System.Reflection.Assembly.LoadFile(fullStartUpFilePath).GetReferencedAssemblies();

                // The sentinel means "no engine reference found". It stays in place when the loop
                // finds nothing, and the install branch below tests for it explicitly.
                string verzeCRManifest = "Neni potreba";
                System.Reflection.AssemblyName asn = null;
                // Every reference whose full name contains the engine assembly name overwrites
                // asn, so with several matches the last one in the list wins.
                foreach (System.Reflection.AssemblyName asm in AssemlyRefs)
                {
                    if (asm.FullName.IndexOf("CrystalDecisions.CrystalReports.Engine") > -1)
                    {
                        asn = asm;
                        verzeCRManifest = asm.Version.ToString();
                    }
                }

                // The start value differs from any real version string, so if no
                // SatelliteContractVersionAttribute is found the versions compare unequal.
                string verzeCRTezec = "A";
                try
                {
                    // Resolves the assembly by the referenced full name and reads its
                    // SatelliteContractVersionAttribute as the version actually installed. If no
                    // reference was found, asn is null, the access throws and the catch records
                    // the failure marker.
                    System.Reflection.Assembly ass = System.Reflection.Assembly.LoadWithPartialName(asn.FullName);
                    object[] o = ass.GetCustomAttributes(true);
                    foreach (object o1 in o)
                    {
                        if (o1 is System.Resources.SatelliteContractVersionAttribute)
                        {
                            verzeCRTezec = (((System.Resources.SatelliteContractVersionAttribute)o1).Version.ToString());
                            break;
                        }
                    }
                    // Creating a ReportDocument confirms that the engine can really be
                    // instantiated; if it throws, the catch replaces the version read above with
                    // the failure marker, forcing a mismatch.
                    vytvorCRReportDokument();
                }
                catch { verzeCRTezec = "chybka"; }


                // Plain string comparison: a manifest version of 13.0.2000.0 matches only an
                // attribute that formats to exactly the same text.
                majiStejnouVerzi = verzeCRTezec == verzeCRManifest;

                // The install runs only on a mismatch while the executable really references the
                // engine; an executable without that reference never triggers it.
                if (!majiStejnouVerzi && verzeCRManifest != "Neni potreba")
                {
                    //CR dll nemají stejnou verzi, které jsou v systému Pokusíme se je aktualizovat na vyšší.
                    nainstalujCR(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fullStartUpFilePath), @"CrystalReports\install.bat"));
                    // The result reports that the script was run; the script's exit code plays no
                    // part in it.
                    b = true;
                }
            }

            return b;
        }

        /// <summary>
        /// Nainstaluje Crystal Reports do pocitace.
        /// </summary>
        /// <param name="file">Install file. Cesta na .bat soubor</param>
        private static void nainstalujCR(string file)
        {
            // Builds the start info for the batch file given by full path.
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(file);
            // The process-wide current directory is saved so it can be put back after the child
            // has started.
            string tempwpath = System.Environment.CurrentDirectory;
            // With UseShellExecute false and no WorkingDirectory set, the child inherits the
            // current directory, so switching it here makes relative paths inside the script
            // resolve against the script's own folder.
            System.Environment.CurrentDirectory = System.IO.Path.GetDirectoryName(file);

            // Redirecting output and error streams requires UseShellExecute to be false.
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.ErrorDialog = true;
            // No console window is shown while the script runs.
            psi.CreateNoWindow = true;
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo = psi;
            p.Start();
            // Asynchronous reading keeps both redirected pipes drained so the script cannot block
            // on a full buffer; with no handlers attached, the lines are discarded.
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();


            // The directory is restored as soon as the process has started, since the child
            // already holds its own working directory.
            System.Environment.CurrentDirectory = tempwpath;
            // Blocks the calling thread until the script finishes, so the caller continues only
            // after the install attempt.
            p.WaitForExit();
        }



        /// <summary>
        /// Vrací true pokud je v Systemu nainstalována alespoň jedna verze ReportDokument dll Crystal Reports
        /// </summary>
        /// <returns></returns>
        public static bool IsCrystalReports()
        {
            // Stays false unless the test document can be created.
            bool res = false;


            try
            {
                // Any exception from creating the test document means the engine is unavailable.
                vytvorCRReportDokument();

                res = true;
            }
            catch (Exception)
            {
                // The logged message carries the user name and machine name joined by an
                // underscore, e.g. "jdoe_PC01"; the exception goes to the error log and the method
                // returns false.
                string zprava = string.Format("INFO:CrystalNotFound\nUživatel={0}", System.Environment.UserName + "_" + System.Environment.MachineName);
                CYVETOError.UserErrors(new OnlyErrorLogException(zprava));
            }
            return res;
        }



        /// <summary>
        /// Vytvori CrystalReport dokument (typ ReportDokument). Pokud existuje, chybova hlaska
        /// upozornuje na instalaci CR.
        /// </summary>
        private static void vytvorCRReportDokument()
        {
            // The document is created only to prove the engine loads and is disposed at once;
            // exceptions propagate to the callers, which both catch them.
            CrystalDecisions.CrystalReports.Engine.ReportDocument crRepDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            crRepDocument.Dispose();
            crRepDocument = null;
        }

        /// <summary>
        /// Uloží datový tok na disk
        /// </summary>
        /// <param name="sPath">cesta k souboru</param>
        /// <param name="buffer">obsah souboru</param>
        public static void SaveToDisk(string sPath, ref byte[] buffer)
        {

            // A read-only existing file is made writable first; XOR on a bit known to be set
            // clears exactly that bit and keeps every other attribute.
            if (System.IO.File.Exists(sPath))
                if ((System.IO.File.GetAttributes(sPath) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                    System.IO.File.SetAttributes(sPath, System.IO.File.GetAttributes(sPath) ^ System.IO.FileAttributes.ReadOnly);
            // FileMode.Create truncates an existing file or creates a new one, so the whole buffer
            // replaces any previous content.
            System.IO.FileStream stream = new System.IO.FileStream(sPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            writer.Write(buffer);
            writer.Close();
            stream.Close();
            // Because buffer is passed by ref, setting it to null drops the caller's reference to
            // the byte array as well.
            buffer = null;
        }

        /// <summary>
        /// Pripravi data pro tisk (jednodussi report s vlastnimi nazvy)
        /// </summary>
        /// <param name="dataOriginal">Puvodni datovy set</param>
        /// <param name="definiceSestavy">Objekt s definici Sestavy</param>
        /// <param name="reportDefinition">Objekt s definici reportu</param>
        /// <returns>Datovy set pripraveny na tisk</returns>
        public static DataSet PrepareGeneralReport(DataSet dataOriginal, ref CYVETO.Sestavy.DefiniceSestavy definiceSestavy, ref ReportDocument reportDefinition)
        {
            // Working reference to the grid settings; helpers receive it by ref and it is stored
            // back into definiceSestavy before returning.
            CYVETO.Sestavy.GeneralReport generalReport = definiceSestavy.GeneralReport;
            DataSet dsReport = new DataSet();
            // Only the first table of dataOriginal is reshaped; the new table keeps its name
            // because formula texts refer to fields as {TableName.index}.
            DataTable dtNew = new DataTable(dataOriginal.Tables[0].TableName);
            DataView dv = new DataView(dataOriginal.Tables[0]);
            // The grid filter is appended after a space to the view's row filter, which is empty
            // for a freshly created view.
            if (generalReport.GridDataFilter != null && generalReport.GridDataFilter.Length != 0)
                dv.RowFilter = dv.RowFilter + " " + generalReport.GridDataFilter;

            //assign Paper Oriantation for Header and Footer
            formatSections(ref reportDefinition, definiceSestavy.ReportPaperOrientation, generalReport);

            // Builds GridColumnsDefinition; every following step indexes rows and columns through
            // it, so it must run before any of them.
            setVisibilityGridColumns(ref generalReport, ref dv);

            //sortData
            if (definiceSestavy.GeneralReport.GridDataSort != null && definiceSestavy.GeneralReport.GridDataSort.Length > 0)
            {
                // An existing sort is extended with a comma, giving e.g. "Cena Desc,Nazev Asc";
                // otherwise the grid sort is used alone.
                if (dv.Sort.Length != 0)
                    dv.Sort = dv.Sort + "," + definiceSestavy.GeneralReport.GridDataSort;
                else
                    dv.Sort += definiceSestavy.GeneralReport.GridDataSort;
            }

            // Changes to this Hashtable go straight into the definition's formula values; it is
            // reassigned at the end only for clarity of flow.
            Hashtable formulaFieldsList = definiceSestavy.FormulaFields;

            if (dv.Sort != null && !dv.Sort.Length.Equals(0))
            {
                // Direction keywords become Czech words, then each source column name followed by
                // a space becomes its caption. Example: "Cena Desc" with caption "Unit price" for
                // Cena becomes "Unit price Sestupně". A name with no trailing space, such as the
                // last column without a direction, is left as is.
                string sort = dv.Sort.Trim().Replace(" Desc", " Sestupně").Replace(" Asc", " Vzestupně");
                for (int i = 0; i < generalReport.GridColumnsDefinition.GetLength(1); i++)
                    sort = sort.Replace(generalReport.GridColumnsDefinition[0, i] + " ", generalReport.GridColumnsDefinition[1, i] + " ");
                // The "sort" value is added or overwritten; when no sort exists, any earlier
                // "sort" value is left untouched.
                if (!formulaFieldsList.ContainsKey("sort"))
                    formulaFieldsList.Add("sort", "Třídění sestavy: " + sort);
                else
                    formulaFieldsList["sort"] = "Třídění sestavy: " + sort;
            }

            //text for filters
            string AgendaFilter = null;
            // AgendaFilter is declared just above; these three hold the texts combined into the
            // "filter" formula value.
            string DataFilter = null;
            string Filters = null;
            // The agenda filter text is used only for reports built on the general template and
            // only when it is non-blank.
            if (definiceSestavy.GeneralTemplate && definiceSestavy.GeneralReport.AgendaDataFilter != null && definiceSestavy.GeneralReport.AgendaDataFilter.Trim().Length > 0)
            {
                AgendaFilter = definiceSestavy.GeneralReport.AgendaDataFilter;
                // Only the text after the first ">>" is kept. Example: "Agenda >> Stav = 1" gives
                // " Stav = 1"; without ">>" the whole string stays.
                int i = AgendaFilter.IndexOf(">>");
                if (i < 0) i = 0; else i += 2;
                AgendaFilter = AgendaFilter.Substring(i, AgendaFilter.Length - i);
            }

            //what type of filter should be printed (AgendaFilter && DataFilter)
            if (definiceSestavy.ShowFilter)
            {
                // The current row filter of the view is turned into Czech wording for display.
                if (!dv.RowFilter.Length.Equals(0)) DataFilter = vratCSSynataxi(dv.RowFilter.Trim());
                string and = "";
                // The joining words appear only when both parts exist, so a single part prints
                // without a dangling conjunction.
                if (AgendaFilter != null && DataFilter != null) and = " a zároveň ";
                Filters = AgendaFilter + and + DataFilter;
                // A null part concatenates as empty text, so Filters holds just the parts that
                // exist.
                if (AgendaFilter != null || DataFilter != null)
                {
                    if (!formulaFieldsList.ContainsKey("filter"))
                        formulaFieldsList.Add("filter", "Filtr sestavy: " + Filters);
                    else
                        formulaFieldsList["filter"] = "Filtr sestavy: " + Filters;
                }
                else
                {
                    // With the filter display on but no filter at all, the report states that no
                    // filter applies.
                    if (!formulaFieldsList.ContainsKey("filter"))
                        formulaFieldsList.Add("filter", "Filtr sestavy: žádný");
                    else
                        formulaFieldsList["filter"] = "Filtr sestavy: žádný";
                }
            }
            else
            {
                // With the filter display off, an existing "filter" value is blanked; a missing
                // key is not added.
                if (formulaFieldsList.ContainsKey("filter")) formulaFieldsList["filter"] = "";
            }
            // Stores the same Hashtable back on the definition.
            definiceSestavy.FormulaFields = formulaFieldsList;

            //initialize array for store width of columns and presicion of numbers
            generalReport.GridColumnsNumberZero = new int[generalReport.GridColumnsDefinition.GetLength(1)];
            // The digit, decimal and width arrays, allocated together with GridColumnsNumberZero
            // just above, are recreated per call with one slot per column, so values from an
            // earlier preparation never carry over.
            generalReport.GridColumnsNumberDigits = new int[generalReport.GridColumnsDefinition.GetLength(1)];
            // Widths start at 0 and only grow in calculateColumnsWidth and setColumnsWidth.
            generalReport.GridColumnsWidth = new int[generalReport.GridColumnsDefinition.GetLength(1)];
            // Alignment per column, filled by insertRows and applied by activateColumns.
            CrystalDecisions.Shared.Alignment[] aAlign = new CrystalDecisions.Shared.Alignment[generalReport.GridColumnsDefinition.GetLength(1)];

            // Adds one column per grid column to dtNew and resets the summary flags in rows 2 and
            // 7 of the matrix; width calculation relies on these flags.
            createColumns(ref dtNew, ref dv, ref generalReport, ref definiceSestavy);

            //calculate width and number of digits for all columns
            calculateColumnsWidth(ref dv, ref generalReport, definiceSestavy.ReportPaperOrientation);

            //prepare data
            insertRows(ref dtNew, ref dv, ref generalReport, ref aAlign);

            //calculate how many columns could be printed
            generalReport.GridMaxNumOfColumns = calculateNumOfColumns(ref generalReport, definiceSestavy.ReportPaperOrientation);
            // At most 20 columns are printed, whatever the width calculation allows.
            if (generalReport.GridMaxNumOfColumns > 20) generalReport.GridMaxNumOfColumns = 20;

            //activate/deactivate and define columns
            activateColumns(ref reportDefinition, ref generalReport, ref dtNew, ref dv, aAlign);

            //active/unactive lines
            setReportGrid(ref reportDefinition, definiceSestavy.ReportPaperOrientation, generalReport.ShowReportGrid);

            //active/unactive frames
            setReportFrame(ref reportDefinition, definiceSestavy.ReportPaperOrientation, generalReport.ShowReportFrames);

            //Relativne jednoduchy fix - Pokud by se nevypisovaly zadne sumace, tak se schova Ftr
            if (generalReport.SummaryFields != null && generalReport.SummaryFields.Length > 0)
            {
                // Checks whether at least one summary field is among the columns actually printed
                // (index below GridMaxNumOfColumns). Example: SummaryFields {"Cena"} with Cena at
                // index 22 and 20 printable columns finds nothing.
                bool isSum = false;
                foreach (string s in generalReport.SummaryFields)
                {
                    for (int i = 0; i < generalReport.GridColumnsDefinition.GetLength(1); i++)
                    {
                        if (s.Equals(generalReport.GridColumnsDefinition[0, i]))
                        {
                            // A matching column past the printable count does not count as a
                            // printed sum.
                            if (i < generalReport.GridMaxNumOfColumns)
                            {
                                isSum = true;
                                break;
                            }
                        }
                    }
                    // The outer loop stops as soon as one printed sum column has been found.
                    if (isSum)
                    {
                        break;
                    }
                }

                // With no printed sum column the caption and the four sum lines of the report
                // footer are hidden, even though summary fields were configured.
                if (!isSum)
                {
                    // Looked up by name; if the section is missing the index falls back to 0.
                    int i = returnIndexOfSection("ReportFooter", reportDefinition);
                    reportDefinition.ReportDefinition.Sections[i].ReportObjects["txtSum"].ObjectFormat.EnableSuppress = true;
                    reportDefinition.ReportDefinition.Sections[i].ReportObjects["lnSumh"].ObjectFormat.EnableSuppress = true;
                    reportDefinition.ReportDefinition.Sections[i].ReportObjects["lnSumhL"].ObjectFormat.EnableSuppress = true;
                    reportDefinition.ReportDefinition.Sections[i].ReportObjects["lnSumd"].ObjectFormat.EnableSuppress = true;
                    reportDefinition.ReportDefinition.Sections[i].ReportObjects["lnSumdL"].ObjectFormat.EnableSuppress = true;
                }
            }


            //final set
            dsReport.Tables.Add(dtNew);
            // Any further tables are moved unchanged into the result; each is removed from
            // dataOriginal first because a DataTable can belong to only one DataSet, so
            // dataOriginal keeps only its first table afterwards.
            if (dataOriginal.Tables.Count > 1)
            {
                DataTable dtCopy = null;
                while (dataOriginal.Tables.Count > 1)
                {
                    // Index 1 is taken repeatedly because every removal shifts the remaining
                    // tables down.
                    dtCopy = dataOriginal.Tables[1];
                    dataOriginal.Tables.Remove(dtCopy);
                    dsReport.Tables.Add(dtCopy);
                }
                dtCopy = null;
            }

            // Writes the updated grid settings, including widths and the printable column count,
            // back onto the definition.
            definiceSestavy.GeneralReport = generalReport;
            // The result holds the reshaped first table followed by the moved extra tables.
            return dsReport;
        }

        /// <summary>
        /// Vytvori sloupce v novem datasetu
        /// </summary>
        /// <param name="dtNew">novy datovy set</param>
        /// <param name="dv">puvodni datovy set</param>
        /// <param name="generalReport">objekt GeneralReport</param>
        /// <param name="definiceSestavy">definice sestavy</param>
        private static void createColumns(ref DataTable dtNew, ref DataView dv, ref CYVETO.Sestavy.GeneralReport generalReport, ref CYVETO.Sestavy.DefiniceSestavy definiceSestavy)
        {
            //create columns in new datatable
            for (int i = 0; i < generalReport.GridColumnsDefinition.GetLength(1); i++)
            {
                // Under the general template columns are named "0", "1", ... and are all strings.
                // Otherwise yes/no columns (row 5 "1"), booleans and dates become strings because
                // insertRows writes "Ano"/"Ne" and formatted dates into them; other columns keep
                // the source type.
                if (definiceSestavy.GeneralTemplate)
                    dtNew.Columns.Add(i.ToString(), System.Type.GetType("System.String"));
                else if (generalReport.GridColumnsDefinition[5, i] == "1" || dv.Table.Columns[generalReport.GridColumnsDefinition[0, i]].DataType == typeof(bool) || dv.Table.Columns[generalReport.GridColumnsDefinition[0, i]].DataType == typeof(DateTime))
                    dtNew.Columns.Add(dv.Table.Columns[generalReport.GridColumnsDefinition[0, i]].ColumnName, System.Type.GetType("System.String"));
                else
                    dtNew.Columns.Add(dv.Table.Columns[generalReport.GridColumnsDefinition[0, i]].ColumnName, dv.Table.Columns[generalReport.GridColumnsDefinition[0, i]].DataType);

                //initialize calculation for summary as unable
                generalReport.GridColumnsDefinition[2, i] = "0";
                // Row 2 marks a summed column and row 7 tracks whether its total width was
                // measured; both start as "0".
                generalReport.GridColumnsDefinition[7, i] = "0";

                //for columns with data type maybe able for measure
                if (generalReport.SummaryFields != null && generalReport.SummaryFields.Length > 0)
                {
                    // An exact name match makes the column summed: row 2 "1" and row 7 "-1",
                    // meaning the total still has to be measured; calculateColumnsWidth switches
                    // it to "1".
                    for (int n = 0; n < generalReport.SummaryFields.Length; n++)
                    {
                        if (generalReport.SummaryFields[n] == generalReport.GridColumnsDefinition[0, i])
                        {
                            generalReport.GridColumnsDefinition[2, i] = "1";
                            generalReport.GridColumnsDefinition[7, i] = "-1";
                            break;
                        }
                    }
                }

                //for columns with data type as Bool make possible translate into Czech
                generalReport.GridColumnsDefinition[3, i] = "0";
                generalReport.GridColumnsDefinition[4, i] = "1";

            }
        }

        /// <summary>
        /// Vypocita jakou sirku by sloupce potrevbovaly
        /// </summary>
        /// <param name="dv">puvodni datove sety</param>
        /// <param name="generalReport">objekt GeneralReport</param>
        /// <param name="reportPaperOrientation">orientace papiru</param>
        private static void calculateColumnsWidth(ref DataView dv, ref CYVETO.Sestavy.GeneralReport generalReport, ReportPaperOrientations reportPaperOrientation)
        {
            // Widths are in Crystal Reports layout units (twips); 10100 is the usable portrait
            // width and 14800 the landscape one.
            int rMaxWidth = 10100;
            if (reportPaperOrientation.Equals(ReportPaperOrientations.Landscape))
                rMaxWidth = 14800;
            // Every row of the filtered view is measured; each column keeps the largest width
            // seen.
            for (int iR = 0; iR < dv.Count; iR++)
            {
                for (int iC = 0; iC < generalReport.GridColumnsDefinition.GetLength(1); iC++)
                {
                    // Stays 0 for summed columns once their total has been measured, so later rows
                    // do not change their width.
                    int iCWidth = 0;
                    // The type name string drives every branch below.
                    string sDataType = dv.Table.Columns[generalReport.GridColumnsDefinition[0, iC]].DataType.ToString();
                    if (sDataType.Equals("System.DateTime"))
                    {
                        // Dates get a fixed width instead of being measured.
                        iCWidth = 900;
                    }
                    else
                    {
                        // Row 6 keeps the longest text length seen for the column, as a string;
                        // insertRows uses it to choose the alignment of string columns.
                        if (Convert.ToInt32(generalReport.GridColumnsDefinition[6, iC]) < Convert.ToString(dv[iR][generalReport.GridColumnsDefinition[0, iC]]).Length)
                            generalReport.GridColumnsDefinition[6, iC] = Convert.ToString(dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString().Length);
                        // Summed columns are sized by their total instead of by individual values,
                        // and only on the first row.
                        if (generalReport.GridColumnsDefinition[2, iC] == "1")
                        {
                            if (generalReport.GridColumnsDefinition[7, iC] == "-1")
                            {
                                // Sums of positive and of negative values are computed over all
                                // rows of the underlying table, not only the rows passing the
                                // view's filter.
                                object posWitdh = dv.Table.Compute(string.Format("sum({0})", generalReport.GridColumnsDefinition[0, iC]), string.Format("{0} > 0", generalReport.GridColumnsDefinition[0, iC]));
                                object negWitdh = dv.Table.Compute(string.Format("sum({0})", generalReport.GridColumnsDefinition[0, iC]), string.Format("{0} < 0", generalReport.GridColumnsDefinition[0, iC]));

                                // The longer of the two totals as text decides the width. Example:
                                // positives 1250.5 and negatives -30 keep "1250.5".
                                if (Convert.ToString(posWitdh).Length < Convert.ToString(negWitdh).Length) posWitdh = negWitdh;
                                // For "1250.5" this gives five digits at 120 plus the point at 50,
                                // i.e. 650.
                                iCWidth = calculateColumnWidth(Convert.ToString(posWitdh).TrimEnd(), 50, 140, 95, 120);
                                // Marks the total as measured so the sums are computed only once
                                // per column.
                                generalReport.GridColumnsDefinition[7, iC] = "1";
                            }
                        }
                        else
                            iCWidth = calculateColumnWidth(Convert.ToString(dv[iR][generalReport.GridColumnsDefinition[0, iC]]).TrimEnd(), 50, 140, 95, 120);
                    }
                    // A width above the page limit is clamped: portrait to 10000, landscape to the
                    // full 14800.
                    if (iCWidth > rMaxWidth)
                    {
                        if (reportPaperOrientation.Equals(ReportPaperOrientations.Portrait))
                            generalReport.GridColumnsWidth[iC] = 10000;
                        else
                            generalReport.GridColumnsWidth[iC] = rMaxWidth;
                    }

                    else
                    {
                        // Otherwise the column keeps the largest width measured so far.
                        if (generalReport.GridColumnsWidth[iC] < iCWidth)
                            generalReport.GridColumnsWidth[iC] = iCWidth;
                    }
                    //calculate presition of double numbers
                    if ((sDataType.Equals("System.Int16") || sDataType.Equals("System.Int32") || sDataType.Equals("System.Int64") || sDataType.Equals("System.Byte")) && dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString() != "")
                    {
                        // Integer columns record their longest digit count; empty values are
                        // skipped.
                        calculateCountOfDigits(iR, iC, "Int", ref dv, ref generalReport);
                    }
                    // Floating and decimal columns record both integer digits and decimal places.
                    if (sDataType.Equals("System.Single") || sDataType.Equals("System.Decimal") || sDataType.Equals("System.Double"))
                    {
                        // Empty values of these types are measured too and give 0, which never
                        // raises the stored maximum.
                        calculateCountOfDigits(iR, iC, sDataType, ref dv, ref generalReport);
                        calculateCountOfDesDigits(iR, iC, ref dv, ref generalReport);
                    }
                }
            }

            // Finally widens any column whose caption needs more room than its data.
            setColumnsWidth(ref generalReport);
        }

        /// <summary>
        /// Vypocita sirku sloupce
        /// </summary>
        /// <param name="sHodnota">hodnota k proverce</param>
        /// <param name="iSmall">napr. konstati</param>
        /// <param name="iBig">napr. konstanta</param>
        /// <param name="iLower">napr. konstanta</param>
        /// <param name="iUpper">napr. konstanta</param>
        /// <returns>sirku sloupce</returns>
        private static int calculateColumnWidth(string sHodnota, int iSmall, int iBig, int iLower, int iUpper)
        {
            // Estimates text width from character classes: narrow characters cost iSmall, M and W
            // cost iBig, characters equal to their upper case (capitals, digits) and m or w cost
            // iUpper, and the rest cost iLower. Example with 50, 140, 95, 120: "Ab," gives 120 +
            // 95 + 50 = 265.
            string l = "iI .,+-lj!'|:;][{}()*";
            string h = "MW";
            int iW = 0;
            // A null value has width 0.
            if (sHodnota != null)
            {
                for (int i = 0; i < sHodnota.Length; i++)
                {
                    if (l.IndexOf(sHodnota.Substring(i, 1), 0, l.Length) > -1)
                        iW += iSmall;
                    else
                    {
                        if (h.IndexOf(sHodnota.Substring(i, 1), 0, h.Length) > -1)
                            iW += iBig;
                        else
                        {
                            // Digits and symbols not in the narrow list equal their upper case, so
                            // they count as capitals.
                            if (sHodnota.Substring(i, 1).Equals(sHodnota.Substring(i, 1).ToUpper()) || "mw".IndexOf(sHodnota.Substring(i, 1), 0, 2) > -1)
                                iW += iUpper;
                            else
                                iW += iLower;

                        }
                    }
                }

            }
            return iW;
        }

        /// <summary>
        /// Vypocita presnost cisla
        /// </summary>
        /// <param name="iR">iterace radku</param>
        /// <param name="iC">iterace sloupce</param>
        /// <param name="sTyp">datovy typ</param>
        /// <param name="dv">original dataset</param>
        /// <param name="generalReport">object generalReport</param>
        private static void calculateCountOfDigits(int iR, int iC, string sTyp, ref DataView dv, ref CYVETO.Sestavy.GeneralReport generalReport)
        {
            // Stays 0 for an unknown type name, which leaves the stored maximum unchanged.
            int iDig = 0;
            switch (sTyp)
            {
                // For non-integer types only the part before the decimal separator counts.
                // Example: "-123.45" gives "-123", length 4, so the sign is included.
                case "System.Single":
                    iDig = returnFullNumber(dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString()).Length;
                    break;
                case "System.Decimal":
                    iDig = returnFullNumber(dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString()).Length;
                    break;
                case "System.Double":
                    iDig = returnFullNumber(dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString()).Length;
                    break;
                // Integers use the full text length, sign included: -450 counts as 4.
                case "Int":
                    iDig = Convert.ToString(dv[iR][generalReport.GridColumnsDefinition[0, iC]]).ToString().Length;
                    break;
            }
            // The array keeps the maximum digit count over all rows.
            if (generalReport.GridColumnsNumberDigits[iC] < iDig)
            {
                generalReport.GridColumnsNumberDigits[iC] = iDig;
            }
        }

        /// <summary>
        /// Vypocita maximalni pocet desetinnych mist v hodnote
        /// </summary>
        /// <param name="iR">iterace radku</param>
        /// <param name="iC">iterace sloupce</param>
        /// <param name="dv">puvodni datovy set (data stranky)</param>
        /// <param name="generalReport">objekt GeneralReport</param>
        private static void calculateCountOfDesDigits(int iR, int iC, ref DataView dv, ref CYVETO.Sestavy.GeneralReport generalReport)
        {
            // Formatting 1/3 in the current culture shows whether it uses a comma or a point as
            // the decimal separator; the value text below is produced with the same culture.
            Decimal d = 1;
            Decimal t = 3;
            string s = ((d / t).ToString().LastIndexOf(",") == -1 ? "." : (","));
            string v = dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString();
            int i = 0;
            // Digits after the last separator are counted. Example with a comma separator:
            // "12,345" gives 3; without a separator i stays -1, which never exceeds the stored
            // value.
            i = v.LastIndexOf(s);
            if (i != -1) i = v.Substring(i + 1).Length;
            // Keeps the largest number of decimal places seen; activateColumns uses it for numeric
            // formatting.
            if (generalReport.GridColumnsNumberZero[iC] < i) generalReport.GridColumnsNumberZero[iC] = i;
        }

        /// <summary>
        /// vrátí plnou hodnotu bez desetinných míst
        /// </summary>
        /// <param name="sNumber">číslo</param>
        /// <returns>celé číslo bez desetinných míst</returns>
        private static string returnFullNumber(string sNumber)
        {
            Decimal d = 1;
            Decimal t = 3;
            // Uses the same culture check as calculateCountOfDesDigits to find the decimal
            // separator.
            string s = ((d / t).ToString().LastIndexOf(",") == -1 ? "." : (","));
            int i = 0;
            i = sNumber.LastIndexOf(s);
            // Everything from the last separator on is dropped; text with no separator is returned
            // whole.
            if (i != -1) sNumber = sNumber.Substring(0, i);
            return sNumber;

        }

        /// <summary>
        /// nastaví celkové šířky sloupců
        /// </summary>
        /// <param name="generalReport">objekt GeneralReport</param>
        private static void setColumnsWidth(ref CYVETO.Sestavy.GeneralReport generalReport)
        {
            // Captions are measured with larger per-character costs than data values.
            int iW = 0;
            for (int iC = 0; iC < generalReport.GridColumnsWidth.Length; iC++)
            {
                // Example: caption "Cena" costs 130 + 120 + 120 + 120 = 490, so a data width of
                // 400 grows to 490.
                iW = calculateColumnWidth(generalReport.GridColumnsDefinition[1, iC].ToString().Trim(), 60, 160, 120, 130);
                if (iW > generalReport.GridColumnsWidth[iC])
                {
                    generalReport.GridColumnsWidth[iC] = iW;
                }
            }
        }

        /// <summary>
        /// vloží řádky do dtaset
        /// </summary>
        /// <param name="dtNew">nový dataset</param>
        /// <param name="dv">Vstupní dataset</param>
        /// <param name="generalReport">objekt GeneralReport</param>
        /// <param name="aAlign">pole zarovnání</param>
        private static void insertRows(ref DataTable dtNew, ref DataView dv, ref CYVETO.Sestavy.GeneralReport generalReport, ref CrystalDecisions.Shared.Alignment[] aAlign)
        {
            // One output row per view row, in view order, so the sort set earlier carries into the
            // report.
            for (int iR = 0; iR < dv.Count; iR++)
            {
                DataRow dr = dtNew.NewRow();
                for (int iC = 0; iC < generalReport.GridColumnsDefinition.GetLength(1); iC++)
                {
                    // The raw value is copied first; the type checks below overwrite it where the
                    // report needs text.
                    dr[iC] = dv[iR][generalReport.GridColumnsDefinition[0, iC]];

                    // The branches below are independent ifs, and each sets the alignment array
                    // for the whole column, so the last row processed decides a column's final
                    // alignment.
                    string sDT = dv.Table.Columns[generalReport.GridColumnsDefinition[0, iC]].DataType.ToString();
                    // Byte arrays are written as text and left-aligned.
                    if (sDT.Equals("System.Byte[]"))
                    {
                        dr[iC] = Convert.ToString(dv[iR][generalReport.GridColumnsDefinition[0, iC]]);
                        aAlign[iC] = Alignment.LeftAlign;
                    }
                    if (sDT.Equals("System.String"))
                    {
                        dr[iC] = Convert.ToString(dv[iR][generalReport.GridColumnsDefinition[0, iC]]);
                        // String columns whose longest value exceeds 3 characters are
                        // left-aligned; shorter codes are centered.
                        if (Convert.ToInt32(generalReport.GridColumnsDefinition[6, iC]) > 3)
                            aAlign[iC] = Alignment.LeftAlign;
                        else
                            aAlign[iC] = Alignment.HorizontalCenterAlign;
                    }
                    if (sDT.Equals("System.Char"))
                    {
                        dr[iC] = Convert.ToChar(dv[iR][generalReport.GridColumnsDefinition[0, iC]]);
                        aAlign[iC] = Alignment.LeftAlign;
                    }
                    // Dates become day.month.year text, and empty dates become an empty string;
                    // the column was created as a string for this.
                    if (sDT.Equals("System.DateTime"))
                    {
                        if (dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString() != "")
                            dr[iC] = returnFormatedDate(Convert.ToDateTime(dv[iR][generalReport.GridColumnsDefinition[0, iC]]));
                        else
                            dr[iC] = "";
                        aAlign[iC] = Alignment.HorizontalCenterAlign;
                    }
                    // Non-integer numbers are right-aligned only when the value is not empty.
                    if ((sDT.Equals("System.Single") || sDT.Equals("System.Decimal") || sDT.Equals("System.Double")) && dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString() != "")
                        aAlign[iC] = Alignment.RightAlign;
                    // Integers, bytes and booleans may be shown as yes/no words depending on row 5
                    // of the matrix or the boolean type.
                    if (sDT.Equals("System.Int16") || sDT.Equals("System.Int32") || sDT.Equals("System.Int64") || sDT.Equals("System.Boolean") || sDT.Equals("System.Byte"))
                    {
                        // An empty value in a yes/no column prints "Ne"; in other columns the
                        // copied value stays.
                        if (dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString().Equals(""))
                        {
                            if (generalReport.GridColumnsDefinition[5, iC].Equals("1"))
                            {
                                dr[iC] = "Ne";
                                aAlign[iC] = Alignment.HorizontalCenterAlign;
                            }
                        }
                        else
                        {
                            // "0", "false" and "ne" (any case) give "Ne"; any other value gives
                            // "Ano".
                            if (generalReport.GridColumnsDefinition[5, iC].Equals("1") || sDT.Equals("System.Boolean"))
                            {
                                if (dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString().Equals("0") || dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString().ToLower().Equals("false") || dv[iR][generalReport.GridColumnsDefinition[0, iC]].ToString().ToLower().Equals("ne"))
                                    dr[iC] = "Ne";
                                else
                                    dr[iC] = "Ano";
                                aAlign[iC] = Alignment.HorizontalCenterAlign;
                            }
                            else
                            {
                                // Plain integers keep their value and are right-aligned.
                                dr[iC] = dv[iR][generalReport.GridColumnsDefinition[0, iC]];
                                aAlign[iC] = Alignment.RightAlign;
                            }
                        }
                    }
                }
                // The row is added after all columns are filled.
                dtNew.Rows.Add(dr);
            }
        }

        /// <summary>
        /// formatovat datum do ceme formatu
        /// </summary>
        /// <param name="dDatum">datum ke zpracovani</param>
        /// <returns>datum</returns>
        private static string returnFormatedDate(DateTime dDatum)
        {
            string dd = "";
            string mm = "";
            string yy = "";
            // Day and month are padded to two digits, e.g. day 5 and month 3 give "05" and "03";
            // the year is written unpadded.
            dd = dDatum.Day.ToString().Length == 1 ? "0" + dDatum.Day.ToString() : dDatum.Day.ToString();
            mm = dDatum.Month.ToString().Length == 1 ? "0" + dDatum.Month.ToString() : dDatum.Month.ToString();
            yy = dDatum.Year.ToString();
            // The parts are joined with points as day.month.year.
            return dd + "." + mm + "." + yy;
        }

        /// <summary>
        /// spocitá kolik sloupců se vejde do sestavy
        /// </summary>
        /// <param name="generalReport">objekt GeneralReport</param>
        /// <param name="reportPaperOrientation">orientace papíru</param>
        /// <returns>maximální počet sloupců</returns>
        private static int calculateNumOfColumns(ref CYVETO.Sestavy.GeneralReport generalReport, ReportPaperOrientations reportPaperOrientation)
        {
            // Starts from the usable page width for the orientation.
            int rPlocha = 10100;
            if (reportPaperOrientation.Equals(ReportPaperOrientations.Landscape))
                rPlocha = 14800;

            int r = rPlocha;
            // 60 units are reserved for the left margin and again after each column, matching the
            // spacing used in activateColumns.
            r -= 60;
            int iM = 0;
            for (iM = 0; iM < generalReport.GridColumnsDefinition.GetLength(1); iM++)
            {
                // Wide columns are counted at 85% and columns between 2500 and 3998 at 90%,
                // because activateColumns also shrinks their header width; widths of exactly 3999
                // or 4000 count in full.
                if (generalReport.GridColumnsWidth[iM] > 4000)
                    r -= Convert.ToInt32(generalReport.GridColumnsWidth[iM] * Convert.ToDouble(0.85));
                else
                {
                    if (generalReport.GridColumnsWidth[iM] > 2500 && generalReport.GridColumnsWidth[iM] < 3999)
                        r -= Convert.ToInt32(generalReport.GridColumnsWidth[iM] * Convert.ToDouble(0.9));
                    else
                        r -= generalReport.GridColumnsWidth[iM];
                }
                r -= 60;
                // The loop stops at the first column that no longer fits, so iM is the count of
                // columns that fit. Example portrait: r = 10040; widths 4000, 3000, 3000 leave
                // 460; a fourth 1000-wide column drives r below 0 and 3 is returned.
                if (r < 0)
                {
                    break;
                }
            }
            // When every column fits, iM equals the column count.
            return iM;
        }

        /// <summary>
        /// Aktivuje sloupce v sestqvě
        /// </summary>
        /// <param name="reportDefinition">Definice reportu</param>
        /// <param name="generalReport">generalReport</param>
        /// <param name="dtNew">Pripraveny datovy set</param>
        /// <param name="dv">dataview (vyfiltrovany)</param>
        /// <param name="aAlign">pole se zarovnanim sloupcu</param>
        private static void activateColumns(ref ReportDocument reportDefinition, ref CYVETO.Sestavy.GeneralReport generalReport, ref DataTable dtNew, ref DataView dv, CrystalDecisions.Shared.Alignment[] aAlign)
        {
            // Formula fields named d{i} hold the detail value of column i, p{i} its caption, and
            // s{i}/ds{i} its running sum and footer total.
            FormulaFieldDefinitions v = reportDefinition.DataDefinition.FormulaFields;
            // Only columns up to the smaller of the column count and the printable count get
            // formulas.
            for (int iC = 0; iC < (generalReport.GridColumnsDefinition.GetLength(1) < generalReport.GridMaxNumOfColumns ? generalReport.GridColumnsDefinition.GetLength(1) : generalReport.GridMaxNumOfColumns); iC++)
            {
                string sDataType = dv.Table.Columns[generalReport.GridColumnsDefinition[0, iC]].DataType.ToString();
                if (sDataType.Equals("System.DateTime"))
                {
                    // Date columns point at the string field of dtNew, wrapped in parentheses.
                    v["d" + Convert.ToString(iC)].Text = "({" + dtNew.TableName + "." + Convert.ToString(iC) + "})";
                }
                else
                {
                    if (sDataType.Equals("System.Double") || sDataType.Equals("System.Single") || sDataType.Equals("System.Decimal") || sDataType.Equals("System.Int16") || sDataType.Equals("System.Boolean") || sDataType.Equals("System.Int32") || sDataType.Equals("System.Int64"))
                    {
                        // Yes/no columns hold "Ano"/"Ne" strings, so they reference the field
                        // directly.
                        if (generalReport.GridColumnsDefinition[5, iC].Equals("1"))
                        {
                            v["d" + Convert.ToString(iC)].Text = "{" + dtNew.TableName + "." + Convert.ToString(iC) + "}";
                        }
                        else
                        {
                            if (sDataType != "System.Boolean")
                            {
                                // Other numeric columns reference their field in parentheses.
                                v["d" + Convert.ToString(iC)].Text = "({" + dtNew.TableName + "." + Convert.ToString(iC) + "})";
                                if (generalReport.GridColumnsDefinition[2, iC].Equals("1"))
                                {
                                    if (generalReport.SummaryFields != null && generalReport.SummaryFields.Length > 0)
                                    {
                                        // For summed columns s{i} adds the printed value to a
                                        // shared number variable while records print, but only
                                        // when the detail text is numeric. Example iC = 2: "shared
                                        // numberVar ds2 ; WhilePrintingRecords ; if NumericText
                                        // ({@d2}) then ds2 := ds2 +ToNumber({@d2});".
                                        v["s" + Convert.ToString(iC)].Text = "shared numberVar ds" + Convert.ToString(iC) + " ; WhilePrintingRecords ; if NumericText ({@d" + Convert.ToString(iC) + "}) then ds" + Convert.ToString(iC) + " :=  ds" + Convert.ToString(iC) + " +ToNumber({@d" + Convert.ToString(iC) + "});";
                                        // ds{i} reads the same shared variable, so the report
                                        // footer shows the accumulated total.
                                        v["ds" + Convert.ToString(iC)].Text = "shared numberVar ds" + Convert.ToString(iC) + " ; ds" + Convert.ToString(iC);
                                    }
                                }
                            }
                            else
                            {
                                // Boolean columns without the yes/no flag still hold "Ano"/"Ne"
                                // text written by insertRows, so the field is referenced directly.
                                v["d" + Convert.ToString(iC)].Text = "{" + dtNew.TableName + "." + Convert.ToString(iC) + "}";
                            }
                        }
                    }
                    else
                    {
                        // Non-numeric columns such as strings reference the field directly.
                        v["d" + Convert.ToString(iC)].Text = "{" + dtNew.TableName + "." + Convert.ToString(iC) + "}";
                    }
                }
            }

            // Captions are written as string-literal formulas in single quotes, one per printed
            // column.
            for (int iC = 0; iC < (generalReport.GridColumnsDefinition.GetLength(1) < generalReport.GridMaxNumOfColumns ? generalReport.GridColumnsDefinition.GetLength(1) : generalReport.GridMaxNumOfColumns); iC++)
                v["p" + Convert.ToString(iC)].Text = " '" + generalReport.GridColumnsDefinition[1, iC] + "' ";

            v = null;


            // Section indices are looked up by name; a missing name resolves to 0.
            int iIndexDet = returnIndexOfSection("Detail", reportDefinition);
            int iIndexPH = returnIndexOfSection("PageHeader", reportDefinition);
            int iIndexRF = returnIndexOfSection("ReportFooter", reportDefinition);

            //enable/disable columns and define alignment
            for (int iC = 0; iC < (aAlign.Length > generalReport.GridMaxNumOfColumns ? generalReport.GridMaxNumOfColumns : aAlign.Length); iC++)
            {
                // The source column type decides the numeric or date formatting below.
                string sDataType = dv.Table.Columns[generalReport.GridColumnsDefinition[0, iC]].DataType.ToString();
                // The object names use the same zero-based index as the formula fields, so d0 and
                // p0 are the first column.
                FieldObject cD = (reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["d" + Convert.ToString(iC + 1 - 1)] as FieldObject);
                FieldObject cP = (reportDefinition.ReportDefinition.Sections[iIndexPH].ReportObjects["p" + Convert.ToString(iC + 1 - 1)] as FieldObject);

                // Without summaries cS points at the detail field, so the assignments to cS later
                // only repeat the detail field's values.
                FieldObject cS;
                if (generalReport.SummaryFields != null && generalReport.SummaryFields.Length > 0)
                    cS = (reportDefinition.ReportDefinition.Sections[iIndexRF].ReportObjects["ds" + Convert.ToString(iC + 1 - 1)] as FieldObject);
                else
                    cS = cD;

                // Detail value and caption share the alignment collected in insertRows.
                cD.ObjectFormat.HorizontalAlignment = aAlign[iC];
                cP.ObjectFormat.HorizontalAlignment = aAlign[iC];

                // Floating and integer columns round to a billionth and show as many decimal
                // places as the data had; integers never get a decimal count, so they show 0
                // places. Formatting errors are ignored.
                if (sDataType.Equals("System.Double") || sDataType.Equals("System.Single") || sDataType.Equals("System.Int16") || sDataType.Equals("System.Int32") || sDataType.Equals("System.Int64"))
                {
                    try
                    {
                        cD.FieldFormat.NumericFormat.RoundingFormat = CrystalDecisions.Shared.RoundingFormat.RoundToBillionth;
                        cD.FieldFormat.NumericFormat.DecimalPlaces = Convert.ToInt16(generalReport.GridColumnsNumberZero[iC]);
                        if (generalReport.SummaryFields != null && generalReport.SummaryFields.Length > 0)
                        {
                            cS.FieldFormat.NumericFormat.RoundingFormat = CrystalDecisions.Shared.RoundingFormat.RoundToBillionth;
                            cS.FieldFormat.NumericFormat.DecimalPlaces = Convert.ToInt16(generalReport.GridColumnsNumberZero[iC]);
                        }
                    }
                    catch
                    {
                        //nothing
                    }
                }
                else
                {
                    // Decimal columns show at least 2 decimal places: a measured 0 or 1 gives 2, a
                    // measured 4 gives 4.
                    if (sDataType.Equals("System.Decimal"))
                    {
                        try
                        {
                            cD.FieldFormat.NumericFormat.RoundingFormat = CrystalDecisions.Shared.RoundingFormat.RoundToBillionth;
                            if (Convert.ToInt16(generalReport.GridColumnsNumberZero[iC]) < 2)
                                cD.FieldFormat.NumericFormat.DecimalPlaces = Convert.ToInt16(2);
                            else
                                cD.FieldFormat.NumericFormat.DecimalPlaces = Convert.ToInt16(generalReport.GridColumnsNumberZero[iC]);

                            if (generalReport.SummaryFields != null && generalReport.SummaryFields.Length > 0)
                            {
                                cS.FieldFormat.NumericFormat.RoundingFormat = CrystalDecisions.Shared.RoundingFormat.RoundToBillionth;
                                if (Convert.ToInt16(generalReport.GridColumnsNumberZero[iC]) < 2)
                                    cS.FieldFormat.NumericFormat.DecimalPlaces = Convert.ToInt16(2);
                                else
                                    cS.FieldFormat.NumericFormat.DecimalPlaces = Convert.ToInt16(generalReport.GridColumnsNumberZero[iC]);
                            }
                        }
                        catch
                        {
                            //nothing
                        }
                    }
                    else if (sDataType.Equals("System.DateTime"))
                    {
                        // The date format is applied only when the field's value type is a date.
                        if (cD.DataSource.ValueType.Equals(FieldValueType.DateField))
                        {
                            cD.FieldFormat.DateFormat.DayFormat = CrystalDecisions.Shared.DayFormat.LeadingZeroNumericDay;
                            cD.FieldFormat.DateFormat.MonthFormat = CrystalDecisions.Shared.MonthFormat.LeadingZeroNumericMonth;
                            cD.FieldFormat.DateFormat.YearFormat = CrystalDecisions.Shared.YearFormat.LongYear;
                        }

                    }
                }
            }

            //enable/disable columns and set width and x position of columns
            int xPos = 60;
            // Columns are laid out left to right starting at x = 60; each step adds the header
            // width plus a 60 gap.
            for (int iC = 0; iC < (generalReport.GridColumnsWidth.Length > generalReport.GridMaxNumOfColumns ? generalReport.GridMaxNumOfColumns : generalReport.GridColumnsWidth.Length); iC++)
            {
                FieldObject cD = (reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["d" + Convert.ToString(iC + 1 - 1)] as FieldObject);
                FieldObject cS;
                if (generalReport.SummaryFields != null && generalReport.SummaryFields.Length > 0)
                    cS = (reportDefinition.ReportDefinition.Sections[iIndexRF].ReportObjects["ds" + Convert.ToString(iC + 1 - 1)] as FieldObject);
                else
                    cS = cD;
                // Detail and sum fields start at the same x position.
                cD.Left = xPos;
                cS.Left = xPos;

                // Detail and sum fields keep the full calculated width.
                cD.Width = generalReport.GridColumnsWidth[iC];
                if (generalReport.SummaryFields != null && generalReport.SummaryFields.Length > 0)
                    cS.Width = generalReport.GridColumnsWidth[iC];
                // cD is reused for the caption field of the page header.
                cD = (reportDefinition.ReportDefinition.Sections[iIndexPH].ReportObjects["p" + Convert.ToString(iC + 1 - 1)] as FieldObject);
                cD.Left = xPos;
                cD.Color = System.Drawing.Color.Black;
                // Wide caption fields are shrunk and the reduced width is written back into
                // GridColumnsWidth. Example: width 5000 becomes 4400, so the next column starts
                // 4460 further right.
                if (generalReport.GridColumnsWidth[iC] > 4000)
                {
                    generalReport.GridColumnsWidth[iC] = Convert.ToInt16(generalReport.GridColumnsWidth[iC] * Convert.ToDouble(0.88));
                    cD.Width = generalReport.GridColumnsWidth[iC];
                }
                else
                {
                    // Widths between 2500 and 3998 shrink to 90%, e.g. 3000 becomes 2700.
                    if (generalReport.GridColumnsWidth[iC] > 2500 && generalReport.GridColumnsWidth[iC] < 3999)
                    {
                        generalReport.GridColumnsWidth[iC] = Convert.ToInt16(generalReport.GridColumnsWidth[iC] * Convert.ToDouble(0.9));
                        cD.Width = generalReport.GridColumnsWidth[iC];
                    }
                    else
                        cD.Width = generalReport.GridColumnsWidth[iC];
                }

                // The next column starts after this caption field's width plus the 60 gap.
                xPos += cD.Width + 60;
            }
        }

        /// <summary>
        /// Vrátí číslo sekce podle zadaného názvu sekce
        /// </summary>
        /// <param name="sJmenoSekce">jméno sekce</param>
        /// <param name="reportDefinition">objekt definice reportu</param>
        /// <returns>poradove cislo sekce</returns>
        static int returnIndexOfSection(string sJmenoSekce, ReportDocument reportDefinition)
        {
            // Stays 0 when no section matches, so callers then address objects in the first
            // section.
            int iI = 0;
            for (int i = 0; i < reportDefinition.ReportDefinition.Sections.Count; i++)
            {
                // Names are compared exactly and the first match wins.
                if (reportDefinition.ReportDefinition.Sections[i].Name.Equals(sJmenoSekce))
                {
                    iI = i;
                    break;
                }
            }
            return iI;
        }

        /// <summary>
        /// Formátuje sekce podle zadané hodnoty orientace
        /// </summary>
        /// <param name="reportDefinition">definice reportu</param>
        /// <param name="reportPaperOrientation">orientace papíru</param>
        /// <param name="generalReport">Number pro "textovy popisek sestavy" v FormulaFields , 
        /// schovava textove popisky separatory pro prazdny header a titulek pokud v sestave nejsou nazvany</param>
        private static void formatSections(ref ReportDocument reportDefinition, ReportPaperOrientations reportPaperOrientation, CYVETO.Sestavy.GeneralReport generalReport)
        {
            // Section indices are looked up once by name; each falls back to 0 when missing.
            int iIndexPagH = returnIndexOfSection("PageHeader", reportDefinition);
            int iIndexPagF = returnIndexOfSection("PageFooter", reportDefinition);
            int iIndexRepH = returnIndexOfSection("ReportHeader", reportDefinition);
            int iIndexRepF = returnIndexOfSection("ReportFooter", reportDefinition);


            // Landscape turns the paper and moves objects for the wider page; portrait keeps the
            // designed positions and only switches the sum lines.
            if (reportPaperOrientation.Equals(ReportPaperOrientations.Landscape))
            {
                reportDefinition.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;

                // Title and footer text span the landscape width from the left edge.
                reportDefinition.ReportDefinition.Sections[iIndexPagH].ReportObjects["titulek"].Left = 0;
                reportDefinition.ReportDefinition.Sections[iIndexPagH].ReportObjects["titulek"].Width = 14350;

                reportDefinition.ReportDefinition.Sections[returnIndexOfSection("ReportFooterC", reportDefinition)].ReportObjects["pata"].Left = 0;
                reportDefinition.ReportDefinition.Sections[returnIndexOfSection("ReportFooterC", reportDefinition)].ReportObjects["pata"].Width = 14350;

                int Diff = 0;
                // The date moves to x = 11000, and the page-number objects move by the same amount
                // to keep their place relative to it. Example: date at 7000 gives Diff = 4000, so
                // txtPage and strana move 4000 to the right.
                Diff = 11000 - reportDefinition.ReportDefinition.Sections[iIndexPagH].ReportObjects["datum"].Left;
                reportDefinition.ReportDefinition.Sections[iIndexPagH].ReportObjects["datum"].Left = 11000;
                reportDefinition.ReportDefinition.Sections[iIndexPagF].ReportObjects["txtPage"].Left += Diff;
                reportDefinition.ReportDefinition.Sections[iIndexPagF].ReportObjects["strana"].Left += Diff;
                // Each line has a portrait version and a landscape version ending in "L"; only the
                // landscape one is shown here.
                reportDefinition.ReportDefinition.Sections[iIndexPagH].ReportObjects["lnPopish"].ObjectFormat.EnableSuppress = true;
                reportDefinition.ReportDefinition.Sections[iIndexPagH].ReportObjects["lnPopishL"].ObjectFormat.EnableSuppress = false;
                reportDefinition.ReportDefinition.Sections[iIndexPagH].ReportObjects["lnPopisd"].ObjectFormat.EnableSuppress = true;
                reportDefinition.ReportDefinition.Sections[iIndexPagH].ReportObjects["lnPopisdL"].ObjectFormat.EnableSuppress = false;
                // Sum lines are switched only when summary fields exist.
                if (generalReport.SummaryFields != null && generalReport.SummaryFields.Length > 0)
                {
                    reportDefinition.ReportDefinition.Sections[iIndexRepF].ReportObjects["lnSumh"].ObjectFormat.EnableSuppress = true;
                    reportDefinition.ReportDefinition.Sections[iIndexRepF].ReportObjects["lnSumhL"].ObjectFormat.EnableSuppress = false;
                    reportDefinition.ReportDefinition.Sections[iIndexRepF].ReportObjects["lnSumd"].ObjectFormat.EnableSuppress = true;
                    reportDefinition.ReportDefinition.Sections[iIndexRepF].ReportObjects["lnSumdL"].ObjectFormat.EnableSuppress = false;
                }
                // The frame box is looked up in the report header first; if that fails, the same
                // objects are used in the page header.
                try
                {
                    reportDefinition.ReportDefinition.Sections[iIndexRepH].ReportObjects["bx"].ObjectFormat.EnableSuppress = true;
                    reportDefinition.ReportDefinition.Sections[iIndexRepH].ReportObjects["bxL"].ObjectFormat.EnableSuppress = false;
                }
                catch
                {
                    reportDefinition.ReportDefinition.Sections[iIndexPagH].ReportObjects["bx"].ObjectFormat.EnableSuppress = true;
                    reportDefinition.ReportDefinition.Sections[iIndexPagH].ReportObjects["bxL"].ObjectFormat.EnableSuppress = false;
                }
            }
            else
            {
                // Portrait keeps the designed positions of all header and footer objects.
                reportDefinition.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
                if (generalReport.SummaryFields != null && generalReport.SummaryFields.Length > 0)
                {
                    reportDefinition.ReportDefinition.Sections[iIndexRepF].ReportObjects["lnSumh"].ObjectFormat.EnableSuppress = false;
                    reportDefinition.ReportDefinition.Sections[iIndexRepF].ReportObjects["lnSumhL"].ObjectFormat.EnableSuppress = true;
                    reportDefinition.ReportDefinition.Sections[iIndexRepF].ReportObjects["lnSumd"].ObjectFormat.EnableSuppress = false;
                    reportDefinition.ReportDefinition.Sections[iIndexRepF].ReportObjects["lnSumdL"].ObjectFormat.EnableSuppress = true;

                }
            }
            // The sum caption shows only when summary fields exist; a missing object raises
            // IndexOutOfRangeException, which is ignored.
            if (generalReport.SummaryFields != null && generalReport.SummaryFields.Length > 0)
                reportDefinition.ReportDefinition.Sections[iIndexRepF].ReportObjects["txtSum"].ObjectFormat.EnableSuppress = false;
            else
            {
                try
                {
                    reportDefinition.ReportDefinition.Sections[iIndexRepF].ReportObjects["txtSum"].ObjectFormat.EnableSuppress = true;
                }
                catch (System.IndexOutOfRangeException)
                { }

            }
        }

        /// <summary>
        /// Setting visibility of columns and translate names of columns between database and report
        /// </summary>
        /// <param name="generalReport">objekt GeneralReport</param>
        /// <param name="dv">puvodni data set (zobrazena data)</param>
        private static void setVisibilityGridColumns(ref CYVETO.Sestavy.GeneralReport generalReport, ref DataView dv)
        {
            // Holds the next free order number when hidden columns are being appended.
            int iMax;

            // GridDataSetting rows used here: 0 source column name, 1 caption, 2 display order
            // (negative means hidden), 5 yes/no flag.
            if (generalReport.GridDataSetting != null)
            {
                // Showing all columns gives each hidden column an order after the highest existing
                // one, in setting order; these new orders stay stored in GridDataSetting.
                if (generalReport.GridShowAllColumns)
                {
                    iMax = 0;
                    for (int i = 0; i < generalReport.GridDataSetting.GetLength(1); i++)
                    {
                        if (short.Parse(generalReport.GridDataSetting[2, i]) >= iMax)
                            iMax = short.Parse(generalReport.GridDataSetting[2, i]);
                    }
                    // Example: orders {0, -1, 1, -1} give iMax 2, and the two hidden columns
                    // become 2 and 3.
                    iMax++;

                    for (int i = 0; i < generalReport.GridDataSetting.GetLength(1); i++)
                    {
                        if (short.Parse(generalReport.GridDataSetting[2, i]) < 0)
                        {
                            generalReport.GridDataSetting[2, i] = iMax.ToString();
                            iMax++;
                        }
                    }
                }
                // Counts the columns with a non-negative order; this sets the size of the matrix.
                int iC = 0;
                for (int i = 0; i < generalReport.GridDataSetting.GetLength(1); i++)
                    if (short.Parse(generalReport.GridDataSetting[2, i]) >= 0)
                        iC++;

                // Matrix rows: 0 source column name, 1 caption, 2 summed flag, 5 yes/no flag, 6
                // longest text length, 7 sum-width state; rows 3 and 4 are set in createColumns.
                generalReport.GridColumnsDefinition = new string[8, iC];
                // Position i is filled from the setting whose order equals i, so display order
                // comes from the orders, not from setting order; with duplicate orders the last
                // match wins.
                for (int i = 0; i < iC; i++)
                {
                    for (int j = 0; j < generalReport.GridDataSetting.GetLength(1); j++)
                    {
                        if (i == short.Parse(generalReport.GridDataSetting[2, j]))
                        {
                            // Going through the table's column collection yields the column's
                            // exact name as the table spells it; a name that does not exist in the
                            // table makes the lookup fail.
                            generalReport.GridColumnsDefinition[0, i] = dv.Table.Columns[generalReport.GridDataSetting[0, j]].ColumnName;
                            generalReport.GridColumnsDefinition[1, i] = generalReport.GridDataSetting[1, j];
                            generalReport.GridColumnsDefinition[5, i] = generalReport.GridDataSetting[5, j];
                            generalReport.GridColumnsDefinition[6, i] = "0";
                        }
                    }
                }
            }
            else
            {
                // Without settings every column of the table is shown in table order, with its
                // name as caption and no yes/no flag.
                generalReport.GridColumnsDefinition = new string[8, dv.Table.Columns.Count];
                for (int i = 0; i < dv.Table.Columns.Count; i++)
                {
                    generalReport.GridColumnsDefinition[0, i] = dv.Table.Columns[i].ColumnName;
                    generalReport.GridColumnsDefinition[1, i] = dv.Table.Columns[i].ColumnName;
                    generalReport.GridColumnsDefinition[5, i] = "0";
                    generalReport.GridColumnsDefinition[6, i] = "0";
                }
            }
        }

        /// <summary>
        /// Zobrazit/skryt linky do sestavy
        /// </summary>
        /// <param name="reportDefinition">definice reportu</param>
        /// <param name="reportPaperOrientation">orientace papíru</param>
        /// <param name="showLines">zobrazit linky do sestavy ano/ne</param>
        private static void setReportGrid(ref ReportDocument reportDefinition, ReportPaperOrientations reportPaperOrientation, bool showLines)
        {
            // A missing report definition leaves the grid lines unchanged.
            if (reportDefinition == null) return;
            int iIndexDet = returnIndexOfSection("Detail", reportDefinition);

            // Landscape shows the "L" lines per showLines and always hides ldr; portrait shows the
            // plain lines per showLines and hides the three "L" lines.
            if (reportPaperOrientation.Equals(ReportPaperOrientations.Landscape))
            {
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldfL"].ObjectFormat.EnableSuppress = !showLines;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldhL"].ObjectFormat.EnableSuppress = !showLines;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldrL"].ObjectFormat.EnableSuppress = !showLines;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldl"].ObjectFormat.EnableSuppress = !showLines;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldr"].ObjectFormat.EnableSuppress = true;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldf"].ObjectFormat.EnableSuppress = !showLines;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldh"].ObjectFormat.EnableSuppress = !showLines;
            }
            else
            {
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldf"].ObjectFormat.EnableSuppress = !showLines;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldh"].ObjectFormat.EnableSuppress = !showLines;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldr"].ObjectFormat.EnableSuppress = !showLines;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldl"].ObjectFormat.EnableSuppress = !showLines;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldfL"].ObjectFormat.EnableSuppress = true;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldhL"].ObjectFormat.EnableSuppress = true;
                reportDefinition.ReportDefinition.Sections[iIndexDet].ReportObjects["ldrL"].ObjectFormat.EnableSuppress = true;
            }
        }

        /// <summary>
        /// Zobrazit/skryt ramecky do sestavy
        /// </summary>
        /// <param name="reportDefinition">definice reportu</param>
        /// <param name="reportPaperOrientation">orientace papíru</param>
        /// <param name="showFrame">schovat ramecky ano/ne</param>
        private static void setReportFrame(ref ReportDocument reportDefinition, ReportPaperOrientations reportPaperOrientation, bool showFrame)
        {
            // The frame box is looked up in the report header first and in the page header if that
            // fails.
            int iIndexRH;
            if (reportPaperOrientation.Equals(ReportPaperOrientations.Landscape))
            {
                iIndexRH = returnIndexOfSection("ReportHeader", reportDefinition);
                try
                {
                    // Landscape shows the wide box bxL per showFrame and hides the portrait box
                    // bx.
                    reportDefinition.ReportDefinition.Sections[iIndexRH].ReportObjects["bxL"].ObjectFormat.EnableSuppress = !showFrame;
                    reportDefinition.ReportDefinition.Sections[iIndexRH].ReportObjects["bx"].ObjectFormat.EnableSuppress = true;
                }
                catch
                {
                    // The fallback runs whenever the report-header lookup throws, for any reason.
                    iIndexRH = returnIndexOfSection("PageHeader", reportDefinition);
                    reportDefinition.ReportDefinition.Sections[iIndexRH].ReportObjects["bxL"].ObjectFormat.EnableSuppress = !showFrame;
                    reportDefinition.ReportDefinition.Sections[iIndexRH].ReportObjects["bx"].ObjectFormat.EnableSuppress = true;
                }
            }
            else
            {
                iIndexRH = returnIndexOfSection("ReportHeader", reportDefinition);
                try
                {
                    // Portrait shows bx per showFrame and hides bxL.
                    reportDefinition.ReportDefinition.Sections[iIndexRH].ReportObjects["bx"].ObjectFormat.EnableSuppress = !showFrame;
                    reportDefinition.ReportDefinition.Sections[iIndexRH].ReportObjects["bxL"].ObjectFormat.EnableSuppress = true;
                }
                catch
                {
                    iIndexRH = returnIndexOfSection("PageHeader", reportDefinition);
                    reportDefinition.ReportDefinition.Sections[iIndexRH].ReportObjects["bx"].ObjectFormat.EnableSuppress = !showFrame;
                    reportDefinition.ReportDefinition.Sections[iIndexRH].ReportObjects["bxL"].ObjectFormat.EnableSuppress = true;
                }
            }
        }

        /// <summary>
        /// vrátit syntaxi v CZ
        /// </summary>
        /// <param name="syntaxe">Anglická syntaxe</param>
        /// <returns>česká formulace</returns>
        public static string vratCSSynataxi(string syntaxe)
        {
            // A null input is returned as null.
            if (syntaxe != null)
            {
                // Keywords surrounded by spaces are matched in any letter case. Example: "Nazev
                // LIKE '%abc%' AND Stav = 1" becomes "Nazev obsahuje 'abc' a zároveň Stav = 1".
                string prevod = System.Text.RegularExpressions.Regex.Replace(syntaxe, " [Aa][Nn][Dd] ", " a zároveň ");
                prevod = System.Text.RegularExpressions.Regex.Replace(prevod, " [Oo][Rr] ", " nebo ");
                prevod = System.Text.RegularExpressions.Regex.Replace(prevod, " [Ll][Ii][Kk][Ee] ", " obsahuje ");
                // Percent wildcards are dropped so only the searched text remains.
                prevod = System.Text.RegularExpressions.Regex.Replace(prevod, "%", "");
                // " IS NULL" runs first; it cannot match " IS NOT NULL", which the next pattern
                // translates.
                prevod = System.Text.RegularExpressions.Regex.Replace(prevod, " [Ii][Ss] [Nn][Uu][Ll][Ll]", " je prázdný");
                prevod = System.Text.RegularExpressions.Regex.Replace(prevod, " [Ii][Ss] [Nn][Oo][Tt] [Nn][Uu][Ll][Ll]", " není prázdný");
                prevod = System.Text.RegularExpressions.Regex.Replace(prevod, " [Tt][Rr][Uu][Ee]", " Ano");
                prevod = System.Text.RegularExpressions.Regex.Replace(prevod, " [Ff][Aa][Ll][Ss][Ee]", " Ne");
                prevod = System.Text.RegularExpressions.Regex.Replace(prevod, " [Ii][Nn]", " výčet");
                return prevod;
            }
            else
                return syntaxe;

        }

        /// <summary>
        /// Reads the format, grid-format and processing-side settings stored for the user and
        /// machine, writes the resulting format and side onto the definition, and throws a
        /// message-box exception when the Crystal Reports engine is needed but cannot be created.
        /// </summary>
        public static void SetSideProcessingAndFormat(ref CYVETO.Sestavy.DefiniceSestavy definiceSestavy)
        {
            string apath = "NastaveniAplikace\\Sestavy";
            // Rpt is the default when the stored value is missing or not one of the four
            // recognised words.
            ReportFormats rf = ReportFormats.Rpt;
            string s = CYVETO.MileRio.TransparentProxy.AvCompConfigSingl.GetProperty(
                definiceSestavy.User_id,
                definiceSestavy.MachineName,
                apath + @"\ReportFormat",
                null);
            string hack = CYVETO.MileRio.TransparentProxy.AvCompConfigSingl.GetProperty(
                definiceSestavy.User_id,
                definiceSestavy.MachineName,
                apath + @"\ReportFormatGrid",
                null);

            // A definition already set to Rdlc keeps it; the stored format setting is then
            // ignored.
            if (!definiceSestavy.ReportFormat.Equals(ReportFormats.Rdlc))
            {
                // Values are matched exactly in lower case, so "PDF" falls back to Rpt.
                switch (s)
                {
                    case "rpt":
                        rf = ReportFormats.Rpt;
                        break;
                    case "doc":
                        rf = ReportFormats.Doc;
                        break;
                    case "pdf":
                        rf = ReportFormats.Pdf;
                        break;
                    case "html":
                        rf = ReportFormats.Html;
                        break;
                }

                // Grid and tree reports built on general.rpt or tree.rpt switch to Rdlc when the
                // grid-format setting is "rdlc".
                if (definiceSestavy.IsGrid || definiceSestavy.IsTree)
                {
                    if (!string.IsNullOrWhiteSpace(hack))
                    {
                        // The template file name is compared in lower case.
                        if (!string.IsNullOrWhiteSpace(definiceSestavy.PathRpt.ToString()) && (definiceSestavy.PathRpt.ToString().ToLower().Equals("general.rpt") || definiceSestavy.PathRpt.ToString().ToLower().Equals("tree.rpt")))
                        {
                            if (hack.Equals("rdlc"))
                                rf = ReportFormats.Rdlc;
                        }
                    }
                }

                definiceSestavy.ReportFormat = rf;
            }

            // Client-side processing is the default for a missing or unrecognised value.
            SideProcessings sp = SideProcessings.ClientActivated;
            s = CYVETO.MileRio.TransparentProxy.AvCompConfigSingl.GetProperty(
                definiceSestavy.User_id,
                definiceSestavy.MachineName,
                apath + @"\SideProcessing", null);
            switch (s)
            {
                case "clientactivated":
                    sp = SideProcessings.ClientActivated;
                    break;
                case "serveractivated":
                    sp = SideProcessings.ServerActivated;
                    break;
            }
            definiceSestavy.SideProcessing = sp;

            //prepinani mezi tiskem na serveru a na clientovi podle aplikace
            if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.WinFormClient
                && definiceSestavy.ReportFormat != ReportFormats.Rdlc)
            {
                // In the WinForms client every non-Rdlc report is produced on the server as PDF,
                // overriding the stored settings.
                definiceSestavy.SideProcessing = SideProcessings.ServerActivated;
                definiceSestavy.ReportFormat = ReportFormats.Pdf;
            }

            // The engine is required for the Rpt format and for client-side processing; Rdlc on
            // the client side still goes through this check.
            if (definiceSestavy.ReportFormat.Equals(ReportFormats.Rpt) || definiceSestavy.SideProcessing.Equals(SideProcessings.ClientActivated))
            {
                if (!IsCrystalReports())
                {
                    // The message tells the user to switch to server processing and PDF output in
                    // the report settings.
                    throw new OnlyMessageBoxException("Pravděpodobně nemáte nainstalovány [Crystal Reports] pro zpracování sestav.\nPřepněte si prosím nastavení v Parametrech AvisME.\nZáložka Sestavy na:\nZpracovávat na straně - Serveru\nFormát sestavy - Adobe Reader.");

                }
            }
        }       

        /// <summary>
        /// Vyexportuje data
        /// </summary>
        /// <param name="templateName">Cesta na soubor s šablonou</param>
        /// <param name="source">datová
        /// tabulka, z které chceme vyexportovat data</param>
        /// <param name="fileName">soubor, kam chceme exportovat (pokud existuje, je přepsán)</param>
        /// <param name="variables">příklad:new Hashtable(new Object[,]{{"varKey","value"},{"varSheetName","List1"}});
        /// {varKey,value,List1,...}</param>
        /// <param name="columnsNames">Příklad: new Hashtable(new Object[,] {{"datablecolumn","newColumnName"},...});    </param>
        public static void ExportToExcel(string templateName, DataTable source, string fileName, Hashtable variables, Hashtable columnsNames)
        {
            // Despite its name, this accumulates the XML cells of the caption row.
            String sDataType = null;

            int cnt = 0;

            // The whole template is read as text; it must contain the placeholders replaced below.
            System.IO.StreamReader myFile = new System.IO.StreamReader(templateName);
            string template = myFile.ReadToEnd();
            myFile.Close();

            foreach (System.Collections.DictionaryEntry item in variables)
            {
                // Each key is replaced everywhere in the template by its XML-escaped value; "&" is
                // escaped first so the entities added afterwards are not escaped again.
                template = template.Replace(item.Key.ToString(), item.Value.ToString().Replace("&", "&amp;").Replace(">", "&gt;").Replace("<", "&lt;"));
            }

            // varDatum receives the current date in short form with the long time in parentheses.
            template = template.Replace("varDatum", string.Format("{0} ({1})", DateTime.Now.CYVETOToShortDateString(true), DateTime.Now.ToLongTimeString()));

            for (int i = 0; i < source.Columns.Count; i++)
            {
                // A caption cell uses the columnsNames mapping when it holds the column name,
                // otherwise the column name itself, escaped for XML.
                String s = "<Cell ss:StyleID=\"caption\"><Data ss:Type=\"String\">" + source.Columns[i].ColumnName.Replace("&", "&amp;").Replace(">", "&gt;").Replace("<", "&lt;") + "</Data></Cell>";
                if (columnsNames != null)
                    if (columnsNames.ContainsKey(source.Columns[i].ColumnName))
                        s = "<Cell ss:StyleID=\"caption\"><Data ss:Type=\"String\">" + columnsNames[source.Columns[i].ColumnName].ToString().Replace("&", "&amp;").Replace(">", "&gt;").Replace("<", "&lt;") + "</Data></Cell>";
                sDataType += s;
            }

            template = template.Replace("varColumnsCaption", sDataType);

            // The data placeholder becomes "^" so the template can be split into the part before
            // and after the rows; the template must contain no other "^".
            template = template.Replace("varColumnsData", "^");
            string loadTemplate = template;
            string templateTop = loadTemplate.Split(Convert.ToChar("^"))[0];
            string templateBottom = template.Split(Convert.ToChar("^"))[1];

            // The output file is created or overwritten.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fileName);
            sw.Write(templateTop);

            // Rows are streamed between the two template halves, so the whole data block is never
            // built in memory.
            foreach (DataRow r in source.Rows)
            {
                cnt ++;

                sw.Write("<Row>");
                for (int i = 0; i < source.Columns.Count; i++)
                {
                    // The runtime type of each value, not the column type, picks the cell format;
                    // a null database value shows up as DBNull.
                    Type t = r[i].GetType();
                    string sDT = t.ToString();
                    switch (sDT)
                    {
                        case "System.Guid":
                        case "System.String":
                            // Strings and GUIDs are trimmed and escaped for XML.
                            string stringValue = r[i].ToString();
                            stringValue = stringValue.Trim();
                            //probehne osetreni specialnich znaku
                            stringValue = stringValue.Replace("&", "&amp;");
                            stringValue = stringValue.Replace(">", "&gt;");
                            stringValue = stringValue.Replace("<", "&lt;");
                            sw.Write("<Cell ss:StyleID=\"normLeft\"><Data ss:Type=\"String\">");
                            sw.Write(stringValue);
                            sw.Write("</Data></Cell>");
                            break;
                        case "System.DateTime":
                            DateTime datetimeValue = (DateTime)r[i];
                            string dateValue = "";
                            // Dates are written as year-month-day, "T", then time with two-digit
                            // parts and ".000"; e.g. hour 9 becomes "09".
                            dateValue = datetimeValue.Year + "-" + ((datetimeValue.Month >= 10) ? datetimeValue.Month.ToString() : "0" + datetimeValue.Month.ToString())
                                        + "-" + ((datetimeValue.Day >= 10) ? datetimeValue.Day.ToString() : "0" + datetimeValue.Day.ToString())
                                        + "T" + ((datetimeValue.Hour >= 10) ? datetimeValue.Hour.ToString() : "0" + datetimeValue.Hour.ToString())
                                        + ":" + ((datetimeValue.Minute >= 10) ? datetimeValue.Minute.ToString() : "0" + datetimeValue.Minute.ToString())
                                        + ":" + ((datetimeValue.Second >= 10) ? datetimeValue.Second.ToString() : "0" + datetimeValue.Second.ToString()) + ".000";
                            sw.Write("<Cell ss:StyleID=\"dat\"><Data ss:Type=\"DateTime\">");
                            sw.Write(dateValue);
                            sw.Write("</Data></Cell>");
                            break;
                        // Booleans are written as their text form, not as numbers.
                        case "System.Boolean":
                            sw.Write("<Cell ss:StyleID=\"normLeft\"><Data ss:Type=\"String\">");
                            sw.Write(r[i].ToString());
                            sw.Write("</Data></Cell>");
                            break;
                        case "System.Int16":
                        case "System.Int32":
                        case "System.Int64":
                        case "System.Byte":
                            sw.Write("<Cell ss:StyleID=\"int\"><Data ss:Type=\"Number\">");
                            sw.Write(r[i].ToString());
                            sw.Write("</Data></Cell>");
                            break;
                        case "System.Decimal":
                        case "System.Double":
                            sw.Write("<Cell ss:StyleID=\"dbl2\"><Data ss:Type=\"Number\">");
                            // Decimal commas from the current culture become points, as
                            // spreadsheet numbers require.
                            sw.Write(r[i].ToString().Replace(",", "."));
                            sw.Write("</Data></Cell>");
                            break;
                        // Database nulls become empty text cells.
                        case "System.DBNull":
                            sw.Write("<Cell ss:StyleID=\"normLeft\"><Data ss:Type=\"String\">");
                            sw.Write("");
                            sw.Write("</Data></Cell>");
                            break;
                        default:
                            // Any other runtime type, such as Single or Char, throws and stops the
                            // export.
                            throw new Exception(t.ToString() + " not handled.");
                    }
                }
                sw.Write("</Row>");
            }

            sw.Write(templateBottom);
            // Closing the writer flushes the remaining text to the file.
            sw.Close();
        }

        /// <summary>
        /// Exportuje data sestavy do excel. 
        /// </summary>
        /// <param name="definiceSestavy">Definice Sestavy</param>
        /// <param name="source">Puvodni datovy set.</param>
        /// <param name="fileName">Plna cesta souboru ktery se ma vytvorit .xls</param>
        public static void ExportReportToExcel(CYVETO.Sestavy.DefiniceSestavy definiceSestavy, DataTable source, string fileName, string templateFile)
        {
            // Missing arguments end the export silently without creating a file.
            if (definiceSestavy == null) return;
            if (source == null) return;
            if (fileName == null) return;

            // GridColumnsDefinition is read but not built here, so it must already be filled, as
            // PrepareGeneralReport does.
            CYVETO.Sestavy.GeneralReport generalReport = definiceSestavy.GeneralReport;
            DataTable dtNew = new DataTable(source.TableName);
            DataView dv = new DataView(source);

            //cteme sablonu excel z quick collectoru NOVE presun kam je potreba - zkopirovarni
            string templateName = TransferFileFromServer("SablonyRPT", Enviroment.GetAppPath() + @"\TempRPT", templateFile);

            #region nastaveni promennych sablony

            // Keys are placeholders in the template; ExportToExcel replaces each with its escaped
            // value.
            Hashtable variables = new Hashtable();

            //chystame promenne na zapsani
            if (definiceSestavy.FormulaFields.ContainsKey("organizace"))
                variables.Add("varOrganizace", definiceSestavy.FormulaFields["organizace"].ToString());
            // Organisation and company number come from the same formula values the printed report
            // uses.
            if (definiceSestavy.FormulaFields.ContainsKey("ico"))
                variables.Add("varIC", definiceSestavy.FormulaFields["ico"].ToString());
            if (definiceSestavy.Titulek != null)
                variables.Add("varTitle", definiceSestavy.Titulek);

            // The sheet name is the report number with "/" replaced by "_".
            if (!definiceSestavy.CisloSestavy.IsNull)
                variables.Add("varSheetName", definiceSestavy.CisloSestavy.ToString().Replace("/", "_"));
            else
            {
                if (definiceSestavy.Titulek != null)
                {
                    // Without a report number the title is used with "/" replaced by "_" and ":"
                    // by a space, cut to its first 30 characters; without either, "Sestava" is
                    // used.
                    string nazevListu = definiceSestavy.Titulek.Replace("/", "_").Replace(":", " ");
                    nazevListu = (nazevListu.Length > 30 ? nazevListu.Substring(0, 30) : nazevListu);
                    variables.Add("varSheetName", nazevListu);
                }
                else
                    variables.Add("varSheetName", "Sestava");
            }
            #endregion

            #region nastaveni sloupcu nazvy - kódování

            Hashtable columnsNames = new Hashtable();

            // Maps each source column name to its caption; duplicate source names in the matrix
            // make Hashtable.Add throw.
            for (int i = 0; i < generalReport.GridColumnsDefinition.GetLength(1); i++)
            {
                columnsNames.Add(generalReport.GridColumnsDefinition[0, i], generalReport.GridColumnsDefinition[1, i]);
            }
            #endregion

            #region nastaveni sloupcu, šířek, atp

            //omezení filtru
            if (generalReport.GridDataFilter != null && generalReport.GridDataFilter.Length != 0)
                dv.RowFilter = dv.RowFilter + " " + generalReport.GridDataFilter;
            // More than 63990 rows after filtering stops the export with a message to the user.
            if (dv.Count > 63990)
                throw new OnlyMessageBoxException(String.Format("Příliš mnoho dat pro export ( {0} řádků ).\nMaximálně možno exportovat 64000 řádků.", dv.Count.ToString()));

            // Filter text is built as for the printed report, or empty when the filter display is
            // off.
            variables.Add("varFilter", prepareFilter(definiceSestavy, dv));

            // The row count is taken after filtering.
            variables.Add("varRowCount", dv.Count.ToString());

            //sortData
            if (generalReport.GridDataSort != null && generalReport.GridDataSort.Length > 0)
            {
                // Sort text is built as in PrepareGeneralReport; an empty result puts an empty
                // string into the template.
                if (dv.Sort.Length != 0)
                    dv.Sort = dv.Sort + "," + generalReport.GridDataSort;
                else
                    dv.Sort += generalReport.GridDataSort;
            }

            string sort = null;
            if (dv.Sort != null && !dv.Sort.Length.Equals(0))
            {
                sort = dv.Sort.Trim().Replace(" Desc", " Sestupně").Replace(" Asc", " Vzestupně");
                for (int i = 0; i < generalReport.GridColumnsDefinition.GetLength(1); i++)
                    sort = sort.Replace(generalReport.GridColumnsDefinition[0, i] + " ", generalReport.GridColumnsDefinition[1, i] + " ");
            }
            sort = (sort != null && sort != "" ? ("Třídění sestavy: " + sort) : "");
            variables.Add("varSort", sort);

            //nastavovani noveho datasetu dle nastaveni
            for (int iC = 0; iC < generalReport.GridColumnsDefinition.GetLength(1); iC++)
            {
                // Byte and boolean columns become strings so they can hold "Ano"/"Ne"; other
                // columns keep their type.
                string sDataType = dv.Table.Columns[generalReport.GridColumnsDefinition[0, iC]].DataType.ToString();

                //für Excel!
                if (sDataType.Equals("System.Byte") || sDataType.Equals("System.Boolean"))
                    dtNew.Columns.Add(dv.Table.Columns[generalReport.GridColumnsDefinition[0, iC]].ColumnName, System.Type.GetType("System.String"));
                else
                    dtNew.Columns.Add(dv.Table.Columns[generalReport.GridColumnsDefinition[0, iC]].ColumnName, dv.Table.Columns[generalReport.GridColumnsDefinition[0, iC]].DataType);
            }

            //preplnovani dat do noveho datasetu
            for (int i = 0; i < dv.Count; i++)
            {
                // Values are copied in view order, so filter and sort apply to the exported rows.
                DataRow dr = dtNew.NewRow();
                for (int j = 0; j < generalReport.GridColumnsDefinition.GetLength(1); j++)
                {
                    string sDataType = dv.Table.Columns[generalReport.GridColumnsDefinition[0, j]].DataType.ToString();

                    if (sDataType.Equals("System.Byte") || sDataType.Equals("System.Boolean"))
                    {
                        // An empty value becomes "Ne" only in yes/no columns; otherwise the cell
                        // stays empty.
                        if (dv[i][generalReport.GridColumnsDefinition[0, j]].ToString().Equals(""))
                        {
                            if (generalReport.GridColumnsDefinition[5, j].Equals("1"))
                                dr[j] = "Ne";
                        }
                        else
                        {
                            if (generalReport.GridColumnsDefinition[5, j].Equals("1"))
                            {
                                // "0", "false" and "ne" give "Ne" and other values "Ano"; without
                                // the flag the value is copied as text.
                                if (dv[i][generalReport.GridColumnsDefinition[0, j]].ToString().Equals("0") || dv[i][generalReport.GridColumnsDefinition[0, j]].ToString().ToLower().Equals("false") || dv[i][generalReport.GridColumnsDefinition[0, j]].ToString().ToLower().Equals("ne"))
                                    dr[j] = "Ne";
                                else
                                    dr[j] = "Ano";
                            }
                            else
                                dr[j] = dv[i][generalReport.GridColumnsDefinition[0, j]].ToString();
                        }
                    }
                    else
                        dr[j] = dv[i][generalReport.GridColumnsDefinition[0, j]];
                }
                dtNew.Rows.Add(dr);
            }

            #endregion

            // Captions come from columnsNames, keyed by the source names that dtNew kept.
            ExportToExcel(templateName, dtNew, fileName, variables, columnsNames);
        }

        /// <summary>
        /// Pokud soubor existuje na dané cestě, je přenesen, pokud má stejnou
        /// velikost, a má poslední verzi (MD5), není opět přenášen.
        /// </summary>
        /// <param name="sServerPath">Adresar na serveru odkud se ma číst (vzhledem k domovskemu adresari na Serveru)</param>
        /// <param name="sLocalPath">Lokalni adresar kam bude prenesen dany soubor</param>
        /// <param name="fileName">Soubor k přenesení včetně cesty</param>
        /// <returns>od daného místa směrem dolů uživatel vidí adresářovou strukturu jako na serveru
        /// cesta k souboru včetně jména souboru</returns>
        public static string TransferFileFromServer(string sServerPath, string sLocalPath, string fileName)
        {
            string tempfile = null;
            // Combining folder and file name through DirectoryInfo gives a normalized full path;
            // fileName may include subfolders.
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(sLocalPath + "\\" + fileName);
            Byte[] buffer = null;

            // The local folder becomes the directory part of that full path. Example: "base" with
            // "sub\t.xml" gives "base\sub".
            sLocalPath = dir.FullName.ToString().Replace("\\" + dir.Name, "");

            // soubor je natažen poprvé
            if (!System.IO.File.Exists(sLocalPath + "\\" + dir.Name))
            {
                // The first transfer creates the folder when needed and saves the file read from
                // the server folder.
                if (!System.IO.Directory.Exists(sLocalPath))
                    System.IO.Directory.CreateDirectory(sLocalPath);
                buffer = cReadServerFile_Proxy.ReadFile(fileName, sServerPath);
                SaveToDisk(sLocalPath + "\\" + dir.Name, ref buffer);
            }

            // soubor existuje -> kontroluje
            else
            {
                // An existing copy is read completely to compute its MD5 hash.
                System.IO.FileStream stream = new System.IO.FileStream(sLocalPath + "\\" + dir.Name, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
                byte[] abuffer = reader.ReadBytes(Convert.ToInt32(Convert.ToInt32(reader.BaseStream.Length)));
                stream.Close();
                reader.Close();
                byte[] md5 = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(abuffer);
                abuffer = null;
                // The server receives the hash; a returned buffer of at most one byte means the
                // local copy stays, while a longer one replaces it.
                buffer = cReadServerFile_Proxy.ReadFile(fileName, md5, sServerPath);
                if (buffer.Length > 1)
                    SaveToDisk(sLocalPath + "\\" + dir.Name, ref buffer);

            }

            // The full local path is returned whether or not the file was rewritten.
            return tempfile = sLocalPath + "\\" + dir.Name;
        }

        /// <summary>
        /// připraví filtr exportu
        /// </summary>
        /// <param name="definiceSestavy">definice sestavy</param>
        /// <param name="dv">dataview</param>
        /// <returns></returns>
        private static string prepareFilter(CYVETO.Sestavy.DefiniceSestavy definiceSestavy, DataView dv)
        {
            string AgendaFilter = null;
            string DataFilter = null;
            string Filters = null;

            // Same agenda-filter handling as in PrepareGeneralReport: only for the general
            // template, keeping the text after the first ">>".
            if (definiceSestavy.GeneralTemplate && definiceSestavy.GeneralReport.AgendaDataFilter != null && definiceSestavy.GeneralReport.AgendaDataFilter.Trim().Length > 0)
            {
                AgendaFilter = definiceSestavy.GeneralReport.AgendaDataFilter;
                int i = AgendaFilter.IndexOf(">>");
                if (i < 0) i = 0; else i += 2;
                AgendaFilter = AgendaFilter.Substring(i, AgendaFilter.Length - i);
            }

            //what type of filter should be printed		(AgendaFilter && DataFilter)
            if (definiceSestavy.ShowFilter)
            {
                // The view's row filter is translated into Czech wording and joined with the
                // agenda filter when both exist.
                if (!dv.RowFilter.Length.Equals(0)) DataFilter = vratCSSynataxi(dv.RowFilter.Trim());
                string and = "";
                if (AgendaFilter != null && DataFilter != null) and = " a zároveň ";
                Filters = AgendaFilter + and + DataFilter;
                if (AgendaFilter != null || DataFilter != null)
                    Filters = "Filtr sestavy: " + Filters;
                else
                    Filters = "Filtr sestavy: žádný";
            }
            else Filters = "";


            // Empty when the filter display is off; otherwise prefixed text, or the "žádný"
            // wording when there is no filter at all.
            return Filters;
        }

        #region Enums
        /// <summary>
        /// Určuje výstup pro formulář do formulářování
        /// </summary>
        public enum ReportOutputs
        {
            /// <summary>
            /// náhled formuláře na obrazovku
            /// </summary>
            Preview = 0,
            /// <summary>
            /// výstup formuláře na tiskárnu
            /// </summary>
            Printer = 1,
            /// <summary>
            /// výchozí výstup (náhled, jak jej nastavuje DefiniceSestavy); ShowReport podle něj otevírá okno sestavy
            /// </summary>
            Default = Preview
        }

        /// <summary>
        /// Rozlišuje používaný formát pro připravované sestavy.
        /// </summary>
        public enum ReportFormats
        {
            /// <summary>
            /// se připravují připravované sestavy ve formátu *.RPT (Crystal report)
            /// </summary>
            Rpt = 0,
            /// <summary>
            /// se připravují připravované sestavy ve formátu *.PDF (Acrobat reader)
            /// </summary>
            Pdf = 1,
            /// <summary>
            /// se připravují připravované sestavy ve formátu *.DOC (MS Word)
            /// </summary>
            Doc = 2,
            /// <summary>
            /// se připravují připravované sestavy ve formátu *.HTML
            /// </summary>
            Html = 3,

            /// <summary>
            /// sestavy budou priravovany pomoci Microsoft.Reporting
            /// </summary>
            Rdlc = 4,
            /// <summary>
            /// totéž co Rdlc (tak jej píše ShowReport)
            /// </summary>
            rdlc = Rdlc

        }

        /// <summary>
        /// Orientace papiru sestavy
        /// </summary>
        public enum ReportPaperOrientations
        {
            /// <summary>
            /// pro formát na výšku
            /// </summary>
            Portrait = 0,
            /// <summary>
            /// pro formát na šířku
            /// </summary>
            Landscape = 1
        }

        /// <summary>
        /// Urcuje jakym zpusobem se zpracovavaji sestavy, na strane aplikace(klienta) nebo serveru.
        /// </summary>
        public enum SideProcessings
        {
            /// <summary>
            /// Zpracovani sestav na strane klienta, generovani, prohlizeni a tisk.
            /// </summary>
            ClientActivated = 0,

            /// <summary>
            /// Zpracovani sestav na strane Serveru, generovani a tisk. Prohlizeni pouze pokud preskripty umi prohlizet klient (napr. Adobe Acrobat Reader)
            /// </summary>
            ServerActivated = 1
        }

        #endregion

    }
}
