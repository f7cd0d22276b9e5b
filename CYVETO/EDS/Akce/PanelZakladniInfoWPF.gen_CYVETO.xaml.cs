/*
 * Shows the basic information of a project as read-only text in a detail panel. Nacti or
 * DataDoFormulare stores the given DataRow in a field. The private helpers then read named columns
 * from that row and write them into the text boxes as plain text, "code - description" pairs or
 * short dates. AdjustControls changes two labels for the EDSKraj and EDSObec application
 * identifiers. The save button offers only OK, and the form's own read/write hooks are empty, so
 * data only flows from the row into the controls.
 */
namespace CYVETO.EDS.Akce
{
    using CYVETO.Prizpusobeni;
    using CYVETO.Sys.XamlPrizpusobeni;
    using CYVETO.MileRio;
    using CYVETO.WinControls.Interfaces;
    using CYVETO.XAMLControls.Basic;
    using CYVETO.XAMLControls.BasicForms;
    using System;
    using System.Data;
    using System.Globalization;

    [MDAName("EDSForm:PanelZakladniInfoWPF")]
    public partial class PanelZakladniInfoWPF : CYVETOFormDoZalozkyProvazany<cProjekt>, IDetailForm
    {
        /// <summary>
        /// Set only in DataDoFormulare. The helpers read from it, so they throw
        /// NullReferenceException if they are called before a row has been stored.
        /// </summary>
        private DataRow dr = null;

        public PanelZakladniInfoWPF(PraAgenda agenda) : base(agenda)
        {
            InitializeComponent();
            // Lookups are read after InitializeComponent, once the XAML controls exist.
            this.ReadLookups();
        }

        /// <summary>
        /// The cast picks the PraAgenda constructor, so the panel is built without an agenda.
        /// </summary>
        public PanelZakladniInfoWPF() : this((PraAgenda)null)
        {
        }

        protected override void AdjustControls()
        {
            base.AdjustControls();
            nastavFormDleTypu();
        }

        public override void Nacti(string uid, DataRow dr)
        {
            // A null row leaves the controls as they were.
            if (dr != null)
            {
                DataDoFormulare(dr);
            }
        }

        private void nastavFormDleTypu()
        {
            // Any other application identifier leaves both labels unchanged.
            switch (CYVETOAplication.Instance.ApplicationIdentifier)
            {
                case CYVETOAplication.ApplicationIdentifierEnum.EDSKraj:
                case CYVETOAplication.ApplicationIdentifierEnum.EDSObec:
                    lblDotacniTitul.Text = "Titul";
                    lblIdentCisloEds.Text = "Ident. číslo";
                    break;
            }
        }

        public void DataDoFormulare(DataRow dr)
        {
            if (dr != null)
            {
                // The row must be stored before the helpers run, because they all read this field.
                this.dr = dr;
                ukazCiselnikInfo(txtKapitola, "kodKapitola", "popisKapitola");
                ukazCiselnikInfo(txtTyp, "kodTypProjektu", "popisTypProjektu");
                ukazCiselnikInfo(txtUrovenVydaje, "kodFunkceStatu", "popisFunkceStatu");
                ukazCiselnikInfo(txtDotacniTitul, "kodFunkceStatu1u", "popisFunkceStatu1u");
                ukazCiselnikInfo(txtVykonovaStruktura, "kodCinnosti", "popisCinnosti");
                ukazInfo(txtCisloZadosti, "cisloZadosti");
                ukazInfo(txtIdentCisloEds, "cisloEDS");
                ukazInfo(txtIdentCisloSf, "strukturalniFond");
                ukazCiselnikInfo(txtKodPriority, "kodPrioritaProjektu", "popisPrioritaProjektu");
                ukazCiselnikInfo(txtUcelovyPrevodProstredku, "transfer", "popisTransfer");
                ukazCiselnikInfo(txtStredisko, "stredisko", "strediskonazev");
                ukazInfo(txtPrioritaSpravce, "priorita");
                ukazInfo(txtPrioritaSpravce2, "prioritaII");
                ukazInfo(txtNazev, "nazev");
                ukazInfo(txtUcastnik, "ucastnik");
                ukazInfo(txtMistoRealiazace, "mistoRealizace");
                // Checked only for the exact value "A". DBNull converts to an empty string, so the
                // box is unchecked.
                chbLiniovaStavba.Checked = dr["linie"].ToString() == "A";
                ukazInfo(txtKontaktniOsoba, "KontaktOsoba");
                ukazInfo(txtTelefonKontaktniOsoba, "KontaktTelefon");
                ukazInfo(txtFaxKontaktniOsoba, "KontaktFax");
                ukazInfo(txtEmailKontaktniOsoba, "KontaktEmail");
                ukazInfo(txtStatutarniZastupce, "statutar");
                ukazInfo(txtFunkceStatutarniZastupce, "statutarFunkce");
                ukazInfo(txtTelefonStatutarniZastupce, "statutarTelefon");
                ukazInfo(txtEmailStatutarniZastupce, "statutarEmail");
                ukazInfo(txtFormaPoskytnuteDotace, "formaDotace");
                ukazDatumInfo(txtVypracovano, "datumVypracovani");
                ukazDatumInfo(txtPosledniZmena, "datumZapisu");
                ukazInfo(txtNaZaklade, "vstupNaZaklade");
                ukazCiselnikInfo(txtParagrafOdvetvovehoTrideni, "kodUzemi", "nazevUzemi");
                txtParagrafOdvetvovehoTrideni.Text = dr.Field<string>("kodUzemi") + " - " + dr.Field<string>("nazevUzemi");
            }
        }

        private void ukazInfo(CYVETOTextBox txt, string kod)
        {
            // Field<string> returns null for DBNull, which leaves the box empty. It throws if the
            // column does not hold a string.
            txt.Text = dr.Field<string>(kod);
        }

        /// <summary>
        /// A null date gives an empty string, TryParse fails and the text box is cleared.
        /// </summary>
        private void ukazDatumInfo(CYVETOTextBox txt, string kod)
        {
            DateTime datum = DateTime.MinValue;
            // The date is turned into text and parsed back, both with the current culture.
            if (DateTime.TryParse(Convert.ToString(dr.Field<DateTime?>(kod)), out datum))
            {
                // Only the short date pattern comes from cs-CZ. ToString(string) still formats
                // with the current culture.
                CultureInfo kultura = new CultureInfo("cs-CZ", true);
                txt.Text = datum.ToString(kultura.DateTimeFormat.ShortDatePattern);
            }
            else
            {
                txt.Text = string.Empty;
            }
        }

        private void ukazCiselnikInfo(CYVETOTextBox txt, string kodKlic, string popisKlic)
        {
            // Null parts are joined as empty text. For example, code "01" with a null description
            // gives "01 - ", and both null give " - ".
            txt.Text = dr.Field<string>(kodKlic) + " - " + dr.Field<string>(popisKlic);
        }

        protected override void setVisibleButtons()
        {
            // OK is the only visible save item. RefreshMenu applies the visibility changes.
            base.btnUloz.ItemOK.Visible = true;
            base.btnUloz.ItemUloz.Visible = false;
            base.btnUloz.ItemUlozAPridej.Visible = false;
            base.btnUloz.RefreshMenu();
        }

        protected override void DataDoFormu()
        {
        }

        /// <summary>
        /// Left empty, so nothing is read back from the controls into the business object.
        /// </summary>
        protected override void DataZFormu()
        {
        }

        protected override void initRights()
        {
        }

        protected override void adjustControlsMDA()
        {
        }
    }
}
