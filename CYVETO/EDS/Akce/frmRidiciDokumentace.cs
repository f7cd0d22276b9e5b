/*
 * A detail form for a cRidiciDokumentace record, built on the shared save-and-add form base. Nacti
 * fills two display-only text boxes straight from the loaded data row. DataDoFormu copies the
 * business object's fields into the controls, and DataZFormu writes the same five fields back.
 * initRights ties each editable control to its own rights key.
 */
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using System.Data;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Interakční logika pro frmRidiciDokumentace.xaml
    /// </summary>
    public partial class frmRidiciDokumentace
        : CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<cRidiciDokumentace>, IDetailForm
    {

        public override void Nacti(string uid, DataRow dr)
        {
            // The base load runs first, and then the two extra text boxes are filled from the
            // row's "popis" and "dotaceLong" columns; a DBNull value shows as an empty string.
            base.Nacti(uid, dr);
            // These two boxes are filled only here and are never copied back in DataZFormu, so
            // edits to them are not saved.
            txtTypDokumentu.Text = dr["popis"].ToString();
            txtTypFinancovani.Text = dr["dotaceLong"].ToString();
        }

        public frmRidiciDokumentace(PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the controls declared in XAML already exist.
            ReadLookups();
        }

        #region overrides and goodies

        /// <summary>
        /// The empty body does not call the base method, so no button-visibility logic runs for
        /// this form.
        /// </summary>
        protected override void setVisibleButtons()
        {
            
        }


        protected override void DataDoFormu()
        {
            txtRok.Hodnota = BusObject.Rok.ToString();
            txtPoradi.Hodnota = BusObject.Poradi.ToString();
            txtCisloJednaci.Text = BusObject.CisloJednaci.ToString();
            txtVypracoval.Text = BusObject.Vypracoval.ToString();
            txtPlatnyProVyhodnoceni.Checked = BusObject.PlatnyProVyhodnoceni.ToBoolean();

            
        }


        protected override void DataZFormu()
        {
            BusObject.Rok = txtRok.Hodnota;
            BusObject.Poradi = txtPoradi.Hodnota;
            BusObject.CisloJednaci = txtCisloJednaci.Text;
            BusObject.Vypracoval = txtVypracoval.Text;
            BusObject.PlatnyProVyhodnoceni = txtPlatnyProVyhodnoceni.Checked;

        }

        protected override void initRights()
        {
            // Each editable control gets its own key string, and the checkbox is included.
            txtRok.GuidProPravo = "isp_eRidiciDokumentace_rok";
            txtPoradi.GuidProPravo = "isp_eRidiciDokumentace_poradi";
            txtCisloJednaci.GuidProPravo = "isp_eRidiciDokumentace_cisloJednaci";
            txtVypracoval.GuidProPravo = "isp_eRidiciDokumentace_vypracoval";
            txtPlatnyProVyhodnoceni.GuidProPravo = "isp_eRidiciDokumentace_platnyProVyhodnoceni";

        }

        /// <summary>
        /// This is left empty without a base call, so no control adjustment takes place here.
        /// </summary>
        protected override void adjustControlsMDA()
        {

        }

        #endregion




    }
}
