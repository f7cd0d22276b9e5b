/*
 * Moves one cProjektUcastnik business object between this WPF form and its properties. DataDoFormu
 * copies each property into its control, DataZFormu writes the same set back, and initRights gives
 * every control a rights identifier string. The three methods list the same fields in the same
 * order, so a field added to one needs matching lines in the other two. Plain fields use a
 * control's Text, lookup fields use Key, and the validity period uses one range control that holds
 * both dates.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.MileRio;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.Framework;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Basic;
using CYVETO.EDS.Ciselniky;
using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Formulář pro editaci účastníka projektu
	/// </summary>
	public partial class frmProjektUcastnik : CYVETOFormUlozAPridej<cProjektUcastnik>, IDetailForm
	{
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="agenda">Agenda</param>
        public frmProjektUcastnik(PraAgenda agenda)
            : base(agenda)
		{
            // InitializeComponent creates the controls declared in the form's markup. It runs
            // first so that ReadLookups, called next, finds every control already built.
            InitializeComponent();
            ReadLookups();
		}

        /// <summary>
        /// The body is empty, so the base class's own version is never called from here, and this
        /// form leaves button visibility unchanged.
        /// </summary>
        protected override void setVisibleButtons()
        {

        }

		/// <summary>
		/// Fills every control from BusObject. Each value is passed through ToString, so any
		/// property that is a null reference when this runs throws instead of showing an empty
		/// field. Lookup fields such as KodBanky and the _id fields go into Key rather than Text.
		/// </summary>
		protected override void DataDoFormu()
		{
			// The order of these assignments only mirrors DataZFormu; no assignment here reads
			// from another control.
			txtUcet.Text = this.BusObject.Ucet.ToString();
			txtStatutar.Text = this.BusObject.Statutar.ToString();
			txtObchodniJmeno.Text = this.BusObject.ObchodniJmeno.ToString();
			txtUlice.Text = this.BusObject.Ulice.ToString();
			txtKontakt.Text = this.BusObject.Kontakt.ToString();
			txtKodBanky.Key = this.BusObject.KodBanky.ToString();
			txtPrijmeni.Text = this.BusObject.Prijmeni.ToString();
			txtEKodyPravniForma_id.Key = this.BusObject.EKodyPravniForma_id.ToString();
			txtKontaktTelefon.Text = this.BusObject.KontaktTelefon.ToString();
			txtCisloPopisne.Text = this.BusObject.CisloPopisne.ToString();
			txtStatutarFunkce.Text = this.BusObject.StatutarFunkce.ToString();
			txtIban.Text = this.BusObject.Iban.ToString();
			txtCisloEvidencni.Text = this.BusObject.CisloEvidencni.ToString();
			txtJmeno.Text = this.BusObject.Jmeno.ToString();
			txtCisloOrientacni.Text = this.BusObject.CisloOrientacni.ToString();
			txtPsc.Text = this.BusObject.Psc.ToString();
			txtKontaktFax.Text = this.BusObject.KontaktFax.ToString();
			txtIC.Text = this.BusObject.IC.ToString();
			txtStatutarTelefon.Text = this.BusObject.StatutarTelefon.ToString();
			txtSwift.Text = this.BusObject.Swift.ToString();
			txtObec.Text = this.BusObject.Obec.ToString();
			txtTitulPred.Text = this.BusObject.TitulPred.ToString();
			txtTitulZa.Text = this.BusObject.TitulZa.ToString();
			// txtPlatnostOd is a single range control. Its Od end takes PlatnostOd and its Do end
			// takes PlatnostDo, so the period has no control of its own for the end date.
			txtPlatnostOd.Od = this.BusObject.PlatnostOd;
			txtPlatnostOd.Do = this.BusObject.PlatnostDo;
			txtEKodyUzemi_id.Key = this.BusObject.EKodyUzemi_id.ToString();
			txtStatutarFax.Text = this.BusObject.StatutarFax.ToString();
			txtKontaktEmail.Text = this.BusObject.KontaktEmail.ToString();
			txtDIC.Text = this.BusObject.DIC.ToString();
			txtICZahranici.Text = this.BusObject.ICZahranici.ToString();
			txtStatutarEmail.Text = this.BusObject.StatutarEmail.ToString();
			txtRodneCislo.Text = this.BusObject.RodneCislo.ToString();
			txtDorucovaciPosta.Text = this.BusObject.DorucovaciPosta.ToString();
			txtEKodyKapitola_id.Key = this.BusObject.EKodyKapitola_id.ToString();
			txtCStat_id.Key = this.BusObject.CStat_id.ToString();
		}

		/// <summary>
		/// Writes every control value back onto BusObject with no conversion or checks. Text
		/// controls return strings, and lookup controls return their Key directly. Any validation
		/// therefore has to happen elsewhere before or after this copy.
		/// </summary>
		protected override void DataZFormu()
		{
			// Each line here is the reverse of the matching line in DataDoFormu. Dropping one
			// leaves that field's edits on screen but unsaved.
			this.BusObject.Ucet = txtUcet.Text;
			this.BusObject.Statutar = txtStatutar.Text;
			this.BusObject.ObchodniJmeno = txtObchodniJmeno.Text;
			this.BusObject.Ulice = txtUlice.Text;
			this.BusObject.Kontakt = txtKontakt.Text;
			this.BusObject.KodBanky = txtKodBanky.Key;
			this.BusObject.Prijmeni = txtPrijmeni.Text;
			this.BusObject.EKodyPravniForma_id = txtEKodyPravniForma_id.Key;
			this.BusObject.KontaktTelefon = txtKontaktTelefon.Text;
			this.BusObject.CisloPopisne = txtCisloPopisne.Text;
			this.BusObject.StatutarFunkce = txtStatutarFunkce.Text;
			this.BusObject.Iban = txtIban.Text;
			this.BusObject.CisloEvidencni = txtCisloEvidencni.Text;
			this.BusObject.Jmeno = txtJmeno.Text;
			this.BusObject.CisloOrientacni = txtCisloOrientacni.Text;
			this.BusObject.Psc = txtPsc.Text;
			this.BusObject.KontaktFax = txtKontaktFax.Text;
			this.BusObject.IC = txtIC.Text;
			this.BusObject.StatutarTelefon = txtStatutarTelefon.Text;
			this.BusObject.Swift = txtSwift.Text;
			this.BusObject.Obec = txtObec.Text;
			this.BusObject.TitulPred = txtTitulPred.Text;
			this.BusObject.TitulZa = txtTitulZa.Text;
			// Both ends of the period come from the same range control. This matches the split
			// made in DataDoFormu.
			this.BusObject.PlatnostOd = txtPlatnostOd.Od;
			this.BusObject.PlatnostDo = txtPlatnostOd.Do;
			this.BusObject.EKodyUzemi_id = txtEKodyUzemi_id.Key;
			this.BusObject.StatutarFax = txtStatutarFax.Text;
			this.BusObject.KontaktEmail = txtKontaktEmail.Text;
			this.BusObject.DIC = txtDIC.Text;
			this.BusObject.ICZahranici = txtICZahranici.Text;
			this.BusObject.StatutarEmail = txtStatutarEmail.Text;
			this.BusObject.RodneCislo = txtRodneCislo.Text;
			this.BusObject.DorucovaciPosta = txtDorucovaciPosta.Text;
			this.BusObject.EKodyKapitola_id = txtEKodyKapitola_id.Key;
			this.BusObject.CStat_id = txtCStat_id.Key;
		}

		/// <summary>
		/// Gives each control the string it is checked against for access rights. Each string joins
		/// one shared prefix with the field name in lower camel case, for example txtUlice gets the
		/// prefix followed by ulice. A new control needs its own entry in this method.
		/// </summary>
		protected override void initRights()
		{
			txtUcet.GuidProPravo = "isp_eProjektUcastnik_ucet";
			txtStatutar.GuidProPravo = "isp_eProjektUcastnik_statutar";
			txtObchodniJmeno.GuidProPravo = "isp_eProjektUcastnik_obchodniJmeno";
			txtUlice.GuidProPravo = "isp_eProjektUcastnik_ulice";
			txtKontakt.GuidProPravo = "isp_eProjektUcastnik_kontakt";
			txtKodBanky.GuidProPravo = "isp_eProjektUcastnik_kodBanky";
			txtPrijmeni.GuidProPravo = "isp_eProjektUcastnik_prijmeni";
			txtEKodyPravniForma_id.GuidProPravo = "isp_eProjektUcastnik_eKodyPravniForma_id";
			txtKontaktTelefon.GuidProPravo = "isp_eProjektUcastnik_kontaktTelefon";
			txtCisloPopisne.GuidProPravo = "isp_eProjektUcastnik_cisloPopisne";
			txtStatutarFunkce.GuidProPravo = "isp_eProjektUcastnik_statutarFunkce";
			txtIban.GuidProPravo = "isp_eProjektUcastnik_iban";
			txtCisloEvidencni.GuidProPravo = "isp_eProjektUcastnik_cisloEvidencni";
			txtJmeno.GuidProPravo = "isp_eProjektUcastnik_jmeno";
			txtCisloOrientacni.GuidProPravo = "isp_eProjektUcastnik_cisloOrientacni";
			txtPsc.GuidProPravo = "isp_eProjektUcastnik_psc";
			txtKontaktFax.GuidProPravo = "isp_eProjektUcastnik_kontaktFax";
			txtIC.GuidProPravo = "isp_eProjektUcastnik_iC";
			txtStatutarTelefon.GuidProPravo = "isp_eProjektUcastnik_statutarTelefon";
			txtSwift.GuidProPravo = "isp_eProjektUcastnik_swift";
			txtObec.GuidProPravo = "isp_eProjektUcastnik_obec";
			txtTitulPred.GuidProPravo = "isp_eProjektUcastnik_titulPred";
			txtTitulZa.GuidProPravo = "isp_eProjektUcastnik_titulZa";
			// The range control takes two rights strings, one for each end, so the start and end
			// dates can be controlled separately.
			txtPlatnostOd.GuidProPravoOD = "isp_eProjektUcastnik_platnostOd";
			txtPlatnostOd.GuidProPravoDO = "isp_eProjektUcastnik_platnostDo";
			txtEKodyUzemi_id.GuidProPravo = "isp_eProjektUcastnik_eKodyUzemi_id";
			txtStatutarFax.GuidProPravo = "isp_eProjektUcastnik_statutarFax";
			txtKontaktEmail.GuidProPravo = "isp_eProjektUcastnik_kontaktEmail";
			txtDIC.GuidProPravo = "isp_eProjektUcastnik_dIC";
			txtICZahranici.GuidProPravo = "isp_eProjektUcastnik_iCZahranici";
			txtStatutarEmail.GuidProPravo = "isp_eProjektUcastnik_statutarEmail";
			txtRodneCislo.GuidProPravo = "isp_eProjektUcastnik_rodneCislo";
			txtDorucovaciPosta.GuidProPravo = "isp_eProjektUcastnik_dorucovaciPosta";
			txtEKodyKapitola_id.GuidProPravo = "isp_eProjektUcastnik_eKodyKapitola_id";
			txtCStat_id.GuidProPravo = "isp_eProjektUcastnik_cStat_id";
		}

		/// <summary>
		/// Sets only the heading shown above the form. No other control is changed here.
		/// </summary>
		protected override void adjustControlsMDA()
		{
			this.NadpisNadForm = "Účastník";
		}
    }
}
