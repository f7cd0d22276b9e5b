namespace CYVETO.DMS
{
    partial class frmDokumentyElo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrimaryEntityName = new CYVETO.WinControls.Basic.AvLabel();
            this.lblPrimaryDocName = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPrimaryEntityName = new CYVETO.WinControls.Basic.AvTextBox();
            this.txtPrimaryDocName = new CYVETO.WinControls.Basic.AvTextBox();
            this.panelPotomek = new CYVETO.WinControls.Basic.AvPanel();
            this.panelRodic = new CYVETO.WinControls.Basic.AvPanel();
            this.chbUlozitOriginalniSoubor = new CYVETO.WinControls.Basic.AvCheckBox();
            this.chckZaraditDoElVypravny = new CYVETO.WinControls.Basic.AvCheckBox();
            this.txtAttachmentName = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblAtachmentName = new CYVETO.WinControls.Basic.AvLabel();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.panelRodic.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(150, 9);
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(275, 9);
            this.btnZrus.TabIndex = 2;
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 173);
            this.DolniPanel.Size = new System.Drawing.Size(500, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.panelPotomek);
            this.HorniPanel.Controls.Add(this.panelRodic);
            this.HorniPanel.Size = new System.Drawing.Size(500, 173);
            // 
            // lblPrimaryEntityName
            // 
            this.lblPrimaryEntityName.Location = new System.Drawing.Point(8, 10);
            this.lblPrimaryEntityName.Name = "lblPrimaryEntityName";
            this.lblPrimaryEntityName.Size = new System.Drawing.Size(48, 13);
            this.lblPrimaryEntityName.TabIndex = 0;
            this.lblPrimaryEntityName.Text = "Záznam:";
            this.lblPrimaryEntityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrimaryDocName
            // 
            this.lblPrimaryDocName.Location = new System.Drawing.Point(8, 32);
            this.lblPrimaryDocName.Name = "lblPrimaryDocName";
            this.lblPrimaryDocName.Size = new System.Drawing.Size(92, 13);
            this.lblPrimaryDocName.TabIndex = 2;
            this.lblPrimaryDocName.Text = "Hlavní dokument:";
            this.lblPrimaryDocName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrimaryEntityName
            // 
            this.txtPrimaryEntityName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrimaryEntityName.Enabled = false;
            this.txtPrimaryEntityName.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPrimaryEntityName.Location = new System.Drawing.Point(107, 7);
            this.txtPrimaryEntityName.Name = "txtPrimaryEntityName";
            this.txtPrimaryEntityName.NenastavovatNahodnouHodnotu = false;
            this.txtPrimaryEntityName.ObjektVyplneneHodnoty = null;
            this.txtPrimaryEntityName.Size = new System.Drawing.Size(381, 20);
            this.txtPrimaryEntityName.CYVETOWinFormHost = null;
            this.txtPrimaryEntityName.TabIndex = 1;
            // 
            // txtPrimaryDocName
            // 
            this.txtPrimaryDocName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrimaryDocName.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPrimaryDocName.Location = new System.Drawing.Point(107, 29);
            this.txtPrimaryDocName.Name = "txtPrimaryDocName";
            this.txtPrimaryDocName.NenastavovatNahodnouHodnotu = false;
            this.txtPrimaryDocName.ObjektVyplneneHodnoty = null;
            this.txtPrimaryDocName.Size = new System.Drawing.Size(381, 20);
            this.txtPrimaryDocName.CYVETOWinFormHost = null;
            this.txtPrimaryDocName.TabIndex = 3;
            // 
            // panelPotomek
            // 
            this.panelPotomek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPotomek.Location = new System.Drawing.Point(0, 98);
            this.panelPotomek.Name = "panelPotomek";
            this.panelPotomek.Size = new System.Drawing.Size(500, 75);
            this.panelPotomek.TabIndex = 1;
            // 
            // panelRodic
            // 
            this.panelRodic.Controls.Add(this.chbUlozitOriginalniSoubor);
            this.panelRodic.Controls.Add(this.chckZaraditDoElVypravny);
            this.panelRodic.Controls.Add(this.txtAttachmentName);
            this.panelRodic.Controls.Add(this.lblAtachmentName);
            this.panelRodic.Controls.Add(this.txtPrimaryDocName);
            this.panelRodic.Controls.Add(this.lblPrimaryEntityName);
            this.panelRodic.Controls.Add(this.txtPrimaryEntityName);
            this.panelRodic.Controls.Add(this.lblPrimaryDocName);
            this.panelRodic.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRodic.Location = new System.Drawing.Point(0, 0);
            this.panelRodic.Name = "panelRodic";
            this.panelRodic.Size = new System.Drawing.Size(500, 98);
            this.panelRodic.TabIndex = 0;
            // 
            // chbUlozitOriginalniSoubor
            // 
            this.chbUlozitOriginalniSoubor.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbUlozitOriginalniSoubor.GuidProText = null;
            this.chbUlozitOriginalniSoubor.Location = new System.Drawing.Point(266, 77);
            this.chbUlozitOriginalniSoubor.Name = "chbUlozitOriginalniSoubor";
            this.chbUlozitOriginalniSoubor.SelectionLength = 0;
            this.chbUlozitOriginalniSoubor.Size = new System.Drawing.Size(222, 20);
            this.chbUlozitOriginalniSoubor.CYVETOWinFormHost = null;
            this.chbUlozitOriginalniSoubor.TabIndex = 8;
            this.chbUlozitOriginalniSoubor.Text = "Uložit originální soubor (nekonvertovat)";
            this.chbUlozitOriginalniSoubor.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
            this.chbUlozitOriginalniSoubor.Visible = false;
            // 
            // chckZaraditDoElVypravny
            // 
            this.chckZaraditDoElVypravny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chckZaraditDoElVypravny.GuidProText = null;
            this.chckZaraditDoElVypravny.Location = new System.Drawing.Point(7, 78);
            this.chckZaraditDoElVypravny.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chckZaraditDoElVypravny.Name = "chckZaraditDoElVypravny";
            this.chckZaraditDoElVypravny.SelectionLength = 0;
            this.chckZaraditDoElVypravny.Size = new System.Drawing.Size(165, 19);
            this.chckZaraditDoElVypravny.CYVETOWinFormHost = null;
            this.chckZaraditDoElVypravny.TabIndex = 6;
            this.chckZaraditDoElVypravny.Text = "Zařadit do el. výpravny:";
            this.chckZaraditDoElVypravny.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
            this.chckZaraditDoElVypravny.Visible = false;
            // 
            // txtAttachmentName
            // 
            this.txtAttachmentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAttachmentName.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtAttachmentName.Location = new System.Drawing.Point(107, 51);
            this.txtAttachmentName.Name = "txtAttachmentName";
            this.txtAttachmentName.NenastavovatNahodnouHodnotu = false;
            this.txtAttachmentName.ObjektVyplneneHodnoty = null;
            this.txtAttachmentName.Size = new System.Drawing.Size(381, 20);
            this.txtAttachmentName.CYVETOWinFormHost = null;
            this.txtAttachmentName.TabIndex = 5;
            // 
            // lblAtachmentName
            // 
            this.lblAtachmentName.Location = new System.Drawing.Point(8, 54);
            this.lblAtachmentName.Name = "lblAtachmentName";
            this.lblAtachmentName.Size = new System.Drawing.Size(60, 13);
            this.lblAtachmentName.TabIndex = 4;
            this.lblAtachmentName.Text = "Doplňující:";
            this.lblAtachmentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmDokumentyElo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "frmDokumentyElo";
            this.Size = new System.Drawing.Size(500, 213);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.panelRodic.ResumeLayout(false);
            this.panelRodic.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CYVETO.WinControls.Basic.AvTextBox txtPrimaryEntityName;
        protected CYVETO.WinControls.Basic.AvTextBox txtPrimaryDocName;
        protected CYVETO.WinControls.Basic.AvPanel panelPotomek;
        private CYVETO.WinControls.Basic.AvPanel panelRodic;
        private CYVETO.WinControls.Basic.AvLabel lblPrimaryEntityName;
        private CYVETO.WinControls.Basic.AvLabel lblPrimaryDocName;
        protected CYVETO.WinControls.Basic.AvTextBox txtAttachmentName;
        private CYVETO.WinControls.Basic.AvLabel lblAtachmentName;
        private CYVETO.WinControls.Basic.AvCheckBox chckZaraditDoElVypravny;
        private CYVETO.WinControls.Basic.AvCheckBox chbUlozitOriginalniSoubor;
    }
}
