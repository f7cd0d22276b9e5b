/*
 * Reads, writes and deletes per-user settings rows in the cXmlConfig data object, where each row
 * is keyed by user id, machine name (pcname) and node code (kod). Reads build a text condition
 * through podminkaUzivatele and go through CYVETODataCommunication. Every write goes through uloz,
 * which saves one cXmlConfig_New record: with an id it overwrites that record, and without one it
 * inserts a new record. The bulk operations for many users run a per-user action through
 * proCiloveUzivatele, which optionally limits the targets to logged-in users and collects each
 * user's failure without stopping the loop.
 */
using System;
using System.Collections;
using System.Data;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.TransparentProxy;

namespace CYVETO.MileRio.XMLConfig
{
    /// <summary>
    /// Serverová strana nastavení uživatelů (SQL objekt cXmlConfig: cUzivatel_id, pcname, kod, hodnota).
    /// Výchozí nastavení má uživatel Guid.Empty; nastavení stroje má vyplněné pcname.
    /// </summary>
    public class cXmlConfig_NewSingl
    {
        private const string SQLObjekt = "cXmlConfig";

        private static string podminkaUzivatele(DBGuid cUzivatel_id)
        {
            // Single quotes are doubled so that the id stays a single quoted literal inside the
            // condition text.
            return "cUzivatel_id = '" + cUzivatel_id.ToString().Replace("'", "''") + "'";
        }

        public DataTable VratNastaveniUzivatele(DBGuid sId, DBGuid cUzivatel_id)
        {
            return CYVETODataCommunication.GetDataTableFromDataStore(SQLObjekt, sId, null, podminkaUzivatele(cUzivatel_id));
        }

        public DataTable VratNastaveniDefaultUzivatele(DBGuid sId)
        {
            return VratNastaveniUzivatele(sId, Guid.Empty);
        }

        public DataTable VratSeznamNastaveni(DBGuid sId, string cUzivatel_id, string FullNodePath)
        {
            return CYVETODataCommunication.GetDataTableFromDataStore(SQLObjekt, sId, null,
                podminkaUzivatele(cUzivatel_id) + " and kod = '" + FullNodePath.Replace("'", "''") + "'");
        }

        public DBGuid VratIDZaznamu(DBGuid sId, string cUzivatel_id, string pcname, string kod)
        {
            // A null pcname is compared as "", so it matches rows whose pcname is empty or DBNull,
            // because DBNull.ToString() returns "". When several rows match, the first one is
            // returned.
            foreach (DataRow dr in VratSeznamNastaveni(sId, cUzivatel_id, kod).Rows)
                if (dr["pcname"].ToString() == (pcname ?? ""))
                    return dr["id"].ToString();
            return DBGuid.Null;
        }

        public bool MaUzivatelNastaveni(DBGuid sId, DBGuid cUzivatel_id)
        {
            return CYVETODataCommunication.GetResultRowCountFromDataStore(SQLObjekt, sId, podminkaUzivatele(cUzivatel_id)) > 0;
        }

        public void UlozNastaveniUzivatele(DBGuid sId, DataTable dtNastaveni)
        {
            // GetChanges returns null when the table has no rows in that state, and the overload
            // below checks for that. Deleted rows are not handled here; they go through
            // SmazNastaveni.
            UlozNastaveniUzivatele(sId, dtNastaveni.GetChanges(DataRowState.Added), dtNastaveni.GetChanges(DataRowState.Modified));
        }

        /// <summary>Vložené řádky se uloží jako nové záznamy, změněné přepíší hodnotu záznamu se svým id.</summary>
        public void UlozNastaveniUzivatele(DBGuid sId, DataTable vlozene, DataTable zmenene)
        {
            if (vlozene != null)
                foreach (DataRow dr in vlozene.Rows)
                    uloz(sId, null, dr["cUzivatel_id"].ToString(), dr["pcname"].ToString(), dr["kod"].ToString(), dr["hodnota"].ToString());
            if (zmenene != null)
                foreach (DataRow dr in zmenene.Rows)
                    uloz(sId, dr["id"].ToString(), dr["cUzivatel_id"].ToString(), dr["pcname"].ToString(), dr["kod"].ToString(), dr["hodnota"].ToString());
        }

        private static void uloz(DBGuid sId, string id, DBGuid cUzivatel_id, string pcname, string kod, string hodnota)
        {
            cXmlConfig_New zaznam = new cXmlConfig_New(sId);
            // Loading the existing record first makes ServerSave overwrite that record instead of
            // inserting a duplicate.
            if (!string.IsNullOrEmpty(id)) zaznam.ServerLoad(id);
            zaznam.CUzivatel_id = cUzivatel_id;
            zaznam.Pcname = pcname;
            zaznam.Kod = kod;
            zaznam.Hodnota = hodnota;
            zaznam.ServerSave();
        }

        public void SmazNastaveni(DBGuid sId, DataTable deleted)
        {
            // The id is read from the Original version because rows taken from
            // GetChanges(DataRowState.Deleted) have no Current version. Reading the current value
            // would throw for them.
            foreach (DataRow dr in deleted.Rows)
                new cXmlConfig_New(sId).ServerHardDelete(dr["id", DataRowVersion.Original].ToString());
        }

        public void SmazNastaveni(DBGuid sId, DBGuid cUzivatel_id)
        {
            SmazNastaveni(sId, VratNastaveniUzivatele(sId, cUzivatel_id));
        }

        /// <summary>Smaže nastavení uživatele s daným kódem (na všech strojích) a vrátí smazané řádky.</summary>
        public DataTable SmazNastaveni(DBGuid sId, DBGuid cUzivatel_id, string kod)
        {
            // The rows are read before the delete, so the returned table still holds what was
            // removed.
            DataTable smazane = VratSeznamNastaveni(sId, cUzivatel_id.ToString(), kod);
            SmazNastaveni(sId, smazane);
            return smazane;
        }

        /// <summary>Nastavení uživatele se nahradí řádky tabulky (sloupce pcname, kod, hodnota).</summary>
        public void NahradNastaveniUzivatele(DBGuid sId, DataTable dtNastaveni, DBGuid cUzivatel_id)
        {
            // Every existing row of the user is deleted first, and each row in the table is then
            // inserted as a new record under cUzivatel_id. Any user id stored in dtNastaveni is
            // ignored.
            SmazNastaveni(sId, cUzivatel_id);
            foreach (DataRow dr in dtNastaveni.Rows)
                uloz(sId, null, cUzivatel_id, dr["pcname"].ToString(), dr["kod"].ToString(), dr["hodnota"].ToString());
        }

        /// <summary>Nastavení uživatele cUzivatel_id_zdroj se přepíše nastavením uživatele cUzivatel_id_cil.</summary>
        public void NahradNastavUzivateleNastavJinehoUziv(DBGuid sId, DBGuid cUzivatel_id_zdroj, DBGuid cUzivatel_id_cil)
        {
            // The target user's rows are read, and they replace the settings of
            // cUzivatel_id_zdroj.
            NahradNastaveniUzivatele(sId, VratNastaveniUzivatele(sId, cUzivatel_id_cil), cUzivatel_id_zdroj);
        }

        public NH_Bool_DataTable_String_Int_ExceptionCollection NastaveniUzivateleUzivatelum(DBGuid cUzivatel_id_zdroj, Hashtable ciloviUzivatele, bool pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, DBGuid sId, ExceptionCollection exCollection)
        {
            DataTable zdroj = VratNastaveniUzivatele(sId, cUzivatel_id_zdroj);
            return proCiloveUzivatele(ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, exCollection,
                cil => NahradNastaveniUzivatele(sId, zdroj, cil));
        }

        /// <summary>Nastavení ze souboru: s jdeOZmeny se zapíší jen jednotlivé hodnoty, jinak se nastavení uživatelů nahradí celé.</summary>
        public NH_Bool_DataTable_String_Int_ExceptionCollection NastaveniZeSouboruUzivatelum(DataTable dtNastaveni, bool jdeOZmeny, Hashtable ciloviUzivatele, bool pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, DBGuid sId, ExceptionCollection exCollection)
        {
            return proCiloveUzivatele(ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, exCollection, cil =>
            {
                // Without jdeOZmeny, each target's settings are replaced as a whole. With it, each
                // row is written through zapisHodnotu, and the target's other settings remain
                // unchanged.
                if (!jdeOZmeny) { NahradNastaveniUzivatele(sId, dtNastaveni, cil); return; }
                foreach (DataRow dr in dtNastaveni.Rows)
                    zapisHodnotu(sId, cil, dr["pcname"].ToString(), dr["kod"].ToString(), dr["hodnota"].ToString());
            });
        }

        /// <summary>Tabulky s klíčem kód uzlu a hodnotou nastavení: nastaveniUser bez stroje, nastaveniUserMachine pro stroj přihlášeného.</summary>
        public NH_Bool_DataTable_String_Int_ExceptionCollection ProvedKonkretniNastaveniUzivatelum(Hashtable nastaveniUser, Hashtable nastaveniUserMachine, Hashtable ciloviUzivatele, bool pouzeAlespon1PrihlUzivatelum, DBGuid cUzivatel_id_prihl, DBGuid sId, ExceptionCollection exCollection)
        {
            return proCiloveUzivatele(ciloviUzivatele, pouzeAlespon1PrihlUzivatelum, exCollection, cil =>
            {
                if (nastaveniUser != null)
                    foreach (DictionaryEntry de in nastaveniUser)
                        zapisHodnotu(sId, cil, "", de.Key.ToString(), Convert.ToString(de.Value));
                // Machine-specific values are stored under Environment.MachineName, which is the
                // name of the machine executing this code.
                if (nastaveniUserMachine != null)
                    foreach (DictionaryEntry de in nastaveniUserMachine)
                        zapisHodnotu(sId, cil, Environment.MachineName, de.Key.ToString(), Convert.ToString(de.Value));
            });
        }

        private void zapisHodnotu(DBGuid sId, DBGuid cUzivatel_id, string pcname, string kod, string hodnota)
        {
            // The write works as an upsert: an existing record with the same user, pcname and kod
            // is overwritten, and otherwise a new record is inserted.
            DBGuid id = VratIDZaznamu(sId, cUzivatel_id.ToString(), pcname, kod);
            uloz(sId, id.IsNull ? null : id.ToString(), cUzivatel_id, pcname, kod, hodnota);
        }

        /// <summary>
        /// Provede změnu pro každého cílového uživatele (klíče tabulky); chyby jednotlivých uživatelů sbírá do exCollection.
        /// S pouzeAlespon1PrihlUzivatelum se změna provede, jen když je cílový uživatel přihlášen.
        /// </summary>
        private NH_Bool_DataTable_String_Int_ExceptionCollection proCiloveUzivatele(Hashtable ciloviUzivatele, bool pouzeAlespon1PrihlUzivatelum, ExceptionCollection exCollection, Action<DBGuid> zmena)
        {
            NH_Bool_DataTable_String_Int_ExceptionCollection vysledek = new NH_Bool_DataTable_String_Int_ExceptionCollection();
            vysledek.ExCollection = exCollection ?? new ExceptionCollection();
            // The active-user table is fetched only when the logged-in filter is requested. A null
            // table means every key is processed.
            DataTable prihlaseni = pouzeAlespon1PrihlUzivatelum ? cActiveUsersStack.GetActiveUsers() : null;
            foreach (object klic in ciloviUzivatele.Keys)
            {
                // The key is escaped only for the DataTable.Select filter expression. The action
                // receives the unescaped key.
                string cil = klic.ToString().Replace("'", "''");
                if (prihlaseni != null && prihlaseni.Select("cUzivatel_id = '" + cil + "'").Length == 0) continue;
                // Nalezeno becomes true as soon as one target passes the filter, even if its
                // change then fails. For example, with three keys, two users logged in and one
                // failing change, the result is Nalezeno true, PocetUspesnych 1 and one exception
                // added.
                vysledek.Nalezeno = true;
                try
                {
                    zmena(klic.ToString());
                    vysledek.PocetUspesnych++;
                }
                catch (Exception ex)
                {
                    // The exception is recorded and the loop continues with the next user. A
                    // collection passed in by the caller receives these exceptions, which may be
                    // added to ones it already holds.
                    vysledek.ExCollection.Add(ex);
                }
            }
            return vysledek;
        }

        /// <summary>Formát starého konfiguračního souboru tu není, převod do databáze proto nelze provést.</summary>
        public void PrevedStaryConfigDoDB(DBGuid sId)
        {
            throw new NotSupportedException("Převod starého konfiguračního souboru do databáze není k dispozici.");
        }
    }
}
