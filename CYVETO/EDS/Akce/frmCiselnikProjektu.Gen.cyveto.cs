/*
 * Runs the edit form for a cProjekt record. It copies five fields between the business object and
 * the controls, and assigns each control a right name. It also shows the financing value of the
 * selected project type as read-only text taken from the lookup row.
 */
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Interaction logic for frmCiselnikProjektu.xaml
    /// </summary>
    public partial class frmCiselnikProjektu : 
		CYVETOFormUlozAPridej<cProjekt>, 
		IDetailForm
	{
        protected override void AfterDataDoFormu(DataDoFormuPoAkciEnum poAkci)
        {
            base.AfterDataDoFormu(poAkci);
            // Runs after the base load, so the key is already set. The financing text comes from
            // the selected type row's statniRozpocet value and is cleared when no type is
            // selected.
            if (txtEKodyTypuProjektu_id.Key != null)
                txtStatniRozpocet.Text = txtEKodyTypuProjektu_id.CurrentDataRow["statniRozpocet"].ToString();
            else
                txtStatniRozpocet.Text = null;
        }
        public frmCiselnikProjektu(PraAgenda agenda) : base(agenda)
		{
			InitializeComponent();
			ReadLookups();
		}
		
		protected override void setVisibleButtons()
		{
		
		}
		/// <summary>
		/// The five fields here must stay in step with DataZFormu. The GUID values are held as key
		/// strings in the lookups.
		/// </summary>
		protected override void DataDoFormu()
		{
			txtEKodyKapitola_id.Key = BusObject.EKodyKapitola_id.ToString();
			txtCisloEDS.Text = BusObject.CisloEDS.ToString();
			txtNazev.Text = BusObject.Nazev.ToString();
			txtEKodyFunkceStatu_id.Key = BusObject.EKodyFunkceStatu_id.ToString();
			txtEKodyTypuProjektu_id.Key = BusObject.EKodyTypuProjektu_id.ToString();
		}
		protected override void DataZFormu()
		{
			// Lookup key strings are cast back to DBGuid; the text fields are assigned directly.
			BusObject.EKodyKapitola_id = (DBGuid)txtEKodyKapitola_id.Key;
            BusObject.CisloEDS = txtCisloEDS.Text;
			BusObject.Nazev = txtNazev.Text;
			BusObject.EKodyFunkceStatu_id = (DBGuid)txtEKodyFunkceStatu_id.Key;
            BusObject.EKodyTypuProjektu_id = (DBGuid)txtEKodyTypuProjektu_id.Key;
        }
		/// <summary>
		/// Each right name is "isp_eProjekt_" followed by the column name, the same prefix as the
		/// agenda's history object.
		/// </summary>
		protected override void initRights()
		{
			txtEKodyKapitola_id.GuidProPravo = "isp_eProjekt_eKodyKapitola_id";

			txtCisloEDS.GuidProPravo = "isp_eProjekt_cisloEDS";

			txtNazev.GuidProPravo = "isp_eProjekt_nazev";

			txtEKodyFunkceStatu_id.GuidProPravo = "isp_eProjekt_eKodyFunkceStatu_id";

			txtEKodyTypuProjektu_id.GuidProPravo = "isp_eProjekt_eKodyTypuProjektu_id";

		}

		protected override void adjustControlsMDA()
		{
			// Sets the caption shown above the form.
			NadpisNadForm = "Číselník projektů";
		}

		
	}
}
