/*
 * Builds a project detail panel whose fields and labels depend on which application module is
 * running, and which moves data between a cProjekt object, the on-screen controls and a report
 * row. The constructor shapes the form for the module, sets field masks and defaults, and then
 * gives the chapter picker the current user. dataDoFormulare fills every control from the held
 * project with event reactions suppressed, then filters the project-type and performance-structure
 * lists to match the loaded values. ResetProKopirovani prepares the filled form to be saved as a
 * new copy, and NaplnReportTable flattens the current control values into one report row.
 */
using System;
using CYVETO.EDS.Base;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;
using System.Data;
using System.Xaml;
using CYVETO.WinControls.Ciselniky;
using System.IO;
using CYVETO.WinControls.Custom;
using CYVETO.Prizpusobeni;
using CYVETO.EDS.Ciselniky;
using System.ServiceModel;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.EDS.Akce
{
    public partial class ProjektPanel : EDSFormPanel
    {
        /// <summary>
        /// Starts as true, so code that checks this flag ignores control changes until
        /// dataDoFormulare has finished its first fill and cleared it.
        /// </summary>
        bool nereagovatNaUdalosti = true;
        bool menimKapitolu = false;

        /// <summary>
        /// Starts as "Z", and dataDoFormulare replaces it with the loaded project's type.
        /// </summary>
        string ddlTyp_Kod = "Z";

        /// <summary>
        /// Null until a project is loaded; ResetNacteno sets it back to null, and Zmeneno then
        /// reports the panel as unchanged.
        /// </summary>
        cProjekt projekt;

        private AvGroupBox avGroupBox1;
        private CiselnikKodyFunkceStatuTree cisUrovenVydaje;
        private IsLabel lblUrovenVydaje;
        private txtEvidencniCisloEDS txtIdentCisloEds;
        protected IsTextBox txtPrioritaSpravce;
        private CiselnikKodyCinnost cisVykonovaStruktura;
        private CiselnikKodyFunkceStatu1U cisDotacniTitul;
        protected CiselnikKodyKa cisKapitola;
        private IsTextBox txtCisloZadosti;
        private IsLabel lblKapitola;
        private IsLabel lblCisloZadosti;
        private IsLabel lblDotacniTitul;
        private IsLabel lblIdentCisloEds;
        private IsLabel lblNazev;
        private IsTextBox txtNazev;
        private IsLabel lblIdentcisloSf;
        private IsLabel lblVykonovaStruktura;
        private IsLabel lblKodPriority;
        private ciselnikKodyPrioritaProjektu cisKodPriority;
        private IsLabel lblUcelovyPrevodProstredku;
        protected CiselnikKodyKa cisUcelovyPrevodProstredku;
        protected IsTextBox txtPrioritaSpravce2;
        private IsLabel lblPrioritaSpravce2;
        private IsLabel lblPrioritaSpravce;
        private CiselnikMena cisMena;
        private DDFormaDotace ddlFormaPoskytnutiDotace;
        private IsLabel lblStredisko;
        private IsLabel lblFormaPoskytnutiDotace;
        private AvGroupBox avGroupBox4;
        private IsLabel lblDorucovaciPosta;
        private IsTextBox txtDorucovaciPosta;
        protected IsTextBox txtUlice;
        private IsLabel lblCisloEvidencni;
        protected IsTextBoxMask txtCisloPopisne;
        protected IsTextBoxMask txtCisloEvidencni;
        private IsLabel lblUlice;
        private IsLabel lblOkres;
        private CiselnikKodyUzemiTree cisOkres;
        protected ciselnikPSC ciselnikPsc;
        protected IsTextBox txtObec;
        private IsLabel lblCisloPopisne;
        protected IsTextBoxMask txtCisloOrientacni;
        private IsLabel lblCisloOrientacni;
        private IsLabel lblPsc;
        private IsLabel lblObec;
        private CiselnikStat cisStat;
        private IsLabel lblStat;
        private AvCheckBox chbLiniovaStavba;
        private IsTextBoxMask txtRok;
        private IsLabel lblRok;
        private AvGroupBox avGroupBox2;
        private IsLabel lblNazZaklade;
        private IsLabel lblDoAplikaceZalozil;
        private IsLabel lblPosledniZmena;
        private IsLabel lblVypracovano;
        private IsLabel lblParagrafOdvetvovehoTrideni;
        private IsLabel lblKsd;
        private IsLabel lblDotace;
        private IsLabel lblCiselnikStredisek;
        private IsLabel lblCilovyRokIndikatoru;
        private IsLabel lblVychoziRokIndikatoru;
        private IsLabel lblZobrazeniBilance;
        private IsTextBoxMask txtCilovyrokIndikatoru;
        private IsTextBoxMask txtVychoziRokIndikatoru;
        private IsTextBox txtNaZaklade;
        private IsTextBox txtDoAplikaceVlozil;
        private IsTextBoxDatum txtPosledniZmena;
        private IsTextBoxDatum txtVypracovano;
        private IsLabel lblMena;
        private CiselnikKoduKSDTree cisKsd;
        private CiselnikRSPKodyZaznamovaJednotka cisRSPKodyZaznamovaJednotka;
        private System.Windows.Forms.Panel panDotace;
        private AvRadioButton rbtDotacesystemova;
        private AvRadioButton rbtDotaceIndividualni;
        private System.Windows.Forms.Panel panZobrazeniBilance;
        private AvRadioButton rbtZobrazeniVKorunach;
        private AvRadioButton rbtZobrazeniVMilionech;
        private AvTextBoxMask txtIdentCisloSf;
        private ciselnikStrediskoEDS cisStredisko;
        private ciselnikStrediskoEDS cisCiselnikStredisek;
        private IsLabel lblPrvniRokfinancovani;
        private IsTextBoxMask txtPoslednirokFinancovani;
        private IsTextBoxMask txtPrvniRokFinancovani;
        private IsLabel lblPoslednirokFinancovani;
        private IsLabel lblTyp;
        private IsLabel lblKurz;
        private AvTextBoxMoney txtKurz;
        private AvCheckBox chbMinimis;
        private CiselnikKodyTypyProjektuVazba cisKodyTypyProjektuVazba;
        protected IsTextBox txtDotacniTitul;
        private IsLabel lbl_Verze;
        private IsLabel lbl_build;
        private CiselnikKodyUcel ciselnikUcel;
        private IsLabel lblUcel;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When no project is held, the panel always reports that nothing has changed, whatever the
        /// base class tracked; otherwise the base class decides.
        /// </summary>
        public override bool Zmeneno
        {
            get
            {
                if (this.projekt == null)
                    return false;
                else
                    return base.Zmeneno;
            }
        }

        /// <summary>
        /// The module-specific setup runs before the defaults, and the chapter picker gets the
        /// current user only after both have run.
        /// </summary>
        public ProjektPanel()
        {
            InitializeComponent();

            // The chapter picker is set not to fill in a value on its own when a required list has
            // a single row; dataDoFormulare makes that choice explicitly instead.
            cisKapitola.NevyvolavejKeyChangeOkamzite = false;
            cisKapitola.DoplnovatHodnotuProPovinnePriJednomZaznamu = false;
            cisStredisko.Modul = CYVETOAplication.Instance.ApplicationIdentifier.ToString();
            cisCiselnikStredisek.Modul = CYVETOAplication.Instance.ApplicationIdentifier.ToString();
            nastavFormDleTypu();

            nastavDefaulty();

            //2015-09-09 OD-1545: do comboboxu dáme datové sady až za běhu
            cisKapitola.CUzivatel_id = Session.Current.CUzivatel_id;
        }

        /// <summary>
        /// All year fields and the house-number fields share the same four-character mask, except
        /// the orientation number, which uses a different mask character.
        /// </summary>
        private void nastavDefaulty()
        {
            this.txtRok.Mask = "####";
            this.txtVychoziRokIndikatoru.Mask = "####";
            this.txtCilovyrokIndikatoru.Mask = "####";
            this.txtPrvniRokFinancovani.Mask = "####";
            this.txtPoslednirokFinancovani.Mask = "####";
            this.txtCisloEvidencni.Mask = "####";
            this.txtCisloOrientacni.Mask = "$$$$";
            this.txtCisloPopisne.Mask = "####";
            this.txtKurz.Mask = "%#18,9kl ";
            // The exchange rate starts at 1, so a form that has not loaded a project shows a rate
            // of 1.
            txtKurz.Hodnota = 1;
        }
        /// <summary>
        /// Writes the same year into the project year and all four indicator and financing year
        /// fields, so a new action begins with identical start, end and target years.
        /// </summary>
        private void nastavRokProNovouAkci(string rok)
        {
            this.txtRok.Text = rok;
            this.txtVychoziRokIndikatoru.Text = rok;
            this.txtPrvniRokFinancovani.Text = rok;
            this.txtPoslednirokFinancovani.Text = rok;
            this.txtCilovyrokIndikatoru.Text = rok;
        }
        /// <summary>
        /// Selects the project type by its code through Display, not by id.
        /// </summary>
        internal void NastavTypProjektu(string typProjektu)
        {
            //Aktuální typ svázané akce načteme do našeho ciselniku kodu typu projektu a následně se mu změní atribut
            //kód typu projektu je svázán s vykonovou strukturou, nelze dokola měnit typ akce tedy je nutné ho ponechat
            cisKodyTypyProjektuVazba.Display = typProjektu;
        }
        /// <summary>
        /// Nastavení viditelnosti a zpřístupnění komponent dle svého modulu
        /// </summary>
        void nastavFormDleTypu()
        {
            // Only the four listed modules change the form; any other identifier leaves every
            // control visible and enabled with its designer labels.
            switch (CYVETOAplication.Instance.ApplicationIdentifier)
            {
                // The base module only hides the transfer, transfer cost-centre and purpose
                // fields.
                case CYVETOAplication.ApplicationIdentifierEnum.eDotace:
                    NastavVisible(false, new Control[] { cisUcelovyPrevodProstredku, cisStredisko, ciselnikUcel });
                    break;

                //Metodika říká, že u tohoto souboru není strukturální fond povinný
                //Metodika je sice pro ESF, ale je to totožné pro všechny soubory (EFRR a IROP)
                case CYVETOAplication.ApplicationIdentifierEnum.eDotaceEsf:
                    //OD-1217: schovat položky: identifikační číslo SF, středisko - transfery, středisko - CiselnikStredisko, Posední změna, Do aplikace vložil, Na základě, Ucelový prevod prostředků
                    NastavVisible(false, new Control[] { txtIdentCisloSf, cisUcelovyPrevodProstredku, cisStredisko, cisCiselnikStredisek, txtPosledniZmena, txtDoAplikaceVlozil, txtNaZaklade, ciselnikUcel });
                    // The cost-centre field is hidden just above, so it is also made optional;
                    // otherwise a required value could be demanded for a field the user cannot
                    // see.
                    cisCiselnikStredisek.Povinne = false;

                    //OD-1217: nejde editovat kapitola
                    NastavEnabled(false, new Control[] { cisKapitola, cisKodyTypyProjektuVazba, txtDotacniTitul, cisUrovenVydaje, txtIdentCisloEds, ddlFormaPoskytnutiDotace });
                    // The ESF module keeps the chapter, project type, title, expenditure level,
                    // EDS number and aid form visible but read-only.
                    break;

                // The IROP module also hides the aid-form panel and drop-down. It makes the same
                // fields read-only as ESF and renames two labels.
                case CYVETOAplication.ApplicationIdentifierEnum.eDotaceIrop:
                    //OD-1217: schovat položky: identifikační číslo SF, středisko - transfery, středisko - CiselnikStredisko, Posední změna, Do aplikace vložil, Na základě
                    NastavVisible(false, new Control[] { txtIdentCisloSf, cisStredisko, ciselnikUcel, cisCiselnikStredisek, txtPosledniZmena, txtDoAplikaceVlozil, txtNaZaklade, panDotace, ddlFormaPoskytnutiDotace });
                    // Made optional for the same reason as in the ESF case, because the field is
                    // hidden.
                    cisCiselnikStredisek.Povinne = false;


                    //OD-1217: nejde editovat kapitola
                    NastavEnabled(false, new Control[] { cisKapitola, cisKodyTypyProjektuVazba, txtDotacniTitul, cisUrovenVydaje, txtIdentCisloEds, ddlFormaPoskytnutiDotace });

                    //OD-1724: přejmenovat pole <Dotační titul> na <Výdajový titul>
                    lblDotacniTitul.Text = "Výdajový titul";
                    // Renames the EDS identification label to a shorter generic form; the SFZP
                    // case below uses the same text.
                    lblIdentCisloEds.Text = "Ident. číslo";
                    break;

                // The SFZP module hides only the purpose field and renames the same two labels as
                // IROP.
                case CYVETOAplication.ApplicationIdentifierEnum.eDotaceSfzp:
                    NastavVisible(false, new Control[] { ciselnikUcel});

                    lblDotacniTitul.Text = "Výdajový titul";
                    lblIdentCisloEds.Text = "Ident. číslo";
                    break;

            }
        }
        /// <summary>
        /// Returns the ministry identification number exactly as it was before being cleared, so
        /// the caller can still use the source project's number after the form is reset.
        /// </summary>
        public string ResetProKopirovani()
        {
            string rezortniIdentCislo = txtIdentCisloEds.Text;
            this.txtCisloZadosti.Text = "";
            this.txtIdentCisloEds.VynulujCislo();
            // Derives the new name from the working file name without folder or extension; for
            // example, a working file "C:\data\Stavba.xml" gives "Stavba".
            this.txtNazev.Text = Path.GetFileNameWithoutExtension(ObjDataZalozek.DataFormu.SouborPracovni);

            // Restricts the project-type list to user-defined types that have no predecessor type,
            // the same filter dataDoFormulare applies to a project with no ID.
            cisKodyTypyProjektuVazba.CurrentDataView.RowFilter = cisKodyTypyProjektuVazba.VratRowFilter() + " and eKodyTypuProjektu_ID_pred is null and uzivatelsky = 1";

            //OD-3163: Při kopii položky projektu musíme odstranit návaznost dotačního titulu na výkonovou strukturu.
            if (cisVykonovaStruktura.CurrentDataRow != null && cisVykonovaStruktura.CurrentDataRow["platnost"].ToString().ToUpper().Equals("N"))
                cisVykonovaStruktura.Key = null;

            // Resets the project type by code to "E0" when the application runs as a form and to
            // "E1" otherwise.
            if (CYVETOAplication.Instance.BezimJakoFormular())
                cisKodyTypyProjektuVazba.Display = "E0";
            else
                cisKodyTypyProjektuVazba.Display = "E1";

            // Opens the EDS number for editing on the copy; dataDoFormulare passes false as the
            // second argument, while this call passes true.
            zpristupneniEditaceCislaEDS(true, true);

            return rezortniIdentCislo;
        }

        /// <summary>
        /// Writes display codes and their detail texts rather than ids, so the row carries what the
        /// user sees.
        /// </summary>
        public void NaplnReportTable(DataRow dr)
        {
            // Stores only the first character of the module identifier's name.
            dr["projektEDS"] = CYVETOAplication.Instance.ApplicationIdentifier.ToString().Substring(0, 1);
            dr["cisloEDS"] = txtIdentCisloEds.Text;
            dr["nazev"] = txtNazev.Text;
            dr["kod_ka"] = cisKapitola.Display;
            dr["popisKapitola"] = cisKapitola.DisplayDetail;
            // Reads the area code and description from the selected row of the expenditure-level
            // picker, so a row must be selected when this runs.
            dr["kodFunkceStatu1u"] = cisUrovenVydaje.CurrentDataRow["kodOkruh"].ToString();
            dr["popisFunkceStatu1u"] = cisUrovenVydaje.CurrentDataRow["popisOkruh"].ToString();
            dr["kodFunkceStatu"] = cisUrovenVydaje.Display;
            dr["popisFunkceStatu"] = cisUrovenVydaje.DisplayDetail;
            dr["kodCinnosti"] = cisVykonovaStruktura.Display;
            dr["popisCinnosti"] = cisVykonovaStruktura.DisplayDetail;
            dr["cisloZadosti"] = txtCisloZadosti.Text;
            dr["kodTypProjektu"] = cisKodyTypyProjektuVazba.Display;
            dr["popisTypProjektu"] = cisKodyTypyProjektuVazba.DisplayDetail;
            dr["kodPrioritaProjektu"] = cisKodPriority.Display;
            dr["popisPrioritaProjektu"] = cisKodPriority.DisplayDetail;
            dr["priorita"] = txtPrioritaSpravce.Text;
            dr["prioritaII"] = txtPrioritaSpravce2.Text;
            dr["transfer"] = cisUcelovyPrevodProstredku.Display;
            dr["popisTransfer"] = cisUcelovyPrevodProstredku.DisplayDetail;
            dr["strediskoTransfer"] = cisStredisko.Display;
            dr["strediskonazevTransfer"] = cisStredisko.DisplayDetail;
            // Builds one address string from the non-empty parts in a fixed order. For example,
            // street "Dlouhá", no registration number, descriptive number "12", orientation number
            // "3", postcode "11000" and town "Praha" give "Dlouhá 12/3 11000 Praha". Only the
            // street is trimmed. When the street is empty, the result starts with a space.
            string adresa = "";
            if (txtUlice.Text.Length > 0)
                adresa = txtUlice.Text.Trim();
            if (txtCisloEvidencni.Text.Length > 0)
                adresa = adresa + " " + txtCisloEvidencni.Text;
            if (txtCisloPopisne.Text.Length > 0)
                adresa = adresa + " " + txtCisloPopisne.Text;
            if (txtCisloOrientacni.Text.Length > 0)
                adresa = adresa + "/" + txtCisloOrientacni.Text;
            if (this.ciselnikPsc.Display.Length > 0)
                adresa = adresa + " " + this.ciselnikPsc.Display;
            if (txtObec.Text.Length > 0)
                adresa = adresa + " " + txtObec.Text;
            if (txtDorucovaciPosta.Text.Length > 0)
                adresa = adresa + " Pošta " + txtDorucovaciPosta.Text;
            dr["adresa"] = adresa;
            // Stores the aid form as text derived from the radio buttons: "Individuální" when the
            // individual button is checked, otherwise "Systémová".
            dr["formaDotace"] = rbtDotaceIndividualni.CYVETOChecked ? "Individuální" : "Systémová";
            dr["kodOdvetvi"] = cisRSPKodyZaznamovaJednotka.Display;
            dr["nazevOdvetvi"] = cisRSPKodyZaznamovaJednotka.DisplayDetail;
            dr["datumVypracovani"] = txtVypracovano.Datum.ToDateTime();
            dr["vstupNaZaklade"] = txtNaZaklade.Text;
            dr["kodUzemi"] = cisOkres.Display;
            dr["nazevUzemi"] = cisOkres.DisplayDetail;
            dr["strukturalniFond"] = txtIdentCisloSf.Text;
            dr["rok"] = txtRok.Text;
            // Yes/no flags become the words "ANO" or "NE" in the report, whereas the project
            // object stores "A" for them.
            dr["linieLong"] = chbLiniovaStavba.Checked ? "ANO" : "NE";
            dr["vychoziRokIndikatoru"] = txtVychoziRokIndikatoru.Text;
            dr["cilovyRokIndikatoru"] = txtCilovyrokIndikatoru.Text;
            dr["kodMeny"] = cisMena.Display;
            dr["dotace"] = ddlFormaPoskytnutiDotace.Kod;
            dr["deMinimisLong"] = chbMinimis.Checked ? "ANO" : "NE";
            dr["kodSKP"] = cisKsd.Display;
            dr["nazevSKP"] = cisKsd.DisplayDetail;
            dr["kodStatu"] = cisStat.Display;
            dr["stat"] = cisStat.DisplayDetail;

            //Mají sice jiné datové zdroje, ale ty že se zobrazí v centrální reportovací tabulce.
            //Takže tabulka musí zahrnovat i zakladatelský střediska
            dr["stredisko"] = cisCiselnikStredisek.Display;
            // The founding cost centre is written as well as the transfer cost centre, because the
            // central report table holds both.
            dr["strediskoNazev"] = cisCiselnikStredisek.DisplayDetail;
        }

        /// <summary>
        /// Naplní gui danými daty
        /// </summary>
        private void dataDoFormulare()
        {
            // Raised again at the start so that setting each control below does not trigger change
            // handling; it is cleared only at the very end.
            nereagovatNaUdalosti = true;
            cisUrovenVydaje.Key = projekt.EKodyFunkceStatu_id.ToString();
            cisVykonovaStruktura.Key = projekt.EKodyCinnost_id.ToString();
            txtCisloZadosti.Text = projekt.CisloZadosti.ToString();
            txtIdentCisloEds.Text = projekt.CisloEDS.ToString() ?? "";
            txtIdentCisloSf.Text = projekt.StrukturalniFond.ToString();
            txtRok.Text = projekt.Rok.ToString();
            txtNazev.Text = projekt.Nazev.ToString();
            ddlTyp_Kod = projekt.Typ.ToString();
            //OD 1710 - 20120823
            cisKodPriority.Key = projekt.EKodyPrioritaProjektu_id.ToString();
            txtPrioritaSpravce.Text = projekt.Priorita.ToString();
            txtPrioritaSpravce2.Text = projekt.PrioritaII.ToString();

            // The two cost-centre pickers are filled only when the application does not run as a
            // form.
            if (!CYVETOAplication.Instance.BezimJakoFormular())
            {
                cisStredisko.Key = projekt.CStredisko_id_trankap.ToString();
                cisCiselnikStredisek.Key = projekt.CStredisko_id.ToString();
            }

            //OD-3325 - 20161003
            if (CYVETOAplication.Instance.ApplicationIdentifier != CYVETOAplication.ApplicationIdentifierEnum.eDotaceEsf)
            {
                // The ESF module skips the targeted-transfer chapter; that field is hidden there.
                cisUcelovyPrevodProstredku.Key = projekt.EKodyKapitola_id_trankap.ToString();
            }

            cisStat.Key = projekt.CStat_id.ToString();
            cisOkres.Key = projekt.EKodyUzemi_id.ToString();
            // The postcode is set through Display as a code, not through Key as an id like the
            // other pickers.
            ciselnikPsc.Display = (projekt.Psc.ToString());
            txtObec.Text = projekt.Obec.ToString();
            txtDorucovaciPosta.Text = projekt.DorucovaciPosta.ToString();
            txtUlice.Text = projekt.Ulice.ToString();
            txtCisloEvidencni.Text = projekt.CisloEvidencni.ToString();
            txtCisloOrientacni.Text = projekt.CisloOrientacni.ToString();
            txtCisloPopisne.Text = projekt.CisloPopisne.ToString();
            // Stored flags use "A" for yes; any other value, including an empty one, leaves the
            // box unchecked.
            chbLiniovaStavba.Checked = (projekt.Linie.ToString() == "A");

            ddlFormaPoskytnutiDotace.Kod = (projekt.FormaDotace.ToString());

            cisRSPKodyZaznamovaJednotka.Key = projekt.CRSPKodyZaznamovaJednotka_id.ToString();

            //OD -3191: 20161006 Přenastavení ujišťuje, že se datum ukládá db správné
            if (projekt.DatumVypracovani.IsNull)
                projekt.DatumVypracovani = DateTime.Now;
            txtVypracovano.Datum = projekt.DatumVypracovani.ToString();

            txtPosledniZmena.Datum = projekt.DatumZapisu.ToString();
            txtDoAplikaceVlozil.Text = projekt.Vypracoval.ToString();
            txtNaZaklade.Text = projekt.VstupNaZaklade.ToString();
            cisKsd.Key = projekt.EKodySKP_id.ToString();
            // Only "A" selects individual aid; anything else selects systemic aid. Likewise,
            // below, only "M" shows the balance in millions and anything else shows it in crowns.
            if (projekt.Individualni.ToString() == "A")
                rbtDotaceIndividualni.CYVETOChecked = true;
            else
                rbtDotacesystemova.CYVETOChecked = true;

            txtVychoziRokIndikatoru.Text = projekt.VychoziRokIndikatoru.ToString();
            txtCilovyrokIndikatoru.Text = projekt.CilovyRokIndikatoru.ToString();
            cisMena.Key = projekt.CMena_id.ToString();
            txtKurz.Text = projekt.KurzPrijeti.ToString();
            txtPrvniRokFinancovani.Text = projekt.Zacatek.ToString();
            txtPoslednirokFinancovani.Text = projekt.Konec.ToString();
            if (projekt.DispBilance.ToString() == "M")
                rbtZobrazeniVMilionech.CYVETOChecked = true;
            else
                rbtZobrazeniVKorunach.CYVETOChecked = true;

            chbMinimis.Checked = (projekt.DeMinimis.ToString() == "A");

            // A saved project's type list is narrowed to its own type plus user-defined types
            // whose predecessor is that type. A project without an ID gets only user-defined root
            // types. Duplicate type codes are then collapsed.
            if (cisKodyTypyProjektuVazba.CurrentDataView != null)
            {
                if (!string.IsNullOrEmpty(projekt.ID))
                {
                    //OD 1747 - opravene eKodyKapitola_id na eKodyTypuProjektu_ID_pred pro možnost měnit sjm_def na typ projektu jiný, než je def
                    cisKodyTypyProjektuVazba.CurrentDataView.RowFilter = cisKodyTypyProjektuVazba.VratRowFilter() + " and (id = '" + projekt.EKodyTypuProjektu_id + "' or (eKodyTypuProjektu_ID_pred = '" + projekt.EKodyTypuProjektu_id + "' and uzivatelsky = 1))";
                }
                else
                {
                    cisKodyTypyProjektuVazba.CurrentDataView.RowFilter = cisKodyTypyProjektuVazba.VratRowFilter() + " and eKodyTypuProjektu_ID_pred is null and uzivatelsky = 1";
                }
                provedDistinct(cisKodyTypyProjektuVazba.CurrentDataView, "kodTypProjektu");
            }

            // This check tests ID only for null, while the filter above uses IsNullOrEmpty, so an
            // empty ID takes the new-project filter but still sets the key here.
            if (projekt.ID != null)
                cisKodyTypyProjektuVazba.Key = projekt.EKodyTypuProjektu_id.ToString();
            else
            {
                // For a project without an ID, the empty type code "E0" is chosen, but only if the
                // filtered list has any rows.
                if (cisKodyTypyProjektuVazba.CurrentDataView != null)
                    if (cisKodyTypyProjektuVazba.CurrentDataView.Count > 0)
                        this.cisKodyTypyProjektuVazba.Display = "E0"; // prázdný kod
            }

            // When the project has no chapter and the chapter list holds exactly one row, that
            // single chapter is selected. Otherwise the stored chapter id is used, even if it is
            // null.
            if (projekt.EKodyKapitola_id.IsNull && cisKapitola.CurrentDataView.Count == 1)
                cisKapitola.Key = cisKapitola.CurrentDataView[0]["id"].ToString();
            else
                cisKapitola.Key = projekt.EKodyKapitola_id.ToString();

            // The performance structure is filtered by the chapter just chosen. Its key is saved
            // before the filter changes and set again afterwards, so a selection that still passes
            // the new filter is restored. This step must follow the chapter assignment.
            string cinnost_id = cisVykonovaStruktura.Key;
            cisVykonovaStruktura.CurrentDataView.RowFilter = cisVykonovaStruktura.VratRowFilter() + " and eKodyKapitola_id = '" + cisKapitola.Key + "'";
            cisVykonovaStruktura.Key = cinnost_id;

            // Change handlers are attached, and the descriptive-number requirement and EDS number
            // editing are set, only after all values are in place. Editing depends on whether the
            // project is a new object.
            NastavOnChangeUdalosti(this);
            nastavPovinostCisloPopisne();
            zpristupneniEditaceCislaEDS(projekt.JeToNovyObjekt, false);

            nereagovatNaUdalosti = false;
        }

        /// <summary>
        /// Dropping the project makes Zmeneno return false until another project is loaded.
        /// </summary>
        public void ResetNacteno()
        {
            projekt = null;
        }

        /// <summary>
        /// Reloading the data replaces the list's view, so the filter is saved first and applied
        /// again afterwards, followed by the same duplicate collapse on the type code that
        /// dataDoFormulare uses.
        /// </summary>
        private void refreshButtonTypyProjektu_Click(object sender, EventArgs e)
        {
            string rowfilter = cisKodyTypyProjektuVazba.CurrentDataView.RowFilter;

            cisKodyTypyProjektuVazba.NactiRucneData();

            cisKodyTypyProjektuVazba.CurrentDataView.RowFilter = rowfilter;

            provedDistinct(cisKodyTypyProjektuVazba.CurrentDataView, "kodTypProjektu");

        }
    }
}
