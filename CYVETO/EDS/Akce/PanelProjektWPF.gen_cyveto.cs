namespace CYVETO.EDS.Akce {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using CYVETO.SpolCiselniky.EDS;
    using CYVETO.SpolCiselniky.GC;
    using CYVETO.XAMLControls;
    using CYVETO.XAMLControls.Basic;
    using CYVETO.XAMLControls.Custom;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class PanelProjektWPF : CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<CYVETO.EDS.Akce.cProjekt>, CYVETO.WinControls.Interfaces.IDetailForm, System.Windows.Markup.IComponentConnector {
        
        internal CYVETO.XAMLControls.Basic.CYVETOGrid mainGrid;
        
        internal System.Windows.Controls.ColumnDefinition colAuto0;
        
        internal CYVETO.XAMLControls.Basic.CYVETOGroupBox groupBoxgb1;
        
        internal CYVETO.XAMLControls.Basic.CYVETOGrid gb1;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyKapitola_id;
        
        internal CYVETO.SpolCiselniky.EDS.CiselnikKodyKapitolaWPF txtEKodyKapitola_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyTypuProjektu_id;
        
        internal CYVETO.SpolCiselniky.EDS.CiselnikKodyTypuProjektuVazbaWPF txtEKodyTypuProjektu_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCStredisko_id;
        
        internal CYVETO.SpolCiselniky.RZ.CiselnikStrediskoEDSWPF txtCStredisko_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyPrioritaProjektu_id;
        
        internal CYVETO.SpolCiselniky.EDS.CiselnikKodyPrioritaProjektuWPF txtEKodyPrioritaProjektu_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyFunkceStatu_id;
        
        internal CYVETO.SpolCiselniky.EDS.CiselnikKodyFunkceStatuWPF txtEKodyFunkceStatu_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPriorita;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtPriorita;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyCinnost_id;
        
        internal CYVETO.SpolCiselniky.EDS.CiselnikKodyCinnostWPF txtEKodyCinnost_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPrioritaII;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtPrioritaII;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDotacniTitul;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtDotacniTitul;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyKapitola_id1;
        
        internal CYVETO.SpolCiselniky.EDS.CiselnikKodyKapitolaWPF txtEKodyKapitola_id1;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloZadosti;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloZadosti;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCStredisko_id1;
        
        internal CYVETO.SpolCiselniky.RZ.CiselnikStrediskoEDSWPF txtCStredisko_id1;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloEDS;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloEDS;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblStrukturalniFond;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtStrukturalniFond;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblNazev;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtNazev;
        
        internal CYVETO.XAMLControls.Basic.CYVETOGroupBox groupBoxtxt11;
        
        internal CYVETO.XAMLControls.Basic.CYVETOGrid txt11;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCStat_id;
        
        internal CYVETO.SpolCiselniky.GC.CiselnikStatWPF txtCStat_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblUlice;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtUlice;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyUzemi_id;
        
        internal CYVETO.SpolCiselniky.EDS.CiselnikKodyUzemiWPF txtEKodyUzemi_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOGrid CislaAdresy;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloPopisne;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloPopisne;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloEvidencni;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloEvidencni;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloOrientacni;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloOrientacni;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPsc;
        
        internal CYVETO.SpolCiselniky.EDS.CiselnikEDS_PSC_WPF txtPsc;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblObec;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtObec;
        
        internal CYVETO.XAMLControls.Basic.CYVETOGrid txtLinieSt;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblLinie;
        
        internal CYVETO.XAMLControls.Custom.CYVETOCheckBoxAnoNe txtLinie;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDorucovaciPosta;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtDorucovaciPosta;
        
        internal CYVETO.XAMLControls.Basic.CYVETOGroupBox groupBoxtxt2;
        
        internal CYVETO.XAMLControls.Basic.CYVETOGrid txt2;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblFormaDotace;
        
        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtFormaDotace;
        
        internal CYVETO.EDS.Ciselniky.DDFormaDotace txtFormaDotace;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblVychoziRokIndikatoru;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxInt txtVychoziRokIndikatoru;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCilovyRokIndikatoru;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxInt txtCilovyRokIndikatoru;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCRSPKodyZaznamovaJednotka_id;
        
        internal CYVETO.SpolCiselniky.IS.CiselnikRSPKodyZaznamovaJednotkaWPF txtCRSPKodyZaznamovaJednotka_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblZacatek;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxInt txtZacatek;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKonec;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxInt txtKonec;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodySKP_id;
        
        internal CYVETO.SpolCiselniky.EDS.CiselnikKodySKPWPF txtEKodySKP_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblRok;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxInt txtRok;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblVstupNaZaklade;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtVstupNaZaklade;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDatumVypracovani;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDate txtDatumVypracovani;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDatumZapisu;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDate txtDatumZapisu;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblVypracoval;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtVypracoval;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblIndividualni;
        
        internal CYVETO.XAMLControls.Custom.CYVETOCheckBoxAnoNe txtIndividualni;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDeMinimis;
        
        internal CYVETO.XAMLControls.Custom.CYVETOCheckBoxAnoNe txtDeMinimis;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCMena_id;
        
        internal CYVETO.SpolCiselniky.GC.CiselnikMenaWPF txtCMena_id;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKurzPrijeti;
        
        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDecimal txtKurzPrijeti;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel txt;
        
        internal CYVETO.XAMLControls.Basic.CYVETOLabel txt12;
        
        private bool _contentLoaded;
        
        /// <summary>
        /// PanelProjektWPF
        /// </summary>
        public PanelProjektWPF(CYVETO.MileRio.PraAgenda agenda) : 
                base(agenda) {
            this.InitializeComponent();
            
            #line 89 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.ReadLookups();
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// setVisibleButtons
        /// </summary>
        protected override void setVisibleButtons() {
            
            #line 92 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// DataDoFormu
        /// </summary>
        protected override void DataDoFormu() {
            
            #line 99 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtCStat_id)).Key = base.BusObject.CStat_id.ToString();
            
            #line default
            #line hidden
            
            #line 100 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.WinControls.Custom.DropDownComboBox)(this.txtFormaDotace)).Kod = base.BusObject.FormaDotace.ToString();
            
            #line default
            #line hidden
            
            #line 101 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtLinie.SSWMDAHodnota = base.BusObject.Linie.ToString();
            
            #line default
            #line hidden
            
            #line 102 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtCisloPopisne.Text = base.BusObject.CisloPopisne.ToString();
            
            #line default
            #line hidden
            
            #line 103 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyKapitola_id)).Key = base.BusObject.EKodyKapitola_id.ToString();
            
            #line default
            #line hidden
            
            #line 104 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtCisloEvidencni.Text = base.BusObject.CisloEvidencni.ToString();
            
            #line default
            #line hidden
            
            #line 105 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtCisloOrientacni.Text = base.BusObject.CisloOrientacni.ToString();
            
            #line default
            #line hidden
            
            #line 106 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtVychoziRokIndikatoru.Hodnota = ((CYVETO.MileRio.DBInt)(base.BusObject.VychoziRokIndikatoru.ToString()));
            
            #line default
            #line hidden
            
            #line 107 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyTypuProjektu_id)).Key = base.BusObject.EKodyTypuProjektu_id.ToString();
            
            #line default
            #line hidden
            
            #line 108 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtUlice.Text = base.BusObject.Ulice.ToString();
            
            #line default
            #line hidden
            
            #line 109 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtCilovyRokIndikatoru.Hodnota = ((CYVETO.MileRio.DBInt)(base.BusObject.CilovyRokIndikatoru.ToString()));
            
            #line default
            #line hidden
            
            #line 110 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtCRSPKodyZaznamovaJednotka_id)).Key = base.BusObject.CRSPKodyZaznamovaJednotka_id.ToString();
            
            #line default
            #line hidden
            
            #line 111 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtCStredisko_id)).Key = base.BusObject.CStredisko_id.ToString();
            
            #line default
            #line hidden
            
            #line 112 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyUzemi_id)).Key = base.BusObject.EKodyUzemi_id.ToString();
            
            #line default
            #line hidden
            
            #line 113 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyPrioritaProjektu_id)).Key = base.BusObject.EKodyPrioritaProjektu_id.ToString();
            
            #line default
            #line hidden
            
            #line 114 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtZacatek.Hodnota = ((CYVETO.MileRio.DBInt)(base.BusObject.Zacatek.ToString()));
            
            #line default
            #line hidden
            
            #line 115 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtKonec.Hodnota = ((CYVETO.MileRio.DBInt)(base.BusObject.Konec.ToString()));
            
            #line default
            #line hidden
            
            #line 116 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtPsc)).Key = base.BusObject.Psc.ToString();
            
            #line default
            #line hidden
            
            #line 117 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyFunkceStatu_id)).Key = base.BusObject.EKodyFunkceStatu_id.ToString();
            
            #line default
            #line hidden
            
            #line 118 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodySKP_id)).Key = base.BusObject.EKodySKP_id.ToString();
            
            #line default
            #line hidden
            
            #line 119 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtObec.Text = base.BusObject.Obec.ToString();
            
            #line default
            #line hidden
            
            #line 120 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtPriorita.Text = base.BusObject.Priorita.ToString();
            
            #line default
            #line hidden
            
            #line 121 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtRok.Hodnota = ((CYVETO.MileRio.DBInt)(base.BusObject.Rok.ToString()));
            
            #line default
            #line hidden
            
            #line 122 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtVstupNaZaklade.Text = base.BusObject.VstupNaZaklade.ToString();
            
            #line default
            #line hidden
            
            #line 123 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtDorucovaciPosta.Text = base.BusObject.DorucovaciPosta.ToString();
            
            #line default
            #line hidden
            
            #line 124 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyCinnost_id)).Key = base.BusObject.EKodyCinnost_id.ToString();
            
            #line default
            #line hidden
            
            #line 125 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtPrioritaII.Text = base.BusObject.PrioritaII.ToString();
            
            #line default
            #line hidden
            
            #line 126 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtDatumVypracovani.Datum = ((CYVETO.MileRio.DBDateTime)(base.BusObject.DatumVypracovani.ToString()));
            
            #line default
            #line hidden
            
            #line 127 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtDatumZapisu.Datum = ((CYVETO.MileRio.DBDateTime)(base.BusObject.DatumZapisu.ToString()));
            
            #line default
            #line hidden
            
            #line 128 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtVypracoval.Text = base.BusObject.Vypracoval.ToString();
            
            #line default
            #line hidden
            
            #line 129 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtIndividualni.SSWMDAHodnota = base.BusObject.Individualni.ToString();
            
            #line default
            #line hidden
            
            #line 130 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyKapitola_id1)).Key = base.BusObject.EKodyKapitola_id.ToString();
            
            #line default
            #line hidden
            
            #line 131 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtDeMinimis.SSWMDAHodnota = base.BusObject.DeMinimis.ToString();
            
            #line default
            #line hidden
            
            #line 132 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtCMena_id)).Key = base.BusObject.CMena_id.ToString();
            
            #line default
            #line hidden
            
            #line 133 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtCisloZadosti.Text = base.BusObject.CisloZadosti.ToString();
            
            #line default
            #line hidden
            
            #line 134 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtKurzPrijeti.Hodnota = ((CYVETO.MileRio.DBDecimal)(base.BusObject.KurzPrijeti.ToString()));
            
            #line default
            #line hidden
            
            #line 135 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            ((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtCStredisko_id1)).Key = base.BusObject.CStredisko_id.ToString();
            
            #line default
            #line hidden
            
            #line 136 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtCisloEDS.Text = base.BusObject.CisloEDS.ToString();
            
            #line default
            #line hidden
            
            #line 137 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtStrukturalniFond.Text = base.BusObject.StrukturalniFond.ToString();
            
            #line default
            #line hidden
            
            #line 138 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            this.txtNazev.Text = base.BusObject.Nazev.ToString();
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// DataZFormu
        /// </summary>
        protected override void DataZFormu() {
            
            #line 178 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.CStat_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtCStat_id)).Key));
            
            #line default
            #line hidden
            
            #line 179 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.FormaDotace = ((CYVETO.MileRio.DBString)(((CYVETO.WinControls.Custom.DropDownComboBox)(this.txtFormaDotace)).Kod));
            
            #line default
            #line hidden
            
            #line 180 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.Linie = ((CYVETO.MileRio.DBString)(this.txtLinie.SSWMDAHodnota));
            
            #line default
            #line hidden
            
            #line 181 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.CisloPopisne = ((CYVETO.MileRio.DBString)(this.txtCisloPopisne.Text));
            
            #line default
            #line hidden
            
            #line 182 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            string puvodniEKodyKapitola_id = base.BusObject.EKodyKapitola_id.ToString();
            base.BusObject.EKodyKapitola_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyKapitola_id)).Key));
            
            #line default
            #line hidden
            
            #line 183 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.CisloEvidencni = ((CYVETO.MileRio.DBString)(this.txtCisloEvidencni.Text));
            
            #line default
            #line hidden
            
            #line 184 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.CisloOrientacni = ((CYVETO.MileRio.DBString)(this.txtCisloOrientacni.Text));
            
            #line default
            #line hidden
            
            #line 185 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.VychoziRokIndikatoru = this.txtVychoziRokIndikatoru.Hodnota;
            
            #line default
            #line hidden
            
            #line 186 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.EKodyTypuProjektu_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyTypuProjektu_id)).Key));
            
            #line default
            #line hidden
            
            #line 187 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.Ulice = ((CYVETO.MileRio.DBString)(this.txtUlice.Text));
            
            #line default
            #line hidden
            
            #line 188 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.CilovyRokIndikatoru = this.txtCilovyRokIndikatoru.Hodnota;
            
            #line default
            #line hidden
            
            #line 189 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.CRSPKodyZaznamovaJednotka_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtCRSPKodyZaznamovaJednotka_id)).Key));
            
            #line default
            #line hidden
            
            #line 190 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            string puvodniCStredisko_id = base.BusObject.CStredisko_id.ToString();
            base.BusObject.CStredisko_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtCStredisko_id)).Key));
            
            #line default
            #line hidden
            
            #line 191 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.EKodyUzemi_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyUzemi_id)).Key));
            
            #line default
            #line hidden
            
            #line 192 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.EKodyPrioritaProjektu_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyPrioritaProjektu_id)).Key));
            
            #line default
            #line hidden
            
            #line 193 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.Zacatek = this.txtZacatek.Hodnota;
            
            #line default
            #line hidden
            
            #line 194 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.Konec = this.txtKonec.Hodnota;
            
            #line default
            #line hidden
            
            #line 195 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.Psc = ((CYVETO.MileRio.DBString)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtPsc)).Key));
            
            #line default
            #line hidden
            
            #line 196 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.EKodyFunkceStatu_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyFunkceStatu_id)).Key));
            
            #line default
            #line hidden
            
            #line 197 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.EKodySKP_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodySKP_id)).Key));
            
            #line default
            #line hidden
            
            #line 198 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.Obec = ((CYVETO.MileRio.DBString)(this.txtObec.Text));
            
            #line default
            #line hidden
            
            #line 199 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.Priorita = ((CYVETO.MileRio.DBString)(this.txtPriorita.Text));
            
            #line default
            #line hidden
            
            #line 200 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.Rok = this.txtRok.Hodnota;
            
            #line default
            #line hidden
            
            #line 201 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.VstupNaZaklade = ((CYVETO.MileRio.DBString)(this.txtVstupNaZaklade.Text));
            
            #line default
            #line hidden
            
            #line 202 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.DorucovaciPosta = ((CYVETO.MileRio.DBString)(this.txtDorucovaciPosta.Text));
            
            #line default
            #line hidden
            
            #line 203 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.EKodyCinnost_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyCinnost_id)).Key));
            
            #line default
            #line hidden
            
            #line 204 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.PrioritaII = ((CYVETO.MileRio.DBString)(this.txtPrioritaII.Text));
            
            #line default
            #line hidden
            
            #line 205 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.DatumVypracovani = this.txtDatumVypracovani.Datum;
            
            #line default
            #line hidden
            
            #line 206 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.DatumZapisu = this.txtDatumZapisu.Datum;
            
            #line default
            #line hidden
            
            #line 207 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.Vypracoval = ((CYVETO.MileRio.DBString)(this.txtVypracoval.Text));
            
            #line default
            #line hidden
            
            #line 208 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.Individualni = ((CYVETO.MileRio.DBString)(this.txtIndividualni.SSWMDAHodnota));
            
            #line default
            #line hidden
            
            #line 209 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            if (!string.Equals(Convert.ToString(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyKapitola_id1)).Key), puvodniEKodyKapitola_id)) {
                base.BusObject.EKodyKapitola_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtEKodyKapitola_id1)).Key));
            }
            
            #line default
            #line hidden
            
            #line 210 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.DeMinimis = ((CYVETO.MileRio.DBString)(this.txtDeMinimis.SSWMDAHodnota));
            
            #line default
            #line hidden
            
            #line 211 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.CMena_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtCMena_id)).Key));
            
            #line default
            #line hidden
            
            #line 212 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.CisloZadosti = ((CYVETO.MileRio.DBString)(this.txtCisloZadosti.Text));
            
            #line default
            #line hidden
            
            #line 213 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.KurzPrijeti = this.txtKurzPrijeti.Hodnota;
            
            #line default
            #line hidden
            
            #line 214 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            if (!string.Equals(Convert.ToString(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtCStredisko_id1)).Key), puvodniCStredisko_id)) {
                base.BusObject.CStredisko_id = ((CYVETO.MileRio.DBGuid)(((CYVETO.XAMLControls.Custom.CYVETOCiselnik)(this.txtCStredisko_id1)).Key));
            }
            
            #line default
            #line hidden
            
            #line 215 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.CisloEDS = ((CYVETO.MileRio.DBString)(this.txtCisloEDS.Text));
            
            #line default
            #line hidden
            
            #line 216 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.StrukturalniFond = ((CYVETO.MileRio.DBString)(this.txtStrukturalniFond.Text));
            
            #line default
            #line hidden
            
            #line 217 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            base.BusObject.Nazev = ((CYVETO.MileRio.DBString)(this.txtNazev.Text));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// initRights
        /// </summary>
        protected override void initRights() {
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtCStat_id)).GuidProPravo = "isp_eProjekt_cStat_id";
            ((CYVETO.WinControls.Custom.DropDownComboBox)(this.txtFormaDotace)).GuidProPravo = "isp_eProjekt_formaDotace";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtLinie)).GuidProPravo = "isp_eProjekt_linie";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtCisloPopisne)).GuidProPravo = "isp_eProjekt_cisloPopisne";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtEKodyKapitola_id)).GuidProPravo = "isp_eProjekt_eKodyKapitola_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtCisloEvidencni)).GuidProPravo = "isp_eProjekt_cisloEvidencni";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtCisloOrientacni)).GuidProPravo = "isp_eProjekt_cisloOrientacni";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtVychoziRokIndikatoru)).GuidProPravo = "isp_eProjekt_vychoziRokIndikatoru";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtEKodyTypuProjektu_id)).GuidProPravo = "isp_eProjekt_eKodyTypuProjektu_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtUlice)).GuidProPravo = "isp_eProjekt_ulice";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtCilovyRokIndikatoru)).GuidProPravo = "isp_eProjekt_cilovyRokIndikatoru";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtCRSPKodyZaznamovaJednotka_id)).GuidProPravo = "isp_eProjekt_cRSPKodyZaznamovaJednotka_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtCStredisko_id)).GuidProPravo = "isp_eProjekt_cStredisko_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtEKodyUzemi_id)).GuidProPravo = "isp_eProjekt_eKodyUzemi_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtEKodyPrioritaProjektu_id)).GuidProPravo = "isp_eProjekt_eKodyPrioritaProjektu_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtZacatek)).GuidProPravo = "isp_eProjekt_zacatek";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtKonec)).GuidProPravo = "isp_eProjekt_konec";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtPsc)).GuidProPravo = "isp_eProjekt_psc";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtEKodyFunkceStatu_id)).GuidProPravo = "isp_eProjekt_eKodyFunkceStatu_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtEKodySKP_id)).GuidProPravo = "isp_eProjekt_eKodySKP_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtObec)).GuidProPravo = "isp_eProjekt_obec";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtPriorita)).GuidProPravo = "isp_eProjekt_priorita";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtRok)).GuidProPravo = "isp_eProjekt_rok";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtVstupNaZaklade)).GuidProPravo = "isp_eProjekt_vstupNaZaklade";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtDorucovaciPosta)).GuidProPravo = "isp_eProjekt_dorucovaciPosta";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtEKodyCinnost_id)).GuidProPravo = "isp_eProjekt_eKodyCinnost_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtPrioritaII)).GuidProPravo = "isp_eProjekt_prioritaII";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtDatumVypracovani)).GuidProPravo = "isp_eProjekt_datumVypracovani";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtDatumZapisu)).GuidProPravo = "isp_eProjekt_datumZapisu";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtVypracoval)).GuidProPravo = "isp_eProjekt_vypracoval";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtIndividualni)).GuidProPravo = "isp_eProjekt_individualni";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtEKodyKapitola_id1)).GuidProPravo = "isp_eProjekt_eKodyKapitola_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtDeMinimis)).GuidProPravo = "isp_eProjekt_deMinimis";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtCMena_id)).GuidProPravo = "isp_eProjekt_cMena_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtCisloZadosti)).GuidProPravo = "isp_eProjekt_cisloZadosti";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtKurzPrijeti)).GuidProPravo = "isp_eProjekt_kurzPrijeti";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtCStredisko_id1)).GuidProPravo = "isp_eProjekt_cStredisko_id";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtCisloEDS)).GuidProPravo = "isp_eProjekt_cisloEDS";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtStrukturalniFond)).GuidProPravo = "isp_eProjekt_strukturalniFond";
            ((CYVETO.XAMLControls.Basic.CYVETOUserControl)(this.txtNazev)).GuidProPravo = "isp_eProjekt_nazev";
        }
        
        /// <summary>
        /// adjustControlsMDA
        /// </summary>
        protected override void adjustControlsMDA() {
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/caEDSForm;component/panelprojektwpf.gen_cyveto.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\..\Akce\PanelProjektWPF.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.mainGrid = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 2:
            this.colAuto0 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 3:
            this.groupBoxgb1 = ((CYVETO.XAMLControls.Basic.CYVETOGroupBox)(target));
            return;
            case 4:
            this.gb1 = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 5:
            this.lblEKodyKapitola_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 6:
            this.txtEKodyKapitola_id = ((CYVETO.SpolCiselniky.EDS.CiselnikKodyKapitolaWPF)(target));
            return;
            case 7:
            this.lblEKodyTypuProjektu_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 8:
            this.txtEKodyTypuProjektu_id = ((CYVETO.SpolCiselniky.EDS.CiselnikKodyTypuProjektuVazbaWPF)(target));
            return;
            case 9:
            this.lblCStredisko_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 10:
            this.txtCStredisko_id = ((CYVETO.SpolCiselniky.RZ.CiselnikStrediskoEDSWPF)(target));
            return;
            case 11:
            this.lblEKodyPrioritaProjektu_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 12:
            this.txtEKodyPrioritaProjektu_id = ((CYVETO.SpolCiselniky.EDS.CiselnikKodyPrioritaProjektuWPF)(target));
            return;
            case 13:
            this.lblEKodyFunkceStatu_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 14:
            this.txtEKodyFunkceStatu_id = ((CYVETO.SpolCiselniky.EDS.CiselnikKodyFunkceStatuWPF)(target));
            return;
            case 15:
            this.lblPriorita = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 16:
            this.txtPriorita = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 17:
            this.lblEKodyCinnost_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 18:
            this.txtEKodyCinnost_id = ((CYVETO.SpolCiselniky.EDS.CiselnikKodyCinnostWPF)(target));
            return;
            case 19:
            this.lblPrioritaII = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 20:
            this.txtPrioritaII = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 21:
            this.lblDotacniTitul = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 22:
            this.txtDotacniTitul = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 23:
            this.lblEKodyKapitola_id1 = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 24:
            this.txtEKodyKapitola_id1 = ((CYVETO.SpolCiselniky.EDS.CiselnikKodyKapitolaWPF)(target));
            return;
            case 25:
            this.lblCisloZadosti = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 26:
            this.txtCisloZadosti = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 27:
            this.lblCStredisko_id1 = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 28:
            this.txtCStredisko_id1 = ((CYVETO.SpolCiselniky.RZ.CiselnikStrediskoEDSWPF)(target));
            return;
            case 29:
            this.lblCisloEDS = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 30:
            this.txtCisloEDS = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 31:
            this.lblStrukturalniFond = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 32:
            this.txtStrukturalniFond = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 33:
            this.lblNazev = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 34:
            this.txtNazev = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 35:
            this.groupBoxtxt11 = ((CYVETO.XAMLControls.Basic.CYVETOGroupBox)(target));
            return;
            case 36:
            this.txt11 = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 37:
            this.lblCStat_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 38:
            this.txtCStat_id = ((CYVETO.SpolCiselniky.GC.CiselnikStatWPF)(target));
            return;
            case 39:
            this.lblUlice = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 40:
            this.txtUlice = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 41:
            this.lblEKodyUzemi_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 42:
            this.txtEKodyUzemi_id = ((CYVETO.SpolCiselniky.EDS.CiselnikKodyUzemiWPF)(target));
            return;
            case 43:
            this.CislaAdresy = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 44:
            this.lblCisloPopisne = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 45:
            this.txtCisloPopisne = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 46:
            this.lblCisloEvidencni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 47:
            this.txtCisloEvidencni = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 48:
            this.lblCisloOrientacni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 49:
            this.txtCisloOrientacni = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 50:
            this.lblPsc = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 51:
            this.txtPsc = ((CYVETO.SpolCiselniky.EDS.CiselnikEDS_PSC_WPF)(target));
            return;
            case 52:
            this.lblObec = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 53:
            this.txtObec = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 54:
            this.txtLinieSt = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 55:
            this.lblLinie = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 56:
            this.txtLinie = ((CYVETO.XAMLControls.Custom.CYVETOCheckBoxAnoNe)(target));
            return;
            case 57:
            this.lblDorucovaciPosta = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 58:
            this.txtDorucovaciPosta = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 59:
            this.groupBoxtxt2 = ((CYVETO.XAMLControls.Basic.CYVETOGroupBox)(target));
            return;
            case 60:
            this.txt2 = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 61:
            this.lblFormaDotace = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 62:
            this.wfh_txtFormaDotace = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 63:
            this.txtFormaDotace = ((CYVETO.EDS.Ciselniky.DDFormaDotace)(target));
            return;
            case 64:
            this.lblVychoziRokIndikatoru = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 65:
            this.txtVychoziRokIndikatoru = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
            return;
            case 66:
            this.lblCilovyRokIndikatoru = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 67:
            this.txtCilovyRokIndikatoru = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
            return;
            case 68:
            this.lblCRSPKodyZaznamovaJednotka_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 69:
            this.txtCRSPKodyZaznamovaJednotka_id = ((CYVETO.SpolCiselniky.IS.CiselnikRSPKodyZaznamovaJednotkaWPF)(target));
            return;
            case 70:
            this.lblZacatek = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 71:
            this.txtZacatek = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
            return;
            case 72:
            this.lblKonec = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 73:
            this.txtKonec = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
            return;
            case 74:
            this.lblEKodySKP_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 75:
            this.txtEKodySKP_id = ((CYVETO.SpolCiselniky.EDS.CiselnikKodySKPWPF)(target));
            return;
            case 76:
            this.lblRok = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 77:
            this.txtRok = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxInt)(target));
            return;
            case 78:
            this.lblVstupNaZaklade = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 79:
            this.txtVstupNaZaklade = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 80:
            this.lblDatumVypracovani = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 81:
            this.txtDatumVypracovani = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
            return;
            case 82:
            this.lblDatumZapisu = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 83:
            this.txtDatumZapisu = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
            return;
            case 84:
            this.lblVypracoval = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 85:
            this.txtVypracoval = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 86:
            this.lblIndividualni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 87:
            this.txtIndividualni = ((CYVETO.XAMLControls.Custom.CYVETOCheckBoxAnoNe)(target));
            return;
            case 88:
            this.lblDeMinimis = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 89:
            this.txtDeMinimis = ((CYVETO.XAMLControls.Custom.CYVETOCheckBoxAnoNe)(target));
            return;
            case 90:
            this.lblCMena_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 91:
            this.txtCMena_id = ((CYVETO.SpolCiselniky.GC.CiselnikMenaWPF)(target));
            return;
            case 92:
            this.lblKurzPrijeti = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 93:
            this.txtKurzPrijeti = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDecimal)(target));
            return;
            case 94:
            this.txt = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 95:
            this.txt12 = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}
