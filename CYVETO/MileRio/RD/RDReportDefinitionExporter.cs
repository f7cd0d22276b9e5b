/*
 * Exports the chosen report definitions, together with their column, filter and group definitions,
 * as one encrypted XML string. Export creates an instance, and its constructor loads the rows for
 * the given IDs through the session and adds all four tables. Export then returns the base Result.
 * The class supplies the XSD file name and encryption key that the base class requires.
 */
using System;
using System.Linq;
using CYVETO.MileRio.Security;
using System.Linq.Expressions;
using System.Xml.Schema;
using System.Xml.Linq;
using CYVETO.MileRio.RDReports;

namespace CYVETO.MileRio.RD
{
    internal class RDReportDefinitionExporter : RDBaseExporter
    {
        internal static string XsdFileName = @"RDReportDefinition.xsd";
        /// <summary>
        /// The base Result getter reads this key through InstanceCryptKey to encrypt the output.
        /// </summary>
        internal static string CryptKey = @"CRYPT_KEY_PLACEHOLDER";

        private DBGuid sessionId;

        /// <summary>
        /// The constructor does all the loading and adding, so Result is complete as soon as the
        /// instance exists.
        /// </summary>
        public static string Export(DBGuid sessionId, Guid[] cRDReportDefinitionIDs)
        {
            RDReportDefinitionExporter cp = new RDReportDefinitionExporter(sessionId, cRDReportDefinitionIDs);
            return cp.Result;
        }

        private RDReportDefinitionExporter(DBGuid sessionId, Guid[] cRDReportDefinitionIDs)
        {
            this.sessionId = sessionId;

            XNamespace xmlns = "http://xml.reports.example/schemas/RDReportDefinition.xsd";
            const string rootName = "RDReportDefinitions";

            // Must come before the addTable calls, which write into the document this creates.
            inititalize(xmlns, rootName);

            // nactu objekty do kolekci
            var cRDReportDefinitionIDstrings = from id in cRDReportDefinitionIDs select id.ToString();
            cRDReportDefinition[] reportDefs = cRDReportDefinition.LoadToList(this.sessionId, HL => cRDReportDefinitionIDstrings.Contains(HL.ID)).ToArray();
            cRDColumnDefinition[] reportColDefs = cRDColumnDefinition.LoadToList(this.sessionId, HL => cRDReportDefinitionIDs.Contains(HL.CRDReportDefinition_id.ToGuid())).ToArray();
            cRDGroupDefinition[] reportGroupDefs = cRDGroupDefinition.LoadToList(this.sessionId, HL => cRDReportDefinitionIDs.Contains(HL.CRDReportDefinition_id.ToGuid())).ToArray();
            cRDFilterColumnDefinition[] reportFilterDefs = cRDFilterColumnDefinition.LoadToList(this.sessionId, HL => cRDReportDefinitionIDs.Contains(HL.CRDReportDefinition_id.ToGuid())).ToArray();

            //  přidám tabulky do výsledného xml
            addTable<cRDReportDefinition>(reportDefs, "RDReportDefinition");
            // The output order is definitions, columns, filters, then groups, which differs from
            // the load order above.
            addTable<cRDColumnDefinition>(reportColDefs, "RDColumnDefinition");
            addTable<cRDFilterColumnDefinition>(reportFilterDefs, "RDFilterColumnDefinition");
            addTable<cRDGroupDefinition>(reportGroupDefs, "RDGroupDefinition");
        }

        protected override string InstanceXsdFileName
        {
            get { return XsdFileName; }
        }

        protected override string InstanceCryptKey
        {
            get { return CryptKey; }
        }
    }
}
