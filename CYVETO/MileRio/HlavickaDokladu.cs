using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using CYVETO.MileRio.Attribute;
using System.Windows.Forms;
using CYVETO.Framework;
using CYVETO.MileRio.Exceptions;
using System.Data.SqlClient;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Server half of the header/lines save: sorts incoming lines into insert, update and delete
    /// sets before the transaction opens, then applies them inside it.
    /// </summary>
    [ServerSideAttribute(ServerMode.Back)]
    class cHlavickaDokladuSingle : cBaseForSingl
    {

        /// <summary>
        /// Ulozi data hlavicky i data radku, vraci ID ulozene hlavicky
        /// </summary>
        /// <param name="hlavicka"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [MethodSingl]
        public string SaveAll(cHlavickaDokladuSmall hlavicka, DataTable dt)
        {
            // Only the header ID goes back; the saved line objects are not collected for this
            // call.
            return saveAll(hlavicka, dt).Hlavicka.ID;
        }

        /// <summary>
        /// Ulozi data hlavicky i data radku, vraci ID ulozene hlavicky i ulozene radky
        /// </summary>
        /// <param name="hlavicka"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [MethodSingl]
        public NH_HlavickaIDUlozeneRadky SaveAllAndReturnRecords(cHlavickaDokladuSmall hlavicka, DataTable dt)
        {
            return saveAll(hlavicka, dt, true);
        }

        /// <summary>
        /// Ulozi data hlavicky a v jedne transakci provede nad radky operace INSERT / UPDATE / DELETE.
        /// </summary>
        /// <param name="hlavicka"></param>
        /// <param name="dt"></param>
        /// <param name="vratUlozeneObjektyRadku"></param>
        /// <returns></returns>
        private NH_HlavickaIDUlozeneRadky saveAll(cHlavickaDokladuSmall hlavicka, DataTable dt, bool vratUlozeneObjektyRadku = false)
        {
            // The result holds the same header object, so an ID generated below is visible to the
            // caller through it.
            NH_HlavickaIDUlozeneRadky vysledek = new NH_HlavickaIDUlozeneRadky();
            vysledek.Hlavicka = hlavicka;
            // Captured before a new ID may be generated, so it holds the ID as the client sent it.
            string idHlavicky = hlavicka.ID;

            // Runs before the ID is generated and before any line is classified, so a subclass can
            // still adjust the header or the table.
            hlavicka.BeforeTransactionSave(dt);
            
            // Pokud mam noveho hlavicka, vygeneruj mu Guid
            if (hlavicka.JeToNovyObjekt && string.IsNullOrEmpty(hlavicka.ID))
                hlavicka.ID = Guid.NewGuid().ToString();

            // Zjisti jake operace se radky budou provadet (INSERT / UPDATE / DELETE)
            // Vzniknou tri HashTable.
            Hashtable htInsertRow = null;
            Hashtable htUpdateRow = null;
            ArrayList alDeleteRow = null;

            // Read before the transaction begins; rows another session adds or removes between
            // this read and the commit are not seen.
            string[] poleIDRadkuZDB = hlavicka.VratPoleIDRadkuzDB();
            // Classification loads existing lines from the database outside the transaction, so a
            // failure here leaves nothing to roll back.
            naplnHTProSaveRadku(hlavicka, dt, poleIDRadkuZDB, out htInsertRow, out htUpdateRow, out alDeleteRow);

            // Header save, line deletes, updates and inserts, and the commit hook all share this
            // one transaction.
            hlavicka.BeginTransaction();

            try
            {
                // Uloz hlavicku
                hlavicka.ServerSave();
                // Projdi radky, a vykonej pozadovane operace                
                if (dt != null)
                    vysledek.UlozeneRadky = ulozRadkyZPole(hlavicka, dt, ref htInsertRow, ref htUpdateRow, ref alDeleteRow, true);

                // Runs after every line operation but before commit, so anything it throws still
                // rolls the whole document back.
                hlavicka.BeforeTransactionCommit(dt);

                hlavicka.CommitTransaction();
            }
            catch (SqlException ex)
            {
                // Rollback comes before the duplicate check so the transaction is closed whichever
                // exception leaves.
                hlavicka.RollbackTransaction();
                // Only a duplicate-header SQL error is translated; every other SQL error is
                // rethrown unchanged.
                if (hlavicka.JeDuplicitaHlavicky(ex))
                    throw new DuplicitaHlavickyException("Zadaný kód hlavičky již existuje.");
                else
                    throw;
            }
            catch (Exception)
            {
                hlavicka.RollbackTransaction();
                throw;
            }

            return vysledek;
        }

        /// <summary>
        /// Projdi data pro radky, a roztrid je na radky, ktere se budou insertovat, updatovat a smazat.
        /// - Pokud se jedna o novy radek (v datech neni ID), je radek zarazen pro insert.
        /// - Pokud se jedna o "starsi" radek (v datech je ID), jsou data dohledana v DB a radek je zarazen pro update.
        /// - Pokud je v DB radek s ID, ktery neni v DataTable, Vytvor z tohoto ID objekt a zarad ke smazani.
        /// </summary>        
        /// <param name="hlavicka">Definice hlavicky entity</param>
        /// <param name="dt">Definice radku entity</param>
        /// <param name="poleIDzDB">Pole ID v databazi</param>
        /// <param name="poleObjektuProInsert"></param>
        /// <param name="poleObjektuProUpdate"></param>
        /// <param name="poleObjektuProDelete"></param>
        private void naplnHTProSaveRadku(cHlavickaDokladuSmall hlavicka, DataTable dt, string[] poleIDzDB, out Hashtable poleObjektuProInsert, out Hashtable poleObjektuProUpdate, out ArrayList poleObjektuProDelete)
        {
            // Each set stays null when it gets no member, so callers must check for null and not
            // only for Count.
            poleObjektuProInsert = null;
            poleObjektuProUpdate = null;
            poleObjektuProDelete = null;

            cRadekDokladuSmall radek = null;
            // Used only to read CanUseLoadToList; every table row gets its own fresh line object
            // below.
            hlavicka.VratRadek(out radek);
            // With LoadToList, existing lines are fetched in one call per set instead of one
            // ServerLoad per row.
            bool loadToList = radek.CanUseLoadToList;

            //nacti vsechna ID radku z DataTable
            List<Guid> listIDRadkuZData;
            if (dt != null && dt.Rows.Count > 0)
            {
                listIDRadkuZData = null;
                int cisloRadku = 1;
                string id;
                bool radekNenalezen;
                //Zkus si nalezt radky s danym ID v DB a proved Update
                foreach (DataRow dtRadek in dt.Rows)
                {
                    radek = null;
                    id = null;
                    hlavicka.VratRadek(out radek);
                    radek.DataVychozi();
                    radek.Hlavicka = hlavicka;
                    radekNenalezen = false;

                    // A row whose id is null or blank goes straight to insert.
                    if (dtRadek["id"] != null && dtRadek["id"] != DBNull.Value)
                    {
                        // Keys are trimmed and lower-cased so the lookups against database IDs
                        // below match regardless of case or padding.
                        id = dtRadek["id"].ToString().Trim().ToLower();
                        if (!string.IsNullOrEmpty(id))
                        {
                            #region Zkus loadnout radek a podle tohoto udelat UPDATE, pripadne nech projit pro INSERT
                            //[ Update ] - pokud ID radku se nachazi v DB, proved update na tomto radku
                            //[ Insert ] - pokud radek s timto ID nelze nacist, proved insert
                            try
                            {
                                if (loadToList)
                                {
                                    if (listIDRadkuZData == null)
                                        listIDRadkuZData = new List<Guid>();

                                    // new Guid throws FormatException for a non-GUID id, and that
                                    // is not caught here.
                                    listIDRadkuZData.Add(new Guid(id));
                                }
                                else
                                {
                                    // A missing row is expected to surface as
                                    // IndexOutOfRangeException, which the catch below turns into
                                    // an insert.
                                    radek.ServerLoad(id);
                                    radek.FillRadekzdRow(dtRadek, hlavicka.ID, cisloRadku);
                                    radek.BeforeTransactionSave();
                                    if (poleObjektuProUpdate == null)
                                        poleObjektuProUpdate = new Hashtable();

                                    // A duplicate id in the table makes Hashtable.Add throw
                                    // ArgumentException.
                                    poleObjektuProUpdate.Add(id, radek);
                                }
                            }
                            catch (IndexOutOfRangeException)
                            {
                                // Any IndexOutOfRangeException here, from the load or from the
                                // fill, demotes the row to insert.
                                radekNenalezen = true;
                                radek.Reset();
                                //Ne kazdy dotaz vraci pole s klici - V takovem pripade radek neni nalezen = INSERT NOVEHO ZAZNAMU                                                        
                            }
                            #endregion
                        }
                    }

                    if (string.IsNullOrEmpty(id) || radekNenalezen)
                    {
                        //[ Insert ] - pokud ID chybi na danem radku, proved insert                        
                        radek.FillRadekzdRow(dtRadek, hlavicka.ID, cisloRadku);
                        radek.BeforeTransactionSave();
                        if (poleObjektuProInsert == null)
                            poleObjektuProInsert = new Hashtable();

                        // Keys are 0, 1, 2… in table order; ulozRadkyZPole takes inserts back out
                        // by this same counter, so the order of both loops must match.
                        poleObjektuProInsert.Add(poleObjektuProInsert.Count, radek);
                    }
                    radek = null;
                    
                    // Example: with IncCisloRadku 10 the rows are numbered 1, 11, 21.
                    cisloRadku += hlavicka.IncCisloRadku;
                }

                if (loadToList &&
                    listIDRadkuZData != null && listIDRadkuZData.Count > 0)
                {
                    //VERZE pro loadToList:
                    hlavicka.VratRadek(out radek);
                    // Replaces any update set built above. Keys come from the loaded objects' ID,
                    // so they must match the lower-cased keys looked up later.
                    poleObjektuProUpdate = new Hashtable(radek.LoadToList(listIDRadkuZData).ToDictionary(k => k.ID, v => v));
                    // An empty result is an error, because otherwise every row with an id would be
                    // neither updated nor inserted.
                    if (poleObjektuProUpdate == null || poleObjektuProUpdate.Count == 0)
                        throw new Exception("Metoda cRadekDokladuSmall.LoadToList nevraci zadne zaznamy - je prepsana v potomkovi (" + radek.GetType().ToString() + ")?");
                }
            }

            radek = null;

            // Projdi data z DB, a dohledej ID, ktere se nenachazi v DataTable. Tyto radky jdou do tabulky pro smazani.
            if (poleIDzDB != null && poleIDzDB.Length > 0)
            {
                // The list is reused for the IDs to delete.
                listIDRadkuZData = null;

                foreach (string id in poleIDzDB)
                {
                    if (!string.IsNullOrEmpty(id))
                    {
                        // A database line whose ID is not in the update set is deleted. In
                        // loadToList mode this relies on LoadToList keys being lower-case.
                        if (poleObjektuProUpdate == null ||
                            !poleObjektuProUpdate.ContainsKey(id.ToLower()))
                        {
                            if (loadToList)
                            {
                                if (listIDRadkuZData == null)
                                    listIDRadkuZData = new List<Guid>();

                                listIDRadkuZData.Add(new Guid(id));
                            }
                            else
                            {
                                radek = null;
                                hlavicka.VratRadek(out radek);
                                radek.DataVychozi();
                                radek.Hlavicka = hlavicka;
                                radek.ServerLoad(id);

                                if (poleObjektuProDelete == null)
                                    poleObjektuProDelete = new ArrayList();

                                poleObjektuProDelete.Add(radek);
                                radek = null;
                            }
                        }
                    }
                }

                if (loadToList &&
                    listIDRadkuZData != null && listIDRadkuZData.Count > 0)
                {
                    //VERZE pro loadToList:                    
                    hlavicka.VratRadek(out radek);
                    // Replaces any delete list built above, in the same way as the update set.
                    poleObjektuProDelete = new ArrayList(radek.LoadToList(listIDRadkuZData));
                    if (poleObjektuProDelete == null || poleObjektuProDelete.Count == 0)
                        throw new Exception("Metoda cRadekDokladuSmall.LoadToList nevraci zadne zaznamy - je prepsana v potomkovi (" + radek.GetType().ToString() + ")?");
                }
            }

            radek = null;
        }

        /// <summary>
        /// Projdi DataTable a radku prirad odpovidajici operaci (Insert / Update / Delete)
        /// </summary>
        /// <param name="hlavicka">Definice hlavicky entity</param>
        /// <param name="dt">Definice radku entity</param>
        /// <param name="poleObjektuProInsert"></param>
        /// <param name="poleObjektuProUpdate"></param>
        /// <param name="poleObjektuProDelete"></param>
        /// <param name="vratUlozeneObjektyRadku">Zda vratit seznam ulozenych radku.</param>
        private List<cRadekDokladuSmall> ulozRadkyZPole(cHlavickaDokladuSmall hlavicka, DataTable dt, ref Hashtable poleObjektuProInsert, ref Hashtable poleObjektuProUpdate, ref ArrayList poleObjektuProDelete, bool vratUlozeneObjektyRadku = false)
        {
            List<cRadekDokladuSmall> vsechnyRadkyHlavicky = new List<cRadekDokladuSmall>();
            cRadekDokladuSmall tempRadek = null;
            // Smazat stare radky, a odstranit je z tabulky ke smazani
            if (poleObjektuProDelete != null && poleObjektuProDelete.Count > 0)
            {
                foreach (object objRadek in poleObjektuProDelete)
                {
                    // Deletes run first so a new row cannot conflict with a line that is going
                    // away.
                    tempRadek = (cRadekDokladuSmall)objRadek;
                    tempRadek.ServerHardDelete();
                }
                poleObjektuProDelete.Clear();
            }

            tempRadek = null;
            poleObjektuProDelete = null;//pro garbage collector

            // Decided by the first line only and applied to every line of the document.
            bool? vsechnyRadkyCanBeSavedBulkViaXMLv1 = null;
            string idProUpdatenutyRadek = null;
            int pomIDProRadekProInsert = 0;
            int cyklP;

            //Execute steps (samotne provedeni operace)
            for (cyklP = 0; cyklP < Math.Max(hlavicka.PocetCykluVSaveAll, 1); cyklP++)
            {
                foreach (DataRow radek in dt.Rows)
                {
                    tempRadek = null;

                    if (radek["id"] != null && radek["id"] != DBNull.Value)
                    {
                        //Try to get update
                        idProUpdatenutyRadek = radek["id"].ToString().Trim().ToLower();
                        if (!string.IsNullOrEmpty(idProUpdatenutyRadek))
                        {
                            if (poleObjektuProUpdate != null &&
                                poleObjektuProUpdate.ContainsKey(idProUpdatenutyRadek))
                            {
                                tempRadek = (cRadekDokladuSmall)poleObjektuProUpdate[idProUpdatenutyRadek];
                                
                                // An update entry is kept for the later passes and removed only on
                                // the last pass.
                                if (cyklP == Math.Max(hlavicka.PocetCykluVSaveAll, 1) - 1)
                                    poleObjektuProUpdate.Remove(idProUpdatenutyRadek.ToLower());
                            }
                        }
                    }

                    if (tempRadek == null)
                    {
                        //Get insert
                        tempRadek = (cRadekDokladuSmall)poleObjektuProInsert[pomIDProRadekProInsert];
                        poleObjektuProInsert.Remove(pomIDProRadekProInsert);
                        if (poleObjektuProInsert.Count == 0)
                            poleObjektuProInsert = null;
                        pomIDProRadekProInsert++;
                    }
                    
                    ((cRadekDokladuSmall)tempRadek).AktualniCyklVSaveAll = cyklP;
                    
                    if (!vsechnyRadkyCanBeSavedBulkViaXMLv1.HasValue)
                        vsechnyRadkyCanBeSavedBulkViaXMLv1 = ((cRadekDokladuSmall)tempRadek).CanBeSavedBulkViaXML;

                    // For a bulk save, nothing is written per row here; the batch is written after
                    // the loop.
                    if (!(bool)vsechnyRadkyCanBeSavedBulkViaXMLv1)
                        ((cRadekDokladuSmall)tempRadek).ServerSave();

                    // With several passes the same line is added once per pass, so the list and a
                    // bulk save see it more than once.
                    vsechnyRadkyHlavicky.Add(tempRadek);
                    // Only on the first pass of several: the new ID is written back into the table
                    // and registered as an update, so later passes save the same object again
                    // instead of inserting it.
                    if (cyklP == 0 && cyklP != Math.Max(hlavicka.PocetCykluVSaveAll, 1) - 1)
                    {
                        //Hned zde se nastavi nove vygenerovane pole guid na radek, aby se stejne nastavilo i v poli v druhem a dalsim kroku provadeni v metode
                        idProUpdatenutyRadek = ((cRadekDokladuSmall)tempRadek).ID.Trim().ToLower();
                        radek["id"] = idProUpdatenutyRadek;//nastaveni id v DataTable
                        if (poleObjektuProUpdate == null)
                            poleObjektuProUpdate = new Hashtable();

                        if (poleObjektuProUpdate.ContainsKey(idProUpdatenutyRadek))
                            poleObjektuProUpdate[idProUpdatenutyRadek] = tempRadek;//Pokud se dane ID uz jistoze v hashtable nachazi
                        else
                            poleObjektuProUpdate.Add(idProUpdatenutyRadek, tempRadek);
                    }
                }
            }
            tempRadek = null;//garbage collector

            if (poleObjektuProUpdate != null &&
                poleObjektuProUpdate.Count > 0)
                poleObjektuProUpdate.Clear();//garbage collector
            poleObjektuProUpdate = null;//garbage collector

            if (poleObjektuProInsert != null &&
                poleObjektuProInsert.Count > 0)
                poleObjektuProInsert.Clear();//garbage collector
            poleObjektuProInsert = null;//garbage collector

            // The bulk save runs inside the open transaction, before the header's commit hook.
            if (vsechnyRadkyCanBeSavedBulkViaXMLv1.HasValue &&
                (bool)vsechnyRadkyCanBeSavedBulkViaXMLv1)
                SmallBaseObject.SaveListBulkViaXML(vsechnyRadkyHlavicky, false, false, SmallBaseObject.SaveListBulkViaXMLRulesEnum.PokudPrepsanyServerSaveNeboCheckBeforeSaveServerTakForeachJinakXML);

            if (vratUlozeneObjektyRadku)
                return vsechnyRadkyHlavicky;
            else
                return null;
        }

        /// <summary>
        /// Smaz radky hlavicky kompletne z DB
        /// </summary>
        /// <param name="hlavicka"></param>
        /// <param name="guid"></param>
        [MethodSingl]
        public void HardDeleteRadky(cHlavickaDokladuSmall hlavicka, string guid)
        {
            // Called with a null table, so an override must accept null.
            hlavicka.BeforeTransactionSave(null);
            string[] poleIDzDB = hlavicka.VratPoleIDRadkuzDB();

            // Pokud existuje neprazdne pole radku, odstran je z DB
            if (poleIDzDB != null && poleIDzDB.Length > 0)
            {
                ArrayList poleObjektuProDelete = null;
                Hashtable hshDummy = null;
                // With a null table only the delete set is filled; both dummy outputs get the same
                // variable.
                naplnHTProSaveRadku(hlavicka, null, poleIDzDB, out hshDummy, out hshDummy, out poleObjektuProDelete);

                hlavicka.BeginTransaction();
                try
                {
                    cRadekDokladuSmall radek = null;
                    // This throws NullReferenceException if every ID was blank and the delete set
                    // stayed null.
                    foreach (object objRadek in poleObjektuProDelete)
                    {
                        radek = (cRadekDokladuSmall)objRadek;
                        // The ID overload is used here, unlike the parameterless call in
                        // ulozRadkyZPole.
                        radek.ServerHardDelete(radek.ID);
                    }
                    radek = null;
                    hlavicka.CommitTransaction();
                }
                catch (Exception)
                {
                    hlavicka.RollbackTransaction();
                    throw;
                }
            }
        }
    }


    [Serializable]
    public abstract class cHlavickaDokladuSmall : SmallHistoricObject
    {
        #region Public Variables

        /// <summary>
        /// Each call must hand back a new line object; the classification keeps every returned
        /// object in its sets.
        /// </summary>
        public abstract void VratRadek(out cRadekDokladuSmall radek);

        #endregion

        #region Private Variables

        private bool pripravSiObjektyDoPolePredTransakci = true;
        private int incCisloRadku = 1;
        #endregion

        #region Procedures

        /// <summary>
        /// Pouzito v klientskych datasetech, pro populate z dataset do objektu a naopak.
        /// </summary>
        protected cHlavickaDokladuSmall()
        {
        }

        /// <summary>
        /// Konstruktor pro tvorbu prazdneho objektu
        /// </summary>
        public cHlavickaDokladuSmall(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Metoda predefinovana v potomkovi slouzi pro provedeni patricnych nastaveni (lze pristupovat k poli radku a pod.)
        /// </summary>
        /// <param name="dt"></param>
        public virtual void BeforeTransactionSave(DataTable dt)
        {
        }

        /// <summary>
        /// Metoda predefinovana v potomkovi slouzi pro provedeni patricnych nastaveni (lze pristupovat k poli radku a pod.)
        /// Metoda je vyvolana po provedeni zmen na radcich, ale pred commit transakce.
        /// </summary>
        /// <param name="dt"></param>
        public virtual void BeforeTransactionCommit(DataTable dt)
        {
        }        

        /// <summary>
        /// Ulozi data hlavicky i data radku, vraci ID ulozene hlavicky
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public virtual string SaveAll(DataTable dt)
        {
            string result = cHlavickaDokladuSingle_Proxy.SaveAll(this, dt);
            return result;
        }

        public virtual NH_HlavickaIDUlozeneRadky SaveAllAndReturnRecords(DataTable dt)
        {
            NH_HlavickaIDUlozeneRadky result = cHlavickaDokladuSingle_Proxy.SaveAllAndReturnRecords(this, dt);
            return result;
        }

        /// <summary>
        /// Number of passes SaveAll makes over the lines; values below 1 are treated as 1.
        /// </summary>
        public virtual int PocetCykluVSaveAll
        {
            get
            {
                return 1;
            }
        }

        #region Public Properties

        public bool PripravSiObjektyDoPolePredTransakci
        {
            get { return pripravSiObjektyDoPolePredTransakci; }
            set { pripravSiObjektyDoPolePredTransakci = value; }
        }

        /// <summary>
        /// Zjisti, zda vyjimka znamena duplicitu hlavicky (porušení unikátního indexu).
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public virtual bool JeDuplicitaHlavicky(SqlException ex)
        {
            // 2601 is the SQL Server error for a duplicate key in a unique index. A 2627
            // constraint error is not matched unless an override adds it.
            return ex.Number == 2601;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Deleting a header is always a hard delete together with its lines.
        /// </summary>
        public override void ServerDelete(string guid)
        {
            ServerHardDelete(guid);
        }

        /// <summary>
        /// Uvodni ServerHardDelete na hlavicce. Nasledne smazani radku + nasledne volani ServerHardDelete na samotne smazani hlavicky.
        /// </summary>
        /// <param name="guid">ID da smazani hlavicky</param>
        public override void ServerHardDelete(string guid)
        {
            // Lines and header are removed in one outer transaction, so a failed header delete
            // restores the lines.
            BeginTransaction();
            try
            {
                // The header's own ID is used for the lines; the guid argument is passed on but
                // not used for them.
                cHlavickaDokladuSingle_Proxy.HardDeleteRadky(this, guid);
                base.ServerHardDelete(ID);
                CommitTransaction();
            }
            catch (Exception)
            {
                RollbackTransaction();
                throw;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Pokud existuji v DB radky nalezejici teto hlavicce, zjisti a vrat jejich ID radku.
        /// </summary>
        /// <returns>
        /// Pole ID radku k dane hlavicce v DB, nebo pole s delkou 0.
        /// </returns>
        public virtual string[] VratPoleIDRadkuzDB()
        {
            cRadekDokladuSmall radek;
            VratRadek(out radek);

            string tabulkaRadku = radek.SQLObjectName;

            // An empty array comes back for a header with no ID, so a new header never has lines
            // to delete.
            string[] poleIDzDB = new string[0];

            if (ID != null && ID.Length > 0)
            {
                // Single quotes are doubled because the ID is built into the SQL text.
                string where = OdkazHlavicka + " = '" + ID.Replace("'", "''") + "'";
                DataTable dtRadkyZDB = cBaseDataCommunication.VratTabulkuZSQL(tabulkaRadku, SessionId, where, null);
                poleIDzDB = new string[dtRadkyZDB.Rows.Count];
                if (dtRadkyZDB.Rows.Count > 0)
                {
                    int i = 0;
                    foreach (DataRow row in dtRadkyZDB.Rows)
                    {
                        poleIDzDB[i] = row["id"].ToString();
                        i++;
                    }
                }
            }

            return poleIDzDB;
        }

        /// <summary>
        /// Nazev sloupce, pres ktery je radek navazan k hlavicce
        /// </summary>
        public virtual string OdkazHlavicka
        {
            // Example: header table "Faktura" links its lines through column "Faktura_id".
            get { return this.SQLObjectName + "_id"; }
        }

        public int IncCisloRadku
        {
            get
            {
                return incCisloRadku;
            }
            set
            {
                incCisloRadku = value;
            }
        }

        #endregion

        #endregion
    }
}
