/*
 * Stores one ordering link between two action-state codes, a predecessor ID and a successor ID, in
 * the _kodyStavAkceVazba data-store object. ServerLoad fills both IDs and the record ID from the
 * first row returned for a GUID. The properties expose the IDs only through per-column read and
 * write access checks. ServerSave runs inside a transaction and rejects a link from a code to
 * itself, a duplicate pair and a direct reverse pair before writing the row; any exception rolls
 * the transaction back. UpravHistoryPredSave replaces the IDs in history entries for the two ID
 * properties with the codes they point to.
 */
using System;
using CYVETO.MileRio;
using System.Data;
using CYVETO.Sys.Data;
using CYVETO.MileRio.Exceptions;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Session a SQL obdoba objektu pro komunikaci s PC
    /// používá se k uložení pořadí podřízených v kódech stavu příprav
    /// </summary>
    [Serializable()]
    public class cKodStavAkcePod : cIsprofinCommunication
    {
        #region Fields

        /// <summary>
        /// ID of the predecessor action-state code. ServerSave treats an empty value as "no
        /// predecessor" and checks it against rows whose predecessor is null.
        /// </summary>
        private DBString kodyStavAkce_pred_ID;
        /// <summary>
        /// ID of the successor action-state code. ServerSave compares it with the predecessor and
        /// uses it in every duplicate and reverse-pair query.
        /// </summary>
        private DBString kodyStavAkce_post_ID;

        #endregion

        #region SQLObject

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sId">ID SessionId</param>
        public cKodStavAkcePod(DBGuid sId)
            : base(sId)
        { 

        }
        /// <summary>
        /// Pojmenování SQL objektu
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                // Name of the data-store object that LoadDataset, FillEmpty, SaveDataSet and the
                // row-count queries in ServerSave all work against.
                return "_kodyStavAkceVazba";
            }
        }
        /// <summary>
        /// Naložení dat z DATA_STORE
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            // Only the first row of the first table is read. A GUID with no stored row makes
            // Rows[0] throw IndexOutOfRangeException.
            DataSet ds = this.LoadDataset(Guid);

            this.kodyStavAkce_pred_ID = ds.Tables[0].Rows[0]["kodyStavAkce_pred_ID"].ToString();
            this.kodyStavAkce_post_ID = ds.Tables[0].Rows[0]["kodyStavAkce_post_ID"].ToString();
            this.ID = ds.Tables[0].Rows[0]["id"].ToString();


        }
        /// <summary>
        /// Uprava historických zaznamů před uložením
        /// </summary>
        public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
        {
            // Each history item is checked, but only entries for the two ID properties are
            // rewritten. They are matched by property name with a leading capital; all other
            // entries pass through unchanged.
            foreach (SmallHistoricItem shi in history.Items)
            {
                if (shi.Property.ToString() == "KodyStavAkce_post_ID" || shi.Property.ToString() == "KodyStavAkce_pred_ID")
                {
                    // One cKodStavAkce instance is loaded twice, first with the old ID and then
                    // with the new one. The code from the first load must be copied to puv_kod
                    // before the second ServerLoad replaces it.
                    cKodStavAkce ks1 = new cKodStavAkce(this.SessionId);
                    ks1.ServerLoad(shi.StaraHodnota.ToString());

                    DBString puv_kod = ks1.Kod_stavAkce;

                    ks1.ServerLoad(shi.NovaHodnota.ToString());

                    DBString nov_kod = ks1.Kod_stavAkce;

                    // After these two assignments the item holds Kod_stavAkce values in place of
                    // the two IDs.
                    shi.StaraHodnota = puv_kod;
                    shi.NovaHodnota = nov_kod;
                }
            }
            // Runs after the rewrite, so the base handling already sees code values rather than
            // IDs.
            base.UpravHistoryPredSave(ref history);
        }


        /// <summary>
        /// Uložení do databáze
        /// </summary>
        public override void ServerSave()
        {
            // Every validation failure below is thrown inside this try. It therefore also triggers
            // RollbackTransaction before the plain throw rethrows it with its stack trace intact.
            try //Abychom v případě Erroru udělali RollBack
            {
                this.BeginTransaction();

                // pred_id starts as a freshly generated GUID that no stored row is expected to
                // hold. With an empty predecessor, the pair and reverse-pair queries below
                // therefore find no rows, and the null-predecessor query takes over the uniqueness
                // test.
                string pred_id = Guid.NewGuid().ToString();
                bool def_empty = true;

                if (kodyStavAkce_pred_ID.Value.ToString() != "")
                {
                    pred_id = kodyStavAkce_pred_ID.Value.ToString();
                    def_empty = false;
                }
                // Rejects a link from a code to itself, e.g. predecessor A and successor A.
                if ((DBString)pred_id == kodyStavAkce_post_ID)
                {
                    throw new OnlyMessageBoxException("Předcházející a následující kód nemohou být stejné.");
                }

                //Kontrola případných shodných kombinací

                if (CYVETODataCommunication.GetResultRowCountFromDataStore(SQLObjectName, this.SessionId, where: " kodyStavAkce_pred_ID='" + pred_id.Replace("'", "''") + "' AND kodyStavAkce_post_ID='" + kodyStavAkce_post_ID.Value.ToString().Replace("'", "''") + "'") != 0)
                {
                    // Reached when a stored row already has the same predecessor and successor.
                    // Apostrophes in both values are doubled so each stays inside its quoted SQL
                    // literal.
                    throw new OnlyMessageBoxException("Kombinace kódů musí být unikátní.");
                }
                int num_of_rows = 0;

                if (def_empty)
                {
                    // With no predecessor, the pair is looked up as a null predecessor plus the
                    // same successor. Only one predecessor-less link per successor is therefore
                    // accepted.
                    num_of_rows = CYVETODataCommunication.GetResultRowCountFromDataStore(SQLObjectName, this.SessionId, where: " kodyStavAkce_pred_ID is null AND kodyStavAkce_post_ID='" + kodyStavAkce_post_ID.Value.ToString().Replace("'", "''") + "'");
                }

                if (num_of_rows != 0)
                {
                    throw new OnlyMessageBoxException("Kombinace kódů musí být unikátní.");
                }

                //Kontrola, zda to není cyklicka reference!
                if (CYVETODataCommunication.GetResultRowCountFromDataStore(SQLObjectName, this.SessionId, where: " kodyStavAkce_pred_ID='" + kodyStavAkce_post_ID.Value.ToString().Replace("'", "''") + "' AND kodyStavAkce_post_ID='" + pred_id.Replace("'", "''") + "'") != 0)
                {
                    // The query above looks for the direct reverse pair. Saving A before B fails
                    // when a row with B before A is stored.
                    throw new OnlyMessageBoxException("Cyklická reference není přípustná.");
                }

                // The row written is the first row of the first table in the DataSet returned by
                // FillEmpty.
                DataSet ds = this.FillEmpty();

                DataRow dr = ds.Tables[0].Rows[0];

                // kod1, kod2, popis1, popis2 and DUMMY are marked read-only, and only the two ID
                // columns are assigned. Setting any of these five in the row afterwards would
                // throw ReadOnlyException.
                ds.Tables[0].Columns["kod1"].ReadOnly = true;
                ds.Tables[0].Columns["kod2"].ReadOnly = true;
                ds.Tables[0].Columns["popis1"].ReadOnly = true;
                ds.Tables[0].Columns["popis2"].ReadOnly = true;
                ds.Tables[0].Columns["DUMMY"].ReadOnly = true;


                // Written from the fields, not from pred_id. An empty predecessor is therefore
                // stored as the field holds it, not as the generated GUID.
                dr["kodyStavAkce_pred_ID"] = kodyStavAkce_pred_ID.Value;
                dr["kodyStavAkce_post_ID"] = kodyStavAkce_post_ID.Value;

                this.SaveDataSet(ds);
                // Reached only after every check and SaveDataSet have succeeded.
                this.CommitTransaction();
            }
            catch
            {
                this.RollbackTransaction();
                throw;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Předcházející kód stavu akce
        /// </summary>
        public DBString KodyStavAkce_pred_ID
        {
            get
            {
                if (IsAccessRead("kodyStavAkce_pred_ID"))
                {
                    return this.kodyStavAkce_pred_ID;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                // Without write access the assignment is dropped without an error, so the field
                // keeps its old value and ServerSave validates that value.
                if (IsAccessWrite("kodyStavAkce_pred_ID"))
                {
                    kodyStavAkce_pred_ID = value;
                }
            }
        }
        /// <summary>
        /// Následující kód stavu akce
        /// </summary>
        public DBString KodyStavAkce_post_ID
        {
            get
            {
                if (IsAccessRead("kodyStavAkce_post_ID"))
                {
                    return this.kodyStavAkce_post_ID;
                }
                else
                {
                    return DBString.AccessDeny;
                }
            }
            set
            {
                // Same silent drop as the predecessor setter when write access to the column is
                // missing.
                if (IsAccessWrite("kodyStavAkce_post_ID"))
                {
                    kodyStavAkce_post_ID = value;
                }
            }
        }

        #endregion


    }
}
