/*
 * Represents a report data source record: its own persisted fields, the columns it exposes, and
 * the loading of its rows. Rows come from one of two places. When CAgenda_id is set, the grid or
 * tree agenda's load object is filtered by Where and SelectTop. Otherwise the source is handed to
 * cRDDatovyZdrojSingl_Proxy. Columns is built lazily from relation rows, column rows and
 * per-source user overrides, then extended by a zero-row probe load. ServerSave writes that merged
 * list back inside one transaction, and the generated static loaders and access-checked properties
 * handle persistence.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.SqlClient;

using CYVETO.MileRio;
using CYVETO.MileRio.Interfaces;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.RDReports;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.XAMLControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys.SQLUtils;
using static CYVETO.MileRio.CYVETODataCommunication;
using System.Collections.ObjectModel;
using CYVETO.MileRio.RD.Data;

namespace CYVETO.MileRio.RD
{
	/// <summary>
	/// Persisted data source whose column list is merged from stored column rows, per-source user
	/// overrides and the columns a probe load actually returns. SelectTop and Where are not
	/// persisted; they are per-instance settings that the load methods read.
	/// </summary>
	[System.SerializableAttribute()]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", MessageId = "CYVETO.MileRio.RD.cRDDatovyZdroj", Justification = "CYVETO.MileRio.RD is base namespace of CYVETO.MileRio.RD.cRDDatovyZdroj namespace. We must use RD namespace instead of RDReports")]
	public class cRDDatovyZdroj : SmallHistoricObject, IRDDatovyZdrojBussiness, IRDDatovyZdroj
	{
        /// <summary>
        /// Stays null until the first read of Columns, which fills it through InitializeColumns;
        /// after that it is never rebuilt for this instance.
        /// </summary>
        private IList<IRDDataSourceColumn> columns;
        /// <summary>
        /// Cleared by InitializeColumns when its probe load throws; nothing in this class sets it
        /// back to true.
        /// </summary>
        private bool isNactiDataPosible = true;

        /// <summary>
        /// Exception caught by the probe load in InitializeColumns, kept so callers can show why
        /// IsNactiDataPosible is false.
        /// </summary>
        private Exception nactiDataError;

        /// <summary>
        /// Backing fields for the persisted columns; FillPropertiesFromDataRowAfterLoadMDA fills
        /// them from a loaded row and FillDataRowFromPropertiesBeforeSaveMDA writes their values
        /// back.
        /// </summary>
        private DBString nazev;
        private DBString popis;
        private DBString interniNazev;
        private DBGuid cProjekt_id;
        private DBGuid cModul_id;
        private DBGuid cAgenda_id;
        private DBString filtrovaciVyraz;
        private DBString dispozice;
        private DBGuid cUzivatel_id;

		#region Constructor		
		/// <summary>
		/// Uses Caption, so an unnamed source prints its internal name rather than an empty string.
		/// </summary>
		public override string ToString()
		{
            return Caption;
		}

        /// <summary>
        /// Defaults for a new record: after the base defaults, the disposition is set to the
        /// public-for-editing code and the owning user is taken from the current session.
        /// </summary>
        public override void DataVychozi()
        {
            base.DataVychozi();
            this.dispozice = (DBString)PrevodniTabulka.cRDDatovyZdroj.Dispozice.Verejna__pro_editaci;
            cUzivatel_id = ServerSession.GetUserID(SessionId);
        }

		/// <summary>
		/// Private, so outside code must create instances with a session id through the other
		/// constructor or the static loaders.
		/// </summary>
		private cRDDatovyZdroj()
		{
			
		}

		/// <summary>
		/// Binds the instance to a session id; all loads and saves below pass SessionId on to the
		/// data layer.
		/// </summary>
		public cRDDatovyZdroj(DBGuid sId)
			:base(sId)
		{
		}
		
		#endregion Constructor

		/// <summary>
		/// Database object name; GetRecordsCount also passes it when counting records.
		/// </summary>
		public override string SQLObjectName
		{
			get { return "cRDDatovyZdroj"; }
		}

        #region Výplň metody Get Data
        /// <summary>
        /// Returns the columns in the order the data source actually returns them, keyed 0..n-1.
        /// For example, a result with columns Id, Name, Price gives keys 0, 1, 2 mapped to the
        /// matching Columns entries. A missing underlying object (an "Invalid object name" SQL
        /// error) yields an empty list instead of an exception.
        /// </summary>
        public SortedList<int, cRDDatovyZdrojSloupec> VratStrukturuSloupcu()
        {
            // SelectTop is set to 1 here and is put back in the finally block after the load.
            int? originalSelectTop = SelectTop;
            SelectTop = 1;
            SortedList<int, cRDDatovyZdrojSloupec> sortedList = new SortedList<int, cRDDatovyZdrojSloupec>();
            DataSet ds = null;
            try
            {
                // On the agenda path a true argument keeps at most 150 rows, and only a SelectTop
                // of 0 filters rows there, so the 1 set above does not cap this load.
                ds = NactiDataZRDDatovyZdroj(true);
            }
            catch (SqlException e)
            {
                // Any other SQL error propagates, but only after the finally block has restored
                // SelectTop.
                if (!isInvalidObjectNameExcpetion(e)) 
                    throw;
            }
            finally
            {
                SelectTop = originalSelectTop;
            }

            if (ds != null)
            {
                // Adds any result column not yet in Columns, so the matching loop below finds an
                // entry for most result columns.
                setColumnsMetadata(ds);
                foreach (DataColumn col in ds.Tables[0].Columns)
                {
                    // Matches on either Alias or NazevSql, which is looser than
                    // setColumnsMetadata's effective-name match; when several entries match, the
                    // first in Columns order wins.
                    var dbCol = (from column in Columns
                                 where column.Alias == col.ColumnName || column.NazevSql == col.ColumnName
                                 select (cRDDatovyZdrojSloupec)column);

                    // Result columns with no match are skipped, and the key stays the running
                    // count, so keys remain contiguous.
                    if (dbCol.Count() > 0)
                        sortedList.Add(sortedList.Count, dbCol.First());
                }
            }
            return sortedList;
        }

        /// <summary>
        /// Adds to Columns every column of the first result table that no existing entry covers. An
        /// entry covers a column when its effective name, meaning Alias if non-empty and otherwise
        /// NazevSql, equals the result column name. Existing entries are left unchanged. A null
        /// data set or one without tables makes this throw.
        /// </summary>
        private void setColumnsMetadata(DataSet ds)
        {
               // Reading Columns here does not recurse into InitializeColumns, because that method
               // assigns the columns field before calling this.
               foreach (DataColumn col in ds.Tables[0].Columns)
                {
                    var dbCol = from column in Columns
                                where (string.IsNullOrEmpty(column.Alias) ? column.NazevSql : column.Alias) == col.ColumnName
                                select (cRDDatovyZdrojSloupec) column;
                    
                    cRDDatovyZdrojSloupec colInstance;
                    if (dbCol.Any())
                        colInstance = dbCol.First();
                    else
                    {
                        // New entries get a fresh GUID, so ServerSave finds no stored row for them
                        // and creates one. The SQL name is the result column name, the type is
                        // derived from the column's .NET type, and there is no heading.
                        colInstance = new cRDDatovyZdrojSloupec(SessionId)
                        {
                            ID = Guid.NewGuid().ToString(),
                            DatovyTyp = (DBString)cRDReportDefinition.TypeToString(col.DataType),
                            Nadpis = (DBString)null,
                            NazevSql = (DBString)col.ColumnName,
                            CRDDatovyZdrojInterniNazev = Name
                        };
                        // Adds straight to the shared collection, so the new column is part of
                        // what ServerSave later persists.
                        Columns.Add(colInstance);
                    }
                }
            
        }

        /// <summary>
        /// Recognises the error only by that text in the message, so any other SqlException is
        /// treated as a real failure.
        /// </summary>
        private bool isInvalidObjectNameExcpetion(Exception e)
        {
            return e is System.Data.SqlClient.SqlException && e.Message.Contains("Invalid object name");
        }

        /// <summary>
        /// Picks the loading path. Agenda-bound sources run the agenda's own load, which honours
        /// Where, SelectTop == 0 and the 150-row cap. Other sources give the whole object to the
        /// proxy, and _pouze150zaznamu is not passed to it.
        /// </summary>
        public DataSet NactiDataZRDDatovyZdroj(bool _pouze150zaznamu = false)
        {
            DataSet ds = null;
            #region pokud se jedná o agendový datový zdroj, načte se datový zdroj z agendy a tím i provede kompletní makro
            if (!CAgenda_id.IsNull)
            {
                ds = nactiDataZRDDatovyZdrojZAgendy(_pouze150zaznamu);
            }
            #endregion
            #region pokud se jedná o neagendový datový zdroj načtou se samotná data
            else //CAgenda_id je null
            {
                ds = cRDDatovyZdrojSingl_Proxy.NactiDataZRDDatovyZdroj(this);
            }
            #endregion
            return ds;
        }

        /// <summary>
        /// Returns the first stored diagram for this source, or a new unsaved one when none exists
        /// or the source has no ID yet. The new diagram is created for Session.Current.ID, not for
        /// this object's SessionId.
        /// </summary>
        public IRDDatovyZdrojDiagram GetDiagram()
        {
            IRDDatovyZdrojDiagram rDDatovyZdrojDiagram = new cRDDatovyZdrojDiagram(Session.Current.ID);

            if (!string.IsNullOrWhiteSpace(ID))
            {
                List<cRDDatovyZdrojDiagram> diagrams = cRDDatovyZdrojDiagram.LoadToList(Session.Current.ID, "cRDDatovyZdroj_id='" + ID + "'");
                if (diagrams.Any())
                    rDDatovyZdrojDiagram = diagrams.First();
            }

            return rDDatovyZdrojDiagram;
        }

        /// <summary>
        /// Resolves the agenda from CAgenda_id and initialises it for loading with its definition.
        /// It then takes the load object from the agenda's grid or tree. An agenda that is neither
        /// grid nor tree leaves bso null, and the method then returns null instead of a data set.
        /// </summary>
        private DataSet nactiDataZRDDatovyZdrojZAgendy(bool _pouze150zaznamu)
        {
            PraAgenda agenda = CYVETOSeznamDefinovanychAgend.VratAgenduZIDNoInitialize(SessionId, CAgenda_id.ToString());

            DataSet ds = null;

            IDefiniceAgendy definiceAgendy = CYVETOSeznamDefinovanychAgend.VratDefiniciAgendy(SessionId, agenda.ID);

            IDataSource bso = null;

            if (agenda is AgendaGridBase)
            {
                AgendaGridBase agendaGridBase = (AgendaGridBase)agenda;
                agendaGridBase.InitializeOProNacteniDat(definiceAgendy);
                bso = ((ISeznamProMenu)agendaGridBase.GridProZobrazeniDat).ObjektProLoad;
            }

            if (agenda is AgendaTreeBase)
            {
                AgendaTreeBase agendaTreeBase = (AgendaTreeBase)agenda;
                agendaTreeBase.InitializeOProNacteniDat(definiceAgendy);
                bso = ((ISeznamProMenu)agendaTreeBase.TreeProZobrazeniDat).ObjektProLoad;
            }

            if (bso == null)
            {
            }
            else
            {
                ds = new DataSet();
                // A non-empty Where replaces the agenda's own filter; an empty or null one keeps
                // it.
                if (!string.IsNullOrEmpty(Where))
                    bso.Where = Where;
                // SelectTop 0 forces a filter that matches no row, so only the table schema comes
                // back; InitializeColumns relies on this. It overrides any Where set above, and a
                // null SelectTop does not trigger it.
                if (SelectTop == 0)
                    bso.Where = " 1=2 ";
                
                DataTable dt = bso.LoadTable();

                if (_pouze150zaznamu && dt.Rows.Count > 0)
                {
                    // Only the first 150 rows are kept. CopyToDataTable throws when the source has
                    // no rows, so an empty table is kept as loaded.
                    dt = dt.AsEnumerable().Take(150).CopyToDataTable();
                }
                // Callers read the result as Tables[0], so the single table is added first.
                ds.Tables.Add(dt);
            }
            return ds;
        }

        /// <summary>
        /// Gets combined collection of table columns and user defined columns.
        /// </summary>
        public IList<IRDDataSourceColumn> Columns
        {
            // Reading the property triggers the one-time build, which may run a probe load against
            // the database.
            get
            {
                InitializeColumns();
                return columns;
            }
        }

        /// <summary>
        /// Builds the column list once. It loads the relation rows for this source and the stored
        /// columns joined with their user overrides, then runs a zero-row load to add result
        /// columns not yet listed. A failing probe does not throw; the list built so far is kept,
        /// and the failure is recorded in IsNactiDataPosible and NactiDataError.
        /// </summary>
        public void InitializeColumns()
        {
            if (columns == null)
            {
                IEnumerable<cRDDatovyZdrojRDDatovyZdrojSloupec> rDDatovyZdrojRDDatovyZdrojSloupecs =
                    getRDDatovyZdrojRDDatovyZdrojSloupecs(ID);

                // Assigned before the probe load so that setColumnsMetadata, which reads Columns,
                // finds it non-null and does not re-enter this method.
                columns = new ObservableCollection<IRDDataSourceColumn>(
                    getDbColumns(rDDatovyZdrojRDDatovyZdrojSloupecs));

                int? originalSelectTop = SelectTop;
                // Zero makes the agenda path return only the schema, which is all
                // setColumnsMetadata needs.
                SelectTop = 0;

                try
                {
                    // Any exception here, including a null result from an agenda without a grid or
                    // tree, lands in the catch below.
                    DataSet dataSet = NactiDataZRDDatovyZdroj();
                    setColumnsMetadata(dataSet);
                }
                catch (Exception e)
                {
                    isNactiDataPosible = false;
                    nactiDataError = e;
                }
                finally {
                    // Restores the caller's limit whether or not the probe succeeded.
                    SelectTop = originalSelectTop;
                }
            }
        }

        /// <summary>
        /// False once the probe load in InitializeColumns has failed; read Columns first so that
        /// the probe has run.
        /// </summary>
        public bool IsNactiDataPosible
        {
            get { return isNactiDataPosible; }
        }

        /// <summary>
        /// The exception behind a false IsNactiDataPosible, or null when the probe succeeded or has
        /// not run.
        /// </summary>
        public Exception NactiDataError
        {
            get { return nactiDataError; }
        }

        /// <summary>
        /// Gets relations between column and cyveto29 data source.
        /// </summary>
        /// <param name="cRDDatovyZdrojId"></param>
        /// <returns></returns>
        private IEnumerable<cRDDatovyZdrojRDDatovyZdrojSloupec> getRDDatovyZdrojRDDatovyZdrojSloupecs(string cRDDatovyZdrojId)
        {
            // Relation rows linking this data source to its column rows, filtered by the source
            // id.
            return cRDDatovyZdrojRDDatovyZdrojSloupec.LoadToList(SessionId,
                String.Format("cRDDatovyZdroj_id='{0}'",cRDDatovyZdrojId));
        }

        /// <summary>
        /// Searches elements and user overridden elements according to relations.
        /// </summary>
        /// <param name="rDDatovyZdrojRDDatovyZdrojSloupecs"></param>
        /// <returns></returns>
        private IEnumerable<IRDDataSourceColumn> getDbColumns(
            IEnumerable<cRDDatovyZdrojRDDatovyZdrojSloupec> rDDatovyZdrojRDDatovyZdrojSloupecs)
        {
            // Builds the quoted id list for an "id in (...)" filter. With no relations, no column
            // query is sent, so the empty "in ()" form is never produced.
            string[] columnIdArray = (from vazba in rDDatovyZdrojRDDatovyZdrojSloupecs select '\'' + vazba.CRDDatovyZdrojSloupec_id.ToString() + '\'').ToArray();
            List<cRDDatovyZdrojSloupec> tmpCol = columnIdArray.Length == 0 ? 
                new List<cRDDatovyZdrojSloupec>():
                cRDDatovyZdrojSloupec.LoadToList(
                SessionId,
                String.Format("id in ({0})", string.Join(",", columnIdArray))
            );

            // User overrides are loaded by data source id, not by column id.
            List<cRDDatovyZdrojSloupecUzivatel> userTmpCol = cRDDatovyZdrojSloupecUzivatel.LoadToList(SessionId,
                String.Format("cRDDatovyZdroj_id='{0}'", ID));

            Func<cRDDatovyZdrojSloupec, cRDDatovyZdrojSloupecUzivatel, cRDDatovyZdrojSloupec> copyUserColumnDelegate = 
                (cRDDatovyZdrojSloupec column, cRDDatovyZdrojSloupecUzivatel userColumn) 
                    => copyUserColumn(userColumn, column);

            // Inner join: only columns that have an override row for this source survive, and each
            // has that override copied onto it. The result is sorted by the Order set in
            // copyUserColumn. For example, Poradi 0, 1, 2 becomes Order 0, 5, 10 and keeps that
            // sequence.
            IEnumerable<cRDDatovyZdrojSloupec> joinedTmpCol =
                tmpCol.Join(userTmpCol, 
                           column => (DBGuid)column.ID, 
                           userColumn => userColumn.CRDDatovyZdrojSloupec_id, 
                           copyUserColumnDelegate)
                      .OrderBy(column=>column, new LambdaOrderComparer<cRDDatovyZdrojSloupec>((columnA, columnB)=>columnA.Order - columnB.Order));
            // Materialised so that copyUserColumn runs once per column rather than on every
            // enumeration.
            return joinedTmpCol.ToArray();
        }

        /// <summary>
        /// Applies an override in place on the loaded column and returns that same instance. The
        /// heading is always replaced, even by null. Order becomes five times Poradi. Alias is
        /// replaced only by a non-blank value, and NazevSql only by a non-null one.
        /// </summary>
        private cRDDatovyZdrojSloupec copyUserColumn(cRDDatovyZdrojSloupecUzivatel source, cRDDatovyZdrojSloupec destination)
        {
            destination.Nadpis = source.Nadpis; //overrides label
            destination.Order = source.Poradi.ToInt32()*5;
            
            if (!source.CustomAlias.IsNull && !string.IsNullOrWhiteSpace(source.CustomAlias.ToString())) destination.Alias = source.CustomAlias;
            if (!source.CustomNazevSql.IsNull) destination.NazevSql = source.CustomNazevSql;
            return destination;
        }

        /// <summary>
        /// Saves only this source's own row, without the column, relation and override
        /// reconciliation done by ServerSave.
        /// </summary>
        internal void BaseServerSave()
        {
            base.ServerSave();
        }

		#endregion Výplň metody Get Data; 

		#region Výplň metody ServerSave
		/// <summary>
		/// Saves the source row first so that its ID exists, then reconciles three stores with the
		/// in-memory Columns: override rows, column rows and relation rows. The deletes and saves
		/// run in one transaction. The base save above runs outside it, so a rollback leaves the
		/// source row saved.
		/// </summary>
		public override void ServerSave()
		{
            base.ServerSave();
            
            List<cRDDatovyZdrojSloupecUzivatel> rDDatovyZdrojSloupecUzivatels = cRDDatovyZdrojSloupecUzivatel.LoadToList(SessionId,
                                                                                                        String.Format("cRDDatovyZdroj_id='{0}'", ID));
            // One new override is prepared for each column in Columns that has no stored override
            // yet, so every current column ends up with one.
            IEnumerable<cRDDatovyZdrojSloupecUzivatel> newCRDDatovyZdrojSloupecUzivatels =
                Columns.Where(column => !rDDatovyZdrojSloupecUzivatels.Any(userColumn => userColumn.CRDDatovyZdrojSloupec_id.ToGuid() == column.ID))
                .Select(column => new cRDDatovyZdrojSloupecUzivatel(SessionId)
                {
                    CRDDatovyZdrojSloupec_id = (DBGuid)column.ID,
                    CRDDatovyZdroj_id = (DBGuid)ID,
                })
                .ToArray();

            IEnumerable<cRDDatovyZdrojSloupecUzivatel> allUserColumns =
                newCRDDatovyZdrojSloupecUzivatels.Concat(rDDatovyZdrojSloupecUzivatels);

            // Lazy join that keeps Columns order; the loop below and userColumnsForSave each
            // enumerate it, and both reach the same override instances.
            var columnUserColumnPairs =
                Columns.Join(allUserColumns,
                column => column.ID,
                userColumn => userColumn.CRDDatovyZdrojSloupec_id.ToGuid(),
                (column, userColumn) => new
                {
                    column = column,
                    userColumn = userColumn
                });

            // Positions are 0-based in Columns order. For example, columns A, B, C get Poradi 0,
            // 1, 2, which getDbColumns turns back into Order 0, 5, 10.
            int poradi = 0;
            foreach (var pair in columnUserColumnPairs)
            {
                pair.userColumn.Nadpis = (DBString)((IFilterColumn)pair.column).Caption;
                pair.userColumn.Poradi = (DBInt)poradi++;
                pair.userColumn.CustomAlias = (DBString)pair.column.Alias;
                pair.userColumn.CustomNazevSql = (DBString)pair.column.NazevSql;
            }

            IEnumerable<cRDDatovyZdrojSloupecUzivatel> userColumnsForSave =
                columnUserColumnPairs.Select(pair => pair.userColumn);

            // Stored overrides that found no pair, meaning those whose column is no longer in
            // Columns, using the type's default equality for Except.
            IEnumerable<cRDDatovyZdrojSloupecUzivatel> userColumnsToDelete =
                rDDatovyZdrojSloupecUzivatels.Except(userColumnsForSave);

            IEnumerable<string> localColumnIds = Columns.Select(column => "'" + column.ID + "'");
            List<cRDDatovyZdrojSloupec> dbColumns = new List<cRDDatovyZdrojSloupec>();
            // Loads the stored rows of every current column, including columns owned by other
            // sources, plus every row owned by this source. Without local ids only the owner
            // filter is used.
            if (localColumnIds.Count() > 0)
                dbColumns = cRDDatovyZdrojSloupec.LoadToList(SessionId, "id in (" + string.Join(",", localColumnIds.ToArray()) + ") or cRDDatovyZdroj_id = '" + ID + "'");
            else
                dbColumns = cRDDatovyZdrojSloupec.LoadToList(SessionId, " cRDDatovyZdroj_id = '" + ID + "'");
            
            IEnumerable<cRDDatovyZdrojRDDatovyZdrojSloupec> relations = getRDDatovyZdrojRDDatovyZdrojSloupecs(ID);

            // Only columns owned by this source get the in-memory values copied onto their stored
            // row; rows of other sources' columns are saved back unchanged.
            IEnumerable<IRDDataSourceColumn> columnsToUpdate =
                dbColumns.Join(Columns,
                               dbColumn => Guid.Parse(dbColumn.ID),
                               changedColumn => changedColumn.ID,
                               (dbColumn, changedColumn) => {
                                   return ((changedColumn as cRDDatovyZdrojSloupec).CRDDatovyZdroj_id == ID) ?
                                    PropertiesCopier.Copy(changedColumn, dbColumn) : dbColumn;
                               });

            // Stored rows owned by this source that no longer appear in Columns, compared by ID.
            IEnumerable<cRDDatovyZdrojSloupec> columnsToDelete =
                    dbColumns.Where(dbColumn => dbColumn.CRDDatovyZdroj_id.ToGuid() == Guid.Parse(ID))
                    .Except(Columns, new LambdaComparer<IRDDataSourceColumn>((dbColumn, localColumn) => dbColumn.ID == localColumn.ID))
                    .Cast<cRDDatovyZdrojSloupec>();

            // Relations pointing at a loaded row that is not in Columns. Columns that belong to
            // other sources and are absent from Columns are not loaded, so their relations are
            // kept.
            IEnumerable<cRDDatovyZdrojRDDatovyZdrojSloupec> relationsToDelete =
                relations.Where(relation => dbColumns
                    .Except(Columns, new LambdaComparer<IRDDataSourceColumn>((a, b) => a.ID == b.ID))
                    .Any(column => column.ID == relation.CRDDatovyZdrojSloupec_id.ToGuid()));

            // Columns with no stored row, such as those added by setColumnsMetadata, are copied
            // into fresh column objects for insertion.
            IEnumerable<IRDDataSourceColumn> columnsToCreate = Columns.Except(dbColumns, new LambdaComparer<IRDDataSourceColumn>((a, b) => a.ID == b.ID)).Select(newColumn => {
                return PropertiesCopier.Copy<IRDDataSourceColumn>(newColumn, new cRDDatovyZdrojSloupec(SessionId));
            });

            IEnumerable<cRDDatovyZdrojRDDatovyZdrojSloupec> relationsToCreate = Columns.Select(column => new cRDDatovyZdrojRDDatovyZdrojSloupec(SessionId)
                                                                        {
                                                                            CRDDatovyZdroj_id = (DBGuid)ID,
                                                                            CRDDatovyZdrojSloupec_id = (DBGuid)column.ID
                                                                        });
            
            // Keeps only the relations whose column id has no existing relation, so existing links
            // are not inserted twice.
            IEnumerable<cRDDatovyZdrojRDDatovyZdrojSloupec> excessRelations = relationsToCreate.Except(relations, new LambdaComparer<cRDDatovyZdrojRDDatovyZdrojSloupec>((a, b) => a.CRDDatovyZdrojSloupec_id.ToGuid() == b.CRDDatovyZdrojSloupec_id.ToGuid()));

            // These queries are deferred and first run inside the transaction below. dbColumns and
            // the loaded override list are already in memory, so the deletes performed there do
            // not change what these queries return.
            IEnumerable<cRDDatovyZdrojSloupec> columnsForSave = columnsToUpdate.Concat(columnsToCreate).Cast<cRDDatovyZdrojSloupec>();

            BeginTransaction();
            try
            {
                // Overrides and relations are deleted before the column rows they point to.
                foreach (var cRDDatovyZdrojSloupecUzivatel in userColumnsToDelete)
                {
                    var customColumn = cRDDatovyZdrojSloupecUzivatel;
                    customColumn.ServerHardDelete();
                }

                foreach (var cRDDatovyZdrojRDDatovyZdrojSloupec in relationsToDelete)
                {
                    cRDDatovyZdrojRDDatovyZdrojSloupec.ServerHardDelete();
                }

                foreach (var cRDDatovyZdrojSloupec in columnsToDelete)
                {
                    cRDDatovyZdrojSloupec.ServerHardDelete();
                }

                foreach (var cRDDatovyZdrojSloupec in columnsForSave)
                {
                    // A column with no owner, such as a newly created one, is assigned to this
                    // source before saving.
                    if (cRDDatovyZdrojSloupec.CRDDatovyZdroj_id.IsNull || DBGuid.GetNullValue(cRDDatovyZdrojSloupec.CRDDatovyZdroj_id).IsNull)
                        cRDDatovyZdrojSloupec.CRDDatovyZdroj_id = (DBGuid)ID;

                    cRDDatovyZdrojSloupec.ServerSave();
                }

                // New relations are saved after the column rows they reference.
                foreach (var cExcessRDDatovyZdrojRDDatovyZdrojSloupec in excessRelations)
                {
                    cExcessRDDatovyZdrojRDDatovyZdrojSloupec.ServerSave();
                }

                // Saved last; this covers both the updated existing overrides and the new ones
                // with their Poradi, heading, alias and SQL name.
                foreach (var cRDDatovyZdrojSloupecUzivatel in userColumnsForSave)
                {
                    var customColumn = cRDDatovyZdrojSloupecUzivatel;
                    customColumn.ServerSave();
                }
                CommitTransaction();
            }
            catch
            {
                // Undoes every delete and save in this block, then rethrows the original exception
                // to the caller.
                RollbackTransaction();
                throw;
            }
		}

        /// <summary>
        /// Soft and hard deletes both pass through the same guard before the base delete runs.
        /// </summary>
        public override void ServerDelete(string guid)
        {
            onDeleteCheck();
            base.ServerDelete(guid);
        }

        public override void ServerHardDelete(string guid)
        {
            onDeleteCheck();
            base.ServerHardDelete(guid);
        }

        private void onDeleteCheck()
        {
            // A base (Zakladni) source can be deleted only by the developer login; others get a
            // message-box exception.
            if (Zakladni.ToBoolean() && !(IsDeveloper(SessionId)))
                throw new OnlyMessageBoxException("Nelze mazat základní datový zdroj.");
        }

		/// <summary>
		/// Runs this class's rules before the base checks. Name must not be blank. For
		/// non-developers, the caption must not start with the reserved prefix.
		/// </summary>
		public override void CheckBeforeSaveServer()
		{
            //Base datový zdroj musí mít vyplněn název
            if (string.IsNullOrWhiteSpace(Name))
                throw new Exception("Vlastnost cRDDatovyZdroj.InterniNazev (resp. IRDDatovyZdroj.Name) musí být vyplněna.");

            //nezákladní datový zdroj nesmí začínat textem "cyveto"
            if (!(IsDeveloper(SessionId)) && !string.IsNullOrWhiteSpace(Caption))
            {
                // The prefix is checked after trimming and without regard to case, so "
                // Cyveto..." is rejected too. The developer login is exempt.
                if (Caption.Trim().StartsWith("cyveto", StringComparison.OrdinalIgnoreCase))
                {
                    throw new OnlyMessageBoxException("Název nezákladního datového zdroje nesmí začínat textem \"CYVETO\".");
                }
            }

            base.CheckBeforeSaveServer();
        }

        /// <summary>
        /// Reads the login name of the session's user and compares it with the fixed administrator
        /// login, ignoring case via ToLower.
        /// </summary>
        public static bool IsDeveloper(DBGuid sessionId)
        {
            string loginName = ServerSession.GetUserSessionInfo(sessionId, true, null).LoginName.ToString();
            return loginName.ToLower() == "CYVETOAdmin".ToLower();
        }

    #endregion Výplň metody ServerSave;
		
        #region Dodefinování modelu ze strany uživatele
 
        #region Dodefinování pevně daných vlastností modelu
        
        /// <summary>
        /// Zjišřuje zda se jedná o datový zdroj, který je navázaný na od datového zdroje separátního agendu.
        /// </summary>
        public bool IsAgendovy
        {
            // Reads the field directly, so it does not go through the access check in CAgenda_id.
            get { return !cAgenda_id.IsNull; }
        }

        /// <summary>
        /// Zjišřuje zda se jedná o základní datový zdroj. 
        /// </summary>
        public bool IsBase
        {
            // Backs the delete guard in onDeleteCheck.
            get {return Zakladni.ToBoolean(); }
            set { Zakladni = (DBBool)value; }
        }

        /// <summary>
        /// Vypočítává enum trasné konstanty umístěné v DB proměnné Za_NazevDispozice a naopak. 
        /// </summary>
        public DispositionDatovyZdrojEnum Disposition
        {
            // A null code reads as PublicEdit; otherwise the trimmed stored code is mapped through
            // the conversion table, and the setter maps back the other way.
            get { return (Dispozice.IsNull) ? DispositionDatovyZdrojEnum.PublicEdit : DispositionDatovyZdrojConvert.DispositionDatovyZdrojKodToEnum[Dispozice.ToString().Trim()]; }
            set { Dispozice = (DBString)DispositionDatovyZdrojConvert.DispositionDatovyZdrojEnumToKod[value]; }
        }

        /// <summary>
        /// Gets available data rerpot datas sources
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IRDDatovyZdroj> GetAvailableRDDatovyZdrojs()
        {
            // Loads every data source visible to the session, with no filter.
            return cRDDatovyZdroj.LoadToList(SessionId);
        }

        #region Simplifiers (support for XAML, LINQ, etc..)

        public string Caption
        {
            // Falls back to the internal name when no display name is stored.
            get { return Nazev.IsNull ? Name : Nazev.ToString(); }
            set { Nazev = (DBString)value; }
        }

        public string Name
        {
            get { return InterniNazev.ToString(); } 
            set { InterniNazev = (DBString)value; } 
        }

        
        public string CModulId
        {
            // Exposes the ids as strings, with null for a database null.
            get { return CModul_id.IsNull ? null : CModul_id.ToString(); }
            set { CModul_id = (DBGuid)value; }
        }

        public string CProjektId
        {
            get { return CProjekt_id.IsNull ? null : CProjekt_id.ToString(); }
            set { CProjekt_id = (DBGuid)value; }
        }

        public string FilterExpression
        {
            get { return FiltrovaciVyraz.ToString(); }
            set { FiltrovaciVyraz = (DBString)value; }
        }

        public string Description
        {
            get { return Popis.ToString(); }
            set { Popis= (DBString)value; }
        }

        /// <summary>
        /// Not persisted; the agenda load uses it to replace the agenda's own filter.
        /// </summary>
        string whereClause;
        public string Where { get => whereClause; set => whereClause = value; }

        /// <summary>
        /// Not persisted and null by default. VratStrukturuSloupcu and InitializeColumns set it
        /// temporarily; the agenda path acts only on the value 0.
        /// </summary>
        int? selectTop;
        public int? SelectTop { get => selectTop; set => selectTop = value; }

        public string SqlName
        {
            // A new object uses its bare internal name, while a saved one uses the view prefix
            // plus that name. Assignments are ignored.
            get { return (JeToNovyObjekt) ? Name : ProcObjectBusiness.ViewPrefix + Name; }
            set { }
        }

        #endregion Simplifiers (support for XAML, LINQ, etc..)
        
        #endregion Dodefinování pevně daných vlastností modelu

        /// <summary>
        /// Nastaví hodnoty vlastností dle hodnot zadaného datového řádku.
        /// </summary>        
        public void SetPropertiesFromDataRow(DataRow dr, params cRDDatovyZdroj.Properties[] propertiesToSet)
        {
            // Copies only the listed properties from the row, through the base generic helper.
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);        
        }
        #endregion Dodefinování modelu ze strany uživatele;




		#region Member variables properties
		
		/// <summary>
		/// Each value is read via ToString and converted to its database wrapper type, including
		/// the base flag zakladni.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			this.nazev = dr["nazev"].ToString();
			this.popis = dr["popis"].ToString();
			this.interniNazev = dr["interniNazev"].ToString();
			this.cProjekt_id = dr["cProjekt_id"].ToString();
			this.cModul_id = dr["cModul_id"].ToString();
			this.cAgenda_id = dr["cAgenda_id"].ToString();
			this.filtrovaciVyraz = dr["filtrovaciVyraz"].ToString();
			this.zakladni = dr["zakladni"].ToString();
			this.dispozice = dr["dispozice"].ToString();
			this.cUzivatel_id = dr["cUzivatel_id"].ToString();
		}

		/// <summary>
		/// The reverse mapping, writing each wrapper's Value into the row before save.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["nazev"] = this.nazev.Value;
			dr["popis"] = this.popis.Value;
			dr["interniNazev"] = this.interniNazev.Value;
			dr["cProjekt_id"] = this.cProjekt_id.Value;
			dr["cModul_id"] = this.cModul_id.Value;
			dr["cAgenda_id"] = this.cAgenda_id.Value;
			dr["filtrovaciVyraz"] = this.filtrovaciVyraz.Value;
			dr["zakladni"] = this.zakladni.Value;
			dr["dispozice"] = this.dispozice.Value;
			dr["cUzivatel_id"] = this.cUzivatel_id.Value;
		}

		public override bool JeToModelovanyObjekt
		{
			get { return true; }
		}

		/// <summary>
		/// One member per persisted field plus ID, used to choose which values
		/// SetPropertiesFromDataRow copies.
		/// </summary>
		public enum Properties
		{
			ID,
			Nazev,
			Popis,
			InterniNazev,
			CProjekt_id,
			CModul_id,
			CAgenda_id,
			FiltrovaciVyraz,
			Zakladni,
			Dispozice,
			CUzivatel_id
		}
		#endregion

		#region Custom save/copy rules

        #endregion 

		#region Datové členy

		#region DBString nazev
		
		
		
		/// <summary>
		/// Access-checked pattern shared by the properties below. A set without write access throws
		/// only when the value is neither the AccessDeny marker nor equal to the current value;
		/// otherwise it is silently ignored. A get without read access returns the AccessDeny
		/// marker instead of the stored value.
		/// </summary>
		public DBString Nazev
		{
			set
			{
				if (
						(!IsAccessWrite("nazev")) &&
						(value != DBString.AccessDeny) &&
						(!nazev.Equals(value))
					)
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdroj/nazev)");
				}
				if (IsAccessWrite("nazev"))
				{
					nazev = value;
				}
			}
			get
			{
				if (IsAccessRead("nazev")) return nazev;
				return DBString.AccessDeny;
			}
		}
		#endregion
		#region DBString popis
		
		
		
		/// <summary>
		/// Same access pattern as Nazev; Description reads and writes through it.
		/// </summary>
		public DBString Popis
		{
			set
			{
				if (
						(!IsAccessWrite("popis")) &&
						(value != DBString.AccessDeny) &&
						(!popis.Equals(value))
					)
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdroj/popis)");
				}
				if (IsAccessWrite("popis"))
				{
					popis = value;
				}
			}
			get
			{
				if (IsAccessRead("popis")) return popis;
				return DBString.AccessDeny;
			}
		}
		#endregion
		#region DBString interniNazev
		
		
		//description orm.ddFielDataNazev=Interní název 

		public DBString InterniNazev
		{
			// Same access pattern; Name reads and writes through it, and CheckBeforeSaveServer
			// requires it to be non-blank.
			set
			{
				if (
						(!IsAccessWrite("interniNazev")) &&
						(value != DBString.AccessDeny) &&
						(!interniNazev.Equals(value))
					)
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdroj/interniNazev)");
				}
				if (IsAccessWrite("interniNazev"))
				{
					interniNazev = value;
				}
			}
			get
			{
				if (IsAccessRead("interniNazev")) return interniNazev;
				return DBString.AccessDeny;
			}
		}
		#endregion
		#region DBGuid cProjekt_id
		
		//description orm.ddFielDataNazev=cProjekt_id 

		public DBGuid CProjekt_id
		{
			// Same access pattern; CProjektId wraps it as a string.
			set
			{
				if (
						(!IsAccessWrite("cProjekt_id")) &&
						(value != DBGuid.AccessDeny) &&
						(!cProjekt_id.Equals(value))
					)
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdroj/cProjekt_id)");
				}
				if (IsAccessWrite("cProjekt_id"))
				{
					cProjekt_id = value;
				}
			}
			get
			{
				if (IsAccessRead("cProjekt_id")) return cProjekt_id;
				return DBGuid.AccessDeny;
			}
		}
		#endregion
		#region DBGuid cModul_id
		
		//description orm.ddFielDataNazev=cModul_id 

		public DBGuid CModul_id
		{
			// Same access pattern; CModulId wraps it as a string.
			set
			{
				if (
						(!IsAccessWrite("cModul_id")) &&
						(value != DBGuid.AccessDeny) &&
						(!cModul_id.Equals(value))
					)
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdroj/cModul_id)");
				}
				if (IsAccessWrite("cModul_id"))
				{
					cModul_id = value;
				}
			}
			get
			{
				if (IsAccessRead("cModul_id")) return cModul_id;
				return DBGuid.AccessDeny;
			}
		}
		#endregion
		#region DBGuid cAgenda_id
		
		//description orm.ddFielDataNazev=cAgenda_id 

		public DBGuid CAgenda_id
		{
			// Same access pattern. A non-null value sends NactiDataZRDDatovyZdroj down the agenda
			// path.
			set
			{
				if (
						(!IsAccessWrite("cAgenda_id")) &&
						(value != DBGuid.AccessDeny) &&
						(!cAgenda_id.Equals(value))
					)
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdroj/cAgenda_id)");
				}
				if (IsAccessWrite("cAgenda_id"))
				{
					cAgenda_id = value;
				}
			}
			get
			{
				if (IsAccessRead("cAgenda_id")) return cAgenda_id;
				return DBGuid.AccessDeny;
			}
		}
		#endregion
		#region DBString filtrovaciVyraz
		
		//description orm.ddFielDataNazev=Filtrovací výraz 

		public DBString FiltrovaciVyraz
		{
			// Same access pattern; FilterExpression wraps it as a string.
			set
			{
				if (
						(!IsAccessWrite("filtrovaciVyraz")) &&
						(value != DBString.AccessDeny) &&
						(!filtrovaciVyraz.Equals(value))
					)
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdroj/filtrovaciVyraz)");
				}
				if (IsAccessWrite("filtrovaciVyraz"))
				{
					filtrovaciVyraz = value;
				}
			}
			get
			{
				if (IsAccessRead("filtrovaciVyraz")) return filtrovaciVyraz;
				return DBString.AccessDeny;
			}
		}
		#endregion
		#region DBBool zakladni
		
		//description orm.ddFielDataNazev=Zakladni 

        private DBBool zakladni = false;

		/// <summary>
		/// Same access pattern, over a field that starts as false. IsBase and the delete guard read
		/// it.
		/// </summary>
		public DBBool Zakladni
		{
			set
			{
				if (
						(!IsAccessWrite("zakladni")) &&
						(value != DBBool.AccessDeny) &&
						(!zakladni.Equals(value))
					)
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdroj/zakladni)");
				}
				if (IsAccessWrite("zakladni"))
				{
					zakladni = value;
				}
				
			}
			get
			{
				if (IsAccessRead("zakladni")) return zakladni;
				return DBBool.AccessDeny;
			}
		}
		#endregion
		#region DBString dispozice
		
		//description orm.ddFielDataNazev=Dispozice 

		public DBString Dispozice
		{
			// Same access pattern. Disposition maps it to and from the enum, and DataVychozi seeds
			// it.
			set
			{
				if (
						(!IsAccessWrite("dispozice")) &&
						(value != DBString.AccessDeny) &&
						(!dispozice.Equals(value))
					)
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdroj/dispozice)");
				}
				if (IsAccessWrite("dispozice"))
				{
					dispozice = value;
				}
            }
			get
			{
				if (IsAccessRead("dispozice")) return dispozice;
				return DBString.AccessDeny;
			}
		}
		#endregion
		#region DBGuid cUzivatel_id
		
		//description orm.ddFielDataNazev=Uživatel 

		public DBGuid CUzivatel_id
		{
			// Same access pattern; DataVychozi seeds it with the session's user.
			set
			{
				if (
						(!IsAccessWrite("cUzivatel_id")) &&
						(value != DBGuid.AccessDeny) &&
						(!cUzivatel_id.Equals(value))
					)
				{
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (cRDDatovyZdroj/cUzivatel_id)");
				}
				if (IsAccessWrite("cUzivatel_id"))
				{
					cUzivatel_id = value;
				}
			}
			get
			{
				if (IsAccessRead("cUzivatel_id")) return cUzivatel_id;
				return DBGuid.AccessDeny;
			}
		}
		#endregion;
		#endregion
		
		#region Static constructors

		/// <summary>
		/// The static loaders create a temporary instance only to reach the generic load for this
		/// type; the optional text is the SQL filter.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification="This suppression is intentionally.")]
		public static List<cRDDatovyZdroj> LoadToList(DBGuid sId, string _where = null,
                                                      CYVETODataProviderParameters _addp = null)
		{
			return new cRDDatovyZdroj(sId).LoadToList<cRDDatovyZdroj>(_where, _addp);
		}

        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = "This suppression is intentionally.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Method doesn't contain dereferencing code and creates missleading warnings.")]
        public static List<cRDDatovyZdroj> LoadToList(DBGuid sId, DataTable dataTable)
		{
			// Builds the objects from rows that are already loaded instead of querying.
			return new cRDDatovyZdroj(sId).LoadToList<cRDDatovyZdroj>(dataTable);
		}

        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = "This suppression is intentionally.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "SQLLikeTranslatorVisitor takes care on nulls.")]
        public static List<cRDDatovyZdroj> LoadToList(DBGuid sId, Expression<Func<cRDDatovyZdroj, bool>> expression,
														   CYVETODataProviderParameters _addp = null)
        {
            // The expression is translated into SQL filter text before loading.
            return new cRDDatovyZdroj(sId).LoadToList<cRDDatovyZdroj>(
                CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), _addp);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000: Dispose objects before losing scope", Justification = "Celý kód je vytvořen generátorem kódu a všechno se dokumentuje.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "SQLLikeTranslatorVisitor takes care on nulls.")]
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cRDDatovyZdroj, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Counts matching rows in the object named by SQLObjectName without loading them.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                new cRDDatovyZdroj(sId).SQLObjectName,
                sId,
                CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId),
                parameters);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000: Dispose objects before losing scope", Justification = "Celý kód je vytvořen generátorem kódu a všechno se dokumentuje.")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "SQLLikeTranslatorVisitor takes care on nulls.")]
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cRDDatovyZdroj, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // True when at least one record matches, decided by the count above.
            return cRDDatovyZdroj.GetRecordsCount(sId, expression, parameters) > 0;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "SQLLikeTranslatorVisitor takes care on nulls.")]
        public static cRDDatovyZdroj GetSingleOrNull(DBGuid sId, Expression<Func<cRDDatovyZdroj, bool>> expression,
            CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Translates the expression and returns the single match, or null when none matches.
            return new cRDDatovyZdroj(sId).GetSingleOrNull<cRDDatovyZdroj>(
                    CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), 
                    parameters, 
                    textProViceZaznamuOnlyMessageBoxException
                );
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0", Justification = "SQLLikeTranslatorVisitor takes care on nulls.")]
        public static cRDDatovyZdroj GetSingle(DBGuid sId, Expression<Func<cRDDatovyZdroj, bool>> expression,
            CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null)
        {
            // Like GetSingleOrNull, but with a separate text argument for the case where nothing
            // matches.
            return new cRDDatovyZdroj(sId).GetSingle<cRDDatovyZdroj>(
                    CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId),
                    parameters,
                    textProViceZaznamuOnlyMessageBoxException,
                    textProNullOnlyMessageBoxException);
        }

		#endregion Static constructors

	}
}
