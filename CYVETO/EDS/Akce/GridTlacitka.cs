/*
 * Clicks on the two stacked buttons are forwarded to PridatRadek and SmazatRadek of the GridPredek
 * passed to Init, and that grid reference is the only state the control keeps.
 */
using System;
using System.Windows.Forms;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Sloupec tlačítek u gridu formuláře (jako v GridPredekPanel): Přidat vloží řádek, Smazat
    /// smaže vybraný řádek přes grid. Grid se přiřadí v Init; bez něj tlačítka nic nedělají.
    /// </summary>
    public class GridTlacitka : UserControl
    {
        private GridPredek grid;
        private AvButton isButtonPridat;
        private AvButton isButtonSmazat;

        /// <summary>
        /// The Smazat button sits 32 px below Pridat (y 8 and 40). Layout is suspended while both
        /// are added.
        /// </summary>
        public GridTlacitka()
        {
            this.isButtonPridat = new AvButton();
            this.isButtonSmazat = new AvButton();
            this.SuspendLayout();
            this.isButtonPridat.Location = new System.Drawing.Point(8, 8);
            this.isButtonPridat.Name = "isButtonPridat";
            this.isButtonPridat.Size = new System.Drawing.Size(64, 23);
            this.isButtonPridat.TabIndex = 0;
            this.isButtonPridat.Text = "Přidat";
            this.isButtonPridat.TriTecky = false;
            this.isButtonPridat.Click += new EventHandler(this.isButtonPridat_Click);
            this.isButtonSmazat.Location = new System.Drawing.Point(8, 40);
            this.isButtonSmazat.Name = "isButtonSmazat";
            this.isButtonSmazat.Size = new System.Drawing.Size(64, 23);
            this.isButtonSmazat.TabIndex = 1;
            this.isButtonSmazat.Text = "Smazat";
            this.isButtonSmazat.TriTecky = false;
            this.isButtonSmazat.Click += new EventHandler(this.isButtonSmazat_Click);
            this.Controls.Add(this.isButtonPridat);
            this.Controls.Add(this.isButtonSmazat);
            this.Name = "GridTlacitka";
            this.ResumeLayout(false);
        }

        public string DalsiWhere { get; set; }
        public PictureBox PictureBoxProNevyplneny { get; set; }
        public bool ModAddParams { get; set; }
        public bool VsechnyVyrazy { get; set; }

        /// <summary>
        /// aAgenda is not stored. A second call replaces the grid, and passing null makes both
        /// buttons inert.
        /// </summary>
        public void Init(AgendaIsprofinBase aAgenda, GridPredek grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// The grid must already have a table from SetDataTable or NactiData, because PridatRadek
        /// creates the row from it and then moves the cursor onto the new last row.
        /// </summary>
        void isButtonPridat_Click(object sender, EventArgs e)
        {
            if (this.grid != null)
                this.grid.PridatRadek();
        }

        /// <summary>
        /// When the grid has no current row, SmazatRadek returns without deleting anything.
        /// </summary>
        void isButtonSmazat_Click(object sender, EventArgs e)
        {
            if (this.grid != null)
                this.grid.SmazatRadek();
        }
    }
}
