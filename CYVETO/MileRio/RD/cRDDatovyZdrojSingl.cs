/*
 * Serves report data sources on the server side: it loads a source's rows through a direct-SQL
 * provider, saves a source together with its diagram, its origin records and its generated view,
 * test-runs a view inside a rolled-back transaction, and walks origin records up to ancestors or
 * down to descendants. Saving and testing both pass the process object through
 * transfomrProcObject, which rearranges it in place, and then hand it to RDViewUpdater to write
 * the view. The origin records link a resulting source to each source it was built from. Those
 * records drive the diagram save, both hierarchy walks and the filtering in
 * GetZdrojsWithIdBasedOnTable.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using CYVETO.MileRio.Interfaces;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.CYVETODataProviders;
using System.Windows;
using static CYVETO.MileRio.CYVETODataCommunication;
using System.Data;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.Exceptions;
using System.Windows.Forms.Design;


namespace CYVETO.MileRio.RD
{
    /// <summary>
    /// Třída RDDatovyZdrojSingl
    /// </summary>
    [ServerSide(ServerMode.ServerOfSingl)]
    class cRDDatovyZdrojSingl : cBaseForSingl
    {
        [MethodSingl]
        public DataSet NactiDataZRDDatovyZdroj(cRDDatovyZdroj _zdroj)
        {
            DataSet ds = null;
            // Data is loaded only for a source with an internal name and no agenda id; in any
            // other case ds stays null and the method returns null.
            if (ds == null && !_zdroj.InterniNazev.IsNull && _zdroj.CAgenda_id.IsNull)
            {
                ds = nactiDataZRDDatovyZdrojZDataView(_zdroj);
            }
            // Dollar signs in column names become underscores, so a column "a$b" reaches the
            // caller as "a_b"; a null set is left as it is.
            ocistiDataSetOdDolaru(ref ds);
            return ds;
        }

        private DataSet nactiDataZRDDatovyZdrojZDataView(cRDDatovyZdroj _zdroj)
        {
            // Doubled quotes in the filter are collapsed before the query is built, so "x=''a''"
            // becomes "x='a'".
            if (!string.IsNullOrWhiteSpace(_zdroj.Where))
                _zdroj.Where = _zdroj.Where.Replace("''", "'");
            // The provider gets the source definition through the direct-SQL object placed in the
            // parameters, not through the table-name arguments of LoadDataSet.
            cRDDatovyZdrojDirectSQL sqLtest = new cRDDatovyZdrojDirectSQL();
            sqLtest.DatovyZdrojDefinice = _zdroj;
            CYVETODataProviderServerOnly dataMgr = new CYVETODataProviderServerOnly(_zdroj.SessionId, false);
            CYVETODataCommunication.CYVETODataProviderParameters param = new CYVETODataCommunication.CYVETODataProviderParameters();
            param.ObjektProSQL = sqLtest;
            DataSet ds = dataMgr.LoadDataSet("IDirectSQL -> cRDDatovyZdrojDirectSQL",(string) null,"IDirectSQL -> cRDDatovyZdrojDirectSQL",null,null, param);
            return ds;
        }



        private void ocistiDataSetOdDolaru(ref DataSet _ds)
        {
            if (_ds != null)
            {
                foreach (DataTable table in _ds.Tables)
                {
                    foreach (DataColumn dataColumn in table.Columns)
                    {
                        if (dataColumn.ColumnName.IndexOf("$") != -1)
                        {
                            dataColumn.ColumnName = dataColumn.ColumnName.Replace("$", "_");
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Vrací id agendy
        /// </summary>
        /// <param name="id">kód agendy</param>
        /// <param name="session_id">sessionId</param>
        /// <returns></returns>
        [MethodSingl]
        public DBGuid GetAgendaId(string id, string session_id)
        {
            Guid? agendaId = null;

            // Single quotes in the code are doubled so the value stays inside its literal; a null
            // code is searched as an empty string.
            DataTable dataTableAgenda = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cAgenda", session_id,
                                                                             null, string.Format("kodAgendy='{0}'", (id ?? string.Empty).Replace("'", "''")),
                                                                             null, null);

            if (dataTableAgenda.Rows.Count == 1)
                agendaId = dataTableAgenda.Rows[0].Field<Guid?>("id");

            if (dataTableAgenda.Rows.Count == 0)
            {
                // No matching agenda ends here with a message shown to the user; exactly one match
                // yields its id.
                throw new OnlyMessageBoxException("Agenda nebyla nalezena v tabulce cAgenda.\nNelze načíst definici agendy.");
            }

            return agendaId.Value;
        }


        /// <summary>
        /// Nahraje do RDDatovyZdroj definice jednotlivých sloupců.
        /// </summary>
        /// <param name="rDDatovyZdroj"></param>
        [MethodSingl]
        public void InitializeDZColumns(cRDDatovyZdroj rDDatovyZdroj)
        {
            rDDatovyZdroj.InitializeColumns();
        }
        /// <summary>
        /// Uloží ukládá definici datového zdroje s diagramem.
        /// </summary>
        /// <param name="rDDatovyZdroj">Datový zdroj</param>
        /// <param name="diagramXml">Definice diagramu</param>
        /// <param name="procObject">Definice procObjekt</param>
        [MethodSingl]
        public string SaveDatovyZdrojSDiagramem(cRDDatovyZdroj rDDatovyZdroj, string diagramXml, ProcObjectBusiness procObject)
        {
            // Only the first stored diagram of the source is updated; if none exists, a new one is
            // created.
            var rdDatovyZdrojDiagrams = cRDDatovyZdrojDiagram.LoadToList(rDDatovyZdroj.SessionId,
                "cRDDatovyZdroj_id='" + rDDatovyZdroj.ID.ToString() + "'", null);
            cRDDatovyZdrojDiagram rdDatovyZdrojDiagram;
            if (rdDatovyZdrojDiagrams.Count > 0)
                rdDatovyZdrojDiagram = rdDatovyZdrojDiagrams[0];
            else
                rdDatovyZdrojDiagram = new cRDDatovyZdrojDiagram(rDDatovyZdroj.SessionId);
            rdDatovyZdrojDiagram.DiagramData = diagramXml;
            // The process object is serialized here, before PrepareProcObjectForViewUpdater
            // rearranges it in place, so the stored data keeps the form the editor supplied.
            rdDatovyZdrojDiagram.ProcData = procObject.SaveToXmlString(); ;

            var puvodyZdroje = cRDDatovyZdrojPuvod.LoadToList(rDDatovyZdroj.SessionId,
                "cRDDatovyZdroj_id_vysledny='" + rDDatovyZdroj.ID + "'", null);

            // Each joined table that refers to a source not yet recorded as an origin gets a new
            // origin record; tables with an empty source id are skipped.
            var puvodyToSave = new List<cRDDatovyZdrojPuvod>();
            foreach (var joinObject in procObject.JoinedTables)
            {
                if (joinObject.CRDDatovyZdrojId != Guid.Empty && !puvodyZdroje.Any(puvod => joinObject.CRDDatovyZdrojId == puvod.CRDDatovyZdroj_id_zdrojovy.ToGuid()))
                {
                    var puvod = new cRDDatovyZdrojPuvod(rDDatovyZdroj.SessionId)
                    {
                        CRDDatovyZdroj_id_zdrojovy = joinObject.CRDDatovyZdrojId,
                        CRDDatovyZdroj_id_vysledny = rDDatovyZdroj.ID
                    };
                    puvodyToSave.Add(puvod);
                }
            }

            // Stored origins whose source is no longer among the joined tables are deleted. For
            // example, joined sources A and B against stored origins B and C give a new record for
            // A and a deletion of C.
            var puvodyToDelete = new List<cRDDatovyZdrojPuvod>();
            foreach (var rDDatovyZdrojPuvod in puvodyZdroje)
            {
                if (!procObject.JoinedTables.Any(joinTable => joinTable.CRDDatovyZdrojId == rDDatovyZdrojPuvod.CRDDatovyZdroj_id_zdrojovy.ToGuid()))
                    puvodyToDelete.Add(rDDatovyZdrojPuvod);
            }

            PrepareProcObjectForViewUpdater(procObject, rDDatovyZdroj);

            var rdViewUpdater = new RDViewUpdater(procObject);

            // Every write below shares one transaction, so a failure in any save, delete or view
            // write undoes all of them and the exception is passed on.
            rDDatovyZdroj.BeginTransaction();
            try
            {
                rDDatovyZdroj.ServerSave();

                // The diagram's link is set only after the source has been saved, so it takes the
                // ID that the save leaves on the source.
                rdDatovyZdrojDiagram.CRDDatovyZdroj_id = rDDatovyZdroj.ID;
                rdDatovyZdrojDiagram.ServerSave();

                foreach (var cRDDatovyZdrojPuvod in puvodyToSave)
                    cRDDatovyZdrojPuvod.ServerSave();

                foreach (var rDDatovyZdrojPuvod in puvodyToDelete)
                    rDDatovyZdrojPuvod.ServerHardDelete();

                rdViewUpdater.WriteToDB(rDDatovyZdroj.SessionId.ToString());

                rDDatovyZdroj.CommitTransaction();
            }
            catch
            {
                rDDatovyZdroj.RollbackTransaction();
                throw;
            }

            return rDDatovyZdroj.ID;
        }

        /// <summary>
        /// transfomrProcObject changes the passed instance, so the caller's object comes back
        /// transformed and named after the source, with the view name built from ViewPrefix and the
        /// source name. A null set of custom columns is replaced with an empty one.
        /// </summary>
        internal static void PrepareProcObjectForViewUpdater(ProcObjectBusiness procObject, IRDDatovyZdroj rDDatovyZdroj)
        {
            procObject = transfomrProcObject(procObject);
            procObject.Name = rDDatovyZdroj.Name;
            procObject.WhereCondition = rDDatovyZdroj.FilterExpression;
            procObject.SqlName = ProcObjectBusiness.ViewPrefix + rDDatovyZdroj.Name;
            if (procObject.CustomSelectColumns == null)
                procObject.CustomSelectColumns = new System.Collections.ObjectModel.ObservableCollection<IRDDataSourceColumn>();
        }


        /// <summary>
        /// Zoufa si podpůrná metoda pro testování ProcObj.
        /// Vytvoří se o něm VIEW a načtou se z něj data.
        /// Na konci se view smaže.
        /// </summary>
        /// <param name="procObject">Testovaný ProcObjekt</param> 
        /// <returns></returns>
        [MethodSingl]
        public DataSet TestProcObject(cRDDatovyZdroj rDDatovyZdroj, ProcObjectBusiness procObject)
        {
            // The constant is inserted after the view prefix so the test view does not reuse the
            // name of the source's real view.
            const string viewPrefix = "E2475FD29DFB45BC9C900A1CCD149E38";
            procObject = transfomrProcObject(procObject);
            procObject.Name = rDDatovyZdroj.Name;
            procObject.WhereCondition = rDDatovyZdroj.FilterExpression;
            procObject.SqlName = ProcObjectBusiness.ViewPrefix + viewPrefix + procObject.Name;

            rDDatovyZdroj.InitializeColumns();
            string tmpName = rDDatovyZdroj.Name;
            // The source is given the test view's name while the data is read, and its own name is
            // restored in the finally block.
            rDDatovyZdroj.Name = procObject.SqlName;
            var rdViewUpdater = new RDViewUpdater(procObject);
            DataSet ds = null;
            rDDatovyZdroj.BeginTransaction();
            try
            {
                rdViewUpdater.WriteToDB(rDDatovyZdroj.SessionId.ToString());
                ds = cRDDatovyZdrojSingl_Proxy.NactiDataZRDDatovyZdroj(rDDatovyZdroj);
            }
            finally
            {
                // The transaction is always rolled back, even after a successful read, so the test
                // view written to the database is discarded and only the loaded data set is kept.
                rDDatovyZdroj.RollbackTransaction();
                rDDatovyZdroj.Name = tmpName;
            }
            return ds;

        }


        [MethodSingl]
        public List<ZdrojWithIdBasedOnTable> GetZdrojsWithIdBasedOnTable(DBGuid sessionId, string noDescendantOfId)
        {

            // A starting source id is required, because the descendant walk below starts from it.
            if (String.IsNullOrWhiteSpace(noDescendantOfId))
                throw new Exception("Pokud je zadán parameter basedOnTableName, je nutné uvést i parametr noAncestorsOfId.");
            var datoveZdroje = cRDDatovyZdroj.LoadToList(sessionId).Cast<IRDDatovyZdrojBussiness>();

            var sw = Stopwatch.StartNew();
            var descendantsIdHashSet =
                new SortedSet<string>(
                    cRDDatovyZdrojSingl_Proxy.GetInheritedRDDatovyZdrojs(sessionId, noDescendantOfId)
                        .Select(guid => guid.ToString()).ToArray());
            sw.Stop();

            // The candidates are every source other than the given one, its descendants and agenda
            // sources; when none remain, no column query is made.
            var forbidden =
                datoveZdroje.Where(
                    dz => dz.ID != noDescendantOfId && !dz.IsAgendovy && !descendantsIdHashSet.Contains(dz.ID)).ToArray();
            if (forbidden.Length == 0)
                return new List<ZdrojWithIdBasedOnTable>();

            // Column records named "id" are read only for the candidate sources. The join then
            // pairs each source with every such record, so one source can appear more than once,
            // and each entry carries the lower-cased internal name taken from the column record.
            var rDDatovyZdrojSloupecUzivatelAllP2Os = cRDDatovyZdrojSloupecUzivatelAllP2O.GetListFromDBStore(sessionId, null,
                    "RDDZS.nazevSql='id' and HL.cRDDatovyZdroj_id in (" +
                    string.Join(",", forbidden.Select(dz => "'" + dz.ID + "'").ToArray()) + ")");
            return
                datoveZdroje.Join(rDDatovyZdrojSloupecUzivatelAllP2Os, dz => Guid.Parse(dz.ID),
                    column => column.CRDDatovyZdroj_id.ToGuid(), (dz, column) => new { dz, column })
                    .Where(
                        a =>
                            a.dz.ID != noDescendantOfId && !a.dz.IsAgendovy &&
                            !descendantsIdHashSet.Contains(a.dz.ID))
                    .Select(
                        a =>
                            new ZdrojWithIdBasedOnTable
                            {
                                RDDatovyZdroj = a.dz,
                                BasedOnTableName = a.column.CRDDatovyZdroj_interniNazev.ToString().ToLower()
                            }).ToList();
        }

        [MethodSingl]
        public Guid[] GetRDDatovyZdrojAncestors(DBGuid sessionId, string rDdatovyZdrojID)
        {
            var finder = new RDDatovyZdrojAncestorsFinder();
            return finder.GetRDDatovyZdrojAncestors(sessionId, Guid.Parse(rDdatovyZdrojID));
        }

        /// <summary>
        /// Holds every origin record in a field, loaded once per call, so that each level of the
        /// recursion filters them in memory instead of querying again.
        /// </summary>
        private class RDDatovyZdrojAncestorsFinder
        {
            private List<cRDDatovyZdrojPuvod> rDDatovyZdrojPuvods;
            public Guid[] GetRDDatovyZdrojAncestors(DBGuid sessionId, Guid rDdatovyZdrojID)
            {
                rDDatovyZdrojPuvods = cRDDatovyZdrojPuvod.LoadToList(sessionId);
                return
                    getRDDatovyZdrojAncestors(sessionId, new[] {rDdatovyZdrojID})
                        .ToArray();
            }

            /// <summary>
            /// Each call finds the direct sources of the given targets and recurses on them, and
            /// levels are appended nearest first. If C was built from B and B from A, C gives [B,
            /// A]. The recursion ends when a level yields no ids, and repeated ancestors are kept.
            /// </summary>
            private IEnumerable<Guid> getRDDatovyZdrojAncestors(DBGuid sessionId, Guid[] rDdatovyZdrojCilovyIDs)
            {
                Guid[] ancestors = new Guid[0];
                if (rDdatovyZdrojCilovyIDs.Length > 0)
                {
                    ancestors =
                        rDDatovyZdrojPuvods.Join(rDdatovyZdrojCilovyIDs, dz => dz.CRDDatovyZdroj_id_vysledny,
                            cilovyId => (DBGuid) cilovyId /* pretypovani guid na dbguid*/,
                            (dz, cilovyId) => dz.CRDDatovyZdroj_id_zdrojovy.ToGuid()).ToArray();
                    ancestors = ancestors.Concat(getRDDatovyZdrojAncestors(sessionId, ancestors.ToArray())).ToArray();
                }
                return ancestors;
            }
        }

        [MethodSingl]
        public Guid[] GetInheritedRDDatovyZdrojs(DBGuid sessionId, string rDdatovyZdrojID)
        {
            var rdDatovyZdrojIDGuid = Guid.Parse(rDdatovyZdrojID);
            // The ids are carried quoted so each level can be joined straight into the SQL IN
            // list; the quotes are trimmed when parsing, and the starting id is dropped from the
            // result.
            var rDDatovyZdrojIDs = getInheritedRDDatovyZdrojs(sessionId, new[] { "'" + rDdatovyZdrojID + "'" });
            return
                rDDatovyZdrojIDs.Select(id => Guid.Parse(id.Trim(new[] { '\'' })))
                    .Where(id => id != rdDatovyZdrojIDGuid)
                    .ToArray();
        }

        /// <summary>
        /// Runs one query per level down the hierarchy. The result starts with the given ids
        /// followed by all their descendants, and an empty level ends the recursion.
        /// </summary>
        private static IEnumerable<string> getInheritedRDDatovyZdrojs(DBGuid sessionId, string[] rDdatovyZdrojIDs)
        {
            IEnumerable<string> allIds = rDdatovyZdrojIDs;
            if (rDdatovyZdrojIDs.Length > 0)
            {
                var rDDatovyZdrojPuvods = cRDDatovyZdrojPuvod.LoadToList(sessionId,
                    "cRDDatovyZdroj_id_zdrojovy in (" + string.Join(",", rDdatovyZdrojIDs) + ")", null);
                var childIds = rDDatovyZdrojPuvods.Select(rDDatovyZdrojPuvod => "'" + rDDatovyZdrojPuvod.CRDDatovyZdroj_id_vysledny.ToString() + "'");
                allIds = allIds.Concat(getInheritedRDDatovyZdrojs(sessionId, childIds.ToArray()));
            }
            return allIds;
        }

        /// <summary>
        /// Makes the first joined table the source table: its alias, its SQL name and its selected
        /// columns move onto the object, and the remaining tables stay joined. Tables [T0, T1, T2]
        /// become source T0 joined with [T1, T2]. The object itself is changed and returned, at
        /// least one table is needed, and a second call would move T1 up as well.
        /// </summary>
        private static ProcObjectBusiness transfomrProcObject(ProcObjectBusiness procObject)
        {
            var procObjectTables = procObject.JoinedTables;
            var p = procObject;
            p.JoinedTables = new System.Collections.ObjectModel.ObservableCollection<IJoinObjectBusiness>();
            p.ColumnsToSelect = new System.Collections.ObjectModel.ObservableCollection<IRDDataSourceColumn>();
            for (int i = 1; i < procObjectTables.Count; i++)
            {
                p.JoinedTables.Add(procObjectTables[i]);
            }
            foreach (var rdColumn in procObjectTables[0].ColumnsToSelect)
            {
                p.ColumnsToSelect.Add(rdColumn);
            }
            p.SourceTableAlias = procObjectTables[0].TableAlias;
            p.SourceTableName = procObjectTables[0].SqlName;
            return p;
        }

        [MethodSingl]
        public string ExportRDDatovyZdrojs(DBGuid sessionId, Guid[] rdDatovyZdrojIDs)
        {
            // Export and import are both delegated to the exporter and importer.
            return RDDatovyZdrojExporter.Export(sessionId, rdDatovyZdrojIDs);
        }

        [MethodSingl]
        public RDProtocol ImportRDDatovyZdrojs(DBGuid sessionId, string data)
        {
            return RDDatovyZdrojImporter.Import(sessionId, data);
        }
    }
}
