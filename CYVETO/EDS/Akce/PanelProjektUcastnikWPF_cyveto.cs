#pragma warning disable 1591
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;

using CYVETO.Sys;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls;
using CYVETO.Sys.Data;

namespace CYVETO.EDS.Akce
{
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("EDSForm:PanelProjektUcastnikWPF")]
	public partial class PanelProjektUcastnikWPF : CYVETO.XAMLControls.BasicForms.CYVETOFormDoZalozkyProvazany<cProjektUcastnik>, CYVETO.WinControls.Interfaces.IDetailForm, System.Windows.Markup.IComponentConnector
	{
		#region Designer generated

        internal CYVETO.XAMLControls.Basic.CYVETOGrid mainGrid;

        internal System.Windows.Controls.ColumnDefinition colAuto0;

        internal System.Windows.Controls.ColumnDefinition colAuto1;

        internal CYVETO.XAMLControls.Basic.CYVETOGroupBox groupBoxgb_zadatel;

        internal CYVETO.XAMLControls.Basic.CYVETOGrid gb_zadatel;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblObchodniJmeno;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtObchodniJmeno;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPrijmeni;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtPrijmeni;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyPravniForma_id;

        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtEKodyPravniForma_id;

        internal CYVETO.EDS.Ciselniky.CiselnikKodyPravniForma txtEKodyPravniForma_id;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblJmeno;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtJmeno;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblIC;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxICO txtIC;

        internal CYVETO.SpolCiselniky.EDS.CiselnikProjektUcastnikWPF txtCilseknikProjektUcastnikWPF;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblTitulPred;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtTitulPred;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblTitulZa;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtTitulZa;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDIC;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtDIC;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel txtLBLPredvolba;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblICZahranici;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtICZahranici;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblRodneCislo;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxMask txtRodneCislo;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyKapitola_id;

        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtEKodyKapitola_id;

        internal CYVETO.EDS.Ciselniky.CiselnikKodyKa txtEKodyKapitola_id;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDatumNarozeni;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBoxDate txtDatumNarozeni;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCStredisko_id;

        internal CYVETO.SpolCiselniky.RZ.CiselnikStrediskoEDSWPF txtCStredisko_id;

        internal CYVETO.XAMLControls.Basic.CYVETOGrid gridAdresaBanka;

        internal CYVETO.XAMLControls.Basic.CYVETOGroupBox groupBoxgb_adresa;

        internal CYVETO.XAMLControls.Basic.CYVETOGrid gb_adresa;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblUlice;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtUlice;

        internal CYVETO.XAMLControls.Basic.CYVETOGrid adresa_grid_cisla;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloPopisne;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloPopisne;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloEvidencni;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloEvidencni;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloOrientacni;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtCisloOrientacni;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblPsc;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtPsc;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblObec;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtObec;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblEKodyUzemi_id;

        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtEKodyUzemi_id;

        internal CYVETO.EDS.Ciselniky.CiselnikKodyUzemi txtEKodyUzemi_id;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblDorucovaciPosta;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtDorucovaciPosta;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblCStat_id;

        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtCStat_id;

        internal CYVETO.EDS.Ciselniky.CiselnikStat txtCStat_id;

        internal CYVETO.XAMLControls.Basic.CYVETOGroupBox groupBoxgb_banka;

        internal CYVETO.XAMLControls.Basic.CYVETOGrid gb_banka;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblUcet;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtUcet;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel txt_lomitko;

        internal CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtKodBanky;

        internal CYVETO.EDS.Ciselniky.ciselnikKodyBanky txtKodBanky;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblIban;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtIban;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblSwift;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtSwift;

        internal CYVETO.XAMLControls.Basic.CYVETOGrid gridKontakt;

        internal CYVETO.XAMLControls.Basic.CYVETOGroupBox groupBoxgb_kontakt;

        internal CYVETO.XAMLControls.Basic.CYVETOGrid gb_kontakt;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKontakt;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKontakt;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKontaktTelefon;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKontaktTelefon;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKontaktFax;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKontaktFax;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblKontaktEmail;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtKontaktEmail;

        internal CYVETO.XAMLControls.Basic.CYVETOGroupBox groupBoxgb_statutar;

        internal CYVETO.XAMLControls.Basic.CYVETOGrid gb_statutar;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblStatutar;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtStatutar;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblStatutarFunkce;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtStatutarFunkce;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblStatutarTelefon;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtStatutarTelefon;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblStatutarFax;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtStatutarFax;

        internal CYVETO.XAMLControls.Basic.CYVETOLabel lblStatutarEmail;

        internal CYVETO.XAMLControls.Basic.CYVETOTextBox txtStatutarEmail;

        internal CYVETO.XAMLControls.Basic.CYVETOGroupBox groupBoxtxtPlatnostZaznamu;

        internal CYVETO.XAMLControls.Basic.CYVETOGrid txtPlatnostZaznamu;

        internal CYVETO.XAMLControls.Custom.CYVETOPlatnost txtPlatnostOd;
		
		private bool _contentLoaded;
		
		/// <summary>
		/// InitializeComponent
		/// </summary>
        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/caEDSForm;component/panelprojektucastnikwpf.gen_cyveto.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\xaml\Wizard_a_Data\PanelProjektUcastnikWPF_cyveto.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [DebuggerNonUserCode()]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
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
            this.colAuto1 = ((System.Windows.Controls.ColumnDefinition)(target));
            return;
            case 4:
            this.groupBoxgb_zadatel = ((CYVETO.XAMLControls.Basic.CYVETOGroupBox)(target));
            return;
            case 5:
            this.gb_zadatel = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 6:
            this.lblObchodniJmeno = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 7:
            this.txtObchodniJmeno = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 8:
            this.lblPrijmeni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 9:
            this.txtPrijmeni = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 10:
            this.lblEKodyPravniForma_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 11:
            this.wfh_txtEKodyPravniForma_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 12:
            this.txtEKodyPravniForma_id = ((CYVETO.EDS.Ciselniky.CiselnikKodyPravniForma)(target));
            return;
            case 13:
            this.lblJmeno = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 14:
            this.txtJmeno = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 15:
            this.lblIC = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 16:
            this.txtIC = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxICO)(target));
            return;
            case 17:
            this.txtCilseknikProjektUcastnikWPF = ((CYVETO.SpolCiselniky.EDS.CiselnikProjektUcastnikWPF)(target));
            return;
            case 18:
            this.lblTitulPred = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 19:
            this.txtTitulPred = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 20:
            this.lblTitulZa = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 21:
            this.txtTitulZa = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 22:
            this.lblDIC = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 23:
            this.txtDIC = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 24:
            this.txtLBLPredvolba = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 25:
            this.lblICZahranici = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 26:
            this.txtICZahranici = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 27:
            this.lblRodneCislo = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 28:
            this.txtRodneCislo = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxMask)(target));
            return;
            case 29:
            this.lblEKodyKapitola_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 30:
            this.wfh_txtEKodyKapitola_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 31:
            this.txtEKodyKapitola_id = ((CYVETO.EDS.Ciselniky.CiselnikKodyKa)(target));
            return;
            case 32:
            this.lblDatumNarozeni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 33:
            this.txtDatumNarozeni = ((CYVETO.XAMLControls.Basic.CYVETOTextBoxDate)(target));
            return;
            case 34:
            this.lblCStredisko_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 35:
            this.txtCStredisko_id = ((CYVETO.SpolCiselniky.RZ.CiselnikStrediskoEDSWPF)(target));
            return;
            case 36:
            this.gridAdresaBanka = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 37:
            this.groupBoxgb_adresa = ((CYVETO.XAMLControls.Basic.CYVETOGroupBox)(target));
            return;
            case 38:
            this.gb_adresa = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 39:
            this.lblUlice = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 40:
            this.txtUlice = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 41:
            this.adresa_grid_cisla = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 42:
            this.lblCisloPopisne = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 43:
            this.txtCisloPopisne = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 44:
            this.lblCisloEvidencni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 45:
            this.txtCisloEvidencni = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 46:
            this.lblCisloOrientacni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 47:
            this.txtCisloOrientacni = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 48:
            this.lblPsc = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 49:
            this.txtPsc = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 50:
            this.lblObec = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 51:
            this.txtObec = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 52:
            this.lblEKodyUzemi_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 53:
            this.wfh_txtEKodyUzemi_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 54:
            this.txtEKodyUzemi_id = ((CYVETO.EDS.Ciselniky.CiselnikKodyUzemi)(target));
            return;
            case 55:
            this.lblDorucovaciPosta = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 56:
            this.txtDorucovaciPosta = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 57:
            this.lblCStat_id = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 58:
            this.wfh_txtCStat_id = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 59:
            this.txtCStat_id = ((CYVETO.EDS.Ciselniky.CiselnikStat)(target));
            return;
            case 60:
            this.groupBoxgb_banka = ((CYVETO.XAMLControls.Basic.CYVETOGroupBox)(target));
            return;
            case 61:
            this.gb_banka = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 62:
            this.lblUcet = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 63:
            this.txtUcet = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 64:
            this.txt_lomitko = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 65:
            this.wfh_txtKodBanky = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
            return;
            case 66:
            this.txtKodBanky = ((CYVETO.EDS.Ciselniky.ciselnikKodyBanky)(target));
            return;
            case 67:
            this.lblIban = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 68:
            this.txtIban = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 69:
            this.lblSwift = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 70:
            this.txtSwift = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 71:
            this.gridKontakt = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 72:
            this.groupBoxgb_kontakt = ((CYVETO.XAMLControls.Basic.CYVETOGroupBox)(target));
            return;
            case 73:
            this.gb_kontakt = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 74:
            this.lblKontakt = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 75:
            this.txtKontakt = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 76:
            this.lblKontaktTelefon = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 77:
            this.txtKontaktTelefon = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 78:
            this.lblKontaktFax = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 79:
            this.txtKontaktFax = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 80:
            this.lblKontaktEmail = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 81:
            this.txtKontaktEmail = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 82:
            this.groupBoxgb_statutar = ((CYVETO.XAMLControls.Basic.CYVETOGroupBox)(target));
            return;
            case 83:
            this.gb_statutar = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 84:
            this.lblStatutar = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 85:
            this.txtStatutar = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 86:
            this.lblStatutarFunkce = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 87:
            this.txtStatutarFunkce = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 88:
            this.lblStatutarTelefon = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 89:
            this.txtStatutarTelefon = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 90:
            this.lblStatutarFax = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 91:
            this.txtStatutarFax = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 92:
            this.lblStatutarEmail = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
            return;
            case 93:
            this.txtStatutarEmail = ((CYVETO.XAMLControls.Basic.CYVETOTextBox)(target));
            return;
            case 94:
            this.groupBoxtxtPlatnostZaznamu = ((CYVETO.XAMLControls.Basic.CYVETOGroupBox)(target));
            return;
            case 95:
            this.txtPlatnostZaznamu = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
            return;
            case 96:
            this.txtPlatnostOd = ((CYVETO.XAMLControls.Custom.CYVETOPlatnost)(target));
            return;
            }
            this._contentLoaded = true;
        }

		#endregion Designer generated
        protected override void AdjustControls()
        {
            base.AdjustControls();
            this.SqlObjekt = "_eProjektUcastnik";
            txtCStredisko_id.Visible = false; // nezobrazovat stredisko - ale poli je nutne
            lblCStredisko_id.Visible = false; // nezobrazovat stredisko - ale poli je nutne
        }

        public override void Nacti()
        {
            try
            {
                if (!this.JsemVDetailu)
                    CYVETO.Sys.Data.Utils.UseWaitCursor(true);
                cProjektUcastnik bo;
                System.Guid optAction = Sys.CYVETOOptimalizationLog.BeginAction(this, "Nastav", "Načítání objektu do formuláře bez agendy", Sys.CYVETOOptimalizationLog.ActionTypeEnum.Custom);
                if (!String.IsNullOrEmpty(this.DataVazba.eProjekt_id))
                {
                    bo = cProjektUcastnik.GetSingleOrNull(CYVETO.MileRio.Session.Current.ID, HL=> HL.ID == this.DataVazba.eProjekt_id, null, "Urodilo se více projektů pro jedno ID");
                    if (bo == null)
                    { // pokud je tam je neplatny odkaz, zalozime novy zaznam a pouzijeme odkaz
                        bo = new cProjektUcastnik(CYVETO.MileRio.Session.Current.ID);
                        bo.DataVychozi();
                        bo.ID = this.DataVazba.eProjekt_id;
                    }
                }
                else
                    bo = new cProjektUcastnik(CYVETO.MileRio.Session.Current.ID);

                NactiMimoAgendu(bo);
                Sys.CYVETOOptimalizationLog.EndAction(optAction);
            }
            finally
            {
                if (!JsemVDetailu)
                    CYVETO.Sys.Data.Utils.UseWaitCursor(false);
            }
        }

		public PanelProjektUcastnikWPF(CYVETO.MileRio.PraAgenda agenda) : base(agenda)
		{
			// Toto volání je vyžadováno konstruktorem návrháře.
			this.InitializeComponent();
			this.ReadLookups();
            
		}

        public PanelProjektUcastnikWPF() : this(null) {}
        #region Odnastevovaní dočasně nezobrazovaných knopků (panel je validní)
        protected override void setVisibleButtons()
        {
           
        }
        #endregion Odnastevovaní dočasně nezobrazovaných knopků (panel je validní)

        #region Datový Most
        protected override void DataDoFormu()
        {
            this.txtPlatnostOd.Od = this.BusObject.PlatnostOd;

            this.txtPlatnostOd.Do = this.BusObject.PlatnostDo;

            this.txtCisloPopisne.Text = this.BusObject.CisloPopisne.ToString();

            this.txtStatutar.Text = this.BusObject.Statutar.ToString();


            this.txtKontakt.Text = this.BusObject.Kontakt.ToString();


            this.txtObchodniJmeno.Text = this.BusObject.ObchodniJmeno.ToString();


            this.txtUcet.Text = this.BusObject.Ucet.ToString();


            this.txtUlice.Text = this.BusObject.Ulice.ToString();


            this.txtKodBanky.Key = this.BusObject.KodBanky.ToString();


            this.txtCisloEvidencni.Text = this.BusObject.CisloEvidencni.ToString();


            this.txtCisloOrientacni.Text = this.BusObject.CisloOrientacni.ToString();


            this.txtPrijmeni.Text = this.BusObject.Prijmeni.ToString();


            this.txtIban.Text = this.BusObject.Iban.ToString();


            this.txtStatutarFunkce.Text = this.BusObject.StatutarFunkce.ToString();


            this.txtEKodyPravniForma_id.Key = this.BusObject.EKodyPravniForma_id.ToString();


            this.txtKontaktTelefon.Text = this.BusObject.KontaktTelefon.ToString();


            this.txtJmeno.Text = this.BusObject.Jmeno.ToString();


            this.txtPsc.Text = this.BusObject.Psc.ToString();


            this.txtKontaktFax.Text = this.BusObject.KontaktFax.ToString();


            this.txtIC.Text = this.BusObject.IC.ToString();


            this.txtSwift.Text = this.BusObject.Swift.ToString();


            this.txtStatutarTelefon.Text = this.BusObject.StatutarTelefon.ToString();


            this.txtObec.Text = this.BusObject.Obec.ToString();


            this.txtTitulPred.Text = this.BusObject.TitulPred.ToString();


            this.txtTitulZa.Text = this.BusObject.TitulZa.ToString();


            this.txtDIC.Text = this.BusObject.DIC.ToString();


            this.txtKontaktEmail.Text = this.BusObject.KontaktEmail.ToString();


            this.txtEKodyUzemi_id.Key = this.BusObject.EKodyUzemi_id.ToString();


            this.txtStatutarFax.Text = this.BusObject.StatutarFax.ToString();


            this.txtICZahranici.Text = this.BusObject.ICZahranici.ToString();


            this.txtDorucovaciPosta.Text = this.BusObject.DorucovaciPosta.ToString();


            this.txtStatutarEmail.Text = this.BusObject.StatutarEmail.ToString();


            this.txtRodneCislo.TextBezMasky = this.BusObject.RodneCislo.ToString();


            this.txtEKodyKapitola_id.Key = this.BusObject.EKodyKapitola_id.ToString();


            this.txtDatumNarozeni.Datum = this.BusObject.DatumNarozeni;


            this.txtCStat_id.Key = this.BusObject.CStat_id.ToString();


            this.txtCStredisko_id.Key = this.BusObject.CStredisko_id.ToString();

        }


        protected override void DataZFormu()
        {
            this.BusObject.PlatnostOd = this.txtPlatnostOd.Od;
            this.BusObject.PlatnostDo = this.txtPlatnostOd.Do;
            this.BusObject.CisloPopisne = this.txtCisloPopisne.Text;
            this.BusObject.Statutar = this.txtStatutar.Text;
            this.BusObject.Kontakt = this.txtKontakt.Text;
            this.BusObject.ObchodniJmeno = this.txtObchodniJmeno.Text;
            this.BusObject.Ucet = this.txtUcet.Text;
            this.BusObject.Ulice = this.txtUlice.Text;
            this.BusObject.KodBanky = this.txtKodBanky.Key;
            this.BusObject.CisloEvidencni = this.txtCisloEvidencni.Text;
            this.BusObject.CisloOrientacni = this.txtCisloOrientacni.Text;
            this.BusObject.Prijmeni = this.txtPrijmeni.Text;
            this.BusObject.Iban = this.txtIban.Text;
            this.BusObject.StatutarFunkce = this.txtStatutarFunkce.Text;
            this.BusObject.EKodyPravniForma_id = this.txtEKodyPravniForma_id.Key;
            this.BusObject.KontaktTelefon = this.txtKontaktTelefon.Text;
            this.BusObject.Jmeno = this.txtJmeno.Text;
            this.BusObject.Psc = this.txtPsc.Text;
            this.BusObject.KontaktFax = this.txtKontaktFax.Text;
            this.BusObject.IC = this.txtIC.Text;
            this.BusObject.Swift = this.txtSwift.Text;
            this.BusObject.StatutarTelefon = this.txtStatutarTelefon.Text;
            this.BusObject.Obec = this.txtObec.Text;
            this.BusObject.TitulPred = this.txtTitulPred.Text;
            this.BusObject.TitulZa = this.txtTitulZa.Text;
            this.BusObject.DIC = this.txtDIC.Text;
            this.BusObject.KontaktEmail = this.txtKontaktEmail.Text;
            this.BusObject.EKodyUzemi_id = this.txtEKodyUzemi_id.Key;
            this.BusObject.StatutarFax = this.txtStatutarFax.Text;
            this.BusObject.ICZahranici = this.txtICZahranici.Text;
            this.BusObject.DorucovaciPosta = this.txtDorucovaciPosta.Text;
            this.BusObject.StatutarEmail = this.txtStatutarEmail.Text;
            this.BusObject.RodneCislo = this.txtRodneCislo.TextBezMasky;
            this.BusObject.EKodyKapitola_id = this.txtEKodyKapitola_id.Key;
            this.BusObject.DatumNarozeni = this.txtDatumNarozeni.Datum;
            this.BusObject.CStat_id = this.txtCStat_id.Key;
            this.BusObject.CStredisko_id = this.txtCStredisko_id.Key;
        }
        #endregion

        #region Prava

        protected override void initRights()
        {

            this.txtPlatnostOd.GuidProPravoOD = "isp_eProjektUcastnik_platnostOd";


            this.txtPlatnostOd.GuidProPravoDO = "isp_eProjektUcastnik_platnostDo";


            this.txtCisloPopisne.GuidProPravo = "isp_eProjektUcastnik_cisloPopisne";


            this.txtStatutar.GuidProPravo = "isp_eProjektUcastnik_statutar";


            this.txtKontakt.GuidProPravo = "isp_eProjektUcastnik_kontakt";


            this.txtObchodniJmeno.GuidProPravo = "isp_eProjektUcastnik_obchodniJmeno";


            this.txtUcet.GuidProPravo = "isp_eProjektUcastnik_ucet";


            this.txtUlice.GuidProPravo = "isp_eProjektUcastnik_ulice";


            this.txtKodBanky.GuidProPravo = "isp_eProjektUcastnik_kodBanky";


            this.txtCisloEvidencni.GuidProPravo = "isp_eProjektUcastnik_cisloEvidencni";


            this.txtCisloOrientacni.GuidProPravo = "isp_eProjektUcastnik_cisloOrientacni";


            this.txtPrijmeni.GuidProPravo = "isp_eProjektUcastnik_prijmeni";


            this.txtIban.GuidProPravo = "isp_eProjektUcastnik_iban";


            this.txtStatutarFunkce.GuidProPravo = "isp_eProjektUcastnik_statutarFunkce";


            this.txtEKodyPravniForma_id.GuidProPravo = "isp_eProjektUcastnik_eKodyPravniForma_id";


            this.txtKontaktTelefon.GuidProPravo = "isp_eProjektUcastnik_kontaktTelefon";


            this.txtJmeno.GuidProPravo = "isp_eProjektUcastnik_jmeno";


            this.txtPsc.GuidProPravo = "isp_eProjektUcastnik_psc";


            this.txtKontaktFax.GuidProPravo = "isp_eProjektUcastnik_kontaktFax";


            this.txtIC.GuidProPravo = "isp_eProjektUcastnik_iC";


            this.txtSwift.GuidProPravo = "isp_eProjektUcastnik_swift";


            this.txtStatutarTelefon.GuidProPravo = "isp_eProjektUcastnik_statutarTelefon";


            this.txtObec.GuidProPravo = "isp_eProjektUcastnik_obec";


            this.txtTitulPred.GuidProPravo = "isp_eProjektUcastnik_titulPred";


            this.txtTitulZa.GuidProPravo = "isp_eProjektUcastnik_titulZa";


            this.txtDIC.GuidProPravo = "isp_eProjektUcastnik_dIC";


            this.txtKontaktEmail.GuidProPravo = "isp_eProjektUcastnik_kontaktEmail";


            this.txtEKodyUzemi_id.GuidProPravo = "isp_eProjektUcastnik_eKodyUzemi_id";


            this.txtStatutarFax.GuidProPravo = "isp_eProjektUcastnik_statutarFax";


            this.txtICZahranici.GuidProPravo = "isp_eProjektUcastnik_iCZahranici";


            this.txtDorucovaciPosta.GuidProPravo = "isp_eProjektUcastnik_dorucovaciPosta";


            this.txtStatutarEmail.GuidProPravo = "isp_eProjektUcastnik_statutarEmail";


            this.txtRodneCislo.GuidProPravo = "isp_eProjektUcastnik_rodneCislo";


            this.txtEKodyKapitola_id.GuidProPravo = "isp_eProjektUcastnik_eKodyKapitola_id";


            this.txtDatumNarozeni.GuidProPravo = "isp_eProjektUcastnik_datumNarozeni";


            this.txtCStat_id.GuidProPravo = "isp_eProjektUcastnik_cStat_id";


            this.txtCStredisko_id.GuidProPravo = "isp_eProjektUcastnik_cStredisko_id";

        }

        #endregion

        #region MdaNastaveni
        protected override void adjustControlsMDA()
        {
            this.NadpisNadForm = "Účastník";
        }
        #endregion
    }
}
#pragma warning restore 1591
