using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Forms;

using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.MileRio;

using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.BasicForms;


namespace CYVETO.EDS.Akce {
    /// <summary>
    /// panelProjekt
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class panelProjekt : CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<cProjekt>, CYVETO.WinControls.Interfaces.IDetailForm, System.Windows.Markup.IComponentConnector {
        
        internal CYVETO.XAMLControls.Basic.CYVETOGrid mainGrid;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKodyka_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtKodyka_id;
        
        internal CYVETO.EDS.Ciselniky.CiselnikKodyKa txtKodyka_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyPrioritaProjektu_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtEKodyPrioritaProjektu_id;
        
        internal CYVETO.EDS.Ciselniky.ciselnikKodyPrioritaProjektu txtEKodyPrioritaProjektu_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyFunkceStatu_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtEKodyFunkceStatu_id;
        
        internal CYVETO.EDS.Ciselniky.CiselnikKodyFunkceStatuTree txtEKodyFunkceStatu_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyCinnosti_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtEKodyCinnosti_id;
        
        internal CYVETO.EDS.Ciselniky.CiselnikKodyCinnost txtEKodyCinnosti_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloZadosti;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloZadosti;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloEDS;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloEDS;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblStrukturalniFond;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtStrukturalniFond;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblRok;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxInt txtRok;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPriorita;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtPriorita;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPrioritaII;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtPrioritaII;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblTrankap_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtTrankap_id;
        
        internal CYVETO.EDS.Ciselniky.CiselnikKodyKa txtTrankap_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblTranStredisko_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtTranStredisko_id;
        
        internal CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS txtTranStredisko_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazev;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazev;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblUlice;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtUlice;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloEvidencni;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloEvidencni;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloPopisne;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloPopisne;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloOrientacni;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloOrientacni;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblObec;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtObec;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDorucovaciPosta;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtDorucovaciPosta;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyUzemi_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtEKodyUzemi_id;
        
        internal CYVETO.EDS.Ciselniky.CiselnikKodyUzemi txtEKodyUzemi_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblLinie;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtLinie;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPsc;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtPsc;
        
        internal CYVETO.EDS.Ciselniky.ciselnikPSC txtPsc;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCStat_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtCStat_id;
        
        internal CYVETO.EDS.Ciselniky.CiselnikStat txtCStat_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblFormaDotace;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtFormaDotace;
        
        internal CYVETO.EDS.Ciselniky.DDFormaDotace txtFormaDotace;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDatumVypracovani;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDate txtDatumVypracovani;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDatumZapisu;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDate txtDatumZapisu;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblVypracoval;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtVypracoval;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblVstupNaZaklade;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtVstupNaZaklade;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblIndividualni;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtIndividualni;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodySKP_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtEKodySKP_id;
        
        internal CYVETO.EDS.Ciselniky.CiselnikKoduKSDTree txtEKodySKP_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblVychoziRokIndikatoru;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxInt txtVychoziRokIndikatoru;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCilovyRokIndikatoru;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxInt txtCilovyRokIndikatoru;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCStredisko_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtCStredisko_id;
        
        internal CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS txtCStredisko_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCMena_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtCMena_id;
        
        internal CYVETO.EDS.Ciselniky.CiselnikMena txtCMena_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKurzPrijeti;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDecimal txtKurzPrijeti;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDeMinimis;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtDeMinimis;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyTypuProjektu_id;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtEKodyTypuProjektu_id;
        
        internal CYVETO.EDS.Ciselniky.CiselnikKodyTypyProjektuVazba txtEKodyTypuProjektu_id;
        
        private bool _contentLoaded;
        
        protected override void AddEventsToControls() {
            base.AddEventsToControls();
            this.txtKodyka_id.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.txtKodyka_id_AfterKeyChangeEvent);
        }
        
        protected override void AfterDataDoFormu(CYVETO.XAMLControls.BasicForms.DataDoFormuPoAkciEnum poAkci) {
            base.AfterDataDoFormu(poAkci);
            this.profiltrujCinnosti(this.txtKodyka_id.Key);
        }
        
        private void txtKodyka_id_AfterKeyChangeEvent(object sender, string newKey) {
            this.profiltrujCinnosti(newKey);
        }
        
        private void profiltrujCinnosti(string idKapitoly) {
            if ((this.txtEKodyCinnosti_id.CurrentDataView != null)) {
                if ((idKapitoly != null)) {
                    this.txtEKodyCinnosti_id.CurrentDataView.RowFilter = (this.txtEKodyCinnosti_id.VratRowFilter() + (" and eKodyKapitola_id = \'" 
                                +(idKapitoly.Replace("\'", "\'\'") + "\'")));
                }
                else {
                    this.txtEKodyCinnosti_id.CurrentDataView.RowFilter = (this.txtEKodyCinnosti_id.VratRowFilter() + " and 1=0 ");
                }
            }
        }
        
        public panelProjekt(CYVETO.MileRio.PraAgenda agenda) : 
                base(agenda) {
            this.InitializeComponent();
            ReadLookups();
        }
        
        protected override void setVisibleButtons() {
        }
        
        protected override void DataDoFormu() {
            this.txtKodyka_id.Text = base.BusObject.EKodyKapitola_id.ToString();
            this.txtEKodyPrioritaProjektu_id.Text = base.BusObject.EKodyPrioritaProjektu_id.ToString();
            this.txtEKodyFunkceStatu_id.Text = base.BusObject.EKodyFunkceStatu_id.ToString();
            this.txtEKodyCinnosti_id.Text = base.BusObject.EKodyCinnost_id.ToString();
            this.txtCisloZadosti.Text = base.BusObject.CisloZadosti.ToString();
            this.txtCisloEDS.Text = base.BusObject.CisloEDS.ToString();
            this.txtStrukturalniFond.Text = base.BusObject.StrukturalniFond.ToString();
            this.txtRok.Hodnota = ((CYVETO.MileRio.DBInt)(base.BusObject.Rok.ToString()));
            this.txtPriorita.Text = base.BusObject.Priorita.ToString();
            this.txtPrioritaII.Text = base.BusObject.PrioritaII.ToString();
            this.txtTrankap_id.Text = base.BusObject.EKodyKapitola_id_trankap.ToString();
            this.txtTranStredisko_id.Text = base.BusObject.CStredisko_id_trankap.ToString();
            this.txtNazev.Text = base.BusObject.Nazev.ToString();
            this.txtUlice.Text = base.BusObject.Ulice.ToString();
            this.txtCisloEvidencni.Text = base.BusObject.CisloEvidencni.ToString();
            this.txtCisloPopisne.Text = base.BusObject.CisloPopisne.ToString();
            this.txtCisloOrientacni.Text = base.BusObject.CisloOrientacni.ToString();
            this.txtObec.Text = base.BusObject.Obec.ToString();
            this.txtDorucovaciPosta.Text = base.BusObject.DorucovaciPosta.ToString();
            this.txtEKodyUzemi_id.Text = base.BusObject.EKodyUzemi_id.ToString();
            this.txtLinie.Text = base.BusObject.Linie.ToString();
            this.txtPsc.Text = base.BusObject.Psc.ToString();
            this.txtCStat_id.Text = base.BusObject.CStat_id.ToString();
            this.txtFormaDotace.Text = base.BusObject.FormaDotace.ToString();
            this.txtDatumVypracovani.Datum = ((CYVETO.MileRio.DBDateTime)(base.BusObject.DatumVypracovani.ToString()));
            this.txtDatumZapisu.Datum = ((CYVETO.MileRio.DBDateTime)(base.BusObject.DatumZapisu.ToString()));
            this.txtVypracoval.Text = base.BusObject.Vypracoval.ToString();
            this.txtVstupNaZaklade.Text = base.BusObject.VstupNaZaklade.ToString();
            this.txtIndividualni.Text = base.BusObject.Individualni.ToString();
            this.txtEKodySKP_id.Text = base.BusObject.EKodySKP_id.ToString();
            this.txtVychoziRokIndikatoru.Hodnota = ((CYVETO.MileRio.DBInt)(base.BusObject.VychoziRokIndikatoru.ToString()));
            this.txtCilovyRokIndikatoru.Hodnota = ((CYVETO.MileRio.DBInt)(base.BusObject.CilovyRokIndikatoru.ToString()));
            this.txtCStredisko_id.Text = base.BusObject.CStredisko_id.ToString();
            this.txtCMena_id.Text = base.BusObject.CMena_id.ToString();
            this.txtKurzPrijeti.Hodnota = ((CYVETO.MileRio.DBDecimal)(base.BusObject.KurzPrijeti.ToString()));
            this.txtDeMinimis.Text = base.BusObject.DeMinimis.ToString();
            this.txtEKodyTypuProjektu_id.Text = base.BusObject.EKodyTypuProjektu_id.ToString();
        }
        
        protected override void DataZFormu() {
            base.BusObject.EKodyKapitola_id = ((CYVETO.MileRio.DBGuid)(this.txtKodyka_id.Text));
            base.BusObject.EKodyPrioritaProjektu_id = ((CYVETO.MileRio.DBGuid)(this.txtEKodyPrioritaProjektu_id.Text));
            base.BusObject.EKodyFunkceStatu_id = ((CYVETO.MileRio.DBGuid)(this.txtEKodyFunkceStatu_id.Text));
            base.BusObject.EKodyCinnost_id = ((CYVETO.MileRio.DBGuid)(this.txtEKodyCinnosti_id.Text));
            base.BusObject.CisloZadosti = ((CYVETO.MileRio.DBString)(this.txtCisloZadosti.Text));
            base.BusObject.CisloEDS = ((CYVETO.MileRio.DBString)(this.txtCisloEDS.Text));
            base.BusObject.StrukturalniFond = ((CYVETO.MileRio.DBString)(this.txtStrukturalniFond.Text));
            base.BusObject.Rok = this.txtRok.Hodnota;
            base.BusObject.Priorita = ((CYVETO.MileRio.DBString)(this.txtPriorita.Text));
            base.BusObject.PrioritaII = ((CYVETO.MileRio.DBString)(this.txtPrioritaII.Text));
            base.BusObject.EKodyKapitola_id_trankap = ((CYVETO.MileRio.DBGuid)(this.txtTrankap_id.Text));
            base.BusObject.CStredisko_id_trankap = ((CYVETO.MileRio.DBGuid)(this.txtTranStredisko_id.Text));
            base.BusObject.Nazev = ((CYVETO.MileRio.DBString)(this.txtNazev.Text));
            base.BusObject.Ulice = ((CYVETO.MileRio.DBString)(this.txtUlice.Text));
            base.BusObject.CisloEvidencni = ((CYVETO.MileRio.DBString)(this.txtCisloEvidencni.Text));
            base.BusObject.CisloPopisne = ((CYVETO.MileRio.DBString)(this.txtCisloPopisne.Text));
            base.BusObject.CisloOrientacni = ((CYVETO.MileRio.DBString)(this.txtCisloOrientacni.Text));
            base.BusObject.Obec = ((CYVETO.MileRio.DBString)(this.txtObec.Text));
            base.BusObject.DorucovaciPosta = ((CYVETO.MileRio.DBString)(this.txtDorucovaciPosta.Text));
            base.BusObject.EKodyUzemi_id = ((CYVETO.MileRio.DBGuid)(this.txtEKodyUzemi_id.Text));
            base.BusObject.Linie = ((CYVETO.MileRio.DBString)(this.txtLinie.Text));
            base.BusObject.Psc = ((CYVETO.MileRio.DBString)(this.txtPsc.Text));
            base.BusObject.CStat_id = ((CYVETO.MileRio.DBGuid)(this.txtCStat_id.Text));
            base.BusObject.FormaDotace = ((CYVETO.MileRio.DBString)(this.txtFormaDotace.Text));
            base.BusObject.DatumVypracovani = this.txtDatumVypracovani.Datum;
            base.BusObject.DatumZapisu = this.txtDatumZapisu.Datum;
            base.BusObject.Vypracoval = ((CYVETO.MileRio.DBString)(this.txtVypracoval.Text));
            base.BusObject.VstupNaZaklade = ((CYVETO.MileRio.DBString)(this.txtVstupNaZaklade.Text));
            base.BusObject.Individualni = ((CYVETO.MileRio.DBString)(this.txtIndividualni.Text));
            base.BusObject.EKodySKP_id = ((CYVETO.MileRio.DBGuid)(this.txtEKodySKP_id.Text));
            base.BusObject.VychoziRokIndikatoru = this.txtVychoziRokIndikatoru.Hodnota;
            base.BusObject.CilovyRokIndikatoru = this.txtCilovyRokIndikatoru.Hodnota;
            base.BusObject.CStredisko_id = ((CYVETO.MileRio.DBGuid)(this.txtCStredisko_id.Text));
            base.BusObject.CMena_id = ((CYVETO.MileRio.DBGuid)(this.txtCMena_id.Text));
            base.BusObject.KurzPrijeti = this.txtKurzPrijeti.Hodnota;
            base.BusObject.DeMinimis = ((CYVETO.MileRio.DBString)(this.txtDeMinimis.Text));
            base.BusObject.EKodyTypuProjektu_id = ((CYVETO.MileRio.DBGuid)(this.txtEKodyTypuProjektu_id.Text));
        }
        
        protected override void initRights() {
            this.txtKodyka_id.GuidProPravo = "isp_eProjekt_eKodyKapitola_id";
            this.txtEKodyPrioritaProjektu_id.GuidProPravo = "isp_eProjekt_eKodyPrioritaProjektu_id";
            this.txtEKodyFunkceStatu_id.GuidProPravo = "isp_eProjekt_eKodyFunkceStatu_id";
            this.txtEKodyCinnosti_id.GuidProPravo = "isp_eProjekt_eKodyCinnost_id";
            this.txtCisloZadosti.GuidProPravo = "isp_eProjekt_cisloZadosti";
            this.txtCisloEDS.GuidProPravo = "isp_eProjekt_cisloEDS";
            this.txtStrukturalniFond.GuidProPravo = "isp_eProjekt_strukturalniFond";
            this.txtRok.GuidProPravo = "isp_eProjekt_rok";
            this.txtPriorita.GuidProPravo = "isp_eProjekt_priorita";
            this.txtPrioritaII.GuidProPravo = "isp_eProjekt_prioritaII";
            this.txtTrankap_id.GuidProPravo = "isp_eProjekt_eKodyKapitola_id_trankap";
            this.txtTranStredisko_id.GuidProPravo = "isp_eProjekt_cStredisko_id_trankap";
            this.txtNazev.GuidProPravo = "isp_eProjekt_nazev";
            this.txtUlice.GuidProPravo = "isp_eProjekt_ulice";
            this.txtCisloEvidencni.GuidProPravo = "isp_eProjekt_cisloEvidencni";
            this.txtCisloPopisne.GuidProPravo = "isp_eProjekt_cisloPopisne";
            this.txtCisloOrientacni.GuidProPravo = "isp_eProjekt_cisloOrientacni";
            this.txtObec.GuidProPravo = "isp_eProjekt_obec";
            this.txtDorucovaciPosta.GuidProPravo = "isp_eProjekt_dorucovaciPosta";
            this.txtEKodyUzemi_id.GuidProPravo = "isp_eProjekt_eKodyUzemi_id";
            this.txtLinie.GuidProPravo = "isp_eProjekt_linie";
            this.txtPsc.GuidProPravo = "isp_eProjekt_psc";
            this.txtCStat_id.GuidProPravo = "isp_eProjekt_cStat_id";
            this.txtFormaDotace.GuidProPravo = "isp_eProjekt_formaDotace";
            this.txtDatumVypracovani.GuidProPravo = "isp_eProjekt_datumVypracovani";
            this.txtDatumZapisu.GuidProPravo = "isp_eProjekt_datumZapisu";
            this.txtVypracoval.GuidProPravo = "isp_eProjekt_vypracoval";
            this.txtVstupNaZaklade.GuidProPravo = "isp_eProjekt_vstupNaZaklade";
            this.txtIndividualni.GuidProPravo = "isp_eProjekt_individualni";
            this.txtEKodySKP_id.GuidProPravo = "isp_eProjekt_eKodySKP_id";
            this.txtVychoziRokIndikatoru.GuidProPravo = "isp_eProjekt_vychoziRokIndikatoru";
            this.txtCilovyRokIndikatoru.GuidProPravo = "isp_eProjekt_cilovyRokIndikatoru";
            this.txtCStredisko_id.GuidProPravo = "isp_eProjekt_cStredisko_id";
            this.txtCMena_id.GuidProPravo = "isp_eProjekt_cMena_id";
            this.txtKurzPrijeti.GuidProPravo = "isp_eProjekt_kurzPrijeti";
            this.txtDeMinimis.GuidProPravo = "isp_eProjekt_deMinimis";
            this.txtEKodyTypuProjektu_id.GuidProPravo = "isp_eProjekt_eKodyTypuProjektu_id";
        }
        
        protected override void adjustControlsMDA() {
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/caEDSForm;component/panelprojekt.gen_cyveto.xaml", System.UriKind.Relative);
            

            System.Windows.Application.LoadComponent(this, resourceLocater);
            
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.mainGrid = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 2:
            this.lblKodyka_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 3:
            this.wfh_txtKodyka_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 4:
            this.txtKodyka_id = ((CYVETO.EDS.Ciselniky.CiselnikKodyKa)(target));
            return;
            case 5:
            this.lblEKodyPrioritaProjektu_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 6:
            this.wfh_txtEKodyPrioritaProjektu_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 7:
            this.txtEKodyPrioritaProjektu_id = ((CYVETO.EDS.Ciselniky.ciselnikKodyPrioritaProjektu)(target));
            return;
            case 8:
            this.lblEKodyFunkceStatu_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 9:
            this.wfh_txtEKodyFunkceStatu_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 10:
            this.txtEKodyFunkceStatu_id = ((CYVETO.EDS.Ciselniky.CiselnikKodyFunkceStatuTree)(target));
            return;
            case 11:
            this.lblEKodyCinnosti_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 12:
            this.wfh_txtEKodyCinnosti_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 13:
            this.txtEKodyCinnosti_id = ((CYVETO.EDS.Ciselniky.CiselnikKodyCinnost)(target));
            return;
            case 14:
            this.lblCisloZadosti = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 15:
            this.txtCisloZadosti = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 16:
            this.lblCisloEDS = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 17:
            this.txtCisloEDS = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 18:
            this.lblStrukturalniFond = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 19:
            this.txtStrukturalniFond = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 20:
            this.lblRok = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 21:
            this.txtRok = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
            return;
            case 22:
            this.lblPriorita = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 23:
            this.txtPriorita = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 24:
            this.lblPrioritaII = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 25:
            this.txtPrioritaII = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 26:
            this.lblTrankap_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 27:
            this.wfh_txtTrankap_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 28:
            this.txtTrankap_id = ((CYVETO.EDS.Ciselniky.CiselnikKodyKa)(target));
            return;
            case 29:
            this.lblTranStredisko_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 30:
            this.wfh_txtTranStredisko_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 31:
            this.txtTranStredisko_id = ((CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS)(target));
            return;
            case 32:
            this.lblNazev = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 33:
            this.txtNazev = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 34:
            this.lblUlice = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 35:
            this.txtUlice = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 36:
            this.lblCisloEvidencni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 37:
            this.txtCisloEvidencni = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 38:
            this.lblCisloPopisne = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 39:
            this.txtCisloPopisne = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 40:
            this.lblCisloOrientacni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 41:
            this.txtCisloOrientacni = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 42:
            this.lblObec = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 43:
            this.txtObec = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 44:
            this.lblDorucovaciPosta = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 45:
            this.txtDorucovaciPosta = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 46:
            this.lblEKodyUzemi_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 47:
            this.wfh_txtEKodyUzemi_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 48:
            this.txtEKodyUzemi_id = ((CYVETO.EDS.Ciselniky.CiselnikKodyUzemi)(target));
            return;
            case 49:
            this.lblLinie = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 50:
            this.txtLinie = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 51:
            this.lblPsc = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 52:
            this.wfh_txtPsc = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 53:
            this.txtPsc = ((CYVETO.EDS.Ciselniky.ciselnikPSC)(target));
            return;
            case 54:
            this.lblCStat_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 55:
            this.wfh_txtCStat_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 56:
            this.txtCStat_id = ((CYVETO.EDS.Ciselniky.CiselnikStat)(target));
            return;
            case 57:
            this.lblFormaDotace = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 58:
            this.wfh_txtFormaDotace = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 59:
            this.txtFormaDotace = ((CYVETO.EDS.Ciselniky.DDFormaDotace)(target));
            return;
            case 60:
            this.lblDatumVypracovani = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 61:
            this.txtDatumVypracovani = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
            return;
            case 62:
            this.lblDatumZapisu = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 63:
            this.txtDatumZapisu = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
            return;
            case 64:
            this.lblVypracoval = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 65:
            this.txtVypracoval = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 66:
            this.lblVstupNaZaklade = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 67:
            this.txtVstupNaZaklade = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 68:
            this.lblIndividualni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 69:
            this.txtIndividualni = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 70:
            this.lblEKodySKP_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 71:
            this.wfh_txtEKodySKP_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 72:
            this.txtEKodySKP_id = ((CYVETO.EDS.Ciselniky.CiselnikKoduKSDTree)(target));
            return;
            case 73:
            this.lblVychoziRokIndikatoru = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 74:
            this.txtVychoziRokIndikatoru = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
            return;
            case 75:
            this.lblCilovyRokIndikatoru = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 76:
            this.txtCilovyRokIndikatoru = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
            return;
            case 77:
            this.lblCStredisko_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 78:
            this.wfh_txtCStredisko_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 79:
            this.txtCStredisko_id = ((CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS)(target));
            return;
            case 80:
            this.lblCMena_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 81:
            this.wfh_txtCMena_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 82:
            this.txtCMena_id = ((CYVETO.EDS.Ciselniky.CiselnikMena)(target));
            return;
            case 83:
            this.lblKurzPrijeti = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 84:
            this.txtKurzPrijeti = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDecimal)(target));
            return;
            case 85:
            this.lblDeMinimis = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 86:
            this.txtDeMinimis = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 87:
            this.lblEKodyTypuProjektu_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 88:
            this.wfh_txtEKodyTypuProjektu_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 89:
            this.txtEKodyTypuProjektu_id = ((CYVETO.EDS.Ciselniky.CiselnikKodyTypyProjektuVazba)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
