/*
 * Edits the CisloMF value of a cRidiciDokumentaceSouhlasMF record tied to the selected row,
 * although the form itself is typed to cRidiciDokumentace. Nacti reads the record id from the row,
 * loads the record into busObj and shows the number. The save override writes the text back into
 * busObj, saves it and refreshes the current grid row of the AgendaRidiciDokumentace agenda.
 * DataDoFormu, DataZFormu and initRights are left empty, so the value moves only through busObj,
 * and the save-and-add menu item is hidden.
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
using CYVETO.XAMLControls;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// frmRidiciDokumentaceCisloMF
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class frmRidiciDokumentaceCisloMF : global::CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<global::CYVETO.EDS.Akce.cRidiciDokumentace>, global::CYVETO.WinControls.Interfaces.IDetailForm, global::System.Windows.Markup.IComponentConnector {
        
        /// <summary>
        /// Record actually edited; it is null until Nacti runs, so the save override depends on
        /// Nacti having been called first.
        /// </summary>
        private cRidiciDokumentaceSouhlasMF busObj;

        internal global::CYVETO.XAMLControls.Basic.CYVETOGrid mainGrid;
        
        internal global::CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloMF;
        
        internal global::CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtCisloMF;
        
        internal global::CYVETO.WinControls.Basic.AvTextBox txtCisloMF;
        
        private bool _contentLoaded;

        /// <summary>
        /// Načtení dat do formuláře
        /// </summary>
        public override void Nacti(string uid, System.Data.DataRow dr)
        {
            // The row must carry an eRidiciDokumentaceSouhlasMF_id column; its value, as text, is
            // the key passed to ClientLoad.
            string idAtributy = dr["eRidiciDokumentaceSouhlasMF_id"].ToString();
            busObj = new cRidiciDokumentaceSouhlasMF(Session.Current.ID);
            // ClientLoad returns the loaded object, which replaces the empty instance created just
            // above; the cast expects a cRidiciDokumentaceSouhlasMF.
            busObj = (cRidiciDokumentaceSouhlasMF)busObj.ClientLoad(idAtributy);

            // This override does not call base.Nacti; the form shows and edits only busObj.
            txtCisloMF.Text = busObj.CisloMF.ToString();
        }

        /// <summary>
        /// Uloží objekt na server a aktualizuje řádek v gridu
        /// </summary>
        /// <returns>Úspěšnost uložení</returns>
        protected override bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            bool uspech = true;
            // Copies the text into the record before saving; the text box is the only source of
            // the new value.
            busObj.CisloMF = (DBString)(txtCisloMF.Text);

            // After the save, the grid row whose id matches the current row is reloaded so the
            // list shows the new number.
            busObj.ClientSave();

            (Agenda as AgendaRidiciDokumentace).GridProZobrazeniDat.RefreshRow((Agenda as AgendaRidiciDokumentace).GridProZobrazeniDat.CurrentDataRow["id"].ToString());

            // The result is true whenever the method gets here; a failure in ClientSave or in the
            // row refresh leaves the method through an exception instead.
            return uspech;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public frmRidiciDokumentaceCisloMF(PraAgenda agenda) : 
                base(agenda) {
            this.InitializeComponent();
            this.ReadLookups();
        }
        
        /// <summary>
        /// Nastaví viditelnost tlačítek pro Ulož a Ztuž
        /// </summary>
        protected override void setVisibleButtons() {
            // Only plain save is offered; RefreshMenu then rebuilds the button menu so the hidden
            // item disappears.
            this.btnUloz.ItemUlozAPridej.Visible = false;

            this.btnUloz.RefreshMenu();
        }
        
        /// <summary>
        /// Načte data do formuláře
        /// </summary>
        protected override void DataDoFormu() {
        }
        
        /// <summary>
        /// Načte data z formuláře
        /// </summary>
        protected override void DataZFormu() {
        }
        
        /// <summary>
        /// inicializace práv
        /// </summary>
        protected override void initRights() {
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
            System.Uri resourceLocater = new System.Uri("/caEDSForm;component/ridicidokumenty/frmridicidokumentacecislomf.gen_cyveto.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        /// <summary>
        /// Stores the four named XAML elements in their fields by connection ID; an unknown ID
        /// falls through to the last line and marks the content as loaded.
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
                this.lblCisloMF = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 3:
                this.wfh_txtCisloMF = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
                return;
            case 4:
                this.txtCisloMF = ((CYVETO.WinControls.Basic.AvTextBox)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}
