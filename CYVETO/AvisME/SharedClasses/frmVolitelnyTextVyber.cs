/*
 * A selection dialog shows rows from the "cGcText" data source in a single-select grid, filtered
 * by the module and agenda passed to the constructor. Confirming with OK copies the current row's
 * text into VolitelnyText and closes the form. The grid's layout is restored when the form opens
 * and saved again when it closes, under a key that includes the agenda name.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Agendy;
using System.ComponentModel;
using CYVETO.MileRio;
using CYVETO.WinControls.WC;

namespace CYVETO.AvisME.SharedClasses
{
    /// <summary>
    /// Formulář pro výběr volitelných textů.
    /// </summary>
    public class frmVolitelnyTextVyber : frmOkZrus
    {
        #region komponenty

        private IContainer components;
        private AvSeznamSCudly grid;


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grid = new CYVETO.WinControls.Agendy.AvSeznamSCudly(components);
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(134, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 20;
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(346, 9);
            this.btnZrus.Visible = true;
            // 
            // DolniPanel
            // 
            this.DolniPanel.Size = new System.Drawing.Size(688, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.grid);
            this.HorniPanel.Size = new System.Drawing.Size(688, 272);
            // 
            // grid
            // 
            this.grid.ColorStyles = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.FilterEnabled = true;
            this.grid.GroupingEnabled = true;
            this.grid.CheckBoxColumns = null;
            this.grid.IsMultiSelect = false;
            this.grid.ItemForDoubleClick = null;
            this.grid.LoadKeyValue = null;
            this.grid.Name = "grid";
            this.grid.ObjektProSynchronizaci = null;
            this.grid.Size = new System.Drawing.Size(688, 272);
            this.grid.SortEnabled = true;
            this.grid.TabIndex = 0;
            this.grid.UID = null;
            // 
            // frmVolitelnyTextVyber
            // 
            this.Controls.Add(this.HorniPanel);
            this.Controls.Add(this.DolniPanel);
            this.Name = "frmVolitelnyTextVyber";
            this.Size = new System.Drawing.Size(688, 312);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The grid is created with this container, so disposing it here also releases the
                // grid.
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region properties
        /// <summary>
        /// Volitelný text.
        /// </summary>
        public string VolitelnyText
        {
            get
            {
                return volitelnyText;
            }
            private set
            {
                volitelnyText = value;
            }
        }
        /// <summary>
        /// Callers read this only after the dialog closes.
        /// </summary>
        private string volitelnyText = null;
        #endregion

        #region konstruktor
        public frmVolitelnyTextVyber(AgVolitelneTexty.Modul modulTextu, AgVolitelneTexty.Agenda agendaTextu)
        {
            InitializeComponent();

            // seznam
            NadpisNadForm = "Volitelné texty";
            DataProSeznam parms = new DataProSeznam("cGcText", Session.Current.ID);
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            // For module GC the "modul" entry is added with a null value instead of the module's
            // name; every other module sends its enum name as text.
            if (!modulTextu.Equals(AgVolitelneTexty.Modul.GC))
                ht.Add("modul", modulTextu.ToString());
            else
                ht.Add("modul", null);
            ht.Add("agenda", agendaTextu.ToString());
            parms.AdditionalParms = ht;
            grid.ColumnMapping(AgVolitelneTexty.DataSetNames(), AgVolitelneTexty.PublicNames(), AgVolitelneTexty.DataSetNames());
            grid.ObjektProLoad = parms;
            grid.GroupingEnabled = false;
            grid.FilterTabPageVisible = false;
            grid.IsMultiSelect = false;
            // Requery runs after the load parameters and column mapping are set, so the loaded
            // rows use both.
            grid.Requery();
            // Each agenda gets its own layout key, so each agenda keeps separate saved grid
            // settings. The key must be set before ReadOptionFromXML and SaveOptionToXML use it.
            grid.GuidForXML = "frmVolitelnyTextVyber_" + agendaTextu.ToString();
            grid.ReadOptionFromXML();

            // události
            btnOK.Click += new EventHandler(btnOK_Click);
            this.ClosingForm += new CancelEventHandler(frmVolitelnyTextVyber_ClosingForm);
        }

        private void frmVolitelnyTextVyber_ClosingForm(object sender, CancelEventArgs e)
        {
            grid.SaveOptionToXML();
        }
        #endregion


        #region udalosti



        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only a confirmed choice of a row sets VolitelnyText; with no row selected or after
            // cancel it stays null. The row must have a "volitelnyText" column, or the lookup throws.
            if (grid.CurrentDataRow != null)
                volitelnyText = grid.CurrentDataRow["volitelnyText"].ToString();
            Thisform.Close();
        }
        #endregion
    }
}
