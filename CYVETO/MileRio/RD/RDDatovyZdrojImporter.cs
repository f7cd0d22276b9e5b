/*
 * Imports data sources from a text payload into the database, replacing their stored versions and
 * dependent rows. The static Import builds an importer, whose constructor passes the payload to
 * the base importer along with the schema, key and protocol texts, and then returns its Result
 * protocol. writeToDatabase loads the stored rows that belong to the imported data sources and
 * merges each imported record onto a stored one with the same ID. It finds stored columns that the
 * import drops and logs the rows of other data sources that use them. It then orders the sources
 * by origin, prepares the view updaters, and deletes and saves everything in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.MileRio.RD
{
    internal class RDDatovyZdrojImporter : RDBaseImporter
    {

        #region Metody veřejné
        /// <summary>
        /// All the work is started from the constructor, so the protocol is ready as soon as the
        /// instance exists.
        /// </summary>
        public static RDProtocol Import(DBGuid sessionId, string data)
        {
            return new RDDatovyZdrojImporter(sessionId, data).Result;
        }
        #endregion

        #region Konstuktory privátní
        private RDDatovyZdrojImporter(DBGuid sessionId, string data)
        {
            startImport(
            sessionId,
            data,
            RDDatovyZdrojExporter.XmlSchemaNamespace,
            RDBaseExporter.GetFullXsdResourcePath(RDDatovyZdrojExporter.XsdFileName),
            RDDatovyZdrojExporter.XsdFileName,
            RDDatovyZdrojExporter.CryptKey,
            "Protokol o průběhu importu datových zdrojů.", "RDDatovyZdrojs");
        }
        #endregion

        #region Metody overriden
        protected override void writeToDatabase()
        {
            var datovyZdrojs = this.getTable<cRDDatovyZdroj>("RDDatovyZdroj", () => new cRDDatovyZdroj(sessionId));
            var datovyZdrojPuvods = this.getTable<cRDDatovyZdrojPuvod>("RDDatovyZdrojPuvod", () => new cRDDatovyZdrojPuvod(sessionId));
            var datovyZdrojSloupecs = this.getTable<cRDDatovyZdrojSloupec>("RDDatovyZdrojSloupec", () => new cRDDatovyZdrojSloupec(sessionId));
            var sloupecUzivatels = this.getTable<cRDDatovyZdrojSloupecUzivatel>("RDDatovyZdrojSloupecUzivatel", () => new cRDDatovyZdrojSloupecUzivatel(sessionId));
            var datovyZdrojDiagram = this.getTable<cRDDatovyZdrojDiagram>("RDDatovyZdrojDiagram", () => new cRDDatovyZdrojDiagram(sessionId));

            AddToProtocol("Importují se tyto datové zdroje: ");
            AddToProtocol(string.Join(Environment.NewLine, datovyZdrojs.Select(z => (DBString)"  " + z.Nazev)));

            var datovyZdrojIDsStrings = datovyZdrojs.Select(dz => dz.ID).ToArray();
            // Guid.Parse throws a FormatException on any imported ID that is not a GUID, before
            // anything is written.
            var datovyZdrojIDs = datovyZdrojIDsStrings.Select(id => Guid.Parse(id)).ToArray();
            // Matched by ID string here, while the loads below compare parsed Guids.
            var dbDatovyZdroj = cRDDatovyZdroj.LoadToList(sessionId, HL => datovyZdrojIDsStrings.Contains(HL.ID));
            var dbDatovyZdrojModified = datovyZdrojs.Select(dz => usedModifiedDbRecordIfExists(dz, dbDatovyZdroj, "RDDatovyZdroj")).ToArray();

            var dbDatovyZdrojPuvod = cRDDatovyZdrojPuvod.LoadToList(sessionId, HL => datovyZdrojIDs.Contains(HL.CRDDatovyZdroj_id_vysledny.ToGuid()));
            var sloupecUzivatelDz = cRDDatovyZdrojSloupecUzivatel.LoadToList(sessionId, HL => datovyZdrojIDs.Contains(HL.CRDDatovyZdroj_id.ToGuid()));
            IEnumerable<cRDDatovyZdrojRDDatovyZdrojSloupec> sloupecRDDzDz = cRDDatovyZdrojRDDatovyZdrojSloupec.LoadToList(sessionId, HL => datovyZdrojIDs.Contains(HL.CRDDatovyZdroj_id.ToGuid()));

            var importSloupecUzivatelIDs = sloupecUzivatels.Select(sloupecUzivatel => sloupecUzivatel.CRDDatovyZdrojSloupec_id.ToGuid().ToString()).ToArray();
            IEnumerable<cRDDatovyZdrojSloupec> dbDatovyZdrojSloupec = new cRDDatovyZdrojSloupec[0];

            // Stored columns load only when the import carries user columns; otherwise nothing is
            // deleted or merged at column level.
            if (importSloupecUzivatelIDs.Length > 0) dbDatovyZdrojSloupec = cRDDatovyZdrojSloupec.LoadToList(sessionId, HL => datovyZdrojIDs.Contains(HL.CRDDatovyZdroj_id.ToGuid()));
            // A stored column is dropped when no imported column has the same NazevSql and data
            // source. For example, if source S has stored columns X and Y and the import brings
            // only X, then Y is deleted.
            cRDDatovyZdrojSloupec[] dbDatovyZdrojSloupecsToDelete = dbDatovyZdrojSloupec.Where(dbS => !datovyZdrojSloupecs.Any(s => (s.NazevSql == dbS.NazevSql && s.CRDDatovyZdroj_id == dbS.CRDDatovyZdroj_id))).ToArray();

            IEnumerable<cRDDatovyZdrojSloupecUzivatel> foreignReferencedSloupecUzivatel;
            if (dbDatovyZdrojSloupecsToDelete.Any())
            {
                // The filter picks rows of data sources outside this import that point at a
                // dropped column. The text looks like "CRDDatovyZdroj_id not in ('g1')and
                // CRDDatovyZdrojSloupec_id in ('g3')".
                var notInDatovyZdrojIds = "CRDDatovyZdroj_id not in " + getSqlList(datovyZdrojIDs);
                // Parsing and reformatting the ID gives the Guid text form used in the filter.
                var inFieldIds = "CRDDatovyZdrojSloupec_id in " + getSqlList(dbDatovyZdrojSloupecsToDelete, s => Guid.Parse(s.ID).ToString());
                var sql = notInDatovyZdrojIds + "and " + inFieldIds;

                foreignReferencedSloupecUzivatel = cRDDatovyZdrojSloupecUzivatel.LoadToList(sessionId, sql);
                // These foreign link rows join the rows of the imported sources in the same delete
                // list.
                sloupecRDDzDz = sloupecRDDzDz.Concat(cRDDatovyZdrojRDDatovyZdrojSloupec.LoadToList(sessionId, sql)).ToArray();

                writeErasedColumnsToProtocol(dbDatovyZdrojSloupecsToDelete, foreignReferencedSloupecUzivatel);
            }
            else foreignReferencedSloupecUzivatel = new cRDDatovyZdrojSloupecUzivatel[0];

            // This is not materialized, so the merge runs when the sequence is enumerated, which
            // in this method is only at saveToDb inside the transaction.
            var datovyZdrojSloupecsModified = datovyZdrojSloupecs.Select(s => usedModifiedDbRecordIfExists(s, dbDatovyZdrojSloupec, "RDDatovyZdrojSloupec"));
            var dbDatovyZdrojDiagram = cRDDatovyZdrojDiagram.LoadToList(sessionId, HL => datovyZdrojIDs.Contains(HL.CRDDatovyZdroj_id.ToGuid()));

            // Link rows are rebuilt as one row per imported user column, copying both of its IDs.
            var sloupecRDDzDzToSave = sloupecUzivatels.Select(sloupec => new cRDDatovyZdrojRDDatovyZdrojSloupec(sessionId) { CRDDatovyZdroj_id = sloupec.CRDDatovyZdroj_id, CRDDatovyZdrojSloupec_id = sloupec.CRDDatovyZdrojSloupec_id }).ToArray();

            var datovyZdrojsOrdered = orderByDependence(dbDatovyZdrojModified, datovyZdrojPuvods);
            var procObjectModified = datovyZdrojsOrdered.Select(dz =>
            {
                // First throws if a source has no imported diagram; ToArray forces this before the
                // transaction begins, so nothing is written in that case.
                var procObject = datovyZdrojDiagram.Where(eachDiag => eachDiag.CRDDatovyZdroj_id.ToGuid() == Guid.Parse(dz.ID)).First();
                ProcObjectBusiness procObjectBusines = ProcObjectBusiness.LoadFromXml(procObject.ProcData.ToString());
                cRDDatovyZdrojSingl.PrepareProcObjectForViewUpdater(procObjectBusines, dz);
                return new RDViewUpdater(procObjectBusines);
            }).ToArray();

            // This instance only opens, commits and rolls back the transaction.
            cRDDatovyZdroj dummy = new cRDDatovyZdroj(sessionId);

            //**********************  write imported values to databasse  ***************************************
            dummy.BeginTransaction();
            try
            {
                // All deletions run before any save. Rows that point at the dropped columns are
                // removed before the columns themselves.
                deleteFromDb(dbDatovyZdrojDiagram);
                deleteFromDb(sloupecRDDzDz);
                deleteFromDb(sloupecUzivatelDz);
                deleteFromDb(dbDatovyZdrojPuvod);

                deleteFromDb(foreignReferencedSloupecUzivatel);
                deleteFromDb(dbDatovyZdrojSloupecsToDelete);

                // Sources are saved in the order the instance was built from
                // (dbDatovyZdrojModified), before their columns and links.
                foreach (var z in dbDatovyZdrojModified) z.BaseServerSave();

                saveToDb(datovyZdrojSloupecsModified);
                saveToDb(sloupecUzivatels);
                saveToDb(datovyZdrojPuvods);
                saveToDb(datovyZdrojDiagram);
                saveToDb(sloupecRDDzDzToSave);

                // View updaters run last, after every table row has been saved.
                foreach (var pos in procObjectModified) pos.WriteToDB(sessionId.ToString());

                dummy.CommitTransaction();
            }
            catch
            {
                dummy.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Sources that are not the result of any origin go first, then the rest are ordered
        /// recursively. For example, if A feeds B and B feeds C, the order is A, B, C. Origins
        /// whose source is not yet placed are kept for the next pass.
        /// </summary>
        private IEnumerable<cRDDatovyZdroj> orderByDependence(IEnumerable<cRDDatovyZdroj> datovyZdrojs, IEnumerable<cRDDatovyZdrojPuvod> datovyZdrojPuvods)
        {
            // In the example A→B, B→C, the first pass places A because B and C are results. The
            // recursion then gets B and C with only B→C and places B. A last pass gets C alone.
            var onlyOrigins = datovyZdrojs.Where(dz => !datovyZdrojPuvods.Any(puvod => puvod.CRDDatovyZdroj_id_vysledny.ToGuid() == Guid.Parse(dz.ID))).ToArray();

            // Only origins that start from a source not yet placed are passed on to the
            // recursive call.
            var otherDatovyZdrojs = datovyZdrojs.Except(onlyOrigins).ToArray();
            datovyZdrojPuvods = datovyZdrojPuvods.Join(otherDatovyZdrojs, puvod => puvod.CRDDatovyZdroj_id_zdrojovy.ToGuid(), dz => Guid.Parse(dz.ID), (puvod, dz) => puvod).ToArray();

            // Each recursion level appends the sources it places after those of the levels above.
            if (otherDatovyZdrojs.Any())
                onlyOrigins = onlyOrigins.Concat(orderByDependence(otherDatovyZdrojs, datovyZdrojPuvods)).ToArray();

            return onlyOrigins;
        }

        private void writeErasedColumnsToProtocol(cRDDatovyZdrojSloupec[] dbDatovyZdrojSloupecsToDelete, IEnumerable<cRDDatovyZdrojSloupecUzivatel> foreignReferencedSloupecUzivatel)
        {
            if (foreignReferencedSloupecUzivatel.Any())
            {
                // DBGuid IDs are turned into strings so they can be matched against the string ID
                // of each stored source.
                var fereignReferencedDatovyZdrojIDs = foreignReferencedSloupecUzivatel.Select(s => s.CRDDatovyZdroj_id.ToString()).Distinct();
                var fereignReferencedDatovyZdroj = cRDDatovyZdroj.LoadToList(sessionId, HL => fereignReferencedDatovyZdrojIDs.Contains(HL.ID)).ToArray();
                // This yields one line per foreign user column that uses a dropped column. A
                // custom name, alias or heading on the user column overrides the column's own
                // value. The heading part is added only if either of them has one.
                var sloupecForDelete = fereignReferencedDatovyZdroj
                    .Join(foreignReferencedSloupecUzivatel, dz => Guid.Parse(dz.ID), su => su.CRDDatovyZdroj_id.ToGuid(), (dz, su) => new { dz, su })
                    .Join(dbDatovyZdrojSloupecsToDelete, a => a.su.CRDDatovyZdrojSloupec_id, s => (DBGuid)Guid.Parse(s.ID), (a, s) => "  datovy zdroj \"" + a.dz.Nazev.ToString()
                    + "\" sloupec \"" + isDbStringNull(a.su.CustomNazevSql, s.NazevSql)
                    + "\" s aliasem \"" + isDbStringNull(a.su.CustomAlias, s.Alias) + "\""
                    + (a.su.Nadpis != (DBString)(string)null || s.Nadpis != (DBString)(string)null ? " nadepsaný jako \"" + isDbStringNull(a.su.Nadpis, s.Nadpis) + "\"" : "")
                );

                AddToProtocol("Tyto závislé sloupce musely být odstraněny:");
                AddToProtocol(string.Join(Environment.NewLine, sloupecForDelete));
            }
        }
        #endregion

        #region Metody privátní
        /// <summary>
        /// Returns s1 as text unless it is null, otherwise s2.
        /// </summary>
        private string isDbStringNull(DBString s1, DBString s2)
        {
            return (!s1.IsNull) ? s1.ToString() : s2.ToString();
        }

        /// <summary>
        /// Quotes each item and joins the items into an SQL list, for example two Guids give
        /// "('a','b')" and an empty list gives "()". Without f, ToString is used.
        /// </summary>
        private string getSqlList<T>(IEnumerable<T> list, Func<T, string> f = null)
        {
            var sqlElementString = list.Select(item => "'" + (f == null ? item.ToString() : f(item)) + "'");
            return "(" + string.Join(",", sqlElementString) + ")";
        }

        /// <summary>
        /// If a stored record has the same ID, it goes to copyFromTo with the imported one and that
        /// result is returned. Otherwise the imported record is returned as it is. With duplicate
        /// IDs, only the first stored match is used.
        /// </summary>
        private T usedModifiedDbRecordIfExists<T>(T source, IEnumerable<T> dbRecords, string tableNameElement) where T : SmallBaseObject
        {
            var dbRecord = dbRecords.Where(dbDz => dbDz.ID == source.ID);
            return dbRecord.Any() ? this.copyFromTo<T>(source, dbRecord.First(), tableNameElement) : source;
        }
        #endregion
    }
}
