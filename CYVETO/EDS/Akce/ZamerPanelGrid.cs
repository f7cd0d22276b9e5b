/*
 * Hosts a GridZamer grid that loads the rows linked to one project and hands them back as a
 * DataTable once edited. Nacti loads data only once per panel instance, guarded by nacteno, and
 * adds a blank row when nothing is found. VratBusiness returns the table only when the grid
 * reports changes. ValidujHodnoty shows the grid's validation messages in a message box and fails
 * on any error. The GridTlacitka button strip is bound to the grid but starts hidden.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.MileRio;
using System;
using System.Data;
using CYVETO.EDS.Base;
using System.Text;


namespace CYVETO.EDS.Akce
{
    public class ZamerPanelGrid : EDSFormPanel
    {
        /// <summary>
        /// Change tracking is delegated to the grid, so the panel reports dirty exactly when the
        /// grid does.
        /// </summary>
        public override bool Zmeneno
        {
            get
            {
                return this.gridZamer1.Zmeneno;
            }
        }

        /// <summary>
        /// Set after the first load, so later Nacti calls do nothing, even when they pass a
        /// different businessId.
        /// </summary>
        private bool nacteno = false;

        public ZamerPanelGrid()
        {
            InitializeComponent();
            this.gridTlacitka1.Init(null, this.gridZamer1);
        }

        #region IForm Member

        public override void Nacti(DBGuid businessId)
        {
            if (!nacteno)
            {
                cCil tempCil = new cCil(CYVETO.MileRio.Session.Current.ID);

                // A null businessId still produces a filter, using the text of Guid.Empty, so the
                // query runs instead of being skipped.
                string idProjektu = Guid.Empty.ToString();
                if (!businessId.IsNull)
                    idProjektu = businessId.ToString();

                // The table name comes from a temporary cCil's SQLObjectName. The filter is built
                // as text by inserting the project id into the eProjekt_ID condition.
                DataTable tab = IsDataComunication.GetTable(tempCil.SQLObjectName, CYVETO.MileRio.Session.Current.ID, "eProjekt_ID ='" + idProjektu + "'", null);
                this.gridZamer1.SetDataTable(tab);
                if (tab.Rows.Count == 0) //pokud neni zadny Cil, tak pridam jeden prazdny
                {
                    this.gridZamer1.PridatRadek();
                }

                nacteno = true;
                    
                
            }
        }



        /// <summary>
        /// Any T other than DataTable throws. When nothing changed, the method returns default(T),
        /// which is null for DataTable, so callers must read null as meaning no changes.
        /// </summary>
        public override T VratBusiness<T>()
        {
            if (typeof(T) != typeof(DataTable))
                throw new Exception("Panel Cile musí vracet objekt typu DataTable");
            if (Zmeneno)
                return this.gridZamer1.VratTabulku() as T;
            else
                return default(T);
        }

        #endregion

        /// <summary>
        /// The collected messages are shown with a closing note in one error box, and false is
        /// returned so that saving can be stopped.
        /// </summary>
        public override bool ValidujHodnoty()
        {
            StringBuilder sb = new StringBuilder();
            if (!this.gridZamer1.ValidateAll(ref sb))
            {
                CYVETO.WinControls.Basic.AvMessageBox.Show(sb.ToString() + "Data nutno opravit", "Varování",
                                                       System.Windows.Forms.MessageBoxButtons.OK,
                                                       System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            else
                return true;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>        
        private GridZamer gridZamer1;
        private GridTlacitka gridTlacitka1;
        private void InitializeComponent()
        {
            this.gridZamer1 = new GridZamer();
            this.gridTlacitka1 = new GridTlacitka();
            this.SuspendLayout();
            // 
            // gridZamer1
            // 
            this.gridZamer1.AllowUserToDeleteRows = false;
            this.gridZamer1.AutoResizeColumnsOnCreation = true;
            this.gridZamer1.AutoScroll = true;
            this.gridZamer1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridZamer1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedHeaders;
            this.gridZamer1.BackColor = System.Drawing.Color.Transparent;
            this.gridZamer1.Bdc = null;
            this.gridZamer1.BottomCounterColor = System.Drawing.Color.Linen;
            this.gridZamer1.BusObjekt = null;
            this.gridZamer1.DalsiWhere = null;
            this.gridZamer1.DBReadOnlyColumns = null;
            this.gridZamer1.DefaultColumnHeight = 21;
            this.gridZamer1.DefaultEmptyValueForDec = 0;
            this.gridZamer1.DefaultEmptyValueForInt32 = 0;
            this.gridZamer1.DefaultShowDetail = false;
            this.gridZamer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridZamer1.EnableFancyLook = false;
            this.gridZamer1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridZamer1.GridHeadersColor = System.Drawing.Color.Linen;
            this.gridZamer1.IdForXML = null;
            this.gridZamer1.IsMultiSelect = true;
            this.gridZamer1.Location = new System.Drawing.Point(0, 0);
            this.gridZamer1.ModAddParams = false;
            this.gridZamer1.Name = "gridZamer1";
            this.gridZamer1.NoveUkladani = false;
            this.gridZamer1.PictureBoxProNevyplneny = null;
            this.gridZamer1.RowsCountForAutoSizeColumns = 20;
            this.gridZamer1.Size = new System.Drawing.Size(502, 150);
            this.gridZamer1.SqlObjectName = null;
            this.gridZamer1.TabIndex = 1;
            this.gridZamer1.VsechnyVyrazy = false;
            // 
            // gridTlacitka1
            // 
            this.gridTlacitka1.BackColor = System.Drawing.Color.Transparent;
            this.gridTlacitka1.DalsiWhere = null;
            this.gridTlacitka1.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridTlacitka1.Location = new System.Drawing.Point(502, 0);
            this.gridTlacitka1.ModAddParams = false;
            this.gridTlacitka1.Name = "gridTlacitka1";
            this.gridTlacitka1.PictureBoxProNevyplneny = null;
            this.gridTlacitka1.Size = new System.Drawing.Size(79, 150);
            this.gridTlacitka1.TabIndex = 0;
            this.gridTlacitka1.Visible = false;
            this.gridTlacitka1.VsechnyVyrazy = false;
            // 
            // ZamerPanelOld
            // 
            this.Controls.Add(this.gridZamer1);
            this.Controls.Add(this.gridTlacitka1);
            this.Name = "ZamerPanelOld";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
