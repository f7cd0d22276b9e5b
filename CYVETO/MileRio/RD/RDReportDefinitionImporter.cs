/*
 * Imports report definitions together with their column, filter-column and group rows from an
 * encrypted XML export. Import does all the work through the private constructor, which hands
 * startImport the schema namespace, schema file, key, protocol header and root element name, and
 * then returns the protocol. writeToDatabase reads the four tables and lists imported and
 * overwritten definitions in the protocol. It then replaces stored definitions that have the same
 * IDs, inside one transaction.
 */
using CYVETO.MileRio.RDReports;
using CYVETO.MileRio.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;


namespace CYVETO.MileRio.RD
{
    internal class RDReportDefinitionImporter : RDBaseImporter
    {
        /// <summary>
        /// Errors raised while importing are recorded in the returned protocol's Error rather than
        /// thrown.
        /// </summary>
        public static RDProtocol Import(DBGuid sessionId, string data)
        {
            return new RDReportDefinitionImporter(sessionId, data).Result;
        }

        private RDReportDefinitionImporter(DBGuid sessionId, string data)
        {            
            base.startImport(sessionId,
                data,
                "http://xml.reports.example/schemas/RDReportDefinition.xsd",
                RDBaseExporter.GetFullXsdResourcePath(RDReportDefinitionExporter.XsdFileName),
                RDReportDefinitionExporter.XsdFileName,
                RDReportDefinitionExporter.CryptKey,
                "Protokol o průběhu importu definic sestav.",
                "RDReportDefinitions");            
        }

        protected override void writeToDatabase()
        {
            IEnumerable<cRDReportDefinition> reportDefinitions;
            IEnumerable<cRDColumnDefinition> columnDefinitions;
            IEnumerable<cRDFilterColumnDefinition> filterColumnDefinitions;
            IEnumerable<cRDGroupDefinition> groupDefinitions;
            cRDReportDefinition[] existingDefinitions = null;

            // getTable appends "s" to each table name, so report definitions come from
            // /x:RDReportDefinitions/x:RDReportDefinitions; every row is created for the importing
            // session.
            reportDefinitions = getTable<cRDReportDefinition>("RDReportDefinition", () => new cRDReportDefinition(this.sessionId));
            columnDefinitions = getTable<cRDColumnDefinition>("RDColumnDefinition", () => new cRDColumnDefinition(this.sessionId));
            filterColumnDefinitions = getTable<cRDFilterColumnDefinition>("RDFilterColumnDefinition", () => new cRDFilterColumnDefinition(this.sessionId));
            groupDefinitions = getTable<cRDGroupDefinition>("RDGroupDefinition", () => new cRDGroupDefinition(this.sessionId));

            
            // Stored definitions whose ID matches an incoming one are loaded so they can be listed
            // and deleted before being replaced.
            string[] reportDefinitionIdStrings = (from cRDReportDefinition rd in reportDefinitions
                                                 select rd.ID).ToArray();
            existingDefinitions = cRDReportDefinition.LoadToList(sessionId, HL => reportDefinitionIdStrings.Contains(HL.ID)).ToArray();

            AddToProtocol("Importované definice sestav:");
            AddToProtocol(string.Join(Environment.NewLine, (from cRDReportDefinition rd in reportDefinitions
                                                            select "  " + rd.Jmeno.ToString()).ToArray()));
            // The overwritten list is logged only when at least one definition already existed.
            if (existingDefinitions.Length > 0)
            {
                AddToProtocol("Tyto definice sestav již existovaly a byly přepsány importem:");
                AddToProtocol(string.Join(Environment.NewLine, (from cRDReportDefinition rd in existingDefinitions
                                                                select "  " + rd.Jmeno.ToString()).ToArray()));
            }

            // This fresh instance serves only as the handle for beginning, committing or rolling
            // back the transaction.
            cRDReportDefinition resultExistingDefinitions = new cRDReportDefinition(this.sessionId);
            resultExistingDefinitions.BeginTransaction();
            try
            {
                // Stored definitions are deleted before imported ones with the same IDs are saved;
                // report definitions are then saved before their column, filter and group rows.
                deleteFromDb(existingDefinitions);

                foreach (cRDReportDefinition reportDefinition in reportDefinitions)
                    reportDefinition.BaseServerSave();

                saveToDb(columnDefinitions);
                saveToDb(filterColumnDefinitions);
                saveToDb(groupDefinitions);

                resultExistingDefinitions.CommitTransaction();
            }
            catch 
            {
                // Rolls back and rethrows, so startImport records the exception in the protocol's
                // Error.
                resultExistingDefinitions.RollbackTransaction();
                throw;
            }
        }
    }
}
