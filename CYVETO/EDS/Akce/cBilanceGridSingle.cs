/*
 * Serves a balance grid in two directions. NactiData reads header rows and per-year rows from the
 * _eBilanceGridRW data set and works out a year range. It lays the rows into two tables of one
 * schema: one for rows whose invest value is "I" and one for all others, each with ID, amount and
 * version columns per year. PripravBilance turns edited grid rows back into cBilance objects with
 * attached cBilanceRoky year records, and for file imports it rejects data when the database holds
 * rows the import lacks. The year range, current year, views and tables are instance fields, so
 * createTable must run after the range is set and dataDoTabulky after both views and tables exist.
 */
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// r:CYVETO.EDS.Akce.cBilanceGridSingle   _c=$_eventclass@
    /// </summary>
    [ServerSide(ServerMode.Always)]
    internal class cBilanceGridSingle : cIsprofinCommunicationSingle
    {
        #region data
        /// <summary>
        /// Grid table for header rows whose invest value is "I". createTable rebuilds it, and
        /// dataDoTabulky fills it.
        /// </summary>
        private DataTable tabulkaProGridInvest;
        /// <summary>
        /// Grid table for every other header row. It is a schema clone of the invest table, so both
        /// carry the same per-year columns.
        /// </summary>
        private DataTable tabulkaProGridNeInvest;
        /// <summary>
        /// First year that gets columns in the grid tables. NactiData sets it from the data or from
        /// defaults, and VytvorPrazdnouTabulku sets it directly. createTable reads it.
        /// </summary>
        private int ii_minRok;
        /// <summary>
        /// Last year that gets columns, inclusive. The column loop in createTable runs up to this
        /// value plus one, exclusive.
        /// </summary>
        private int ii_maxRok;
        /// <summary>
        /// View over the per-year rows (table 1 of the loaded data set). NactiData sorts it by rok
        /// to find the range, and dataDoTabulky re-sorts it by the sort field to look rows up per
        /// header.
        /// </summary>
        private DataView dvRoky;
        /// <summary>
        /// View over the header rows (table 0 of the loaded data set). dataDoTabulky walks its
        /// underlying table.
        /// </summary>
        private DataView dvBilance;
        /// <summary>
        /// Year that splits history from plan in the grid. Years before it show skutecnost, and it
        /// and later years show castka.
        /// </summary>
        private int ii_AktualniRok;
        /// <summary>
        /// Sort key applied to dvRoky before FindRows, so each lookup by a header id returns the
        /// year rows whose eBilance_ID equals it.
        /// </summary>
        protected String sort = "eBilance_ID";

        #endregion
        #region method

        #region public void ZapojeniProstredku(List<string> ideckaKodyFunkceStatu, List<string> ideckaProjektu)
        /// <summary>
        /// Runs dsp__ePrevodNaroky with a where clause built from the given function-code ids or
        /// project ids. Any failure rolls back the transaction opened on a cBilanceRoky object and
        /// is rethrown.
        /// </summary>
        [MethodSingl]
        public void ZapojeniProstredku(DBGuid SessionId, List<string> ideckaKodyFunkceStatu, List<string> ideckaProjektu)
        {
            // The object is used here only to begin, commit or roll back a transaction around the
            // procedure call.
            CYVETO.MileRio.SmallBaseObject db = new cBilanceRoky(SessionId);
            db.BeginTransaction();
            try
            {
                // Passed to the procedure as its parameter table. Each entry names a fragment of
                // SQL to insert, under the key projektyIN.
                System.Collections.Hashtable whereCluse = new System.Collections.Hashtable();

                // A null list adds no filter for that kind of id.
                if (ideckaKodyFunkceStatu != null)
                {
                    // Builds an IN expression over P.eKodyFunkceStatu_id from the list.
                    string pom = CYVETO.MileRio.UserFunction.VratVyrazWhereIn(ideckaKodyFunkceStatu, "P.eKodyFunkceStatu_id");
                    whereCluse.Add("projektyIN", pom);
                }

                // Project ids filter on P.id instead of the function code.
                if (ideckaProjektu != null)
                {
                    // The count is checked before any SQL is built. At 201 ids the call stops with
                    // a message box, and the procedure never runs.
                    if (ideckaProjektu.Count > 200) throw new CYVETO.MileRio.Exceptions.OnlyMessageBoxException("Je třeba vyberat méně než 200 projektů.");
                    string pom = CYVETO.MileRio.UserFunction.VratVyrazWhereIn(ideckaProjektu, "P.id");
                    whereCluse.Add("projektyIN", pom);
                }

                // Both null lists leave the hashtable empty, and the procedure still runs.
                CYVETO.MileRio.cBaseDataCommunication.SpustSQLProceduru("dsp__ePrevodNaroky", SessionId, null, whereCluse);

                // Reached only when the procedure call returned without an exception.
                db.CommitTransaction();
            }
            catch (Exception)
            {
                // The original exception is rethrown unchanged after rollback, so the caller sees
                // the real failure.
                db.RollbackTransaction();
                throw;
            }
        }
        #endregion

        #region public NH_DT_DT_Int_Int_Int_Int NactiData(string eProjekt_ID,string eBilance_ID, int rokProPrazdnouBilanci)
        /// <summary>
        /// Loads the balance for a project or a single balance, then returns the filled invest and
        /// non-invest tables with the year range. The same min and max are reported for both
        /// tables.
        /// </summary>
        [MethodSingl]
        public NH_DT_DT_Int_Int_Int_Int NactiData(DBGuid SessionId, string eProjekt_ID, string eBilance_ID, int rokProPrazdnouBilanci)
        {
            #region nacti aktualní rok a logiku pro vztvření rozsahu let nabidky pro grid
            // Stays null when neither id is usable. The table fill at the end is then skipped, and
            // empty tables are returned.
            System.Data.DataSet data = null;

            // A zero year means "ask the server", so cIsprofinMain.VratRok supplies the current
            // year. Any other value becomes the current year as given, which lets an empty balance
            // open on a chosen year.
            if (rokProPrazdnouBilanci == 0) ii_AktualniRok = cIsprofinMain.VratRok(SessionId);
            else ii_AktualniRok = rokProPrazdnouBilanci;

            // Because && binds tighter than ||, this reads as "non-empty project id, or any
            // balance id". When this holds, at least one of the two GetDataSet calls below runs,
            // so data is set.
            if (eProjekt_ID != null && eProjekt_ID != Guid.Empty.ToString() || eBilance_ID != null)
            {
                #region naplneni Bilanci podle daneho projektu nebo Bilance

                // A project id takes precedence; the balance id is used only when no non-empty
                // project id is passed.
                if (eProjekt_ID != null && eProjekt_ID != Guid.Empty.ToString())
                    data = IsDataComunication.GetDataSet("_eBilanceGridRW", SessionId,
                    new string[,] { { "eProjekt_ID", eProjekt_ID } });
                else
                    if (eBilance_ID != null)
                        data = IsDataComunication.GetDataSet("_eBilanceGridRW", SessionId,
                        new string[,] { { "eBilance_ID", eBilance_ID } });

                // Header rows and year rows are expected in tables 0 and 1. The year range is
                // taken only when there is at least one header row.
                if (data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0)
                {   //najdu while Rok a určim prvotní rozsah gridu pro roky                
                    // Sorting by rok puts the earliest year first and the latest last, so the
                    // range comes from the two ends. For stored years 2023, 2021 and 2025 that
                    // gives min 2021 and max 2025.
                    dvRoky = new DataView(data.Tables[1]);
                    dvBilance = new DataView(data.Tables[0]);
                    dvRoky.Sort = "rok";
                    // With no year rows the range stays as it was and falls to the default below.
                    if (dvRoky.Count > 0)
                    {
                        ii_minRok = Convert.ToInt32(dvRoky[0]["rok"]);
                        ii_maxRok = Convert.ToInt32(dvRoky[dvRoky.Count - 1]["rok"]);
                    }
                }
                #endregion
            }

            // Zero means no range came from data. The default is two years back to three ahead, so
            // a current year of 2024 gives 2022 to 2027.
            if (ii_minRok == 0)
            {
                ii_minRok = ii_AktualniRok - 2;
                ii_maxRok = ii_AktualniRok + 3;
            }

            // The grid always shows at least two past and two future years. Stored years 2023 to
            // 2024 with current year 2024 widen to 2022 to 2026, and stored years outside that
            // window keep the wider range.
            if (ii_minRok > ii_AktualniRok - 2) ii_minRok = ii_AktualniRok - 2;
            if (ii_maxRok < ii_AktualniRok + 2) ii_maxRok = ii_AktualniRok + 2;
            #endregion

            // Columns depend on the range, so the tables can only be built after the range is
            // final.
            createTable();
            // Tables stay empty unless header rows were loaded. This also guards the use of
            // dvBilance and dvRoky in dataDoTabulky, which NactiData set only in that case.
            if (data != null)
               if (data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0) dataDoTabulky();

            return new NH_DT_DT_Int_Int_Int_Int()
                {
                    RetDataTableI = tabulkaProGridInvest,
                    RetDataTableN = tabulkaProGridNeInvest,
                    MinRokInvest = ii_minRok,
                    MaxRokInvest = ii_maxRok,
                    MinRokNeInvest = ii_minRok,
                    MaxRokNeInvest = ii_maxRok,
                };
        }
        #endregion

        #region protected void createTable();
        /// <summary>
        /// Rebuilds both grid tables from scratch for the current ii_minRok to ii_maxRok range. Any
        /// rows from a previous call are discarded.
        /// </summary>
        protected void createTable()
        {
            #region tabulkaProGridInvest
            // The field is replaced, not cleared. Callers holding the old table keep it, but it is
            // no longer filled.
            tabulkaProGridInvest = null;
            tabulkaProGridInvest = new DataTable("BilanceI");

            // Guid columns for the row code and the classification codes. PripravBilance compares
            // them with the stored record and writes them back.
            tabulkaProGridInvest.Columns.Add("eKodyRadku_ID", typeof(Guid));
            tabulkaProGridInvest.Columns.Add("eKodyDruhoveTrideni_ID", typeof(Guid));
            tabulkaProGridInvest.Columns.Add("ekodyUcelovyZnak_ID", typeof(Guid));
            tabulkaProGridInvest.Columns.Add("eKodyOdvetvoveTrideni_id", typeof(Guid));
            tabulkaProGridInvest.Columns.Add("cRSPKodyZdroj_id", typeof(Guid));
            tabulkaProGridInvest.Columns.Add("cRSPKodyUcel_id", typeof(Guid));

            // A value of "A" in SR makes PripravBilance save the classification codes. Any other
            // value clears them.
            tabulkaProGridInvest.Columns.Add("SR");
            tabulkaProGridInvest.Columns.Add("charakter");

            tabulkaProGridInvest.Columns.Add("editkodRadku");
            tabulkaProGridInvest.Columns.Add("editDruhCleneni");
            tabulkaProGridInvest.Columns.Add("editUcelovyZnak");
            tabulkaProGridInvest.Columns.Add("editUcel");
            tabulkaProGridInvest.Columns.Add("editZdroj");

            tabulkaProGridInvest.Columns.Add("spolufinancovani", typeof(String));
            tabulkaProGridInvest.Columns.Add("enableRoky");
            tabulkaProGridInvest.Columns.Add("kodRadkuKonciB");
            // Sum of the displayed yearly amounts, computed in dataDoTabulky.
            tabulkaProGridInvest.Columns.Add("cel", typeof(Decimal));
            // schvaleny, upraveny, dokumentace and skutecnost hold the current year's values only.
            // They are set to 0 when that year has no stored row.
            tabulkaProGridInvest.Columns.Add("schvaleny", typeof(Decimal));
            tabulkaProGridInvest.Columns.Add("upraveny", typeof(Decimal));
            tabulkaProGridInvest.Columns.Add("dokumentace", typeof(Decimal));
            tabulkaProGridInvest.Columns.Add("skutecnost", typeof(Decimal));
            //nove sloupce
            tabulkaProGridInvest.Columns.Add("skutecnostProjektu", typeof(Decimal));
            tabulkaProGridInvest.Columns.Add("prevodDoAgregace", typeof(Decimal));
            tabulkaProGridInvest.Columns.Add("odvodDoSR", typeof(Decimal));
            tabulkaProGridInvest.Columns.Add("nnpv");
            tabulkaProGridInvest.Columns.Add("zavaznost", typeof(System.String));
            tabulkaProGridInvest.Columns.Add("minHodnota", typeof(Decimal));
            tabulkaProGridInvest.Columns.Add("maxHodnota", typeof(Decimal));
            tabulkaProGridInvest.Columns.Add("lastVersion", typeof(int));

            // Id of the header record. PripravBilance loads the stored record by it when it is a
            // 36-character Guid string.
            tabulkaProGridInvest.Columns.Add("id");

            //sloupce podle roků
            for (int i = ii_minRok; i < ii_maxRok + 1; i++)
            {
                // Three columns per year: the year record's id, its amount and its version. A 2022
                // to 2026 range adds 15 columns, such as IDR2022, R2022 and lastVersion2022.
                tabulkaProGridInvest.Columns.Add("IDR" + i.ToString());
                tabulkaProGridInvest.Columns.Add("R" + i.ToString(), typeof(Decimal));
                tabulkaProGridInvest.Columns.Add("lastVersion" + i.ToString(), typeof(int));
            }
            #endregion

            // Clone copies only the schema. Both tables therefore share every column, including
            // the year columns, and start without rows.
            tabulkaProGridNeInvest = tabulkaProGridInvest.Clone();
            tabulkaProGridNeInvest.TableName = "BilanceN";
        }
        #endregion

        #region [MethodSingl]
        /// <summary>
        /// Builds empty grid tables for one year back to three ahead and returns only the invest
        /// table. For 2024 that is five years, 2023 to 2027, which is narrower back than the
        /// NactiData default. It overwrites the shared range fields.
        /// </summary>
        [MethodSingl]
        public DataTable VytvorPrazdnouTabulku(int aktualniRok)
        {
            // Both bounds are set before createTable, because it reads them to decide the year
            // columns.
            ii_minRok = aktualniRok - 1; ii_maxRok = aktualniRok + 3;
            createTable();

            return tabulkaProGridInvest;
        }
        #endregion

        #region protected void dataDoTabulky()
        /// <summary>
        /// Copies each loaded header row into the invest or non-invest grid table, spreading its
        /// year rows into the year columns and totalling them. It needs dvBilance, dvRoky and both
        /// tables to be ready.
        /// </summary>
        protected void dataDoTabulky()
        {
            #region projiti vsechna data
            decimal deciSoucet = 0;
            // The loop below walks dvBilance.Table.Rows, not the view, so rows are taken in the
            // order of the underlying table.
            dvBilance.Sort = "id";
            // FindRows searches on the view's sort key. The key must be eBilance_ID here, or the
            // lookup by header id below would match nothing.
            dvRoky.Sort = sort;

            foreach (DataRow dr in dvBilance.Table.Rows)  //hlavickove radky bilance
            {
                DataRow row;
                // The total restarts per header row, so cel covers only that row's years.
                deciSoucet = 0;
                //  invest prizpusobeni pro grid INVEST
                if (String.Compare(dr["invest"].ToString(), "I") == 0)
                    row = tabulkaProGridInvest.NewRow();
                else
                    row = tabulkaProGridNeInvest.NewRow();

                // The row code is fixed for loaded rows (editkodRadku "N"), and year cells are
                // open for editing (enableRoky "A").
                row["eKodyRadku_ID"] = dr["eKodyRadku_ID"];
                row["eKodyDruhoveTrideni_ID"] = dr["eKodyDruhoveTrideni_ID"];
                row["eKodyUcelovyZnak_ID"] = dr["eKodyUcelovyZnak_ID"];
                row["cRSPKodyUcel_id"] = dr["cRSPKodyUcel_id"];
                row["cRSPKodyZdroj_id"] = dr["cRSPKodyZdroj_id"];
                row["eKodyOdvetvoveTrideni_id"] = dr["eKodyOdvetvoveTrideni_id"];
                row["spolufinancovani"] = dr["spolufinancovani"];

                row["SR"] = dr["SR"];
                row["charakter"] = dr["charakter"];
                row["kodRadkuKonciB"] = dr["kodRadkuKonciB"];
                row["skutecnostProjektu"] = Convert.ToDecimal(dr["skutecnostProjektu"]);
                row["prevodDoAgregace"] = dr["prevodDoAgregace"];
                row["odvodDoSR"] = dr["odvodDoSR"];
                row["nnpv"] = dr["nnpv"];

                row["editkodRadku"] = "N";
                row["enableRoky"] = "A";
                row["zavaznost"] = dr["zavaznost"];
                row["minHodnota"] = dr["minHodnota"];
                row["maxHodnota"] = dr["maxHodnota"];
                row["lastVersion"] = dr["lastVersion"];

                row["id"] = dr["id"];

                // Returns every year row belonging to this header. An empty result leaves all year
                // cells DBNull and cel 0.
                DataRowView[] ttt = dvRoky.FindRows(dr["id"]);

                // Each year found writes into the columns named after it. The range comes from the
                // minimum and maximum of these same year rows, so the columns exist.
                foreach (DataRowView rRow in ttt) //roky
                {
                    // Past years show the actual amount and current or later years show the
                    // planned castka. With current year 2024, rows for 2023 (skutecnost 100), 2024
                    // (castka 50) and 2025 (castka 30) give R2023 100, R2024 50, R2025 30 and cel
                    // 180.
                    if (Convert.ToInt16(rRow["rok"]) < ii_AktualniRok)
                    {
                        row["R" + rRow["rok"].ToString()] = Convert.ToDecimal(rRow["skutecnost"]);
                        deciSoucet = deciSoucet + Convert.ToDecimal(rRow["skutecnost"]);

                    }
                    else
                    {
                        row["R" + rRow["rok"].ToString()] = rRow["castka"];
                        deciSoucet = deciSoucet + Convert.ToDecimal(rRow["castka"]);
                    }

                    // The year record's id and version travel with the cell, so PripravBilance can
                    // load and update the same record.
                    row["IDR" + rRow["rok"].ToString()] = rRow["id"];
                    row["lastVersion" + rRow["rok"].ToString()] = rRow["lastVersion"];

                    // Only the current year feeds the single-value columns. Other years leave them
                    // untouched.
                    if (Convert.ToInt16(rRow["rok"]) == ii_AktualniRok)
                    {
                        row["schvaleny"] = rRow["schvaleny"];
                        row["upraveny"] = rRow["upraveny"];
                        row["dokumentace"] = rRow["dokumentace"];
                        row["skutecnost"] = Convert.ToDecimal(rRow["skutecnost"]);
                    }
                }
                // cel is the sum of the displayed cells, actuals for past years plus castka for
                // the rest.
                row["cel"] = deciSoucet;

                if (String.Compare(dr["invest"].ToString(), "I") == 0)
                    tabulkaProGridInvest.Rows.Add(row);
                else
                    tabulkaProGridNeInvest.Rows.Add(row);

                // DBNull in the current-year columns means there was no row for the current year.
                // These columns are set to 0 after the row is added, so the grid shows zeros
                // there.
                if (row["schvaleny"] == System.Convert.DBNull) row["schvaleny"] = 0;
                if (row["upraveny"] == System.Convert.DBNull) row["upraveny"] = 0;
                if (row["dokumentace"] == System.Convert.DBNull) row["dokumentace"] = 0;
                if (row["skutecnost"] == System.Convert.DBNull) row["skutecnost"] = 0;
            }
            #endregion
        }
        #endregion

        #region internal cBilance[] PripravBilance(DBGuid ceProjekt_ID, DataTable invest, DataTable neinvest, ...)
        /*
        invest - tabulka s data InvestBilance,
        neinvest - tabulka s daty NeInvestBilance, 
        ai_minRokI,ai_maxRokI, ai_minRokN,  ai_maxRokN  - rozsah letIn  pro investice a neinv. investice
        */
        internal cBilance[] PripravBilance(DBGuid SessionId, DBGuid ceProjekt_ID,
            System.Data.DataTable invest, System.Data.DataTable neinvest,
            int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN, int aktualniRok, bool ulozVsechno,
            bool ImportovanoZeSouboru)
        {
            string sqlWhere = String.Empty;
            // Invest rows are processed before non-invest rows, and both append to the same
            // listBilance, which is returned as one array. The import check below runs only after
            // both passes.
            pripravBilanci(SessionId, ceProjekt_ID, invest, ai_minRokI, ai_maxRokI, aktualniRok, ulozVsechno);
            pripravBilanci(SessionId, ceProjekt_ID, neinvest, ai_minRokN, ai_maxRokN, aktualniRok, ulozVsechno);

            // For a file import, the database must not hold balance rows for this project that are
            // absent from the imported table. Invest rows are those with a row code starting with
            // 6, and non-invest rows those starting with 5.
            if (ImportovanoZeSouboru)
            {

                // An empty or null invest table leaves sqlWhere empty. The query then selects all
                // of the project's invest rows, so any stored row blocks the import.
                if (invest != null && invest.Rows.Count > 0)
                    sqlWhere = MileRio.UserFunction.VratVyrazWhereIn(invest, "ID", "HL.ID not", false);
                // The joining AND is added only when an id exclusion was built.
                if (sqlWhere.Length > 0) sqlWhere += " AND ";

                // Filters by project and by the first character of kodRadku, taken from the joined
                // isp_eKodyRadku table.
                sqlWhere = sqlWhere + String.Format(" eProjekt_ID='{0}'", ceProjekt_ID.ToString()) + " and left(kodRadku,1)='6'";

                List<cBilance> investicniVDatabazi = cBilance.LoadToList(SessionId, sqlWhere,
                    new MileRio.CYVETODataCommunication.CYVETODataProviderParameters("join", " inner join isp_eKodyRadku as KR on KR.id=HL.eKodyRadku_id "));
                // Any stored row left after excluding the imported ids stops the import with a
                // message box. Non-invest rows are not checked in that case.
                if (investicniVDatabazi.Count > 0) throw new MileRio.Exceptions.OnlyMessageBoxException("Nelze nahrát, investiční bilance není v  aktuální verzi. V databázi existují řádky bilance k tomuto projektu, které  nejsou uvedené v importovaném formuláři. ");
                //Neivestiční bilance
                sqlWhere = String.Empty;
                if (neinvest != null && neinvest.Rows.Count > 0)
                    sqlWhere = MileRio.UserFunction.VratVyrazWhereIn(neinvest, "ID", "HL.ID not", false);
                if (sqlWhere.Length > 0) sqlWhere += " AND ";

                sqlWhere = sqlWhere + String.Format(" eProjekt_ID='{0}'", ceProjekt_ID.ToString()) + "  and left(kodRadku,1)='5'";

                List<cBilance> neinvesticniVDatabazi = cBilance.LoadToList(SessionId, sqlWhere,
                    new MileRio.CYVETODataCommunication.CYVETODataProviderParameters("join", " inner join isp_eKodyRadku as KR on KR.id=HL.eKodyRadku_id "));
                if (neinvesticniVDatabazi.Count > 0) throw new MileRio.Exceptions.OnlyMessageBoxException("Nelze nahrát, neinvestiční bilance není v  aktuální verzi. V databázi existují řádky bilance k tomuto projektu, které  nejsou uvedené v importovaném formuláři. ");

            }

            // Contains objects from both passes. Nothing is saved here.
            return listBilance.ToArray();
        }
        /// <summary>
        /// Collects the prepared cBilance objects from both pripravBilanci calls. It is a field, so
        /// objects from both passes land in the one list.
        /// </summary>
        private List<cBilance> listBilance = new List<cBilance>();
        /// <summary>
        /// Builds a cBilance for each changed grid row, or each row when ulozVsechno is set. It
        /// checks that stored classification codes still match, copies the row's values, and
        /// attaches year records for the given year range.
        /// </summary>
        private void pripravBilanci(DBGuid SessionId, DBGuid ceProjekt_ID, System.Data.DataTable zdroj, int ai_minRok, int ai_maxRok, int aktualniRok, bool ulozVsechno)
        {
            // Reassigned for every row that is processed. An unchanged row when ulozVsechno is
            // false is skipped before it is touched.
            cBilance cb = null;
            if (zdroj != null && zdroj.Rows.Count > 0)
            {
                int rok;
                cBilanceRoky cBR;
                cIsprofinCommunication cIC = new cBilance(SessionId);
                // A freshly generated Guid used in place of a null form code in the comparisons. A
                // null form code then matches no stored code.
                DBGuid? defaultNullValue = new DBGuid(Guid.NewGuid());

             
                foreach (DataRow dr in zdroj.Rows)
                {
                    // Unchanged rows are skipped unless everything is to be saved. The condition
                    // below is the exact opposite, so every row that gets past here gets a new
                    // cBilance.
                    if (dr.RowState == DataRowState.Unchanged && !ulozVsechno) continue;
                    if (dr.RowState != DataRowState.Unchanged || ulozVsechno)
                    {
                        cb = new cBilance(SessionId);
                    }

                    // Added rows are not loaded unless ulozVsechno is set. The load also needs the
                    // id text to be 36 characters long, the standard hyphenated Guid form.
                    if (dr.RowState == DataRowState.Modified || ulozVsechno)
                    {
                        string plneID = dr["id"].ToString();
                        if (plneID.Length == 36) cb.ServerLoad(dr["id"].ToString());
                    }

                    // Set before the checks and value copies, so the object knows the current year
                    // for its own logic.
                    cb.AktualniRok = aktualniRok;
                    StringBuilder msg = new StringBuilder();

                    // Each check picks the stored code, or the form code when the stored one is
                    // null, and compares it with the form code. A null stored value therefore
                    // never causes a mismatch, while a differing non-null stored value always
                    // does.
                    if (cb.ID != null)
                    {
                        //kontroly na MODIFY
                        if (!(cb.EKodyDruhoveTrideni_id.IsNull ? dr.Field<Guid?>("eKodyDruhoveTrideni_ID") != null ? dr.Field<Guid?>("eKodyDruhoveTrideni_ID") : defaultNullValue : cb.EKodyDruhoveTrideni_id).Equals(
                            dr.Field<Guid?>("eKodyDruhoveTrideni_ID") != null ? dr.Field<Guid?>("eKodyDruhoveTrideni_ID") : defaultNullValue))
                            msg.AppendLine("se neshoduje druhové třídění na formuláři s uloženým v databázi. ");
                        // The form column name differs in letter case from the one used for the
                        // same code in dataDoTabulky, and both refer to the ekodyUcelovyZnak_ID
                        // column added in createTable.
                        if (!(cb.EKodyUcelovyZnak_id.IsNull ? dr.Field<Guid?>("ekodyUcelovyZnak_ID") != null ? dr.Field<Guid?>("ekodyUcelovyZnak_ID") : defaultNullValue : cb.EKodyUcelovyZnak_id).Equals(
                            dr.Field<Guid?>("ekodyUcelovyZnak_ID") != null ? dr.Field<Guid?>("ekodyUcelovyZnak_ID") : defaultNullValue))
                            msg.AppendLine("se neshoduje účelový znak  na formuláři s uloženým v databázi.");
                        if (!(cb.CRSPKodyUcel_id.IsNull ? dr.Field<Guid?>("cRSPKodyUcel_id") != null ? dr.Field<Guid?>("cRSPKodyUcel_id") : defaultNullValue : cb.CRSPKodyUcel_id).Equals(
                            dr.Field<Guid?>("cRSPKodyUcel_id") != null ? dr.Field<Guid?>("cRSPKodyUcel_id") : defaultNullValue))
                            msg.AppendLine("se neshoduje účel na formuláři s uloženým v databázi.");
                        if (!(cb.CRSPKodyZdroj_id.IsNull ? dr.Field<Guid?>("cRSPKodyZdroj_id") != null ? dr.Field<Guid?>("cRSPKodyZdroj_id") : defaultNullValue : cb.CRSPKodyZdroj_id).Equals(
                            dr.Field<Guid?>("cRSPKodyZdroj_id") != null ? dr.Field<Guid?>("cRSPKodyZdroj_id") : defaultNullValue))
                            msg.AppendLine("se neshoduje  zdroj IISSP na formuláři s uloženým v databázi.");
                        if (!(cb.EKodyOdvetvoveTrideni_id.IsNull ? dr.Field<Guid?>("eKodyOdvetvoveTrideni_id") != null ? dr.Field<Guid?>("eKodyOdvetvoveTrideni_id") : defaultNullValue : cb.EKodyOdvetvoveTrideni_id).Equals(
                            dr.Field<Guid?>("eKodyOdvetvoveTrideni_id") != null ? dr.Field<Guid?>("eKodyOdvetvoveTrideni_id") : defaultNullValue))
                            msg.AppendLine("se neshoduje odvětvové třídění na formuláři s uloženým v databázi.");
                        // Same check for co-financing, compared as text, with "---" used for a
                        // null form value.
                        if (!(cb.Spolufinancovani.IsNull ? dr.Field<String>("spolufinancovani") != null ? dr.Field<String>("spolufinancovani") : "---" : cb.Spolufinancovani.ToString()).Equals(dr.Field<String>("spolufinancovani") != null ? dr.Field<String>("spolufinancovani") : "---"))
                            msg.AppendLine("se neshoduje spolufinnancování na formuláři s uloženým v databázi.");

                        // All mismatches for the row are gathered first, then reported together
                        // with the row's index value. The exception stops the whole preparation.
                        if (msg.Length > 0) throw new MileRio.Exceptions.OnlyMessageBoxException(string.Format("Data nelze uložit.Na řádce {0} ", dr["index"].ToString()) + msg.ToString());
                    }
                    if (dr.RowState != DataRowState.Unchanged || ulozVsechno)
                    {
                        // The id is copied from the form as text. A new row keeps whatever the id
                        // column holds.
                        cb.EKodyRadku_id = dr["eKodyRadku_ID"].ToString();
                        cb.ID = dr["id"].ToString();

                        // SR "A" keeps the classification codes from the form. Any other value
                        // stores nulls for all six.
                        if (dr["SR"].ToString().Equals("A"))
                        {
                            cb.EKodyDruhoveTrideni_id = dr["eKodyDruhoveTrideni_ID"].ToString();
                            cb.EKodyUcelovyZnak_id = dr["ekodyUcelovyZnak_ID"].ToString();
                            cb.CRSPKodyUcel_id = dr["cRSPKodyUcel_id"].ToString();
                            cb.CRSPKodyZdroj_id = dr["cRSPKodyZdroj_id"].ToString();
                            cb.EKodyOdvetvoveTrideni_id = dr["eKodyOdvetvoveTrideni_id"].ToString();
                            cb.Spolufinancovani = dr["spolufinancovani"].ToString();
                        }
                        else
                        {
                            cb.EKodyDruhoveTrideni_id = (String)null;
                            cb.EKodyUcelovyZnak_id = (String)null;
                            cb.CRSPKodyUcel_id = (String)null;
                            cb.CRSPKodyZdroj_id = (String)null;
                            cb.EKodyOdvetvoveTrideni_id = (String)null;
                            cb.Spolufinancovani = (String)null;
                        }

                        // These three amounts are converted to decimal, and the other values are
                        // stored as text.
                        cb.SkutecnostProjektu = Convert.ToDecimal(dr["skutecnostProjektu"]);
                        cb.PrevodDoAgregace = Convert.ToDecimal(dr["prevodDoAgregace"]);
                        cb.OdvodDoSR = Convert.ToDecimal(dr["odvodDoSR"]);
                        cb.Nnpv = dr["nnpv"].ToString();
                        cb.Zavaznost = dr["zavaznost"].ToString();
                        cb.MinHodnota = dr["minHodnota"].ToString();
                        cb.MaxHodnota = dr["maxHodnota"].ToString();

                        cb.EProjekt_id = ceProjekt_ID.ToString();
                        // The range is inclusive at both ends, matching the year columns that
                        // createTable builds.
                        for (rok = ai_minRok; rok < ai_maxRok + 1; rok++)
                        {
                            cBR = null;

                            // A year with no stored record gets a new record only for a non-zero
                            // amount, so empty years create no rows. An empty amount counts as
                            // zero.
                            if (dr["IDR" + rok.ToString()] == System.Convert.DBNull)
                            {
                                // The cast relies on R columns being typed Decimal. A year with an
                                // amount of 100 and no record gets a new one, while an amount of 0
                                // or empty is skipped.
                                if (dr["R" + rok.ToString()] != System.Convert.DBNull && (decimal)dr["R" + rok.ToString()] != 0)
                                    cBR = new cBilanceRoky(SessionId);
                            }
                            else
                            {
                                // An existing year record is always loaded and updated, even when
                                // its amount is now zero or empty.
                                cBR = new cBilanceRoky(SessionId);
                                cBR.ServerLoad(dr["IDR" + rok.ToString()].ToString());
                            }

                            if (cBR != null)
                            {
                                // Years before aktualniRok write the actual amount and the rest
                                // write castka, the same split dataDoTabulky uses when displaying
                                // them.
                                if (rok < aktualniRok)
                                    cBR.Skutecnost = Convert.ToDecimal(dr["R" + rok.ToString()]);
                                else
                                    cBR.Castka = Convert.ToDecimal(dr["R" + rok.ToString()]);

                                cBR.Rok = rok.ToString();
                                // For a new record the IDR cell is DBNull, so the id is set to its
                                // text form.
                                cBR.ID = dr["IDR" + rok.ToString()].ToString();
                                cb.AddRok(cBR);
                            }
                        }//for

                        // Called once all years for this balance are attached, before the object
                        // joins the list.
                        cb.VynulujNepouzite();

                        listBilance.Add(cb);
                    }
                }//foreach datarow
            }//if(zdroj!=null && zdroj.Rows.Count>0)
        }
        #endregion  

        #region [MethodSingl]
        [MethodSingl]
        public virtual void UlozData(DBGuid SessionId, DBGuid ceProjekt_ID, System.Data.DataTable zdroj, int ai_minRok, int ai_maxRok)
        { }
        #endregion
        #endregion
    }
}
