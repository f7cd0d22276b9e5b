/*
 * Edits one field, the CisloJednaci string of a cRidiciDokumentace business object, in a save form
 * built from XAML. The base form drives the cycle: DataDoFormu copies the value into the text box,
 * DataZFormu copies the text back, and initRights attaches a rights key to the box.
 * InitializeComponent loads the XAML once, and Connect stores each named control in its field as
 * the XAML is loaded.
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
using CYVETO.XAMLControls.Custom;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// frmRidiciDokumentaceCisloJednaci
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class frmRidiciDokumentaceCisloJednaci : global::CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<global::CYVETO.EDS.Akce.cRidiciDokumentace>, global::CYVETO.WinControls.Interfaces.IDetailForm, global::System.Windows.Markup.IComponentConnector {
        
        internal global::CYVETO.XAMLControls.Basic.CYVETOGrid mainGrid;
        
        internal global::CYVETO.XAMLControls.Basic.CYVETOLabel lblCisloJednaci;
        
        internal global::CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtCisloJednaci;
        
        internal global::CYVETO.WinControls.Basic.AvTextBox txtCisloJednaci;
        
        /// <summary>
        /// Set on the first InitializeComponent call so the XAML resource is loaded only once per
        /// instance.
        /// </summary>
        private bool _contentLoaded;
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        public frmRidiciDokumentaceCisloJednaci(PraAgenda agenda) : 
                base(agenda) {
            this.InitializeComponent();
            // Runs after InitializeComponent, when Connect has already filled the control fields.
            this.ReadLookups();
        }
        
        /// <summary>
        /// Nastaví viditelnost tlačítek pro Ulož a Ztuž
        /// </summary>
        protected override void setVisibleButtons() {
        }
        
        /// <summary>
        /// Načte data do formuláře
        /// </summary>
        protected override void DataDoFormu() {
            // Shows the business value as text; ToString turns the stored DBString into the text
            // box content.
            txtCisloJednaci.Text = this.BusObject.CisloJednaci.ToString();
        }
        
        /// <summary>
        /// Načte data z formuláře
        /// </summary>
        protected override void DataZFormu() {
            // The cast turns the raw text of the box into the DBString that the business object
            // stores.
            this.BusObject.CisloJednaci = (DBString)txtCisloJednaci.Text;
        }
        
        /// <summary>
        /// inicializace práv
        /// </summary>
        protected override void initRights() {
            // Gives the text box its rights key string, which names this field of the business
            // object.
            this.txtCisloJednaci.GuidProPravo = "isp_eRidiciDokumentace_cisloJednaci";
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
            System.Uri resourceLocater = new System.Uri("/caEDSForm;component/ridicidokumenty/frmridicidokumentacecislojednaci.gen_cyveto.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        /// <summary>
        /// Called during LoadComponent for each named XAML element; the connection ID, counted in
        /// XAML order, picks the field that receives the element. For example, ID 4 is cast to
        /// AvTextBox and stored in txtCisloJednaci.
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
                this.lblCisloJednaci = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 3:
                this.wfh_txtCisloJednaci = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
                return;
            case 4:
                this.txtCisloJednaci = ((CYVETO.WinControls.Basic.AvTextBox)(target));
                return;
            }
            // Reached only for an ID outside 1 to 4; it marks the content as loaded.
            this._contentLoaded = true;
        }
    }
}
