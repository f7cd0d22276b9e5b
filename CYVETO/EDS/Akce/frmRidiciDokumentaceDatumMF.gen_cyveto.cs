/*
 * Edits the DatumSchvaleni of the cRidiciDokumentaceSouhlasMF record linked to the selected row,
 * separately from the form's own cRidiciDokumentace object. Nacti(DataRow) stores the project id
 * from the agenda, loads the record into busObj and shows its date. Each non-null date change
 * finds the project's document flagged platnyProVyhodnoceni = 1, then that document's SouhlasMF
 * record, and clears _platnySouhlasMD when the new date is earlier than the stored one.
 * CheckControl reports this flag. The save override writes the date text back into busObj, saves
 * it and refreshes the current grid row.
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
    /// frmRidiciDokumentaceDatumMF
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class frmRidiciDokumentaceDatumMF : global::CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<global::CYVETO.EDS.Akce.cRidiciDokumentace>, global::CYVETO.WinControls.Interfaces.IDetailForm, global::System.Windows.Markup.IComponentConnector {
        
        #region Fields

        /// <summary>
        /// Project id set in Nacti; while it is null or empty the date handler runs no query.
        /// </summary>
        private string _cProjekt_id;
        /// <summary>
        /// Record being edited; it is loaded in Nacti and needed by the save override.
        /// </summary>
        cRidiciDokumentaceSouhlasMF busObj;
        /// <summary>
        /// Starts true and is reset to true at the start of each date change, so only the latest
        /// entered date decides the result.
        /// </summary>
        bool _platnySouhlasMD = true;

        internal global::CYVETO.XAMLControls.Basic.CYVETOGrid mainGrid;
        
        internal global::CYVETO.XAMLControls.Basic.CYVETOLabel lblDateSchvaleniMF;
        
        internal global::CYVETO.XAMLControls.Basic.AbsWindowsFormsHost wfh_txtDateSchvaleniMF;
        
        internal global::CYVETO.WinControls.Basic.AvTextBoxDatum txtDateSchvaleniMF;
        
        private bool _contentLoaded;

        #endregion

        #region Events

        /// <summary>
        /// Nastaví event pro změnu datumu schválení MF
        /// </summary>
        protected override void AdjustControls()
        {
            base.AdjustControls();
            // Base adjustments run first, then each date change runs the comparison below.
            txtDateSchvaleniMF.DateChanged += new EventHandler(txtDateSchvaleniMF_DateChanged);
        }

        /// <summary>
        /// Načtení dat pro formulář
        /// </summary>
        /// <param name="dr">datový řádek</param>
        public void Nacti(System.Data.DataRow dr)
        {
            // Takes only the row: it sets the project id, loads the record by the row's
            // eRidiciDokumentaceSouhlasMF_id and shows the stored date.
            _cProjekt_id = ((AgendaRidiciDokumentace)Agenda).IdObjektu.ToString();
            string idAtributy = dr["eRidiciDokumentaceSouhlasMF_id"].ToString();
            busObj = new cRidiciDokumentaceSouhlasMF(Session.Current.ID);
            busObj = (cRidiciDokumentaceSouhlasMF)busObj.ClientLoad(idAtributy);

            txtDateSchvaleniMF.Datum = busObj.DatumSchvaleni;
        }
        
        /// <summary>
        /// Event na změnu datumSchvaleniMF
        /// </summary>
        void txtDateSchvaleniMF_DateChanged(object sender, EventArgs e)
        {
            // Reset first, so a cleared date or a missing earlier approval leaves the flag valid.
            _platnySouhlasMD = true;
            string strWhere;
            if (!txtDateSchvaleniMF.Datum.IsNull)
            {
                if (!string.IsNullOrEmpty(_cProjekt_id))
                {
                    // Single quotes in the id are doubled so the id stays inside the quoted
                    // literal of the filter.
                    strWhere = string.Format(" eProjekt_id = '{0}' and platnyProVyhodnoceni = 1 ", _cProjekt_id.Replace("'", "''"));
                    System.Data.DataTable dtPlatnyDokument = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentacePuvodni", Session.Current.ID, strWhere);
                    // When several documents are flagged, only the first returned row is used.
                    if (dtPlatnyDokument.Rows.Count > 0)
                    {
                        strWhere = string.Format(" eRidiciDokumentace_id = '{0}' ", dtPlatnyDokument.Rows[0]["id"].ToString().Replace("'", "''"));
                        System.Data.DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentaceSouhlasMF", Session.Current.ID, strWhere);
                        if (dt.Rows.Count > 0)
                        {
                            // A null stored date leaves nothing to compare, so the flag stays
                            // true.
                            if (dt.Rows[0]["datumSchvaleni"] != DBNull.Value)
                            {
                                DateTime datumSchvaleniMFNew = txtDateSchvaleniMF.Datum.ToDateTime();
                                DateTime datumSchvaleniMF = DateTime.MinValue;
                                // If the stored value cannot be parsed, datumSchvaleniMF stays
                                // DateTime.MinValue, no entered date is earlier, and the flag
                                // stays true.
                                DateTime.TryParse(dt.Rows[0]["datumSchvaleni"].ToString(), out datumSchvaleniMF);
                                // Only a strictly earlier date fails: a date one day before the
                                // stored one sets the flag to false and shows the message, while
                                // the same day passes.
                                if (datumSchvaleniMFNew < datumSchvaleniMF)
                                {
                                    _platnySouhlasMD = false;
                                    kontrolaPlatnostiProVyhodnoceni();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Kontrola platnosti dokumentu 
        /// </summary>
        private bool kontrolaPlatnostiProVyhodnoceni()
        {
            if(!_platnySouhlasMD)
            {
                AvMessageBox.Show("Nelze vyplnit datum schválení MF starší, než je na posledním platném dokumentu.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            return _platnySouhlasMD;
        }

        /// <summary>
        /// Kontrola 
        /// </summary>
        public override bool CheckControl()
        {
            // The base check runs, but the value returned is the flag from the last date change,
            // and the message is shown again when that flag is false.
            bool check = base.CheckControl();

            if (!_platnySouhlasMD)
                AvMessageBox.Show("Nelze vyplnit datum schválení MF starší, než je na posledním platném dokumentu.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

            return _platnySouhlasMD;
        }

        /// <summary>
        /// Uloží objekt na server a aktualizuje řádek v gridu
        /// </summary>
        /// <returns>Úspěšnost uložení</returns>
        protected override bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            bool uspech = true;
            // The text of the date box, not its Datum property, is converted to DBDateTime for the
            // record.
            busObj.DatumSchvaleni = (DBDateTime)txtDateSchvaleniMF.Text;

            // After ClientSave the grid row with the current row's id is reloaded; the result is
            // true whenever the method returns normally.
            busObj.ClientSave();
            (Agenda as AgendaRidiciDokumentace).GridProZobrazeniDat.RefreshRow((Agenda as AgendaRidiciDokumentace).GridProZobrazeniDat.CurrentDataRow["id"].ToString());

            return uspech;
        }

        #endregion  //Events

        /// <summary>
        /// Konstruktor
        /// </summary>
        public frmRidiciDokumentaceDatumMF(PraAgenda agenda) : 
                base(agenda) {
            this.InitializeComponent();
            this.ReadLookups();
        }
        
        /// <summary>
        /// Nastaví viditelnost tlačítek
        /// </summary>
        protected override void setVisibleButtons() {
            // Only plain save is offered; RefreshMenu applies the change to the menu.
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
            System.Uri resourceLocater = new System.Uri("/caEDSForm;component/ridicidokumenty/frmridicidokumentacedatummf.gen_cyveto.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        /// <summary>
        /// Maps connection IDs 1 to 4 to the grid, label, host and date box; any other ID marks the
        /// content as loaded.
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
                this.lblDateSchvaleniMF = ((CYVETO.XAMLControls.Basic.CYVETOLabel)(target));
                return;
            case 3:
                this.wfh_txtDateSchvaleniMF = ((CYVETO.XAMLControls.Basic.AbsWindowsFormsHost)(target));
                return;
            case 4:
                this.txtDateSchvaleniMF = ((CYVETO.WinControls.Basic.AvTextBoxDatum)(target));
                return;
            }
            this._contentLoaded = true;
        }
    }
}
