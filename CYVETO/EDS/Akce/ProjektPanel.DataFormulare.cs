/*
 * Moves the project between the form's project table and this panel's controls, and checks
 * required fields. Nacti builds a cProjekt from the table's first row, matching properties to
 * columns by reflection, and fills the controls. VratBusiness goes the other way: it copies the
 * controls into the same project and writes it back to that row, creating the row, its id and any
 * missing columns as needed. ValidateAll and ValidujHodnoty collect messages about empty required
 * fields into one protocol that is shown to the user. The project read by Nacti is the one later
 * filled and returned by VratBusiness.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Načtení projektu z dat formuláře (řádek tabulky _eProjekt), jeho vrácení k uložení a
    /// kontrola povinných položek.
    /// </summary>
    public partial class ProjektPanel
    {
        /// <summary>
        /// Recomputed by nastavPovinostCisloPopisne at the start of every ValidateAll, so its value
        /// between validations is only the last result.
        /// </summary>
        private bool povinneCisloPopisne = false;

        /// <summary>
        /// Načte projekt z dat formuláře a zobrazí ho; podruhé až po ResetNacteno.
        /// </summary>
        public override void Nacti()
        {
            // A project already held means the panel is loaded, so the controls keep the user's
            // edits.
            if (this.projekt != null)
                return;
            cProjekt novy = new cProjekt(Session.Current.ID);
            DataTable tabulka = ObjDataZalozek.DataFormu.VratTabulku(novy.SQLObjectName);
            // A first row with a non-null id is an existing project; an empty table or a row
            // without an id starts a new project.
            if (tabulka.Rows.Count > 0 && tabulka.Rows[0]["id"] != DBNull.Value)
            {
                nactiZRadku(novy, tabulka.Rows[0]);
                novy.ID = tabulka.Rows[0]["id"].ToString();
                // Marks the project as stored, so its id from the row is kept and it is not
                // handled as a new object.
                novy.jeToNovyObjekt = false;
            }
            else
            {
                // A new project takes its year from the control set here, so the start, end and
                // indicator years all begin equal to that year.
                nastavRokProNovouAkci(caMain.Rok.ToString());
                novy.Rok = txtRok.Text;
                novy.Zacatek = txtRok.Text;
                novy.Konec = txtRok.Text;
                novy.VychoziRokIndikatoru = txtRok.Text;
                novy.CilovyRokIndikatoru = txtRok.Text;
            }
            // Stored before the controls are filled, so the fill and the later VratBusiness work
            // on this same instance.
            this.projekt = novy;
            // Číselníky berou řádky z dat formuláře, která načtení souboru nahradilo.
            nactiCiselniky(this);
            dataDoFormulare();
            // Cleared after the controls are filled, so the panel starts unchanged and
            // VratBusiness returns null until the user edits something.
            NastavZmeneno(false);
        }

        /// <summary>
        /// Vrací projekt s hodnotami z panelu a zapíše je do dat formuláře; null, když se nic
        /// nezměnilo.
        /// </summary>
        public override T VratBusiness<T>()
        {
            if (typeof(T) != typeof(cProjekt))
                throw new Exception("Panel Projekt musí vracet objekt typu cProjekt");
            // Nothing is written to the form data when nothing changed; callers get null in that
            // case.
            if (!Zmeneno)
                return null;
            dataZFormulare();
            DataTable tabulka = ObjDataZalozek.DataFormu.VratTabulku(projekt.SQLObjectName);
            // A form without a project row gets an empty row to write into.
            if (tabulka.Rows.Count == 0)
                tabulka.Rows.Add(tabulka.NewRow());
            // A new row gets a fresh Guid as text, and the project takes that id, so the row and
            // the object share one id.
            if (tabulka.Rows[0]["id"] == DBNull.Value)
                tabulka.Rows[0]["id"] = Guid.NewGuid().ToString();
            projekt.ID = tabulka.Rows[0]["id"].ToString();
            ulozDoRadku(projekt, tabulka.Rows[0]);
            return projekt as T;
        }

        /// <summary>
        /// Přenese hodnoty z prvků do projektu. Číselník bez vybrané položky hodnotu projektu
        /// nemění (formulář nemusí mít data číselníku).
        /// </summary>
        private void dataZFormulare()
        {
            // Each code-list value goes through klic: an empty key keeps the project's current id,
            // so a list whose data is missing does not erase it.
            projekt.EKodyFunkceStatu_id = klic(cisUrovenVydaje.Key, projekt.EKodyFunkceStatu_id);
            projekt.EKodyCinnost_id = klic(cisVykonovaStruktura.Key, projekt.EKodyCinnost_id);
            projekt.CisloZadosti = txtCisloZadosti.Text;
            projekt.CisloEDS = txtIdentCisloEds.Text;
            projekt.StrukturalniFond = txtIdentCisloSf.Text;
            projekt.Rok = txtRok.Text;
            projekt.Nazev = txtNazev.Text;
            projekt.Typ = ddlTyp_Kod;
            projekt.EKodyPrioritaProjektu_id = klic(cisKodPriority.Key, projekt.EKodyPrioritaProjektu_id);
            projekt.Priorita = txtPrioritaSpravce.Text;
            projekt.PrioritaII = txtPrioritaSpravce2.Text;
            // The two cost-centre ids change only when the application is not running as a form;
            // in form mode they keep their loaded values.
            if (!CYVETOAplication.Instance.BezimJakoFormular())
            {
                projekt.CStredisko_id_trankap = klic(cisStredisko.Key, projekt.CStredisko_id_trankap);
                projekt.CStredisko_id = klic(cisCiselnikStredisek.Key, projekt.CStredisko_id);
            }
            projekt.EKodyKapitola_id_trankap = klic(cisUcelovyPrevodProstredku.Key, projekt.EKodyKapitola_id_trankap);
            projekt.CStat_id = klic(cisStat.Key, projekt.CStat_id);
            projekt.EKodyUzemi_id = klic(cisOkres.Key, projekt.EKodyUzemi_id);
            // The postcode is overwritten only by a non-empty display text, so a blank postcode
            // list leaves the old value.
            if (!String.IsNullOrEmpty(ciselnikPsc.Display))
                projekt.Psc = ciselnikPsc.Display;
            projekt.Obec = txtObec.Text;
            projekt.DorucovaciPosta = txtDorucovaciPosta.Text;
            projekt.Ulice = txtUlice.Text;
            projekt.CisloEvidencni = txtCisloEvidencni.Text;
            projekt.CisloOrientacni = txtCisloOrientacni.Text;
            projekt.CisloPopisne = txtCisloPopisne.Text;
            // Yes/no flags are stored as "A" or "N"; the balance display is "M" when shown in
            // millions, otherwise "K".
            projekt.Linie = chbLiniovaStavba.Checked ? "A" : "N";
            projekt.FormaDotace = ddlFormaPoskytnutiDotace.Kod;
            projekt.CRSPKodyZaznamovaJednotka_id = klic(cisRSPKodyZaznamovaJednotka.Key, projekt.CRSPKodyZaznamovaJednotka_id);
            projekt.DatumVypracovani = txtVypracovano.Datum;
            projekt.Vypracoval = txtDoAplikaceVlozil.Text;
            projekt.VstupNaZaklade = txtNaZaklade.Text;
            projekt.EKodySKP_id = klic(cisKsd.Key, projekt.EKodySKP_id);
            projekt.Individualni = rbtDotaceIndividualni.CYVETOChecked ? "A" : "N";
            projekt.VychoziRokIndikatoru = txtVychoziRokIndikatoru.Text;
            projekt.CilovyRokIndikatoru = txtCilovyrokIndikatoru.Text;
            projekt.CMena_id = klic(cisMena.Key, projekt.CMena_id);
            projekt.KurzPrijeti = txtKurz.Hodnota;
            projekt.Zacatek = txtPrvniRokFinancovani.Text;
            projekt.Konec = txtPoslednirokFinancovani.Text;
            projekt.DispBilance = rbtZobrazeniVMilionech.CYVETOChecked ? "M" : "K";
            projekt.DeMinimis = chbMinimis.Checked ? "A" : "N";
            projekt.EKodyTypuProjektu_id = klic(cisKodyTypyProjektuVazba.Key, projekt.EKodyTypuProjektu_id);
            projekt.EKodyKapitola_id = klic(cisKapitola.Key, projekt.EKodyKapitola_id);
        }

        /// <summary>
        /// Walks the control tree depth first and asks each code-list control to reload its data;
        /// it does not look inside a code-list control's own children.
        /// </summary>
        private static void nactiCiselniky(Control prvek)
        {
            foreach (Control vnoreny in prvek.Controls)
                if (vnoreny is CYVETO.WinControls.Custom.AvCiselnik)
                    ((CYVETO.WinControls.Custom.AvCiselnik)vnoreny).NactiRucneData();
                else
                    nactiCiselniky(vnoreny);
        }

        /// <summary>
        /// For example, key "" returns puvodni unchanged, while a non-empty key is converted to a
        /// DBGuid.
        /// </summary>
        private static DBGuid klic(string key, DBGuid puvodni)
        {
            return String.IsNullOrEmpty(key) ? puvodni : (DBGuid)key;
        }

        /// <summary>
        /// Vlastnosti projektu, které odpovídají sloupcům tabulky _eProjekt (jméno vlastnosti s
        /// malým prvním písmenem).
        /// </summary>
        private static IEnumerable<PropertyInfo> vlastnostiProjektu()
        {
            // Only public instance properties declared on cProjekt itself are taken, and only
            // those that are writable and whose type is a wrapper from DBGuid's namespace exposing
            // Value. The list is rebuilt by reflection on each call.
            foreach (PropertyInfo p in typeof(cProjekt).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (p.CanWrite && p.PropertyType.Namespace == typeof(DBGuid).Namespace && p.PropertyType.GetProperty("Value") != null)
                    yield return p;
        }

        private static string sloupec(PropertyInfo p)
        {
            // Lowers only the first letter, so property CisloZadosti maps to column cisloZadosti.
            return Char.ToLowerInvariant(p.Name[0]) + p.Name.Substring(1);
        }

        private static void nactiZRadku(cProjekt projekt, DataRow radek)
        {
            foreach (PropertyInfo p in vlastnostiProjektu())
            {
                string nazev = sloupec(p);
                // Columns the table lacks and null cells are skipped, so those properties keep
                // their constructor values.
                if (!radek.Table.Columns.Contains(nazev) || radek[nazev] == DBNull.Value)
                    continue;
                object hodnota = radek[nazev];
                // A DateTime cell uses the wrapper's implicit conversion from DateTime when it has
                // one; any other value, or a type without that overload, is turned into text and
                // goes through the implicit conversion from string, which every mapped type is
                // expected to offer.
                MethodInfo prevod = hodnota is DateTime ? p.PropertyType.GetMethod("op_Implicit", new Type[] { typeof(DateTime) }) : null;
                if (prevod == null)
                {
                    prevod = p.PropertyType.GetMethod("op_Implicit", new Type[] { typeof(string) });
                    hodnota = hodnota.ToString();
                }
                p.SetValue(projekt, prevod.Invoke(null, new object[] { hodnota }), null);
            }
        }

        private static void ulozDoRadku(cProjekt projekt, DataRow radek)
        {
            foreach (PropertyInfo p in vlastnostiProjektu())
            {
                // Reads the wrapper's Value, which may be DBNull; a Guid is written as text,
                // matching how ids are stored in the row.
                object hodnota = p.PropertyType.GetProperty("Value").GetValue(p.GetValue(projekt, null), null);
                if (hodnota is Guid)
                    hodnota = hodnota.ToString();
                string nazev = sloupec(p);
                if (!radek.Table.Columns.Contains(nazev))
                    radek.Table.Columns.Add(nazev, hodnota == DBNull.Value ? typeof(string) : hodnota.GetType());
                // Only differing values are assigned, so columns whose value is unchanged are not
                // set again.
                if (!Equals(radek[nazev], hodnota))
                    radek[nazev] = hodnota;
            }
        }

        /// <summary>
        /// Zapíše do protokolu každou povinnou položku, kterou panel neskryl a která není vyplněná.
        /// </summary>
        public bool ValidateAll(ref StringBuilder protokol)
        {
            // Success is measured by whether anything was appended after this point, so messages
            // already in the protocol do not make this panel fail.
            int zacatek = protokol.Length;
            nastavPovinostCisloPopisne();
            kontrolaPovinne(protokol, lblNazev, txtNazev.Text, txtNazev);
            kontrolaPovinne(protokol, lblRok, txtRok.Text, txtRok);
            // A code list that is not required passes "-", which is never empty, so it is never
            // reported.
            kontrolaPovinne(protokol, lblKapitola, cisKapitola.Povinne ? cisKapitola.Key : "-", cisKapitola);
            kontrolaPovinne(protokol, lblCiselnikStredisek, cisCiselnikStredisek.Povinne ? cisCiselnikStredisek.Key : "-", cisCiselnikStredisek);
            kontrolaPovinne(protokol, lblObec, txtObec.Text, txtObec);
            if (povinneCisloPopisne)
                kontrolaPovinne(protokol, lblCisloPopisne, txtCisloPopisne.Text, txtCisloPopisne);
            return protokol.Length == zacatek;
        }

        private void kontrolaPovinne(StringBuilder protokol, IsLabel popis, string hodnota, Control prvek)
        {
            // Hidden controls are never reported; a null or whitespace-only value counts as empty.
            if (!JeSkryty(prvek) && String.IsNullOrEmpty((hodnota ?? "").Trim()))
                protokol.Append("Není vyplněna povinná položka ").Append(popis.Text).AppendLine(".");
        }

        public override bool ValidujHodnoty()
        {
            StringBuilder protokol = new StringBuilder();
            if (!ValidateAll(ref protokol))
            {
                // All messages are shown together in one box with an instruction to correct the
                // data, and the panel reports failure.
                AvMessageBox.Show(protokol.ToString() + "Data nutno opravit", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Číslo popisné je povinné u stavby, která není liniová a nemá číslo evidenční.
        /// </summary>
        private void nastavPovinostCisloPopisne()
        {
            // For example, an unchecked linear-construction box and an evidence number of "  "
            // (blank after trimming) make the house number required.
            povinneCisloPopisne = !chbLiniovaStavba.Checked && String.IsNullOrEmpty(txtCisloEvidencni.Text.Trim());
        }

        /// <summary>
        /// Identifikační číslo EDS lze editovat u nového projektu a u kopie.
        /// </summary>
        private void zpristupneniEditaceCislaEDS(bool novyObjekt, bool kopie)
        {
            // An existing project that is not a copy gets a read-only EDS number.
            txtIdentCisloEds.ReadOnly = !(novyObjekt || kopie);
        }

        /// <summary>
        /// Ponechá v pohledu jen první řádek od každé hodnoty sloupce.
        /// </summary>
        private void provedDistinct(DataView pohled, string nazevSloupce)
        {
            HashSet<string> hodnoty = new HashSet<string>();
            List<string> idecka = new List<string>();
            // Rows are visited in the view's current sort and filter order, and values are
            // compared as text, so a null cell and an empty string count as one value.
            foreach (DataRowView radek in pohled)
                if (hodnoty.Add(radek[nazevSloupce].ToString()))
                    idecka.Add("'" + radek["id"].ToString().Replace("'", "''") + "'");
            // The filter changes only when some rows are duplicates. For example, values A, A, B
            // keep the first and third row: the old filter is wrapped in parentheses and combined
            // with "and id in (...)".
            if (idecka.Count > 0 && idecka.Count < pohled.Count)
                pohled.RowFilter = "(" + pohled.RowFilter + ") and id in (" + String.Join(",", idecka) + ")";
        }
    }
}
