using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xaml;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;
using CYVETO.MileRio;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.SpolCiselniky.EDS;
using System.Windows.Forms;
using CYVETO.EDS.Ciselniky;
using CYVETO.WinControls.Interfaces;
namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Interaction logic for frmUcastnikIdentifikaceOsob.xaml
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public class frmUcastnikIdentifikaceOsob : CYVETOFormUlozAPridej<cUcastnikIdentifikaceOsob>, IDetailForm, System.Windows.Markup.IComponentConnector
    {
        CYVETO.MileRio.DBGuid EProjekt_id;

        internal CYVETO.XAMLControls.Basic.CYVETOGrid mainGrid;
        internal System.Windows.Controls.ColumnDefinition colAuto0;
        internal System.Windows.Controls.ColumnDefinition colAuto1;
        internal System.Windows.Controls.ColumnDefinition colAuto2;
        internal System.Windows.Controls.ColumnDefinition colAuto3;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodVztahuOsobaUcastnik;
        internal CYVETO.XAMLControls.Custom.DDItemsComboBox txtKodVztahuOsobaUcastnik;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCStat_id;
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtCStat_id;
        internal CYVETO.EDS.Ciselniky.CiselnikStat txtCStat_id;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPravnickaOsoba;
        internal CYVETO.XAMLControls.Custom.DDItemsComboBox txtPravnickaOsoba;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblStatutarniOrgan;
        internal CYVETO.XAMLControls.Custom.DDItemsComboBox txtStatutarniOrgan;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPoradoveCislo;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxInt txtPoradoveCislo;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblIc;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxICO txtIc;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblIcZahranici;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxMask txtIcZahranici;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblObchodniJmeno;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxMultiLine txtObchodniJmeno;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDic;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxMask txtDic;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblRodneCislo;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxMask txtRodneCislo;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDatumNarozeni;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDate txtDatumNarozeni;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblJmeno;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtJmeno;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPrijmeni;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtPrijmeni;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblTitulPred;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtTitulPred;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblTitulZa;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtTitulZa;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDatumVzniku;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDate txtDatumVzniku;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDatumZaniku;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDate txtDatumZaniku;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDatumZapisu;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDate txtDatumZapisu;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDatumVymazu;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDate txtDatumVymazu;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPsc;
        internal CYVETO.SpolCiselniky.EDS.CiselnikEDS_PSC_WPF txtPsc;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDorucovaciPosta;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtDorucovaciPosta;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodObce;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodObce;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazevObce;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazevObce;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblUlice;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtUlice;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloPopisne;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxInt txtCisloPopisne;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloOrientacni;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloOrientacni;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloEvidencni;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxInt txtCisloEvidencni;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyUzemi_id;
        internal CYVETO.SpolCiselniky.EDS.CiselnikKodyUzemiWPF txtEKodyUzemi_id;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyPravniForma_id;
        internal CYVETO.SpolCiselniky.EDS.CiselnikKodyPravniFormaWPF txtEKodyPravniForma_id;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPodil;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDecimal txtPodil;
        internal CYVETO.XAMLControls.Basic.CYVETOLine txt;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodKraje;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodKraje;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazevKraje;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazevKraje;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodVUSC;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodVUSC;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazevVUSC;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazevVUSC;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodOkresu;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodOkresu;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazevOkresu;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazevOkresu;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodORP;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodORP;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazevORP;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazevORP;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodPOU;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodPOU;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazevPOU;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazevPOU;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodSOP;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodSOP;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazevSOP;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazevSOP;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodMOP;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodMOP;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazevMOP;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazevMOP;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodMOMC;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodMOMC;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazevMOMC;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazevMOMC;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodCastiObce;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodCastiObce;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazevCastiObce;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazevCastiObce;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodRS;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodRS;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazevRS;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazevRS;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodNadOkresu;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodNadOkresu;
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodStatusObce;
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKodStatusObce;

        private bool _contentLoaded;
        
        public void Nastav(CYVETO.MileRio.DBGuid EProjekt_id)
        {
            this.EProjekt_id = EProjekt_id;
            BeforeDataDoFormu(DataDoFormuPoAkci_);
            DataDoFormu();
            AfterDataDoFormu(DataDoFormuPoAkci_);
        }
        
        protected override void AdjustControls()
        {
            base.AdjustControls();
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtPsc)).DisplayWidth = 60;
            ((CYVETO.WinControls.Custom.AvCiselnik)(this.txtCStat_id)).DisplayWidth = 40;
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyUzemi_id)).DisplayWidth = 60;
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyPravniForma_id)).DisplayWidth = 50;
            this.txtPodil.KladnaZapornaOboji = CYVETO.XAMLControls.Basic.MaskParams.KladnaZapornaObojiEnum.Kladna;
            this.txtPodil.PocetCiselnychMistCelkem = 6;
            this.txtPodil.PocetDesetinnychMist = 4;
        }
        
        public override bool CheckControl()
        {
            bool result = base.CheckControl();
            if (((CYVETO.MileRio.DBBool)(result)) && txtPodil.Hodnota > 100)
            {
                result = false;
                CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Podíl nesmí být větší než 100%", "Upozornění");
            }
            return result;
        }
        
        protected override void AddEventsToControls()
        {
            base.AddEventsToControls();
            ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(this.txtCisloEvidencni)).CYVETOTextChanged += new CYVETO.MileRio.CYVETOTextChangedEventHandler(this.txtCisloEvidencni_CYVETOTextChanged);
            ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(this.txtCisloPopisne)).CYVETOTextChanged += new CYVETO.MileRio.CYVETOTextChangedEventHandler(this.txtCisloPopisne_CYVETOTextChanged);
            ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(this.txtEKodyUzemi_id)).CYVETOTextChanged += new CYVETO.MileRio.CYVETOTextChangedEventHandler(this.txtKodLAU2_CYVETOTextChanged);
            this.txtNazevObce.CYVETOTextChanged += new CYVETO.MileRio.CYVETOTextChangedEventHandler(this.nazevObceAPosta_CYVETOTextChanged);
            this.txtDorucovaciPosta.CYVETOTextChanged += new CYVETO.MileRio.CYVETOTextChangedEventHandler(this.nazevObceAPosta_CYVETOTextChanged);
            ((CYVETO.XAMLControls.Basic.CYVETOComboBox)(this.txtKodVztahuOsobaUcastnik)).SelectedValueChanged += new System.EventHandler(this.txtKodVztahuOsobaUcastnik_SelectedValueChanged);
            ((CYVETO.XAMLControls.Basic.CYVETOComboBox)(this.txtPravnickaOsoba)).ValueChanged += new System.EventHandler(this.txtPravnickaOsoba_CYVETOTextChanged);
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtPsc)).AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.txtPsc_AfterKeyChangeEvent);
            this.txtCStat_id.AfterTextChanged += (sender, e) => nastavPovinostPolozek();
        }
        protected void txtKodVztahuOsobaUcastnik_SelectedValueChanged(object sender, System.EventArgs e)
        {
            switch (txtKodVztahuOsobaUcastnik.Kod)
            {
                case "1":
                    txtStatutarniOrgan.Enabled = true;
                    txtStatutarniOrgan.Povinne = true;
                    txtPodil.Enabled = false;
                    txtPodil.Povinne = false;
                    break;
                case "2":
                    txtStatutarniOrgan.Enabled = false;
                    txtStatutarniOrgan.Povinne = false;
                    txtPodil.Enabled = false;
                    txtPodil.Povinne = false;
                    break;
                case "3":
                    txtPodil.Enabled = true;
                    txtPodil.Povinne = true;
                    txtStatutarniOrgan.Enabled = false;
                    txtStatutarniOrgan.Povinne = false;
                    break;
                case "4":
                    txtStatutarniOrgan.Enabled = false;
                    txtStatutarniOrgan.Povinne = false;
                    txtPodil.Enabled = false;
                    txtPodil.Povinne = false;
                    break;
                case "5":
                    txtStatutarniOrgan.Enabled = false;
                    txtStatutarniOrgan.Povinne = false;
                    txtPodil.Enabled = false;
                    txtPodil.Povinne = false;
                    break;
            }

            base.ZvyrazniPovinne(this, true);
        }

        private void txtPsc_AfterKeyChangeEvent(object sender, string newKey)
        {
            if (txtPsc.CurrentDataRow != null && txtPsc.Display.Length==5)
            {
                if (string.IsNullOrEmpty(txtNazevObce.Text))
                    txtNazevObce.Text = txtPsc.CurrentDataRow["obec"].ToString();
                if (string.IsNullOrEmpty(txtDorucovaciPosta.Text))
                    txtDorucovaciPosta.Text = txtPsc.CurrentDataRow["posta"].ToString();
            }
        }

        protected override void AfterDataZFormu()
        {
            base.AfterDataZFormu();
            BusObject.Psc = txtPsc.Display;
        }

        protected override void AfterDataDoFormu(DataDoFormuPoAkciEnum poAkci)
        {
            base.AfterDataDoFormu(poAkci);
            txtPsc.Display = BusObject.Psc.ToString();
            if (String.IsNullOrEmpty(txtCStat_id.Display))
                txtCStat_id.Display = "CZE";
            else txtCStat_id.Display = BusObject.CStat_id.ToString();

            if (Agenda is AgendaUcastnikIdentifikaceOsob prAg)
                if (!prAg.EProjekt_id.IsNull)
                    EProjekt_id = prAg.EProjekt_id;

            if(BusObject.JeToNovyObjekt)
            {
                BusObject.EProjekt_id = EProjekt_id;
            }
        }

        protected void nastavPovinostCisloPopisne()
        {
            bool CisloEvidencniPovinne = txtCisloEvidencni.Text.Length > 0;
            bool CisloPopisnePovinne = txtCisloPopisne.Text.Length > 0;

            if(!CisloEvidencniPovinne&& !CisloPopisnePovinne)
            {
                txtCisloEvidencni.Povinne = true;
                txtCisloEvidencni.Enabled = true;
                txtCisloPopisne.Povinne = true;
                txtCisloPopisne.Enabled = true;
            }

            if (CisloEvidencniPovinne)
            {
                txtCisloPopisne.Povinne = false;
                txtCisloPopisne.Enabled = false;
            }

            if (CisloPopisnePovinne)
            {
                txtCisloEvidencni.Povinne = false;
                txtCisloEvidencni.Enabled = false;
            }

            base.ZvyrazniPovinne(this, true);
        }

        protected void nastavPovinostPolozek()
        {
            bool CizinskaOsoba = false;
            if (string.IsNullOrEmpty(txtPravnickaOsoba.Kod) || txtPravnickaOsoba.Kod.StartsWith("A") )
                CizinskaOsoba = true;
            bool CzSt = txtCStat_id.Display.StartsWith("CZ");

            txtRodneCislo.Enabled = !CizinskaOsoba;
            txtDatumNarozeni.Enabled = !CizinskaOsoba;
            txtPrijmeni.Enabled = !CizinskaOsoba;
            txtJmeno.Enabled = !CizinskaOsoba;
            txtTitulPred.Enabled = !CizinskaOsoba;
            txtTitulZa.Enabled = !CizinskaOsoba;
            txtDatumVymazu.Enabled = !CizinskaOsoba;
            txtDatumZapisu.Enabled = !CizinskaOsoba;

            txtObchodniJmeno.Enabled = CizinskaOsoba;
            txtDatumVzniku.Enabled = CizinskaOsoba;
            txtDatumZaniku.Enabled = CizinskaOsoba;

            txtRodneCislo.Povinne = CizinskaOsoba ? false : CzSt;
            txtDatumNarozeni.Povinne = CizinskaOsoba ? false : CzSt;
            txtPrijmeni.Povinne = CizinskaOsoba ? false : CzSt;
            txtJmeno.Povinne = CizinskaOsoba ? false : CzSt;

            txtObchodniJmeno.Povinne = !CizinskaOsoba ? false : CzSt;
            txtIc.Povinne = !CizinskaOsoba ? false : CzSt;
            txtIcZahranici.Povinne = CizinskaOsoba && !CzSt;

            txtEKodyUzemi_id.Povinne = CzSt;

            base.ZvyrazniPovinne(this, true);
            if(!CizinskaOsoba)
            {
                txtObchodniJmeno.Text = null;
                txtDatumVzniku.Datum =null;
                txtDatumZaniku.Datum = null;
            }
            else
            {
                txtRodneCislo.TextBezMasky = null;
                txtDatumNarozeni.Datum = null;
                txtPrijmeni.Text = null;
                txtJmeno.Text = null;
                txtTitulPred.Text = null;
                txtTitulZa.Text = null;
                txtDatumVymazu.Datum = null;
                txtDatumZapisu.Datum = null;
            }
        }

        private void nastavEnabledDoplnkovychPolozek(bool povolit)
        {
            txtKodKraje.Enabled = povolit;
            txtNazevKraje.Enabled = povolit;
            txtKodVUSC.Enabled = povolit;
            txtNazevVUSC.Enabled = povolit;
            txtKodOkresu.Enabled = povolit;
            txtNazevOkresu.Enabled = povolit;
            txtKodORP.Enabled = povolit;
            txtNazevORP.Enabled = povolit;
            txtKodPOU.Enabled = povolit;
            txtNazevPOU.Enabled = povolit;
            txtKodSOP.Enabled = povolit;
            txtNazevSOP.Enabled = povolit;
            txtKodMOP.Enabled = povolit;
            txtNazevMOP.Enabled = povolit;
            txtKodMOMC.Enabled = povolit;
            txtNazevMOMC.Enabled = povolit;
            txtKodCastiObce.Enabled = povolit;
            txtNazevCastiObce.Enabled = povolit;
            txtKodObce.Enabled = povolit;
            txtKodRS.Enabled = povolit;
            txtNazevRS.Enabled = povolit;
            txtNazevObce.Enabled = povolit;
            txtKodNadOkresu.Enabled = povolit;
            txtKodStatusObce.Enabled = povolit;
        }

        protected void txtCisloEvidencni_CYVETOTextChanged(object sender, CYVETO.MileRio.CYVETOTextChangedEventArgs e)
        {
            nastavPovinostCisloPopisne();
        }

        protected void txtCisloPopisne_CYVETOTextChanged(object sender, CYVETO.MileRio.CYVETOTextChangedEventArgs e)
        {
            nastavPovinostCisloPopisne();
        }

        protected void txtPravnickaOsoba_CYVETOTextChanged(object sender, System.EventArgs e)
        {
            nastavPovinostPolozek();
        }

        protected void txtKodStatu_CYVETOTextChanged(object sender, CYVETO.MileRio.CYVETOTextChangedEventArgs e)
        {
            nastavPovinostPolozek();
        }

        protected void txtKodLAU2_CYVETOTextChanged(object sender, CYVETO.MileRio.CYVETOTextChangedEventArgs e)
        {
        }

        protected void nazevObceAPosta_CYVETOTextChanged(object sender, CYVETO.MileRio.CYVETOTextChangedEventArgs e)
        {
        }

        public frmUcastnikIdentifikaceOsob(PraAgenda agenda)    : base(agenda)
        {
            InitializeComponent();
            ReadLookups();
        }

        protected override void setVisibleButtons()
        {
        }

        protected override void DataDoFormu()
        {
            this.txtKodVztahuOsobaUcastnik.Kod = BusObject.KodVztahuOsobaUcastnik.ToString();
            this.txtCStat_id.Key = BusObject.CStat_id.ToString();
            this.txtPravnickaOsoba.Kod = BusObject.PravnickaOsoba.ToString();
            this.txtStatutarniOrgan.Kod = BusObject.StatutarniOrgan.ToString();
            this.txtPoradoveCislo.Hodnota = BusObject.PoradoveCislo.ToString();
            this.txtIc.Text = BusObject.Ic.ToString();
            this.txtIcZahranici.TextBezMasky = BusObject.IcZahranici.ToString();
            this.txtObchodniJmeno.Text = BusObject.ObchodniJmeno.ToString();
            this.txtDic.TextBezMasky = BusObject.Dic.ToString();
            this.txtRodneCislo.TextBezMasky = BusObject.RodneCislo.ToString();
            this.txtDatumNarozeni.Datum = BusObject.DatumNarozeni.ToString();
            this.txtJmeno.Text = BusObject.Jmeno.ToString();
            this.txtPrijmeni.Text = BusObject.Prijmeni.ToString();
            this.txtTitulPred.Text = BusObject.TitulPred.ToString();
            this.txtTitulZa.Text = BusObject.TitulZa.ToString();
            this.txtDatumVzniku.Datum = BusObject.DatumVzniku.ToString();
            this.txtDatumZaniku.Datum = BusObject.DatumZaniku.ToString();
            this.txtDatumZapisu.Datum = BusObject.DatumZapisu.ToString();
            this.txtDatumVymazu.Datum = BusObject.DatumVymazu.ToString();
            this.txtPsc.Key = BusObject.Psc.ToString();
            this.txtDorucovaciPosta.Text = BusObject.DorucovaciPosta.ToString();
            this.txtKodObce.Text = BusObject.KodObce.ToString();
            this.txtNazevObce.Text = BusObject.NazevObce.ToString();
            this.txtUlice.Text = BusObject.Ulice.ToString();
            this.txtCisloPopisne.Hodnota = BusObject.CisloPopisne.ToString();
            this.txtCisloOrientacni.Text = BusObject.CisloOrientacni.ToString();
            this.txtCisloEvidencni.Hodnota = BusObject.CisloEvidencni.ToString();
            this.txtEKodyUzemi_id.Key = BusObject.EKodyUzemi_id.ToString();
            this.txtEKodyPravniForma_id.Key = BusObject.EKodyPravniForma_id.ToString();
            this.txtPodil.Hodnota = BusObject.Podil.ToString();
            this.txtKodKraje.Text = BusObject.KodKraje.ToString();
            this.txtNazevKraje.Text = BusObject.NazevKraje.ToString();
            this.txtKodVUSC.Text = BusObject.KodVUSC.ToString();
            this.txtNazevVUSC.Text = BusObject.NazevVUSC.ToString();
            this.txtKodOkresu.Text = BusObject.KodOkresu.ToString();
            this.txtNazevOkresu.Text = BusObject.NazevOkresu.ToString();
            this.txtKodORP.Text = BusObject.KodORP.ToString();
            this.txtNazevORP.Text = BusObject.NazevORP.ToString();
            this.txtKodPOU.Text = BusObject.KodPOU.ToString();
            this.txtNazevPOU.Text = BusObject.NazevPOU.ToString();
            this.txtKodSOP.Text = BusObject.KodSOP.ToString();
            this.txtNazevSOP.Text = BusObject.NazevSOP.ToString();
            this.txtKodMOP.Text = BusObject.KodMOP.ToString();
            this.txtNazevMOP.Text = BusObject.NazevMOP.ToString();
            this.txtKodMOMC.Text = BusObject.KodMOMC.ToString();
            this.txtNazevMOMC.Text = BusObject.NazevMOMC.ToString();
            this.txtKodCastiObce.Text = BusObject.KodCastiObce.ToString();
            this.txtNazevCastiObce.Text = BusObject.NazevCastiObce.ToString();
            this.txtKodRS.Text = BusObject.KodRS.ToString();
            this.txtNazevRS.Text = BusObject.NazevRS.ToString();
            this.txtKodNadOkresu.Text = BusObject.KodNadOkresu.ToString();
            this.txtKodStatusObce.Text = BusObject.KodStatusObce.ToString();
        }
        
        protected override void DataZFormu()
        {
            BusObject.KodVztahuOsobaUcastnik = this.txtKodVztahuOsobaUcastnik.Kod;
            BusObject.CStat_id = this.txtCStat_id.Key;
            BusObject.PravnickaOsoba = this.txtPravnickaOsoba.Kod;
            BusObject.StatutarniOrgan = this.txtStatutarniOrgan.Kod;
            BusObject.PoradoveCislo = this.txtPoradoveCislo.Hodnota;
            BusObject.Ic = this.txtIc.Text;
            BusObject.IcZahranici = this.txtIcZahranici.TextBezMasky;
            BusObject.ObchodniJmeno = this.txtObchodniJmeno.Text;
            BusObject.Dic = this.txtDic.TextBezMasky;
            BusObject.RodneCislo = this.txtRodneCislo.TextBezMasky;
            BusObject.DatumNarozeni = this.txtDatumNarozeni.Datum;
            BusObject.Jmeno = this.txtJmeno.Text;
            BusObject.Prijmeni = this.txtPrijmeni.Text;
            BusObject.TitulPred = this.txtTitulPred.Text;
            BusObject.TitulZa = this.txtTitulZa.Text;
            BusObject.DatumVzniku = this.txtDatumVzniku.Datum;
            BusObject.DatumZaniku = this.txtDatumZaniku.Datum;
            BusObject.DatumZapisu = this.txtDatumZapisu.Datum;
            BusObject.DatumVymazu = this.txtDatumVymazu.Datum;
            BusObject.Psc = this.txtPsc.Key;
            BusObject.DorucovaciPosta = this.txtDorucovaciPosta.Text;
            BusObject.KodObce = this.txtKodObce.Text;
            BusObject.NazevObce = this.txtNazevObce.Text;
            BusObject.Ulice = this.txtUlice.Text;
            BusObject.CisloPopisne = this.txtCisloPopisne.Hodnota;
            BusObject.CisloOrientacni = this.txtCisloOrientacni.Text;
            BusObject.CisloEvidencni = this.txtCisloEvidencni.Hodnota;
            BusObject.EKodyUzemi_id = this.txtEKodyUzemi_id.Key;
            BusObject.EKodyPravniForma_id = this.txtEKodyPravniForma_id.Key;
            BusObject.Podil = this.txtPodil.Hodnota;
            BusObject.KodKraje = this.txtKodKraje.Text;
            BusObject.NazevKraje = this.txtNazevKraje.Text;
            BusObject.KodVUSC = this.txtKodVUSC.Text;
            BusObject.NazevVUSC = this.txtNazevVUSC.Text;
            BusObject.KodOkresu = this.txtKodOkresu.Text;
            BusObject.NazevOkresu = this.txtNazevOkresu.Text;
            BusObject.KodORP = this.txtKodORP.Text;
            BusObject.NazevORP = this.txtNazevORP.Text;
            BusObject.KodPOU = this.txtKodPOU.Text;
            BusObject.NazevPOU = this.txtNazevPOU.Text;
            BusObject.KodSOP = this.txtKodSOP.Text;
            BusObject.NazevSOP = this.txtNazevSOP.Text;
            BusObject.KodMOP = this.txtKodMOP.Text;
            BusObject.NazevMOP = this.txtNazevMOP.Text;
            BusObject.KodMOMC = this.txtKodMOMC.Text;
            BusObject.NazevMOMC = this.txtNazevMOMC.Text;
            BusObject.KodCastiObce = this.txtKodCastiObce.Text;
            BusObject.NazevCastiObce = this.txtNazevCastiObce.Text;
            BusObject.KodRS = this.txtKodRS.Text;
            BusObject.NazevRS = this.txtNazevRS.Text;
            BusObject.KodNadOkresu = this.txtKodNadOkresu.Text;
            BusObject.KodStatusObce = this.txtKodStatusObce.Text;
        }

        protected override void initRights()
        {
            this.txtKodVztahuOsobaUcastnik.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodVztahuOsobaUcastnik";
            this.txtCStat_id.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_cStat_id";
            this.txtPravnickaOsoba.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_pravnickaOsoba";
            this.txtStatutarniOrgan.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_statutarniOrgan";
            this.txtPoradoveCislo.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_poradoveCislo";
            this.txtIc.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_ic";
            this.txtIcZahranici.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_icZahranici";
            this.txtObchodniJmeno.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_obchodniJmeno";
            this.txtDic.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_dic";
            this.txtRodneCislo.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_rodneCislo";
            this.txtDatumNarozeni.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_datumNarozeni";
            this.txtJmeno.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_jmeno";
            this.txtPrijmeni.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_prijmeni";
            this.txtTitulPred.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_titulPred";
            this.txtTitulZa.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_titulZa";
            this.txtDatumVzniku.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_datumVzniku";
            this.txtDatumZaniku.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_datumZaniku";
            this.txtDatumZapisu.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_datumZapisu";
            this.txtDatumVymazu.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_datumVymazu";
            this.txtPsc.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_psc";
            this.txtDorucovaciPosta.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_dorucovaciPosta";
            this.txtKodObce.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodObce";
            this.txtNazevObce.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevObce";
            this.txtUlice.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_ulice";
            this.txtCisloPopisne.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_cisloPopisne";
            this.txtCisloOrientacni.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_cisloOrientacni";
            this.txtCisloEvidencni.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_cisloEvidencni";
            this.txtEKodyUzemi_id.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_eKodyUzemi_id";
            this.txtEKodyPravniForma_id.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_eKodyPravniForma_id";
            this.txtPodil.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_podil";
            this.txtKodKraje.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodKraje";
            this.txtNazevKraje.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevKraje";
            this.txtKodVUSC.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodVUSC";
            this.txtNazevVUSC.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevVUSC";
            this.txtKodOkresu.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodOkresu";
            this.txtNazevOkresu.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevOkresu";
            this.txtKodORP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodORP";
            this.txtNazevORP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevORP";
            this.txtKodPOU.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodPOU";
            this.txtNazevPOU.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevPOU";
            this.txtKodSOP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodSOP";
            this.txtNazevSOP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevSOP";
            this.txtKodMOP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodMOP";
            this.txtNazevMOP.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevMOP";
            this.txtKodMOMC.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodMOMC";
            this.txtNazevMOMC.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevMOMC";
            this.txtKodCastiObce.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodCastiObce";
            this.txtNazevCastiObce.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevCastiObce";
            this.txtKodRS.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodRS";
            this.txtNazevRS.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_nazevRS";
            this.txtKodNadOkresu.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodNadOkresu";
            this.txtKodStatusObce.GuidProPravo = "isp_eUcastnikIdentifikaceOsob_kodStatusObce";
        }

        protected override void adjustControlsMDA()
        {
            txtKodVztahuOsobaUcastnik.DDItems = new DropDownSeznam("cDOUcastnikIdentifikaceOsob", "kodVztahuOsobaUcastnik");
            txtPravnickaOsoba.DDItems = new DropDownSeznam("DropDown", "SeznamAnoNe");
            txtStatutarniOrgan.DDItems = new DropDownSeznam("DropDown", "SeznamAnoNe");
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/caEDSForm;component/frmucastnikidentifikaceosob.gen_cyveto.xaml", System.UriKind.Relative);

            System.Windows.Application.LoadComponent(this, resourceLocater);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.mainGrid = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
                    return;
                case 2:
                    this.colAuto0 = ((System.Windows.Controls.ColumnDefinition)(target));
                    return;
                case 3:
                    this.colAuto1 = ((System.Windows.Controls.ColumnDefinition)(target));
                    return;
                case 4:
                    this.colAuto2 = ((System.Windows.Controls.ColumnDefinition)(target));
                    return;
                case 5:
                    this.colAuto3 = ((System.Windows.Controls.ColumnDefinition)(target));
                    return;
                case 6:
                    this.lblKodVztahuOsobaUcastnik = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 7:
                    this.txtKodVztahuOsobaUcastnik = ((CYVETO.XAMLControls.Custom.DDItemsComboBox)(target));
                    return;
                case 8:
                    this.lblCStat_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 9:
                    this.wfh_txtCStat_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
                    return;
                case 10:
                    this.txtCStat_id = ((CYVETO.EDS.Ciselniky.CiselnikStat)(target));
                    return;
                case 11:
                    this.lblPravnickaOsoba = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 12:
                    this.txtPravnickaOsoba = ((CYVETO.XAMLControls.Custom.DDItemsComboBox)(target));
                    return;
                case 13:
                    this.lblStatutarniOrgan = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 14:
                    this.txtStatutarniOrgan = ((CYVETO.XAMLControls.Custom.DDItemsComboBox)(target));
                    return;
                case 15:
                    this.lblPoradoveCislo = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 16:
                    this.txtPoradoveCislo = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
                    return;
                case 17:
                    this.lblIc = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 18:
                    this.txtIc = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxICO)(target));
                    return;
                case 19:
                    this.lblIcZahranici = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 20:
                    this.txtIcZahranici = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxMask)(target));
                    return;
                case 21:
                    this.lblObchodniJmeno = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 22:
                    this.txtObchodniJmeno = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxMultiLine)(target));
                    return;
                case 23:
                    this.lblDic = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 24:
                    this.txtDic = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxMask)(target));
                    return;
                case 25:
                    this.lblRodneCislo = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 26:
                    this.txtRodneCislo = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxMask)(target));
                    return;
                case 27:
                    this.lblDatumNarozeni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 28:
                    this.txtDatumNarozeni = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
                    return;
                case 29:
                    this.lblJmeno = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 30:
                    this.txtJmeno = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 31:
                    this.lblPrijmeni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 32:
                    this.txtPrijmeni = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 33:
                    this.lblTitulPred = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 34:
                    this.txtTitulPred = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 35:
                    this.lblTitulZa = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 36:
                    this.txtTitulZa = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 37:
                    this.lblDatumVzniku = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 38:
                    this.txtDatumVzniku = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
                    return;
                case 39:
                    this.lblDatumZaniku = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 40:
                    this.txtDatumZaniku = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
                    return;
                case 41:
                    this.lblDatumZapisu = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 42:
                    this.txtDatumZapisu = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
                    return;
                case 43:
                    this.lblDatumVymazu = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 44:
                    this.txtDatumVymazu = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
                    return;
                case 45:
                    this.lblPsc = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 46:
                    this.txtPsc = ((CYVETO.SpolCiselniky.EDS.CiselnikEDS_PSC_WPF)(target));
                    return;
                case 47:
                    this.lblDorucovaciPosta = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 48:
                    this.txtDorucovaciPosta = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 49:
                    this.lblKodObce = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 50:
                    this.txtKodObce = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 51:
                    this.lblNazevObce = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 52:
                    this.txtNazevObce = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 53:
                    this.lblUlice = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 54:
                    this.txtUlice = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 55:
                    this.lblCisloPopisne = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 56:
                    this.txtCisloPopisne = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
                    return;
                case 57:
                    this.lblCisloOrientacni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 58:
                    this.txtCisloOrientacni = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 59:
                    this.lblCisloEvidencni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 60:
                    this.txtCisloEvidencni = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
                    return;
                case 61:
                    this.lblEKodyUzemi_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 62:
                    this.txtEKodyUzemi_id = ((CYVETO.SpolCiselniky.EDS.CiselnikKodyUzemiWPF)(target));
                    return;
                case 63:
                    this.lblEKodyPravniForma_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 64:
                    this.txtEKodyPravniForma_id = ((CYVETO.SpolCiselniky.EDS.CiselnikKodyPravniFormaWPF)(target));
                    return;
                case 65:
                    this.lblPodil = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 66:
                    this.txtPodil = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDecimal)(target));
                    return;
                case 67:
                    this.txt = ((CYVETO.XAMLControls.Basic.CYVETOLine)(target));
                    return;
                case 68:
                    this.lblKodKraje = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 69:
                    this.txtKodKraje = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 70:
                    this.lblNazevKraje = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 71:
                    this.txtNazevKraje = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 72:
                    this.lblKodVUSC = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 73:
                    this.txtKodVUSC = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 74:
                    this.lblNazevVUSC = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 75:
                    this.txtNazevVUSC = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 76:
                    this.lblKodOkresu = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 77:
                    this.txtKodOkresu = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 78:
                    this.lblNazevOkresu = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 79:
                    this.txtNazevOkresu = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 80:
                    this.lblKodORP = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 81:
                    this.txtKodORP = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 82:
                    this.lblNazevORP = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 83:
                    this.txtNazevORP = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 84:
                    this.lblKodPOU = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 85:
                    this.txtKodPOU = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 86:
                    this.lblNazevPOU = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 87:
                    this.txtNazevPOU = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 88:
                    this.lblKodSOP = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 89:
                    this.txtKodSOP = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 90:
                    this.lblNazevSOP = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 91:
                    this.txtNazevSOP = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 92:
                    this.lblKodMOP = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 93:
                    this.txtKodMOP = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 94:
                    this.lblNazevMOP = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 95:
                    this.txtNazevMOP = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 96:
                    this.lblKodMOMC = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 97:
                    this.txtKodMOMC = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 98:
                    this.lblNazevMOMC = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 99:
                    this.txtNazevMOMC = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 100:
                    this.lblKodCastiObce = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 101:
                    this.txtKodCastiObce = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 102:
                    this.lblNazevCastiObce = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 103:
                    this.txtNazevCastiObce = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 104:
                    this.lblKodRS = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 105:
                    this.txtKodRS = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 106:
                    this.lblNazevRS = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 107:
                    this.txtNazevRS = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 108:
                    this.lblKodNadOkresu = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 109:
                    this.txtKodNadOkresu = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
                case 110:
                    this.lblKodStatusObce = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                    return;
                case 111:
                    this.txtKodStatusObce = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
                    return;
            }
            this._contentLoaded = true;
        }
    }
}
