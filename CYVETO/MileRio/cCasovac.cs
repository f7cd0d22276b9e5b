/*
 * Produces a saved report from a generator template. ExecSablonaGS reads the template row, then
 * its query row, then the query's SQL text, and runs that SQL through the cGsDataProvider data
 * store. When the template names a sort, it copies the rows in that order and replaces empty
 * numeric cells with 0. It then renders the result with the NineRays ReportGenerator, saves the
 * document beside the template with the run date in its file name, and records it as a cGSSestava.
 * Errors propagate to the caller, and the finally block clears the tables and disposes the
 * generator.
 */
using System;
using System.Data;
using CYVETO.AvisME.GeneratorSestav;
using NineRays.Reporting.Components;
using System.Collections;
namespace CYVETO.MileRio
{
    public class cCasovac
    {
        #region EXEC SABLONA GS
        /// <summary>
        /// Returns true whenever it returns at all; every failure reaches the caller as an
        /// exception.
        /// </summary>
        public static bool ExecSablonaGS(string cGSSablona_id, DateTime datSpusteni, DBGuid session_id)
        {
            bool returnValue = true;
            System.Data.DataTable dtSablona = null;
            System.Data.DataTable dtData = null;
            System.Data.DataTable dtDotaz = null;
            System.Data.DataSet dsData = null;
            ReportGenerator rg = null;

            try
            {
                dsData = new System.Data.DataSet("Data");
                dtSablona = cBaseDataCommunication.VratTabulkuZSQL(cGSSablona_id, "cGSSablona", session_id);
                if (dtSablona.Rows.Count == 0) throw new Exception("Nenalezena šablona pro vybranou sestavu.");
                string cGSDotaz_id = dtSablona.Rows[0]["cGSDotaz_id"].ToString();
                string sortGroup = dtSablona.Rows[0]["sortGroup"].ToString();
                string path = dtSablona.Rows[0]["path"].ToString();
                string nazev = dtSablona.Rows[0]["nazev"].ToString();
                dtDotaz = cBaseDataCommunication.VratTabulkuZSQL(cGSDotaz_id, "cGSDotaz", session_id);
                if (dtDotaz.Rows.Count == 0) throw new Exception("Nenalezen sql příkaz pro vybranou sestavu " + nazev);
                string cGSSkupina = dtDotaz.Rows[0]["cGSSkupina_id"].ToString();
                string defOrder = null;
                // The query id is placed inside a quoted filter literal with its single quotes
                // doubled, so an id containing an apostrophe stays within the literal.
                System.Data.DataTable dtSql = cBaseDataCommunication.VratTabulkuZSQL("cGSDotazCasovani", session_id, string.Format("cGSDotaz_id='{0}'", cGSDotaz_id.Replace("'", "''")), null);
                if (dtSql.Rows.Count == 0) throw new Exception("Nenalezena definice sql příkazu  pro vybranou sestavu " + nazev);
                if (dtSql.Rows[0]["SQLText"].ToString() == null) throw new Exception("Definice sql příkazu  pro vybranou sestavu " + nazev + " je prázdná");
                Hashtable param = new Hashtable();
                // The stored SQL text travels to the provider under the key "select".
                param.Add("select", dtSql.Rows[0]["SQLText"].ToString());
                dtData = cBaseDataCommunication.VratTabulkuZSQL("cGsDataProvider", session_id, null, param);
                dtData.TableName = "Data";
                param = null;
                dtSql.Clear();
                dtSql.Dispose();
                dtSql = null;
                //Data
                if (dtData == null) throw new Exception("Nelze vytvořit datovou tabulku pro vybranou sestavu " + nazev);
                // A copy goes into the DataSet, so dtData and the set can be cleaned up separately
                // in finally.
                dsData.Tables.Add(dtData.Copy());
                if (sortGroup != null)
                {
                    string sortSQLverze = null;
                    if (defOrder != null)
                    {
                        if (defOrder.ToUpper().IndexOf("ORDER BY") > -1)
                        {
                            string adrO = defOrder.Substring(defOrder.ToUpper().IndexOf("ORDER BY"));
                            adrO = adrO.Replace("\r\n", "");
                            adrO = adrO.Replace("ORDER BY", "");
                            string[] sortuj = adrO.Split(Convert.ToChar(","));
                            foreach (string sto in sortuj)
                            {
                                string adrA = sto;
                                string[] st = adrA.Split(Convert.ToChar("["));
                                if (st.Length == 2)
                                {
                                    if (sortSQLverze == null) sortSQLverze += "[" + st[1].Trim();
                                    else sortSQLverze += ",[" + st[1].Trim();
                                }

                            }
                        }
                    }
                    string temp = null;
                    // The DataView sort expression is the template's sortGroup string, extended
                    // with the parsed column list when one was built.
                    if (sortSQLverze == null) temp = sortGroup; else temp = sortGroup + "," + sortSQLverze;
                    // The new table gets only column names and types from the source, not
                    // constraints, defaults or expressions.
                    DataSet aStorno = new DataSet(dsData.DataSetName);
                    DataTable aTemp = new DataTable(dsData.Tables[0].TableName);
                    foreach (DataColumn item in dsData.Tables[0].Columns)
                    {
                        DataColumn dataColumn = (DataColumn)item;
                        aTemp.Columns.Add(dataColumn.ColumnName, dataColumn.DataType);
                    };
                    // Rows are taken through a view sorted by temp and imported in that order, so
                    // aTemp holds them already sorted.
                    DataView dv = new DataView(dsData.Tables[0], null, temp, System.Data.DataViewRowState.OriginalRows);
                    foreach (DataRowView row in dv)
                    {
                        aTemp.ImportRow(row.Row);
                    };
                    foreach (DataRow row in aTemp.Rows)
                    {
                        foreach (DataColumn item in aTemp.Columns)
                        {
                            DataColumn dataColumn = (DataColumn)item;
                            // Only Single, Decimal and Double columns are touched: a DBNull cell
                            // there becomes 0, so the report sees a number. Other types keep their
                            // nulls.
                            if (dataColumn.DataType.ToString().Equals("System.Single") || dataColumn.DataType.ToString().Equals("System.Decimal") || dataColumn.DataType.ToString().Equals("System.Double"))
                            {
                                if (row[dataColumn.ColumnName] == System.DBNull.Value) row[dataColumn.ColumnName] = 0;
                            }
                        }
                    }
                    aStorno.Tables.Add(aTemp);
                    // From here the report's data source is the new set, whose only table keeps
                    // the name "Data".
                    dsData = aStorno;
                }
                //konec Data



                //Tisk
                string fileR = Enviroment.GetAppPath() + "\\SablonyRPT\\GeneratorSestav\\" + path;
                if (!System.IO.File.Exists(fileR)) throw new Exception(string.Format("Nenalezena šablona [{0}] pro vybranou sestavu [{1}]", fileR, nazev));
                rg = new ReportGenerator();
                // The template reaches its data through the name "DataSource".
                rg.DataSources = new ObjectPointerCollection(new string[] { "DataSource" }, new object[] { dsData });
                rg.ModalProgressForm = true;
                rg.LoadTemplate(fileR);
                rg.RenderDocument();
                // Nothing is saved or recorded unless rendering prepared a document; in that case
                // the method still returns true.
                if (rg.IsPrepared)
                {

                    // Every ".rst" in the path is removed, not only the extension. For example,
                    // …\GeneratorSestav\Prodej.rst becomes …\GeneratorSestav\Prodej_ followed by
                    // the run date formatted with "DDMMRRRR" and then ".rsd".
                    string docFile = fileR.Replace(".rst", "");
                    docFile = docFile + "_" + UserFunction.DateTimeFormat(datSpusteni, "DDMMRRRR") + ".rsd";

                    rg.SaveDocument(docFile);
                    // The record keeps only the file name, the query's group, the template name
                    // with a "DDMMRR" date, and a description giving the run date and time.
                    cGSSestava cUloz = new cGSSestava(session_id);
                    cUloz.CGSSkupina_id = cGSSkupina;
                    cUloz.Path = System.IO.Path.GetFileName(docFile);
                    cUloz.Nazev = nazev + " " + UserFunction.DateTimeFormat(datSpusteni, "DDMMRR");
                    cUloz.Popis = string.Format("Sestava byla dne {0} v {2} automaticky vytvořena ze šablony {1}", UserFunction.DateTimeFormat(datSpusteni, "DD.MM.RRRR"), nazev, UserFunction.DateTimeFormat(datSpusteni, "HH.MM"));
                    cUloz.ServerSave();
                    cUloz.Reset();
                    cUloz = null;
                }

                //end Tisk
            }
            catch
            {
                // A bare rethrow keeps the original stack trace, and the finally block below still
                // runs.
                throw;
            }
            finally
            {
                // Cleanup runs on success and on failure alike. Each object is checked for null
                // because an exception may leave later ones unassigned.
                if (dtSablona != null)
                {
                    dtSablona.Clear();
                    dtSablona = null;
                }
                if (dtDotaz != null)
                {
                    dtDotaz.Clear();
                    dtDotaz = null;
                }
                if (dtData != null)
                {
                    dtData.Clear();
                    dtData.Dispose();
                    dtData = null;
                }
                if (dsData != null)
                {
                    dsData.Dispose();
                    dsData = null;
                }
                if (rg != null)
                {
                    rg.Dispose();
                    rg = null;
                }

            }
            return returnValue;
        }
        #endregion
    }
}
