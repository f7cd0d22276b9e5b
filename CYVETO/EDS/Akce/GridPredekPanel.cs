/*
 * Docks a GridPredek grid beside a right-hand column of buttons and routes add, delete and save
 * actions to that grid. The constructor calls setGrid before InitializeComponent, because the
 * designer code adds and configures that same instance. An override of setGrid can therefore
 * supply a subclass of the grid. After layout, the width of the button column is stored in
 * panelWidth.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.MileRio;
using System;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Interfaces;
using System.Text;
using System.Windows.Forms;
 
 
 
namespace CYVETO.EDS.Akce

{
    public class GridPredekPanel : EDSFormPanel
    {

        #region CYVETODesigner
        private IsPanel isPanel1;
        private GridPredek gridPredek = null;
        private IsPanel isPanelPravy;
        private AvButton isButtonUlozit;
        private AvButton isButtonSmazat;
        private AvButton isButtonPridatRok;
        private AvButton isButtonPridat;
        #endregion
        System.ComponentModel.Container components = null;

        public GridPredekPanel()
        {
            gridPredek = setGrid();
            InitializeComponent();
            panelWidth = this.isPanelPravy.Size.Width;
        }

        /// <summary>
        /// Runs from the base constructor, so an override executes before the derived class's
        /// constructor body has run.
        /// </summary>
        protected virtual GridPredek setGrid()
        {
            return new GridPredek();
        }

        public void Init(AgendaIsprofinBase aAgenda, GridPredek gridBilance)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// In the 80-pixel right panel, the four button tops step down by 32 pixels (8, 40, 72,
        /// 104). The save button at 104 starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.isPanel1 = new IsPanel();
            this.isPanelPravy = new IsPanel();
            this.isButtonPridat = new AvButton();
            this.isButtonUlozit = new AvButton();
            this.isButtonSmazat = new AvButton();
            this.isButtonPridatRok = new AvButton();
            this.isPanel1.SuspendLayout();
            this.isPanelPravy.SuspendLayout();
            this.SuspendLayout();
            this.isPanel1.Controls.Add(this.gridPredek);
            this.isPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.isPanel1.Location = new System.Drawing.Point(0, 0);
            this.isPanel1.Name = "isPanel1";
            this.isPanel1.Size = new System.Drawing.Size(555, 180);
            this.isPanel1.TabIndex = 0;

            this.gridPredek.AllowUserToDeleteRows = true;
            this.gridPredek.AutoScroll = true;
            this.gridPredek.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.gridPredek.Bdc = null;
            this.gridPredek.BusObjekt = null;
            this.gridPredek.DBReadOnlyColumns = null;
            this.gridPredek.DefaultDecimalPlaces = 3;
            this.gridPredek.DefaultEmptyValueForDec = 0;
            this.gridPredek.DefaultEmptyValueForInt32 = 0;
            this.gridPredek.DefaultShowDetail = false;
            this.gridPredek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPredek.IdForXML = "GridPredek";
            this.gridPredek.IsMultiSelect = true;
            this.gridPredek.Location = new System.Drawing.Point(0, 0);
            this.gridPredek.ModAddParams = false;
            this.gridPredek.Name = "gridPredek";
            this.gridPredek.NoveUkladani = false;
            this.gridPredek.PictureBoxProNevyplneny = null;
            this.gridPredek.RowsCountForAutoSizeColumns = 20;
            this.gridPredek.Size = new System.Drawing.Size(555, 180);
            this.gridPredek.SqlObjectName = null;
            this.gridPredek.TabIndex = 0;

            this.gridPredek.VsechnyVyrazy = false;
            this.isPanelPravy.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.isPanelPravy.Controls.Add(this.isButtonPridat);
            this.isPanelPravy.Controls.Add(this.isButtonUlozit);
            this.isPanelPravy.Controls.Add(this.isButtonSmazat);
            this.isPanelPravy.Controls.Add(this.isButtonPridatRok);
            this.isPanelPravy.Dock = System.Windows.Forms.DockStyle.Right;
            this.isPanelPravy.Location = new System.Drawing.Point(555, 0);
            this.isPanelPravy.Name = "isPanelPravy";
            this.isPanelPravy.Size = new System.Drawing.Size(80, 180);
            this.isPanelPravy.TabIndex = 1;

            this.isButtonPridat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.isButtonPridat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
            this.isButtonPridat.Location = new System.Drawing.Point(8, 8);
            this.isButtonPridat.Name = "isButtonPridat";
            this.isButtonPridat.Size = new System.Drawing.Size(64, 23);
            this.isButtonPridat.TabIndex = 4;
            this.isButtonPridat.Text = "Přidat";
            this.isButtonPridat.TriTecky = false;
            this.isButtonPridat.Click += new EventHandler(this.isButtonPridat_Click);

            this.isButtonUlozit.Location = new System.Drawing.Point(8, 104);
            this.isButtonUlozit.Name = "isButtonUlozit";
            this.isButtonUlozit.Size = new System.Drawing.Size(64, 23);
            this.isButtonUlozit.TabIndex = 3;
            this.isButtonUlozit.Text = "Uložit";
            this.isButtonUlozit.TriTecky = false;
            this.isButtonUlozit.Visible = false;
            this.isButtonUlozit.Click += new EventHandler(this.isButton4_Click);

            this.isButtonSmazat.Location = new System.Drawing.Point(8, 72);
            this.isButtonSmazat.Name = "isButtonSmazat";
            this.isButtonSmazat.Size = new System.Drawing.Size(64, 23);
            this.isButtonSmazat.TabIndex = 2;
            this.isButtonSmazat.Text = "Smazat";
            this.isButtonSmazat.TriTecky = false;
            this.isButtonSmazat.Click += new EventHandler(this.isButton3_Click);

            this.isButtonPridatRok.Location = new System.Drawing.Point(8, 40);
            this.isButtonPridatRok.Name = "isButtonPridatRok";
            this.isButtonPridatRok.Size = new System.Drawing.Size(64, 23);
            this.isButtonPridatRok.TabIndex = 1;
            this.isButtonPridatRok.Text = "Přidat rok";
            this.isButtonPridatRok.TriTecky = false;

            this.Controls.Add(this.isPanel1);
            this.Controls.Add(this.isPanelPravy);
            this.Name = "GridPredekPanel";
            this.Size = new System.Drawing.Size(635, 180);
            this.isPanel1.ResumeLayout(false);
            this.isPanelPravy.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        void isButton4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handler for the delete button; deciding which rows to remove is left entirely to the
        /// grid's SmazatRadek.
        /// </summary>
        void isButton3_Click(object sender, EventArgs e)
        {
            this.gridPredek.SmazatRadek();
        }

        void isButtonPridat_Click(object sender, EventArgs e)
        {
            this.Pridej();
        }


        #region IBaseBusinessTypeControl
        int panelWidth = 0;
        public void Nacti(DataRow dr)
        {

        }
        /// <summary>
        /// Persists the data through the grid's own UlozData; the panel holds no data of its own.
        /// </summary>
        public void Uloz()
        {
            this.gridPredek.UlozData();
        }

        public void Pridej()
        {
            this.gridPredek.PridatRadek();
        }

        /// <summary>
        /// Passes the StringBuilder by reference so the grid can append its messages, and returns
        /// the grid's verdict unchanged.
        /// </summary>
        public bool ValidateAll(ref StringBuilder sb)
        {
            return this.gridPredek.ValidateAll(ref sb);
        }

        #endregion

        public override void Nacti(DBGuid businessId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override T VratBusiness<T>()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
