/*
 * Supplies the agenda menu as an XML fragment of MODUL elements, each holding AGENDA elements.
 * SeznamAgend turns the application identifier and interface type into a suffix and looks for
 * SeznamAgend<suffix>.XML in the application directory. If that file is missing it falls back to
 * SeznamAgend.XML, and only when neither exists does it ask seznamAgendZDB to build the same
 * structure from the cAgendaSeznamAgend data store. Both paths return the inner XML of the root
 * element, so callers never see the root itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using CYVETO.MileRio.Attribute;
using CYVETO.Sys.Data;

using System.Runtime.Serialization.Formatters;

using System.Xml;
using System.IO;
using System.IO.Compression;

using CYVETO.Sys;
using CYVETO.Prizpusobeni;

namespace CYVETO.MileRio
{
    [MileRio.Attribute.ServerSideAttribute(ServerMode.enumNative)]
    internal sealed class AgendyXMLFile : cBaseForSingl
    {

        public AgendyXMLFile()
        {
        }

        /// <summary>
        /// Uses an empty identifier and the full interface. This resolves to SeznamAgend.XML, or to
        /// the database list with an empty project code.
        /// </summary>
        public string SeznamAgend(DBGuid sId)
        {
            return SeznamAgend("", sId, CYVETOAplication.CYVETOTypRozhrani.Plny);
        }

        /// <summary>
        /// vrací pro načtení z textového souboru jednotlivé části modulů XML
        /// </summary>
        /// <param name="appIdentifier">řetězec Identifikace 'MIVEZO', 'Dotace', 'MTZ'</param>
        /// <param name="sId">instance aplikace</param>
        /// <param name="typRozhrani">typ rozhraní aplikace</param>
        /// <returns>string s XML částí aktuálních modulů</returns>
        [MethodSingl]
        public string SeznamAgend(string appIdentifier, DBGuid sId, CYVETOAplication.CYVETOTypRozhrani typRozhrani)
        {
            string strReturn = null;

            // A non-empty identifier becomes a suffix, e.g. "MTZ" gives "_MTZ" and the file
            // SeznamAgend_MTZ.XML.
            if (appIdentifier != null && appIdentifier != "")
                appIdentifier = "_" + appIdentifier;
            //Specifickymi projekty:
            if (appIdentifier != "_MIVEZO" && appIdentifier != "_Dotace" && appIdentifier != "_MTZ")
            {
                //Pokud je jiný než plný režim, použije se zmenšené rozhraní menu
                if (typRozhrani == CYVETOAplication.CYVETOTypRozhrani.ZexterniNakup) //obchodní rozhraní
                {
                    // Only identifiers outside the three listed projects get "_4" under the
                    // ZexterniNakup interface. An empty identifier there yields SeznamAgend_4.XML,
                    // while "_MTZ" keeps its own file.
                    appIdentifier += "_4"; //pouzije XML nahrazujici ostatni XML, kvuli menu
                }

            }



            string fileName = System.IO.Path.Combine(Enviroment.GetAppPath(), "SeznamAgend" + appIdentifier + ".XML");

            // A missing specific file falls back to the shared list, so the database is consulted
            // only when SeznamAgend.XML is absent too.
            if (!System.IO.File.Exists(fileName))
                fileName = System.IO.Path.Combine(Enviroment.GetAppPath(), "SeznamAgend.XML");

            XmlDocument xmldoc;
            if (!System.IO.File.Exists(fileName))
            {
                // Passes the suffixed identifier, since seznamAgendZDB strips the underscores
                // itself. An empty result is rejected before parsing.
                strReturn = seznamAgendZDB(appIdentifier, sId);
                if (string.IsNullOrEmpty(strReturn))
                    throw new Exception("Seznam agend nenalezen na disku ani v databázi.");
                xmldoc = new XmlDocument();
                xmldoc.LoadXml(strReturn);
                // Keeps only the children of the generated root, so the result has the same shape
                // as in the file branch.
                strReturn = xmldoc.DocumentElement.InnerXml;
            }
            else
            {
                xmldoc = new XmlDocument();
                // With no resolver, DTDs or external entities referenced by the file are not
                // fetched while loading.
                xmldoc.XmlResolver = null;
                xmldoc.Load(fileName);
                strReturn = xmldoc.DocumentElement.InnerXml;
            }

            return strReturn;
        }



        private string seznamAgendZDB(string appIdentifier, DBGuid sId)
        {
            string strReturn = null;

            // Removes every underscore, so "_MTZ" becomes "MTZ" and "_4" becomes "4" before being
            // passed as the project code.
            appIdentifier = appIdentifier.Replace("_", "");

            CYVETODataCommunication.CYVETODataProviderParameters parametry = new CYVETODataCommunication.CYVETODataProviderParameters("kodProjektu", appIdentifier);
            DataTable slctPomTable = CYVETODataCommunication.GetDataTableFromDataStore("cAgendaSeznamAgend", sId, parametry);

            #region kontrola na prazdnou tabulku
            // An empty table is treated as an error rather than as an empty menu.
            if (slctPomTable.Rows.Count == 0)
                throw new Exception("Na databázi není vyplněn seznam agend. Počet agend = 0.");
            #endregion

            DataView dv = new DataView(slctPomTable);
            // Sorting by tab name, then description, puts all agendas of one tab next to each
            // other, which the grouping loop relies on.
            dv.Sort = "aplikacniNazevZalozky,popis";

            StringBuilder sb = new StringBuilder();
            XmlWriter xmlWr = XmlWriter.Create(sb);

            xmlWr.WriteStartElement("CYVETOAvisME");

            // Holds the tab name of the MODUL element currently open. Rows with an empty tab name
            // sort first and never differ from this initial value, so they are written directly
            // under the root.
            string pomocna = "";
            foreach (DataRowView dataRowView in dv)
            {
                if ((dataRowView["aplikacniNazevZalozky"].ToString()) != pomocna)
                {
                    // Closes the previous MODUL before opening the next one; on the first group
                    // nothing is open yet.
                    if (!string.IsNullOrEmpty(pomocna))
                        xmlWr.WriteEndElement();
                    pomocna = dataRowView["aplikacniNazevZalozky"].ToString();
                    xmlWr.WriteStartElement("MODUL");
                    xmlWr.WriteAttributeString("Name", pomocna);
                    xmlWr.WriteAttributeString("Guid", dataRowView["nazevZalozky"].ToString());
                    xmlWr.WriteAttributeString("ICOFile", dataRowView["iCOFileZalozka"].ToString());
                }

                // Label and Description both take the popis column.
                xmlWr.WriteStartElement("AGENDA");
                xmlWr.WriteAttributeString("Guid", dataRowView["kodAgendy"].ToString());
                xmlWr.WriteAttributeString("Label", dataRowView["popis"].ToString());
                xmlWr.WriteAttributeString("Description", dataRowView["popis"].ToString());
                xmlWr.WriteAttributeString("ICOFile", dataRowView["iCOFile"].ToString());
                xmlWr.WriteAttributeString("AssemblyName", dataRowView["assemblyName"].ToString());
                xmlWr.WriteAttributeString("ClassName", dataRowView["className"].ToString());
                xmlWr.WriteEndElement();
            }

            // Closes the last MODUL, if one was opened, and then the root.
            if (!string.IsNullOrEmpty(pomocna))
                xmlWr.WriteEndElement();

            xmlWr.WriteEndElement();

            // Pushes the buffered output into the StringBuilder before it is read.
            xmlWr.Flush();

            strReturn = sb.ToString();
            return strReturn;
        }
    }


}
