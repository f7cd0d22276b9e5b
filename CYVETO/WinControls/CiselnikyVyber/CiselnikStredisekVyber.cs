/*
 * Holds two report-specific variants of CiselnikStredisekVyber and a standalone selection list
 * over the "cUtvar" SQL object. Each variant's DataProCiselnik getter copies its Multiselect
 * setting, builds a fixed where condition, loads it through PripojData and returns the default
 * view of the grid's table. CiselnikUtvarVyber wraps an AvSeznamSCudly grid: PripojData creates
 * the data source on first use, applies the filter and reloads. Each selection change in the grid
 * updates SelectedAll and Selected before raising SelectionChange with the selected count.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.MileRio;
using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyVyber
{
	public class CiselnikStredisekVyberProSestavu46 : CiselnikStredisekVyber
	{
		public CiselnikStredisekVyberProSestavu46()
		{
		
		}

        public override System.Data.DataView DataProCiselnik
        {
            get 
            {
                IsMultiSelect = Multiselect;
                // The condition refers to alias k, so it relies on the query that the inherited
                // PripojData builds.
                string sOdebraniPodstrediska = " k.typExternihoDokladu='E' and k.cisloExternihoDokladu is not null";
                PripojData(sOdebraniPodstrediska, 2);
                // Returns a view of whatever the grid holds after this reload, not a stored view.
                return grid.AvROGrid1.GetDataTable().DefaultView; 
            }
        }
    }

	public class CiselnikStredisekVyberProSestavu13a : CiselnikStredisekVyber
	{
		public CiselnikStredisekVyberProSestavu13a()
		{
		}

		/// <summary>
		/// Restricts the list to the ids recorded for inventory _rid in
		/// cEmInventuraStrediskoPrioritni. Single quotes are doubled so the value stays one SQL
		/// string literal; for example, a'b becomes a''b. A null _rid gives an empty literal.
		/// </summary>
		public override string GetWhereProSestavu(string _rid, bool mimoradna)
		{
			string rid = _rid == null ? null : _rid.Replace("'", "''");
			return string.Format(" S.id in (select IN_S.cStredisko_id from cEmInventuraStrediskoPrioritni IN_S where IN_S.cInventura_id='{0}') ", rid);
		}

		public override System.Data.DataView DataProCiselnik
		{
			get 
			{
                IsMultiSelect = Multiselect;
				// A freshly generated GUID effectively matches no inventory, so the list this
				// getter loads starts empty.
				string sOdebraniPodstrediska = GetWhereProSestavu(Guid.NewGuid().ToString(),false);
				PripojData(sOdebraniPodstrediska, 2);
				return grid.AvROGrid1.GetDataTable().DefaultView; 
			}
		}
	}

    public class CiselnikUtvarVyber : AvFormBasedOnUserControl
    {
        private CYVETO.WinControls.Agendy.DataProSeznam seznam;
        public CYVETO.WinControls.Agendy.AvSeznamSCudly grid;
        private System.ComponentModel.IContainer components;
        #region public delegate EventHandlerSelectChange
        public delegate void EventHandlerSelectChange(int iPocet);
        #endregion public delegate EventHandlerSelectChange
        #region public event SelectionChange
        /// <summary>
        /// Backing delegate for SelectionChange. The accessors below update it with a
        /// compare-and-swap loop, so concurrent add and remove calls do not lose handlers.
        /// </summary>
        private EventHandlerSelectChange fb = null;
        public event EventHandlerSelectChange SelectionChange
        {
            add
            {
                EventHandlerSelectChange handler = fb;
                EventHandlerSelectChange puvodni;
                do
                {
                    puvodni = handler;
                    EventHandlerSelectChange handler2 = (EventHandlerSelectChange)System.Delegate.Combine(puvodni, value);
                    // CompareExchange stores handler2 only if fb still equals puvodni, and it
                    // returns the value it found. If another thread changed fb in the meantime,
                    // the loop retries with that value.
                    handler = System.Threading.Interlocked.CompareExchange<EventHandlerSelectChange>(ref this.fb, handler2, puvodni);
                }
                while (handler != puvodni);
            }
            remove
            {
                EventHandlerSelectChange handler = fb;
                EventHandlerSelectChange puvodni;
                do
                {
                    puvodni = handler;
                    EventHandlerSelectChange handler2 = (EventHandlerSelectChange)System.Delegate.Remove(puvodni, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandlerSelectChange>(ref fb, handler2, puvodni);
                }
                while (handler != puvodni);
            }
        }
        #endregion public event

        public System.Data.DataTable GetSelectedRows()
        {
           return grid.GetSelectedRows();
        }
        #region private fields
        private bool multiSelect = true;
        private bool selectedAll;
        private string[] fieldName;
        private string[] fieldCaption;
        /// <summary>
        /// Stays false until the first PripojData: the first load uses Requery and later loads use
        /// RefreshDataset.
        /// </summary>
        private bool uzProbehRequery = false;
        private string[] selected;
        #endregion private fields

        public CiselnikUtvarVyber()
        {
            InitializeComponent();
            grid.GroupingEnabled = false;
            grid.FilterTabPageVisible = false;
            grid.FilterEnabled = false;
            // Applies the multiSelect default (true) after InitializeComponent has set the grid to
            // single select; later changes to MultiSelect only change the field.
            grid.IsMultiSelect = multiSelect;
            grid.SelectionChange += new EventHandlerAA(this.SelectionChanged);
        }

        /// <summary>
        /// For example, with 10 rows loaded and 10 selected, SelectedAll becomes true. With 3
        /// selected, Selected gets the three "ID" values in the order GetSelectedRows returns them,
        /// and a count of zero leaves Selected null.
        /// </summary>
        private void SelectionChanged(int intPocet)
        {
            if (grid.AvROGrid1.GetDataTable() != null)
            {
                SelectedAll = grid.AvROGrid1.GetDataTable().Rows.Count == intPocet;
            }
            #region navrat Selected values
            string[] ids = null;
            if (intPocet > 0)
            {
                // The array is sized by the reported count, so if the selected-rows table holds
                // fewer rows, the remaining entries stay null.
                ids = new string[intPocet];
                System.Data.DataTable dt = grid.AvROGrid1.GetSelectedRows();
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ids[i] = dt.Rows[i]["ID"].ToString();
                    }
                }
            }
            Selected = ids;
            #endregion navrat Selected values    
            // Raised last, so handlers already see the updated SelectedAll and Selected.
            if (fb != null) fb(intPocet);
        }

        #region Dispose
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
        #endregion Dispose
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grid = new CYVETO.WinControls.Agendy.AvSeznamSCudly(this.components);
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 480);
            this.DolniPanel.Size = new System.Drawing.Size(264, 16);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.grid});
            this.HorniPanel.Size = new System.Drawing.Size(264, 480);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.CheckBoxColumns = null;
            this.grid.IsMultiSelect = false;
            this.grid.ItemForDoubleClick = null;
            this.grid.LoadKeyValue = null;
            this.grid.Name = "grid";
            this.grid.ObjektProLoad = null;
            this.grid.ObjektProSynchronizaci = null;
            this.grid.Size = new System.Drawing.Size(264, 480);
            this.grid.TabIndex = 0;
            // 
            // CiselnikSeznamVyber
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.Name = "CiselnikSeznamVyber";
            this.Size = new System.Drawing.Size(264, 496);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        public void PripojData(string sWhere, int ciselnik)
        {
            // The column mapping and the DataProSeznam for "cUtvar" in the current session are
            // built once and reused by later calls.
            if (seznam == null)
            {
                grid.ColumnMapping(new string[]{ "kodUtvaru", 
                                                  "nazevUtvaru"},
                                new string[]{ "Kód útvaru", 
                                               "Název útvaru"});

                seznam = new CYVETO.WinControls.Agendy.DataProSeznam("cUtvar",
 				CYVETO.MileRio.Session.Current.ID);
                grid.ObjektProLoad = seznam;
            }
            // A null sWhere keeps the condition from the previous call.
            if (sWhere != null)
            {
                seznam.Where = sWhere;
            }
            if (uzProbehRequery)
                grid.RefreshDataset();
            else
                grid.Requery();
            // Selection is cleared after every load, so earlier selections must be reapplied with
            // SelectRows afterwards.
            grid.ClearSelection();
            uzProbehRequery = true;

        }

        public void SelectRows(string sColumn, string[] sValues)
        {
            grid.AvROGrid1.SelectRows(sColumn,sValues);
        }
        public void SelectAll()
        {
            grid.AvROGrid1.SelectAll();
        }
        public void ClearSelection()
        {
            grid.ClearSelection();
        }
        public bool SelectedAll
        {
            get { return selectedAll; }
            set { selectedAll = value; }
        }
        public string[] FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }
        public string[] FieldCaption
        {
            get { return fieldCaption; }
            set { fieldCaption = value; }
        }
        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; }
        }
        public string[] Selected
        {
            get { return selected; }
            set { selected = value; }
        }
    }
}
