/*
 * Shows DMS documents as a tree in a detail tab. Rows from the cDokumentDMS_Grid load source are
 * nested by their parent id, and Nacti points that source at the current record's UID, then loads
 * or refreshes it.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CYVETO.Prizpusobeni;
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Agendy;


namespace CYVETO.DMS
{
    public class DetailTabFormDokumentyDMS : CYVETO.WinControls.BasicForms.frmUlozAPridej, IDetailForm
    {
        private CYVETO.WinControls.Agendy.AvTreeViewSCudly treeDMS;

        public DetailTabFormDokumentyDMS() : base()
        {
            InitializeComponent();
            // Must come after InitializeComponent, which sets ObjektProLoad to null. Nacti casts
            // this object back to DataProSeznam.
            this.treeDMS.ObjektProLoad = new DataProSeznam("cDokumentDMS_Grid", Session.Current.ID);
        }

        private void InitializeComponent()
        {
            this.treeDMS = new CYVETO.WinControls.Agendy.AvTreeViewSCudly();
            this.treeDMS.BLock = false;
            this.treeDMS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeDMS.IDIdentifier = "id";
            this.treeDMS.IDParentIdentifier = "cDokumentDMS_ID";
            this.treeDMS.IDText = "jmeno";
            this.treeDMS.IgnorujChybejiciNody = false;
            this.treeDMS.ImageIndexField = null;
            this.treeDMS.ItemForDoubleClick = null;
            this.treeDMS.Location = new System.Drawing.Point(0, 0);
            this.treeDMS.Name = "treeDMS";
            this.treeDMS.NevyhazujCekaciOkno = false;
            this.treeDMS.ObjektProLoad = null;
            this.treeDMS.ObjektProSynchronizaci = null;
            this.treeDMS.Picture = null;
            this.treeDMS.SelectedImageIndexField = null;
            this.treeDMS.SelectedPicture = null;
            this.treeDMS.Size = new System.Drawing.Size(916, 549);
            this.treeDMS.TabIndex = 0;
            this.treeDMS.UID = null;

            // tabDMS
            this.AutoScroll = true;
            this.HorniPanel.Controls.Add((System.Windows.Forms.Control)this.treeDMS);

            this.Location = new System.Drawing.Point(4, 4);
            this.Name = "tabDMS";
            this.Size = new System.Drawing.Size(916, 549);
            this.TabIndex = 5;
            this.Text = "Dokumenty DMS";
            this.ResumeLayout(false);
        }

        #region IDetailForm Members

        public void Nacti(string UID, System.Data.DataRow dr)
        {
            if (String.IsNullOrEmpty(UID))
                this.treeDMS.TreeView.Nodes.Clear();
            else
            {
                ((DataProSeznam)this.treeDMS.ObjektProLoad).ID = UID;
                // With no table yet this is the first load, so it calls Requery; otherwise
                // RefreshDataset reloads the existing table.
                if (this.treeDMS.TreeView.GetDataTable() == null)
                    this.treeDMS.Requery();
                else
                    this.treeDMS.RefreshDataset();
            }
      }

        #endregion
    }
}
