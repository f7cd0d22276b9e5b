/*
 * Shows a single multi-line text box and keeps it in step with the first row of a DataTable taken
 * from ObjDataZalozek.DataFormu under cCil's SQLObjectName. Nacti loads the table once, and
 * VratBusiness writes the text back to row 0 only when Zmeneno is set. VratBusiness and zmenitID
 * both read tabulkaProGrid, so Nacti must run before either of them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    public class ZamerPanel : EDSFormPanel
    {
        /// <summary>
        /// Nacti sets this flag after a load. Only ResetNacteno clears it, and Reset does not.
        /// </summary>
        private bool nacteno;
        AvTextBox txtZamer;

        public void ResetNacteno()
        {
            nacteno = false;
        }


        DataTable tabulkaProGrid;

        public ZamerPanel()
        {
            InitializeComponent();
        }

        public override void Nacti()
        {
            if (!nacteno)
            {
                NastavOnChangeUdalosti(this);
                cCil cCil = new cCil(Session.Current.ID);

                tabulkaProGrid = ObjDataZalozek.DataFormu.VratTabulku(cCil.SQLObjectName);
                // The column is added only once per table. Its default of false means rows created
                // later start unmarked.
                if (!tabulkaProGrid.Columns.Contains("deleteRow"))
                {
                    tabulkaProGrid.Columns.Add("deleteRow", typeof(Boolean));
                    tabulkaProGrid.Columns["deleteRow"].DefaultValue = false;
                }

                if (tabulkaProGrid.Rows.Count > 0)
                {
                    // Only row 0 is shown; any further rows stay in the table but are never
                    // displayed.
                    txtZamer.Text = tabulkaProGrid.Rows[0]["cil"].ToString();
                }
                nacteno = true;
            }
        }

        public override void zmenitID(DBGuid EProjekt_id)
        {
            // Every row gets a new Guid id and the given project ID stored as a string.
            foreach (DataRow dr in this.tabulkaProGrid.Rows)
            {
                dr["id"] = Guid.NewGuid();
                dr["eProjekt_id"] = EProjekt_id.ToString();
            }
        }

        public override T VratBusiness<T>()
        {
            if (typeof(T) != typeof(DataTable))
            {
                throw (new Exception("Panel Cíle musí vracet objekt typu DataTable"));
            }

            // pokud je zmena 
            // tak vrat tabulku s jendou jedinou radkou (pripadne ji vytvor)
            if (Zmeneno)
            {
                // An empty table gets one row with poradoveCislo 0 and a new id, so row 0 always
                // exists for the writes below.
                if (tabulkaProGrid.Rows.Count == 0)
                {
                    tabulkaProGrid.Rows.Add(tabulkaProGrid.NewRow());
                    tabulkaProGrid.Rows[0]["poradoveCislo"] = 0;
                    tabulkaProGrid.Rows[0]["id"] = Guid.NewGuid();
                }

                tabulkaProGrid.Rows[0]["deleteRow"] = false;
                tabulkaProGrid.Rows[0]["cil"] = txtZamer.Text;
                return (T)(object)tabulkaProGrid;
            }
            else
            {
                // With no change, default(T) is null for DataTable, so callers receive null
                // instead of the table.
                return default(T);
            }
        }

        /// <summary>
        /// Zrusit vyplnene hodnoty
        /// </summary>
        public override void Reset()
        {
            txtZamer.Text = string.Empty;
        }

        /// <summary>
        /// validace
        /// </summary>
        public override bool ValidujHodnoty()
        {
            return true;
        }

        public void NaplnReportTable(DataTable dt)
        {
            // Empty text adds no row. Otherwise dt must already have poradoveCislo and cilek
            // columns.
            if(this.txtZamer.Text.Length > 0)
            {
                DataRow dr = dt.NewRow();
                dr["poradoveCislo"] = 0;
                dr["cilek"] = this.txtZamer.Text;
                dt.Rows.Add(dr);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtZamer = new AvTextBox();
            this.SuspendLayout();
            // 
            // txtZamer
            // 
            this.txtZamer.AcceptsReturn = true;
            this.txtZamer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtZamer.Location = new System.Drawing.Point(0, 0);
            this.txtZamer.MaxLength = 8000;
            this.txtZamer.Multiline = true;
            this.txtZamer.Name = "txtZamer";
            this.txtZamer.NenastavovatNahodnouHodnotu = false;
            this.txtZamer.ObjektVyplneneHodnoty = null;
            this.txtZamer.Size = new System.Drawing.Size(581, 150);
            this.txtZamer.TabIndex = 0;
            // 
            // ZamerPanel
            // 
            this.Controls.Add(this.txtZamer);
            this.Name = "ZamerPanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
