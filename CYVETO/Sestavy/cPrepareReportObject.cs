using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Win32;
using System.Runtime.Remoting;

using System.Threading;
//using Crystal decisions
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

//using CYVETO
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Loads a Crystal template, binds data and formula values, and produces either the open
    /// document or an exported stream. PaperSize, IsFilterOnReport and ReportDataSource are set
    /// while a report is prepared and are read afterwards.
    /// </summary>
    public class cPrepareReportObject
    {
        private DataSet reportDataSource = null;
        private string paperSize = "A4";
        private bool isFilterOnReport = false;

        #region konstruktory

        public cPrepareReportObject()
        {
        }

        ~cPrepareReportObject()
        {
        }

        #endregion

        #region metody

        #region public metody

        public object ReturnReportFromDefiniceSestavy(DefiniceSestavy definiceSestavy)
        {
            // Passing null makes LoadReportData fetch the data itself.
            return ReturnReportFromDefiniceSestavy(definiceSestavy, null);
        }

        /// <summary>
        /// Returns null for Rdlc reports. For client-activated Crystal RPT it returns the open
        /// ReportDocument itself. Otherwise it returns the exported stream, and the document is
        /// already closed.
        /// </summary>
        public object ReturnReportFromDefiniceSestavy(DefiniceSestavy definiceSestavy, DataSet dataSource)
        {
            AvTrace.WriteToTrace("Begin ReturnReportFromDefiniceSestavy", this, definiceSestavy.SessionId.ToString());

            object retObj = null;

            //Rdlc report is not a subject to processig
            if (definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.Rdlc))
            {
                return null;
            }

            // Every path below either hands this document to the caller or closes it after export.
            ReportDocument reportDocument = new ReportDocument();
            
            // next code has been introduced because of autolog and Reflect dotNet
            bool success = false;
            int attempts = 0;
            while (!success)
            {
                try 
                {                    
                    attempts++;
                    if (attempts > 30) break; // 30x 0.3 s = maximal wait time = 9 s
                    LoadReportDefinition(ref reportDocument, definiceSestavy);
                    success = true;
                    
                }
                // filter control
                catch (Exception e)
                {
                    // Only a licence shortage is retried, pausing 300 ms between attempts. Any
                    // other exception propagates to the caller.
                    if (e is OutOfLicenseException) System.Threading.Thread.Sleep(300); // wait to outofLicenseException
                    else
                    {
                        while (e.InnerException != null) e = e.InnerException;
                        throw; 
                    }
                }
            }
            // end next code

            try
            {
                LoadReportData(ref reportDocument, definiceSestavy, dataSource);
                SetFormulaFields(ref reportDocument, definiceSestavy);
            }
            catch
            {
                reportDocument.Close();
                throw;
            }

            if (definiceSestavy.SideProcessing.Equals(ReportUtility.SideProcessings.ServerActivated))
            {
                try 
                {
                    // The condition 1=2 matches no row. Any exception is swallowed, so this call
                    // never stops the report.
                    DataSet orderDocument = cBaseDataCommunication.VratDataSetZSQL("cModul", definiceSestavy.SessionId, "1=2", null); 
                }
                catch { }
            }

            AvTrace.WriteToTrace("Begin PrevodSestavyDoCilovehoFormatu", this, definiceSestavy.SessionId.ToString());       
            if (definiceSestavy.SideProcessing.Equals(ReportUtility.SideProcessings.ClientActivated) && ReportUtility.IsCrystalReports() && definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.Rpt))
            {
                // next code has been introduced because of autolog and Reflect dotNet
                success = false;
                attempts = 0;
                while (!success)
                {
                    try 
                    {                    
                        attempts++;
                        if (attempts > 30) break; // 30x 0.3 s = maximal wait time = 9 s
                        retObj = reportDocument;
                        // Ownership of the open document passes to the caller, who has to close
                        // it.
                        reportDocument = null;  
                        success = true;
                    }
                    // filter control
                    catch (Exception e)
                    {
                        if (e is OutOfLicenseException) System.Threading.Thread.Sleep(300); // wait to outofLicenseException
                        else throw;
                    }
                }
                // end next code
            }
            else
            {
                // Rdlc has already returned above, so only the four listed formats reach this
                // switch. Any other value keeps the enum's zero value.
                ExportFormatType formatType = new ExportFormatType();
                switch (definiceSestavy.ReportFormat)
                {
                    case ReportUtility.ReportFormats.Rpt:
                        formatType = ExportFormatType.CrystalReport;
                        break;
                    case ReportUtility.ReportFormats.Pdf:
                        formatType = ExportFormatType.PortableDocFormat;
                        break;
                    case ReportUtility.ReportFormats.Doc:
                        formatType = ExportFormatType.RichText;
                        break;
                    case ReportUtility.ReportFormats.Html:
                        formatType = ExportFormatType.HTML40;
                        break;
                }

                // next code has been introduced because of autolog and Reflect dotNet
                success = false;
                attempts = 0;
                while (!success)
                {
                    try 
                    {                    
                        attempts++;
                        if (attempts > 30) break; // 30x 0.3 s = maximal wait time = 9 s
                        // Export has to run before Close, since Close discards the loaded
                        // document. The caller receives only the stream.
                        retObj = reportDocument.ExportToStream(formatType);
                        reportDocument.Close();
                        reportDocument = null;
                        success = true;
                    }
                    // filter control
                    catch (Exception e)
                    {
                        if (e is OutOfLicenseException) System.Threading.Thread.Sleep(300); // wait to outofLicenseException
                        else throw;
                    }
                }
                // end next code
            }
            AvTrace.WriteToTrace("End PrevodSestavyDoCilovehoFormatu", this, definiceSestavy.SessionId.ToString());
            
            AvTrace.WriteToTrace("End ReturnReportFromDefiniceSestavy", this, definiceSestavy.SessionId.ToString());         
            
            return retObj;
        }

        /// <summary>
        /// Loads report definition from RPT file and sets its paper size.
        /// </summary>
        /// <param name="reportDefinition">Loaded definition of report</param>
        /// <param name="definiceSestavy">Report info</param>
        public void LoadReportDefinition(ref ReportDocument reportDefinition, DefiniceSestavy definiceSestavy)
        {
            // defaultDir matters only for user-modified templates. User-defined ones live in
            // SablonyRPT, and all others in Enviroment.AdresarKterySeNemaze.
            string defaultDir = "SablonyRPT";

            // If we won't find file in the expected place we will create another one
            if (!definiceSestavy.UserDefined)
            {
                defaultDir = Enviroment.AdresarKterySeNemaze;
            }

            // An unmodified template's PathRpt is loaded as stored. For a modified one, PathRpt is
            // relative to defaultDir.
            if (!definiceSestavy.UserModified)
            {
                // We load file path saved in system
                reportDefinition.Load(definiceSestavy.PathRpt.ToString());
            }
            else
            {
                // We load report from designated directory

                if (definiceSestavy.SideProcessing.Equals(ReportUtility.SideProcessings.ServerActivated))
                {
                    // Server and client are at the same physical place, so we can use full path to report, where sablony are stored on hard disk.
                    reportDefinition.Load(@Enviroment.GetAppPath() + @"\" + defaultDir + @"\" + definiceSestavy.PathRpt.ToString());
                }
                else
                {
                    // Server and client are at the different physical places, so we must copy file from server and work with it on client.
                    string reportPath = ReportUtility.TransferFileFromServer(defaultDir, @Enviroment.GetAppPath() + @"\TempRPT", definiceSestavy.PathRpt.ToString());
                    // The template is loaded from the local copy placed under the application's
                    // TempRPT folder.
                    reportDefinition.Load(reportPath);
                }
            }

            // We set proper paper size
            if (reportDefinition.PrintOptions.PaperSize == CrystalDecisions.Shared.PaperSize.PaperA5)
            {
                // Values are wrapped in parentheses. Any size other than A5, A4, A3 or Letter is
                // reported as "(A4)". The unwrapped "A4" set on the field lasts only until a
                // definition is loaded.
                paperSize = "(A5)";
            }
            else
                if (reportDefinition.PrintOptions.PaperSize == CrystalDecisions.Shared.PaperSize.PaperA4)
                {
                    paperSize = "(A4)";
                }

                else
                    if (reportDefinition.PrintOptions.PaperSize == CrystalDecisions.Shared.PaperSize.PaperA3)
                    {
                        paperSize = "(A3)";
                    }

                    else
                        // letter paper
                        if (reportDefinition.PrintOptions.PaperSize == CrystalDecisions.Shared.PaperSize.PaperLetter)
                        {
                            paperSize = "(L)";
                        }

                        else
                        {
                            // other paper sizes
                            paperSize = "(A4)";
                        }

            FormulaFieldDefinitions ffds = reportDefinition.DataDefinition.FormulaFields;
            // RPT does not have to contain any formula variables
            if (ffds != null)
            {
                foreach (FormulaFieldDefinition ffd in ffds)
                {
                    // Formula names are compared ignoring case, so "Filter_K" also marks the
                    // report as having a filter.
                    if (ffd.Name.ToLower().Equals("filter_k") || ffd.Name.ToLower().Equals("filter"))
                    {
                        isFilterOnReport = true;
                        break;
                    }
                }
            }

            // The flag turns true when a filter field is found. If a filter field already has
            // suppression enabled in the template, the flag is reset to false and the scan stops.
            // The check comes before ShowFilter turns suppression on, so a field suppressed by
            // this code in the same pass does not reset the flag. Field names are compared
            // case-sensitively here, unlike the formula names above.
            bool isFilterEnableSupressed = false;
            for (int i = 0; i < reportDefinition.ReportDefinition.ReportObjects.Count; i++)
            {
                if (reportDefinition.ReportDefinition.ReportObjects[i] is FieldObject)
                {
                    FieldObject fo = reportDefinition.ReportDefinition.ReportObjects[i] as FieldObject;
                    if (fo.DataSource.Name == "filter" || fo.DataSource.Name == "filter_k")
                    {
                        isFilterEnableSupressed = true;
                        if (fo.ObjectFormat.EnableSuppress == true)
                        {
                            isFilterEnableSupressed = false;
                            break;
                        }
                        if (definiceSestavy.ShowFilter == false) fo.ObjectFormat.EnableSuppress = true;
                    }
                }
            }
            // The result is true when the report has no filter formula at all. With a filter
            // formula, it is true only if a filter field was found and none was already suppressed
            // before the first match.
            if (isFilterOnReport) isFilterOnReport = isFilterEnableSupressed;
            else isFilterOnReport = true;           
        }

        public void LoadReportData(ref ReportDocument reportDefinition, DefiniceSestavy definiceSestavy)
        {
            LoadReportData(ref reportDefinition, definiceSestavy, null);
        }

        /// <summary>
        /// Load report data
        /// </summary>
        /// <param name="reportDefinition">Loaded definition of report</param>
        /// <param name="definiceSestavy">Report info</param>
        public void LoadReportData(ref ReportDocument reportDefinition, DefiniceSestavy definiceSestavy, DataSet dataSource)
        {
            AvTrace.WriteToTrace("Begin LoadReportData", this, definiceSestavy.SessionId.ToString());
            
            DataSet dsReport = null;

            // The application identifier is added only when the data is fetched here and not
            // supplied by the caller. An existing "AppIdentifier" entry is left unchanged.
            if (dataSource == null && (CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.ARIS || CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.StavitelskaSloznkaStatni))
                if (!definiceSestavy.AddpProNacteniDatSestavy.Contains("AppIdentifier"))
                   definiceSestavy.AddpProNacteniDatSestavy.Add("AppIdentifier", CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString());

            //Rdlc report is not a subject to data loading
            if (!definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.Rdlc))
            {

                // A DataSet passed in is used as it is, with no fetch. For Rdlc, dsReport stays
                // null.
                if (dataSource == null)
                    dsReport = CYVETODataCommunication.GetDataSetFromDataStore(definiceSestavy.IDProc.ToString(), definiceSestavy.SessionId, /* additionalParameters */ null,
                                                                            definiceSestavy.WhereProNacteniDatSestavy,CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(definiceSestavy.AddpProNacteniDatSestavy));
                else dsReport = dataSource;
            }

            // This runs for every format, and for Rdlc it receives null.
            DefiniceSestavy.AfterLoadDatasource(definiceSestavy, dsReport);

            // The data set is kept only for client-activated reports; otherwise the property is
            // cleared.
            if(definiceSestavy.SideProcessing.Equals(ReportUtility.SideProcessings.ClientActivated))
                reportDataSource = dsReport;
            else
                reportDataSource = null;


            //Rdlc report is not a subject to data transformations
            if (!definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.Rdlc))
            {
              

                //pokud je uzivatel vyvoj zapisujeme do datasetu xsd se strukturou datasetu
                try
                {
                    // A failure while writing the schema never stops the report. Access denial
                    // tries a second folder, and every other error is ignored.
                    if (AvTrace.UserType == AvTrace.UserTypeEnum.User)
                    {
                        dsReport.WriteXmlSchema(@"C:\" + Path.GetFileNameWithoutExtension(definiceSestavy.PathRpt.ToString()) + ".xsd");
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    try
                    {
                    dsReport.WriteXmlSchema(@"D:\Temp\" + Path.GetFileNameWithoutExtension(definiceSestavy.PathRpt.ToString()) + ".xsd");
                    }
                    catch {}
                }
                catch (Exception)
                { 
                }
                // In crystal reports is the data matched by the name of the data table, so we need to match right data tables in right order 
                renameTableName(ref dsReport, reportDefinition);

                if (definiceSestavy.GeneralTemplate)
                    dsReport = ReportUtility.PrepareGeneralReport(dsReport, ref definiceSestavy, ref reportDefinition);
                // if we have empty resultset in general report then we need to show error message - empty report.
                // if the general report was created from ordinary rpt we don't need to run next code.
                bool reportByloPrazdne = emptyData(dsReport);
                if (!definiceSestavy.ShowEmptyReport && reportByloPrazdne)
                {
                    // A missing report number leaves the number out of the message.
                    throw new EmptyReport("Sestava " + ((definiceSestavy.CisloSestavy.IsNull) ? "" : definiceSestavy.CisloSestavy.ToString()) + " neobsahuje žádná data.");
                }
            }

            //Rdlc report is not a subject to data setting process
            if (!definiceSestavy.ReportFormat.Equals(ReportUtility.ReportFormats.Rdlc))
            {
                // General templates skip the field check.
                if (!definiceSestavy.GeneralTemplate)
                    checkDatabaseField(ref dsReport, reportDefinition, definiceSestavy);

                // Data are set to CR.
                if (dsReport.Tables.Count == 1) // We covered special case - when only one table exists
                    reportDefinition.SetDataSource(dsReport.Tables[0]);
                else
                    reportDefinition.SetDataSource(dsReport);
            }

            AvTrace.WriteToTrace("End LoadReportData", this, definiceSestavy.SessionId.ToString());         
        }

        /// <summary>
        /// rename table and then set data to crReport.
        /// </summary>
        /// <param name="reportDefinition"> crystal report</param>
        /// <param name="dataSource">data source</param>
        public void SetDataToReport(ref ReportDocument reportDefinition, ref DataSet dataSource, DefiniceSestavy definiceSestavy)
        {
            // Same order as in LoadReportData: rename first, so that the check finds tables under
            // the report's names.
            renameTableName(ref dataSource, reportDefinition);
            checkDatabaseField(ref dataSource, reportDefinition, definiceSestavy);
            

            // Data are set to CR.
            if (dataSource.Tables.Count == 1) // We covered special case - when only one table exists
                reportDefinition.SetDataSource(dataSource.Tables[0]);
            else
                reportDefinition.SetDataSource(dataSource);
        }

        /// <summary>
        /// Sets formula fields to opened CR report.
        /// </summary>
        /// <param name="reportDefinition">Loaded definition of report</param>
        /// <param name="definiceSestavy">Report info</param>
        public void SetFormulaFields(ref ReportDocument reportDefinition, DefiniceSestavy definiceSestavy)
        {
            Hashtable ht = definiceSestavy.FormulaFields;
            if (ht != null)
            {
                FormulaFieldDefinitions ffds = reportDefinition.DataDefinition.FormulaFields;
                if (ht.Count > 0)
                {
                    IDictionaryEnumerator ide = ht.GetEnumerator();

                    while (ide.MoveNext())
                    {
                        // Keys with no matching formula in the template, and null values, are
                        // skipped without error.
                        if (existFormulaField(ref reportDefinition, ide.Key.ToString()))
                        {
                            if (ide.Value != null)
                            {
                                // A value containing "toNumber" is inserted unquoted as a formula
                                // expression. Any other value becomes a quoted string literal.
                                if (ide.Value.ToString().IndexOf("toNumber") > -1)
                                    ffds[ide.Key.ToString()].Text = replaceChars(ide.Value.ToString());
                                else
                                {
                                    string text = ide.Value.ToString();
                                    // Long text is cut to 65500 characters plus "...". Example:
                                    // 70000 characters become 65503, and escaping quotes
                                    // afterwards can make the result longer again.
                                    if (text.Length > 65500) text = text.Substring(0, 65500) + "...";
                                    ffds[ide.Key.ToString()].Text = "\"" + replaceChars(text) + "\"";
                                }
                            }
                        }
                    }
                }
            }
        }


        #endregion

        #region private metody

        /// <summary>
        /// Replace Characters in expression -  from CR Attachment.pdf
        /// "+chr(34)+" - return double inverted comma " into preview
        /// </summary>
        /// <param name="expression">value from DB or another formula</param>
        /// <returns>expression with finished chars</returns>
        private string replaceChars(string expression)
        {
            // Formula text is a single-line literal, so CR and LF become spaces. Each quote is
            // closed and reopened around chr(34). Example: He said "hi" becomes He said
            // "+chr(34)+"hi"+chr(34)+" and is then wrapped in quotes by the caller. Null gives "".
            if(expression == null)  return "";
            string expressionReturn = null;
            expressionReturn = expression.Replace('\r', ' ');
            expressionReturn = expressionReturn.Replace('\n', ' ');
            expressionReturn = expressionReturn.Replace("\"", "\"+chr(34)+\"");
            return expressionReturn;
        }

        /// <summary>
        /// Test if Crystal Report contains exact formula field
        /// </summary>
        /// <param name="reportDefinition">Crystal report</param>
        /// <param name="sFormulaName">Formula name</param>
        /// <returns>True if forms contains formula field</returns>
        private bool existFormulaField(ref ReportDocument reportDefinition, string sFormulaName)
        {
            FormulaFieldDefinitions ffds = reportDefinition.DataDefinition.FormulaFields;

            for (int i = 0; i < ffds.Count; i++)
            {
                // FormulaName has the form "{@name}", and the comparison ignores case. Example:
                // key "datum" matches "{@Datum}".
                if (ffds[i].FormulaName.ToUpper() == "{@" + sFormulaName.ToUpper() + "}")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Renames tables in dataSet to match them into Crystal Report
        /// </summary>
        /// <param name="dsReport">Dataset from string</param>
        /// <param name="reportDefinition">Loaded definition of report</param>
        private void renameTableName(ref DataSet dsReport, ReportDocument reportDefinition)
        {
            // Each report table claims one DataTable by name, and rightTable records the claimed
            // names so that no DataTable is given to two report tables. Report tables are handled
            // in their own order, so an earlier report table gets the first DataTable that fits.
            Hashtable rightTable = new Hashtable();

            if (reportDefinition != null && reportDefinition.Database.Tables.Count > 0)
            {
                //take each table from report
                foreach (Table crTable in reportDefinition.Database.Tables)
                {
                    // table name in report
                    string tbName = crTable.Location;

                    // If the table exists, exists and has right structure is ok and has right number we leave it
                    if (dsReport.Tables[tbName] != null
                        && mohlaByToBytOna(dsReport.Tables[tbName], crTable))
                    {
                        rightTable.Add(tbName, tbName);
                    }
                    else
                    {
                        // else and if table exists -finds right table with right number

                        for (int j = 0; j < dsReport.Tables.Count; j++)
                        {
                            // A DataTable already renamed to a claimed name is skipped. A DataSet
                            // with a single table is always taken, even when its columns do not
                            // fit.
                            if (rightTable[dsReport.Tables[j].TableName] == null)
                                if (dsReport.Tables.Count == 1 || mohlaByToBytOna(dsReport.Tables[j], crTable))
                                {
                                    // if the table name needs to be changed then check if the table with requested name is not in already.
                                    // If it is the case then rename the table which was in the dataset.
                                    if (dsReport.Tables.Contains(tbName))
                                    {
                                        // Another table already holds the target name, so it is
                                        // moved aside to the first free "Table_i", counting from i
                                        // = j. Example: for tables "Table_0" (fits) and "Orders"
                                        // (does not fit), with the report wanting "Orders", the
                                        // search skips "Table_0" and renames "Orders" to
                                        // "Table_1". Then "Table_0" becomes "Orders".
                                        int i = j;
                                        while (dsReport.Tables.Contains("Table_" + i.ToString()))
                                            i++;

                                        dsReport.Tables[tbName].TableName = "Table_" + i.ToString();
                                    }

                                    // rename the table name to required name
                                    dsReport.Tables[j].TableName = tbName;

                                    // add tablename into right name list
                                    rightTable.Add(tbName, tbName);
                                    // Only the first fitting DataTable is renamed. If none fits,
                                    // the names stay as they are and checkDatabaseField reports
                                    // the missing table.
                                    break;
                                }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// A table fits when every field name of the report table is a column in it. Extra columns
        /// are allowed and types are not compared here. A report table with no fields fits any
        /// DataTable.
        /// </summary>
        private bool mohlaByToBytOna(DataTable tabulkaNase, Table tabulkaCR)
        {
            bool ok = true;

            foreach (DatabaseFieldDefinition fieldCR in tabulkaCR.Fields)
            {
                // exist missing field in our data
                if (!tabulkaNase.Columns.Contains(fieldCR.Name))
                {
                    ok = false;
                    break;
                }
            }

            return ok;
        }


        /// <summary>
        /// Checks compatibility of target data source and data source in report.
        /// </summary>
        /// <param name="dsReport">Dataset from stow procedure</param>
        /// <param name="reportDefinition">Crystal Report</param>
        /// <param name="definiceSestavy">Information about report definition</param>
        private void checkDatabaseField(ref DataSet dsReport, ReportDocument reportDefinition, DefiniceSestavy definiceSestavy)
        {
            // Missing fields and wrong types are collected over all tables and thrown together as
            // one message. A table that cannot be found by its location throws at once.
            string missingFieldsInBD = null;
            string invalidDatatypeInBd = null;
            foreach (Table crTable in reportDefinition.Database.Tables)
            {
                Debug.WriteLine(crTable.Name);
                // get all the missing fields
                //if the we can not find file in table then throw exception
                string location = crTable.Location;
                if (dsReport.Tables[location] == null) throw new OnlyInformationException(string.Format("Nepovedlo se najít odpovídající tabulku v datovém zdroji pro sestavu. Tabulka ve zdroji = {0}. To může být způsobeno chybějícím sloupcem v tabulce.", location));
                foreach (DatabaseFieldDefinition field in crTable.Fields)
                {
                    if (!dsReport.Tables[location].Columns.Contains(field.Name))
                    {
                        // A newline is added only between entries, so the list never starts with
                        // an empty line.
                        if (missingFieldsInBD != null) missingFieldsInBD += Environment.NewLine;
                        missingFieldsInBD += field.TableName + "." + field.Name + "[" + field.ValueType.ToString() + "]";
                    }
                    else
                    {
                        string type = field.ValueType.ToString();
                        switch (type)
                        {
                            // Accepted column types are Int32sField: Int32, Int64 or Decimal.
                            // BooleanField: Boolean, Int32 or Int16. NumberField: Decimal, Double
                            // or Int64. DateTimeField: DateTime only. Other field types are not
                            // checked. Each entry reads Table.Field[CR type]-IDProc.Field[.NET
                            // type].
                            case ("Int32sField"):
                                if (!dsReport.Tables[location].Columns[field.Name].DataType.ToString().Equals("System.Int32")
                                    && !dsReport.Tables[location].Columns[field.Name].DataType.ToString().Equals("System.Int64")
                                    && !dsReport.Tables[location].Columns[field.Name].DataType.ToString().Equals("System.Decimal"))
                                    invalidDatatypeInBd += invalidDatatypeInBd != null ? Environment.NewLine + field.TableName + "." + field.Name + "[" + field.ValueType.ToString() + "]-"
                                                                + definiceSestavy.IDProc.ToString() + "." + field.Name + "[" + dsReport.Tables[location].Columns[field.Name].DataType.ToString() + "]"
                                                                : field.TableName + "." + field.Name + "[" + field.ValueType.ToString() + "]-"
                                                                + definiceSestavy.IDProc.ToString() + "." + field.Name + "[" + dsReport.Tables[location].Columns[field.Name].DataType.ToString() + "]";
                                break;

                            case ("BooleanField"):
                                if (!dsReport.Tables[location].Columns[field.Name].DataType.ToString().Equals("System.Boolean")
                                    && !dsReport.Tables[location].Columns[field.Name].DataType.ToString().Equals("System.Int32")
                                    && !dsReport.Tables[location].Columns[field.Name].DataType.ToString().Equals("System.Int16"))
                                    invalidDatatypeInBd += invalidDatatypeInBd != null ? Environment.NewLine + field.TableName + "." + field.Name + "[" + field.ValueType.ToString() + "]-"
                                                                + definiceSestavy.IDProc.ToString() + "." + field.Name + "[" + dsReport.Tables[location].Columns[field.Name].DataType.ToString() + "]"
                                                                : field.TableName + "." + field.Name + "[" + field.ValueType.ToString() + "]-"
                                                                + definiceSestavy.IDProc.ToString() + "." + field.Name + "[" + dsReport.Tables[location].Columns[field.Name].DataType.ToString() + "]";
                                break;

                            case ("NumberField"):
                                if (!dsReport.Tables[location].Columns[field.Name].DataType.ToString().Equals("System.Decimal")
                                    && !dsReport.Tables[location].Columns[field.Name].DataType.ToString().Equals("System.Double")
                                    && !dsReport.Tables[location].Columns[field.Name].DataType.ToString().Equals("System.Int64"))
                                    invalidDatatypeInBd += invalidDatatypeInBd != null ? Environment.NewLine + field.TableName + "." + field.Name + "[" + field.ValueType.ToString() + "]-"
                                                                + definiceSestavy.IDProc.ToString() + "." + field.Name + "[" + dsReport.Tables[location].Columns[field.Name].DataType.ToString() + "]"
                                                                : field.TableName + "." + field.Name + "[" + field.ValueType.ToString() + "]-"
                                                                + definiceSestavy.IDProc.ToString() + "." + field.Name + "[" + dsReport.Tables[location].Columns[field.Name].DataType.ToString() + "]";
                                break;

                            case ("DateTimeField"):
                                if (!dsReport.Tables[location].Columns[field.Name].DataType.ToString().Equals("System.DateTime"))
                                    invalidDatatypeInBd += invalidDatatypeInBd != null ? Environment.NewLine + field.TableName + "." + field.Name + "[" + field.ValueType.ToString() + "]-"
                                                               + definiceSestavy.IDProc.ToString() + "." + field.Name + "[" + dsReport.Tables[location].Columns[field.Name].DataType.ToString() + "]"
                                                               : field.TableName + "." + field.Name + "[" + field.ValueType.ToString() + "]-"
                                                               + definiceSestavy.IDProc.ToString() + "." + field.Name + "[" + dsReport.Tables[location].Columns[field.Name].DataType.ToString() + "]";
                                break;
                        }
                    }
                }
            }
            // if we have fields which are missing then throw exception
            if (missingFieldsInBD != null || invalidDatatypeInBd != null)
            {
                // Missing fields are listed first, then wrong types, separated by a blank line
                // when both are present.
                string message = "Sestava " + definiceSestavy.PathRpt.ToString() + " má nekompatibilní datový zdroj : " + Environment.NewLine + Environment.NewLine;
                if (missingFieldsInBD != null)
                {
                    message += "Pole nenalezeno v datovém zdroji :" + Environment.NewLine + Environment.NewLine + missingFieldsInBD;
                    if (invalidDatatypeInBd != null) message += Environment.NewLine + Environment.NewLine;
                }
                if (invalidDatatypeInBd != null)
                {
                    message += "Nesprávný datový typ :" + Environment.NewLine + Environment.NewLine + invalidDatatypeInBd;
                }
                throw new OnlyInformationException(message);
            }
        }

        /// <summary>
        /// Returns true for null, for a set with no tables, or when every table has zero rows.
        /// </summary>
        private bool emptyData(DataSet dataSource)
        {
            bool report_byl_prazdne = true;
            if (dataSource != null)
            {
                foreach (DataTable dtTableTest in dataSource.Tables)
                {
                    if (dtTableTest.Rows.Count > 0)
                    {
                        report_byl_prazdne = false;
                        break;
                    }
                }
            }
            return report_byl_prazdne;
        }

        #endregion

        #endregion

        #region vlastnosti

        /// <summary>
        /// LoadReportData fills this only for client-activated reports and clears it otherwise.
        /// </summary>
        public DataSet ReportDataSource
        {
            get
            {
                return reportDataSource;
            }

            set
            {
                reportDataSource = value;
            }
        }

        public string PaperSize
        {
            get
            {
                return paperSize;
            }

            private set
            {
                paperSize = value;
            }
        }

        /// <summary>
        /// Value true in IsFilterOnReport means that report has field to display filter
        /// or does not have filter informatation.
        /// It means that we can display general form with label describing filter and
        /// text box displaying filter information.
        /// </summary>
        public bool IsFilterOnReport
        {
            get
            {
                return isFilterOnReport;
            }

            private set
            {
                isFilterOnReport = value;
            }
        }

        #endregion
    }

}
