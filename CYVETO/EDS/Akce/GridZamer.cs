/*
 * A grid of the goals of a plan, built on GridPredek. New rows get a fresh GUID in ID and a
 * running order number, and become the current row. Deleting removes the current row only after a
 * Yes/No confirmation. createTable builds a three-column "Cil" table and createMapping registers
 * display captions for two of those columns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Grid pro seznam cílů záměru
    /// </summary>
    public class GridZamer : GridPredek
    {
        private DataTable tabulkaProGrid;

        public GridZamer()
        {
            InitializeComponent();
        }

        public override void SmazatRadek()
        {
            if (AvMessageBox.Show("Opravdu chcete vybraný záznam zrušit ?",
                "Záměr", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {


                // The confirmation can be accepted with nothing selected, so the row is only
                // removed when a current row exists.
                if (this.CurrentDataRow != null)
                {
                    this.smazatRadek();
                }
                // The current row is reset to 0 after every confirmed delete, whether or not a row
                // was removed.
                this.CurrentRowNumber = 0;
            }
        }



        public override bool ValidateAll(ref StringBuilder protokol)
        {
            // No checks are added here, so the result depends only on whether earlier validation
            // already wrote into the protocol.
            if (protokol.Length == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Přidání nového řádku.
        /// </summary>
        public override void PridatRadek()
        {
            DataRow novyRadek = this.GetDataTable().NewRow();
            novyRadek["ID"] = Guid.NewGuid().ToString();
            // The order number comes from the current row count, so a table holding 3 rows gives
            // the new row number 4.
            novyRadek["poradoveCislo"] = this.GetDataTable().Rows.Count + 1;

            this.GetDataTable().Rows.Add(novyRadek);
            // The current row number is set to the new row count, so with 4 rows it becomes 4.
            this.CurrentRowNumber = this.GetDataTable().Rows.Count;
        }


        /// <summary>
        /// vytvoří tabulku pro cíle
        /// </summary>
        private void createTable()
        {

            tabulkaProGrid = null;
            tabulkaProGrid = new DataTable("Cil");
            tabulkaProGrid.Columns.Add("poradoveCislo", typeof(int));
            tabulkaProGrid.Columns.Add("cil", typeof(string));
            // No type is given here, so DataTable makes ID a string column, which matches the GUID
            // string stored in PridatRadek.
            tabulkaProGrid.Columns.Add("ID");

        }

        /// <summary>
        /// vytvoření grafického rozhraní gridu pro dataGridViewTextBoxColumn
        /// </summary>
        protected void createMapping()
        {

            #region mapování z databáze do gui

            this.AddMetaDataInfo("poradoveCislo", "Číslo řádku", true, null,150,150);
            this.AddMetaDataInfo("cil", "Cíl", false, null);

            #endregion
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GridZamer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.IsMultiSelect = false;
            this.Name = "GridZamer";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
