/*
 * Binds a cProjekt business object to a WPF edit form built on CYVETOFormUlozAPridej, overriding
 * that base's hooks. DataDoFormu copies each BusObject property into its control, and DataZFormu
 * copies the controls back into the same properties. initRights tags every bound control with a
 * permission key. The two transfer methods list the same fields, so a field added to one must be
 * added to the other for its value to round-trip.
 */
using System.Windows;
using CYVETO.EDS.Ciselniky;
using CYVETO.MileRio;
using CYVETO.SpolCiselniky.EDS;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;

namespace CYVETO.EDS.Akce
{
    public partial class frmProjektTest : CYVETOFormUlozAPridej<cProjekt>, IDetailForm
    {
        /// <summary>
        /// Passes the agenda to the base constructor before any control exists.
        /// </summary>
        public frmProjektTest(MileRio.PraAgenda agenda)
            : base(agenda)
        {
            // InitializeComponent creates the XAML-named controls, so it has to run before
            // ReadLookups and before anything else that uses the txt fields.
            InitializeComponent();
            ReadLookups();
        }

        /// <summary>
        /// Left empty, so this form adds no button visibility rules of its own.
        /// </summary>
        protected override void setVisibleButtons()
        {
           
        }

        /// <summary>
        /// Converts every property with ToString and writes it into the control's matching slot.
        /// Lookups use Key, FormaDotace uses Kod, the two dates use Datum, Rok uses Hodnota, and
        /// the rest use Text. EKodySKP_id goes into Text rather than Key, and DataZFormu reads it
        /// back from Text too.
        /// </summary>
        protected override void DataDoFormu()
        {
					txtEKodyKapitola_id.Key = BusObject.EKodyKapitola_id.ToString();
					txtEKodyPrioritaProjektu_id.Key = BusObject.EKodyPrioritaProjektu_id.ToString();
					txtEKodyFunkceStatu_id.Key = BusObject.EKodyFunkceStatu_id.ToString();
					txtEKodyCinnost_id.Key = BusObject.EKodyCinnost_id.ToString();
                    txtStrukturalniFond.Text = BusObject.StrukturalniFond.ToString();
                    txtRok.Hodnota = BusObject.Rok.ToString();
                    txtCisloEvidencni.Text = BusObject.CisloEvidencni.ToString();
                    txtCisloPopisne.Text = BusObject.CisloPopisne.ToString();
                    txtCisloOrientacni.Text = BusObject.CisloOrientacni.ToString();
                    txtObec.Text = BusObject.Obec.ToString();
                    txtDorucovaciPosta.Text = BusObject.DorucovaciPosta.ToString();
					txtEKodyUzemi_id.Key = BusObject.EKodyUzemi_id.ToString();
                    txtLinie.Text = BusObject.Linie.ToString();
					txtPsc.Key = BusObject.Psc.ToString();
					txtCStat_id.Key = BusObject.CStat_id.ToString();
					txtFormaDotace.Kod = BusObject.FormaDotace.ToString();
                    txtDatumVypracovani.Datum = BusObject.DatumVypracovani.ToString();
                    txtDatumZapisu.Datum = BusObject.DatumZapisu.ToString();
                    txtVypracoval.Text = BusObject.Vypracoval.ToString();
                    txtVstupNaZaklade.Text = BusObject.VstupNaZaklade.ToString();
                    txtIndividualni.Text = BusObject.Individualni.ToString();
					txtEKodySKP_id.Text = BusObject.EKodySKP_id.ToString();
					txtCMena_id.Key = BusObject.CMena_id.ToString();
        }

        /// <summary>
        /// Mirrors DataDoFormu: each property is read back from the same control slot it was filled
        /// into. Keeping these pairs aligned is what lets a value survive a load and save cycle
        /// unchanged.
        /// </summary>
        protected override void DataZFormu()
        {
				BusObject.EKodyKapitola_id = txtEKodyKapitola_id.Key;
				BusObject.EKodyPrioritaProjektu_id = txtEKodyPrioritaProjektu_id.Key;
				BusObject.EKodyFunkceStatu_id = txtEKodyFunkceStatu_id.Key;
				BusObject.EKodyCinnost_id = txtEKodyCinnost_id.Key;
                BusObject.StrukturalniFond = txtStrukturalniFond.Text;
                BusObject.Rok = txtRok.Hodnota;
                BusObject.CisloEvidencni = txtCisloEvidencni.Text;
                BusObject.CisloPopisne = txtCisloPopisne.Text;
                BusObject.CisloOrientacni = txtCisloOrientacni.Text;
                BusObject.Obec = txtObec.Text;
                BusObject.DorucovaciPosta = txtDorucovaciPosta.Text;
				BusObject.EKodyUzemi_id = txtEKodyUzemi_id.Key;
				BusObject.Linie = txtLinie.Text;
				BusObject.Psc = txtPsc.Key;
				BusObject.CStat_id = txtCStat_id.Key;
				BusObject.FormaDotace = txtFormaDotace.Kod;
                BusObject.DatumVypracovani = txtDatumVypracovani.Datum;
                BusObject.DatumZapisu = txtDatumZapisu.Datum;
                BusObject.Vypracoval = txtVypracoval.Text;
                BusObject.VstupNaZaklade = txtVstupNaZaklade.Text;
                BusObject.Individualni = txtIndividualni.Text;
                BusObject.EKodySKP_id = txtEKodySKP_id.Text;
                BusObject.CMena_id = txtCMena_id.Key;
        }

        /// <summary>
        /// Assigns one fixed GuidProPravo string per bound control. Each key is isp_eProjekt_
        /// followed by the field name with a lowercase first letter; for example, Rok maps to
        /// isp_eProjekt_rok.
        /// </summary>
        protected override void initRights()
        {
				txtEKodyKapitola_id.GuidProPravo = "isp_eProjekt_eKodyKapitola_id";
				txtEKodyPrioritaProjektu_id.GuidProPravo = "isp_eProjekt_eKodyPrioritaProjektu_id";
				txtEKodyFunkceStatu_id.GuidProPravo = "isp_eProjekt_eKodyFunkceStatu_id";
				txtEKodyCinnost_id.GuidProPravo = "isp_eProjekt_eKodyCinnost_id";
			txtStrukturalniFond.GuidProPravo = "isp_eProjekt_strukturalniFond";
			txtRok.GuidProPravo = "isp_eProjekt_rok";
			txtCisloEvidencni.GuidProPravo = "isp_eProjekt_cisloEvidencni";
			txtCisloPopisne.GuidProPravo = "isp_eProjekt_cisloPopisne";
			txtCisloOrientacni.GuidProPravo = "isp_eProjekt_cisloOrientacni";
			txtObec.GuidProPravo = "isp_eProjekt_obec";
			txtDorucovaciPosta.GuidProPravo = "isp_eProjekt_dorucovaciPosta";
				txtEKodyUzemi_id.GuidProPravo = "isp_eProjekt_eKodyUzemi_id";
			txtLinie.GuidProPravo = "isp_eProjekt_linie";
					txtPsc.GuidProPravo = "isp_eProjekt_psc";
					txtCStat_id.GuidProPravo = "isp_eProjekt_cStat_id";
					txtFormaDotace.GuidProPravo = "isp_eProjekt_formaDotace";
			txtDatumVypracovani.GuidProPravo = "isp_eProjekt_datumVypracovani";
			txtDatumZapisu.GuidProPravo = "isp_eProjekt_datumZapisu";
			txtVypracoval.GuidProPravo = "isp_eProjekt_vypracoval";
			txtVstupNaZaklade.GuidProPravo = "isp_eProjekt_vstupNaZaklade";
			txtIndividualni.GuidProPravo = "isp_eProjekt_individualni";
				txtEKodySKP_id.GuidProPravo = "isp_eProjekt_eKodySKP_id";
				txtCMena_id.GuidProPravo = "isp_eProjekt_cMena_id";
        }

        /// <summary>
        /// Empty, so this form makes no extra control adjustments here.
        /// </summary>
        protected override void adjustControlsMDA()
        {
           
        }
    }
}
