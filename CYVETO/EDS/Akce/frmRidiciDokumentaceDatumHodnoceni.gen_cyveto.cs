/*
 * Edits the approval date and the 'valid for evaluation' flag of a cRidiciDokumentace and saves
 * them through one server call together with the owning project. Nacti records the project id from
 * the agenda, and AdjustControls hooks the date box. Each non-null date change asks the data store
 * how many _eRidiciDokumentacePuvodni rows match the project and the new date, and ticks the
 * checkbox only when that count is zero. A cleared checkbox makes kontrolaPlatnostiProVyhodnoceni
 * show a message and return false, which CheckControl passes on. The save runs only after
 * CheckControl succeeds; it copies the project type and its dotace value to the project when the
 * box is ticked, then calls OpravDatumSchvaleni and refreshes the list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.CodeDom.Compiler;
using CYVETO.MileRio;
using CYVETO.EDS.Akce;

using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// frmRidiciDokumentaceDatumHodnoceni
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class frmRidiciDokumentaceDatumHodnoceni : global::CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<global::CYVETO.EDS.Akce.cRidiciDokumentace>, global::CYVETO.WinControls.Interfaces.IDetailForm, global::System.Windows.Markup.IComponentConnector {
        
        #region Fields

        /// <summary>
        /// Id projektu
        /// </summary>
        private string projekt_id;

        internal global::CYVETO.XAMLControls.Basic.CYVETOGrid mainGrid;
        
        internal global::CYVETO.XAMLControls.Basic.CYVETOLabel lblDatumSchvaleni;
        
        internal global::CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtDatumSchvaleni;
        
        internal global::CYVETO.WinControls.Basic.AvTextBoxDatum txtDatumSchvaleni;
        
        internal global::CYVETO.XAMLControls.Basic.CYVETOLabel lblPlatnyProVyhodnoceni;
        
        internal global::CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtPlatnyProVyhodnoceni;
        
        /// <summary>
        /// Despite its txt prefix this is a checkbox; the date handler sets it, and the checks and
        /// the save read it.
        /// </summary>
        internal global::CYVETO.WinControls.Basic.AvCheckBox txtPlatnyProVyhodnoceni;
        
        private bool _contentLoaded;

        #endregion

        #region Events

        /// <summary>
        /// Nastaví event pro změnu datumu schválení
        /// </summary>
        protected override void AdjustControls()
        {
            // The base adjustments run first; the handler is then attached, so each later date
            // change runs the validity query.
            base.AdjustControls();
            txtDatumSchvaleni.DateChanged += new EventHandler(txtDatumSchvaleni_DateChanged);
        }

        #endregion  //Events

        /// <summary>
        /// Nastavení datarow
        /// </summary>
        public override void Nacti(string uid, System.Data.DataRow dr)
        {
            // base.Nacti runs first, then projekt_id is taken from the agenda's IdObjektu; the
            // date handler and the save both send this id to the server.
            base.Nacti(uid, dr);
            projekt_id = ((AgendaRidiciDokumentace)Agenda).IdObjektu.ToString();
        }

        /// <summary>
        /// Event na změnu datumSchvaleni
        /// </summary>
        void txtDatumSchvaleni_DateChanged(object sender, EventArgs e)
        {
            // A cleared date skips the query and leaves the checkbox as it was.
            if (!txtDatumSchvaleni.Datum.IsNull)
            {
                CYVETODataCommunication.CYVETODataProviderParameters parametry = new CYVETODataCommunication.CYVETODataProviderParameters();
                // The store receives the project id and the entered date under these parameter
                // names.
                parametry.Add("eProjekt_id", projekt_id);
                parametry.Add("datumSchvaleniPom", txtDatumSchvaleni.Datum.ToDateTime());

                // The box is ticked only when no row matches: a count of 0 gives true, while a
                // count of 2 gives false, and the check below then shows the message.
                txtPlatnyProVyhodnoceni.Checked = CYVETODataCommunication.GetResultRowCountFromDataStore("_eRidiciDokumentacePuvodni", Session.Current.ID, null, parametry) == 0;
                kontrolaPlatnostiProVyhodnoceni();
            }
        }

        /// <summary>
        /// Kontrola platnosti dokumentu pro vyhodnocení
        /// </summary>
        private bool kontrolaPlatnostiProVyhodnoceni()
        {
            // Shows the message whenever the checkbox is cleared; the return value is simply the
            // checkbox state.
            if(!txtPlatnyProVyhodnoceni.Checked)
            {
                AvMessageBox.Show("Nelze vyplnit datum schválení starší, než je poslední již platný dokument.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            return txtPlatnyProVyhodnoceni.Checked;
        }

        /// <summary>
        /// Kontrola 
        /// </summary>
        public override bool CheckControl()
        {
            // When the base check fails the result is false and this form's validity message is
            // not shown.
            bool check = base.CheckControl();

            if (check)
                check = kontrolaPlatnostiProVyhodnoceni();

            return check;
        }

        /// <summary>
        /// Uloží objekt na server a aktualizuje row v gridu
        /// </summary>
        protected override bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            bool uspech = false;
            // A failed check returns false without contacting the server.
            if (CheckControl())
            {
                try
                {
                    cProjekt cProj = null;
                    // The project object is loaded from projekt_id and later passed with the
                    // document to OpravDatumSchvaleni.
                    cProj = new cProjekt(Session.Current.ID);

                    //Vytahnu si projektový objekt
                    cProj = (cProjekt)cProj.ClientLoad(projekt_id);

                    // Only a document valid for evaluation pushes its project type onto the
                    // project; otherwise the project is passed as loaded.
                    if(txtPlatnyProVyhodnoceni.Checked)
                    {
                        //Předám typ projektu
                        cProj.EKodyTypuProjektu_id = BusObject.EKodyTypuProjektu_id;
                        // Looks up the _eKodyTypuProjektu data for the type id; with at least one
                        // row, the first row's dotace column becomes the project's FormaDotace,
                        // and with no rows FormaDotace stays as loaded.
                        System.Data.DataTable dataTable = cBaseDataCommunication.VratTabulkuZSQL(BusObject.EKodyTypuProjektu_id.ToString(), "_eKodyTypuProjektu", Session.Current.ID);
                        if (dataTable.Rows.Count > 0)
                        {
                            cProj.FormaDotace = (DBString)dataTable.Rows[0]["dotace"].ToString();
                        }
                    }

                    // Sets the Akce marker of the document to S before both objects are handed to
                    // OpravDatumSchvaleni.
                    BusObject.Akce = "S";
                    cRidiciDokumentaceSingl_Proxy.OpravDatumSchvaleni(BusObject, cProj);

                    ((ISeznamProMenu)((ISeznamSCudly)Agenda.Seznam)).RefreshDataset();

                    uspech = true;
                }
                catch (Exception ex)
                {
                    // Any exception from loading, the lookup or the server call is reported
                    // through CYVETOErrors.UserErrors, and the method returns false.
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                }
            }
            return uspech;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public frmRidiciDokumentaceDatumHodnoceni(PraAgenda agenda) : 
                base(agenda) {
            this.InitializeComponent();
            this.ReadLookups();
        }
        
        /// <summary>
        /// Nastaví viditelnost tlačítek pro Ulož a Ztuž
        /// </summary>
        protected override void setVisibleButtons() {
            // Hides the save-and-add menu item so only plain save remains.
            this.btnUloz.ItemUlozAPridej.Visible = false;

            this.btnUloz.RefreshMenu();
        }
        
        /// <summary>
        /// Načte data do formuláře
        /// </summary>
        protected override void DataDoFormu() {
            // The date passes through its string form into the DBDateTime the date box expects.
            this.txtDatumSchvaleni.Datum = (DBDateTime)this.BusObject.DatumSchvaleni.ToString();
            this.txtPlatnyProVyhodnoceni.Checked = this.BusObject.PlatnyProVyhodnoceni.ToBoolean();
        }
        
        /// <summary>
        /// Načte data z formuláře
        /// </summary>
        protected override void DataZFormu() {
            this.BusObject.DatumSchvaleni = this.txtDatumSchvaleni.Datum;
            // The checkbox state goes back as a DBBool, so a value set by the date handler is
            // stored together with the date.
            this.BusObject.PlatnyProVyhodnoceni = (DBBool)this.txtPlatnyProVyhodnoceni.Checked;
        }
        
        /// <summary>
        /// inicializace práv
        /// </summary>
        protected override void initRights() {
            // Each edited control gets its own rights key.
            this.txtDatumSchvaleni.GuidProPravo = "isp_eRidiciDokumentace_datumSchvaleni";
            this.txtPlatnyProVyhodnoceni.GuidProPravo = "isp_eRidiciDokumentace_platnyProVyhodnoceni";
        }
        
        /// <summary>
        /// Nastaveni controlu pro mobilni vyhledavani
        /// </summary>
        protected override void adjustControlsMDA() {
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/caEDSForm;component/ridicidokumenty/frmridicidokumentacedatumhodnoceni.gen_cyveto.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        /// <summary>
        /// Maps connection IDs 1 to 7 to the grid, the two labels, the two hosts, the date box and
        /// the checkbox; any other ID marks the content as loaded.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
                this.mainGrid = ((CYVETO.XAMLControls.Basic.CYVETOGrid)(target));
                return;
            case 2:
                this.lblDatumSchvaleni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 3:
                this.wfh_txtDatumSchvaleni = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
                return;
            case 4:
                this.txtDatumSchvaleni = ((CYVETO.WinControls.Basic.AvTextBoxDatum)(target));
                return;
            case 5:
                this.lblPlatnyProVyhodnoceni = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 6:
                this.wfh_txtPlatnyProVyhodnoceni = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
                return;
            case 7:
                this.txtPlatnyProVyhodnoceni = ((CYVETO.WinControls.Basic.AvCheckBox)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}
