/*
 * Backs a form for creating a project record: the user picks a project, a year and an activity
 * code, and may pick a balance row; Save sends both objects to the service proxy in one call.
 * Choosing a project clears the dependent lookups, enables the balance lookup only when a project
 * key is set, and filters activity codes by that project's chapter. Entering a year fills the two
 * following years. Save runs CheckControl, refreshes the opener's list when one is set, then
 * closes; exceptions are reported through CYVETOErrors rather than rethrown.
 */
using System;
using CYVETO.SpolCiselniky.EDS;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.MileRio;
using System.Data;
using System.ServiceModel;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Interakční logika pro frmProjektPvsNovy.xaml
    /// </summary>
    public partial class frmProjektPvsNovy : CYVETO.XAMLControls.BasicForms.CYVETOBaseEditForm
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();

            txtEProjekt_id.PridejAdditionalParms("nenastavovatViditelnost", false);
            txtEProjekt_id.NebratEA8 = true;

            txtBilanceGroupIK.ZpusobNacteni = CYVETO.XAMLControls.Custom.CYVETOCiselnik.ZpusobNacteniEnum.INICIALIZACE_BEZ_KOMBA;
            txtBilanceGroupIK.KodRadkuSr = "A";


            // Stays disabled until a project is chosen; txtEProjekt_id_AfterKeyChangeEvent turns
            // it on when the project key is non-blank.
            txtBilanceGroupIK.Enabled = false;
            txtRokPlus1.Enabled = false;
            txtRokPlus2.Enabled = false;

            txtEKodyCinnost_id.FiltrCharakter = "V";

            // Hides the row holding the balance label in the main grid.
            mainGrid.CYVETOSuppressRow(lblBilanceGroupIK);
        }

        protected override void AddEventsToControls()
        {
            base.AddEventsToControls();

            txtEProjekt_id.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(txtEProjekt_id_AfterKeyChangeEvent);
            btnUloz.ItemUloz.Click += new EventHandler(itemUloz_Click);

            txtRok.CYVETOTextChanged += new CYVETO.MileRio.CYVETOTextChangedEventHandler(txtRok_CYVETOTextChanged);
        }

        void txtRok_CYVETOTextChanged(object sender, CYVETO.MileRio.CYVETOTextChangedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtRok.Text))
            {
                txtRokPlus1.Text = "";
                txtRokPlus2.Text = "";
            }
            else
            {
                // Both derived fields track the year: a year value Y gives Y+1 and Y+2, and
                // blanking the year blanks both.
                txtRokPlus1.Hodnota = (DBInt)(txtRok.Hodnota) + (DBInt)1;
                txtRokPlus2.Hodnota = (DBInt)(txtRok.Hodnota) + (DBInt)2;
            }
        }

        void itemUloz_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckControl())
                {
                    // The balance argument is null when no balance row is selected, so the project
                    // can be saved without one.
                    cProjektPvsSingl_Proxy.SaveAll(nactiProjektPvsZFormu(), nactiIKBilanceZFormu());

                    if (RefreshObject != null)
                    {
                        (RefreshObject as ISeznamProMenu).RefreshDataset();
                    }
                    // Reached only after a successful save; if SaveAll throws, the form stays open
                    // with the user's input.
                    Thisform.Close();
                }
            }
            catch (Exception exp)
            {
                CYVETOErrors.UserErrors(exp, Session.Current.ID, Session.Current.LoginName);
            }

        }
        
        private cProjektPvs nactiProjektPvsZFormu()
        {
            cProjektPvs cprPom = new cProjektPvs(Session.Current.ID);

            cprPom.EProjekt_id     = txtEProjekt_id.Key;

            cprPom.Rok = txtRok.Hodnota;
            cprPom.EKodyCinnost_id = txtEKodyCinnost_id.Key;

            return cprPom;
        }

        private IK_Bilance nactiIKBilanceZFormu()
        {
            // Stays null unless the balance lookup has a current row.
            IK_Bilance cPom = null;
            if (txtBilanceGroupIK.CurrentDataRow != null)
            {
                cPom = new IK_Bilance();
                // Values are copied from named columns of the lookup's current row, so these
                // column names must match what the lookup loads.
                cPom.Paragraf = txtBilanceGroupIK.CurrentDataRow.Field<String>("paragraf");
                cPom.Polozka = txtBilanceGroupIK.CurrentDataRow.Field<String>("polozka");
                cPom.Zdroj = txtBilanceGroupIK.CurrentDataRow.Field<String>("kodZdroj");
                cPom.Ucel = txtBilanceGroupIK.CurrentDataRow.Field<String>("kodUcel");
                cPom.UcelovyZnak = txtBilanceGroupIK.CurrentDataRow.Field<String>("kodUcelovyZnak");
            } 
            return cPom;
        }

        #region Implementace aplikační části
        public frmProjektPvsNovy(PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
            ReadLookups();
        }

        protected override void setVisibleButtons()
        {
            // Hides the save-and-add menu item, leaving only plain save.
            btnUloz.ItemUlozAPridej.Visible = false;
            btnUloz.RefreshMenu();
        }

        protected override void adjustControlsMDA()
        {
        }

        private void txtEProjekt_id_AfterKeyChangeEvent(object sender, string newKey)
        {
            //----resetuje obsazen? prvk? formulá?e
            txtEKodyCinnost_id.ClearKey();
            // Clearing both lookups on every project change keeps codes chosen for an earlier
            // project from being saved with the new one.
            txtBilanceGroupIK.ClearKey();
            txtBilanceGroupIK.Enabled = !string.IsNullOrWhiteSpace(txtEProjekt_id.Key);

            if (!String.IsNullOrWhiteSpace(txtEProjekt_id.Key))
            {
                cProjekt projPom = new cProjekt(Session.Current.ID);
                // The full project is loaded only to read its chapter id, which then limits the
                // activity codes offered.
                projPom = (cProjekt)(projPom.ClientLoad(txtEProjekt_id.Key));

                txtEKodyCinnost_id.FiltrKapitola_id = projPom.EKodyKapitola_id;
            }
        }
        #endregion
    }
}
