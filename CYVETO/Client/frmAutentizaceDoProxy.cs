/*
 * A dialog that collects a proxy user name and password and passes them to
 * NetKredence.PripojSeNaProxy. OK closes the window only when that call returns true, and Zruš
 * closes it without trying. PrihlasAutomaticky lets a caller attempt the login without showing the
 * window, using values preset through Jmeno and Heslo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using CYVETO.Sys;

namespace CYVETO.Client
{
    #region PRIHLASENI DO PROXY

    /// <summary>
    /// Zajistuje autentizace do proxy
    /// </summary>
    public class frmAutentizaceDoProxy : System.Windows.Forms.Form
	{
        #region init
        private System.Windows.Forms.Panel horniPanel;
		private System.Windows.Forms.Panel spodniPanel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button bntZpet;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtJmeno;
        private System.Windows.Forms.TextBox txtHeslo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chckUlozitHeslo;
        private PictureBox pictureBox1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public frmAutentizaceDoProxy()
		{
			InitializeComponent();
		}

        /// <summary>
        /// When both boxes hold text, they are passed along with the checkbox state. Otherwise the
        /// five-argument overload is called with a null name and password, and _zobrazEx is handed
        /// through unchanged. The return value is whatever PripojSeNaProxy reports.
        /// </summary>
        public bool PrihlasAutomaticky(bool _zobrazEx)
        {
            bool vysledek = false;
            if (txtJmeno.Text.Length > 0 && txtHeslo.Text.Length > 0)
                vysledek= NetKredence.PripojSeNaProxy(txtJmeno.Text, txtHeslo.Text, chckUlozitHeslo.Checked);
            else
                vysledek= NetKredence.PripojSeNaProxy(null, null, false, true, _zobrazEx);
            return vysledek;
        }

        /// <summary>
        /// Write-only. Setting a name also ticks the save-password box, so a later
        /// PrihlasAutomaticky or OK passes true for saving unless the user unticks it.
        /// </summary>
        public string Jmeno
        {
            set
            {
                txtJmeno.Text = value;
                chckUlozitHeslo.Checked = true;
            }
        }
        /// <summary>
        /// Write-only, and unlike Jmeno it leaves the save-password box as it is.
        /// </summary>
        public string Heslo
        {
            set
            {
                txtHeslo.Text = value;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutentizaceDoProxy));
            this.horniPanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chckUlozitHeslo = new System.Windows.Forms.CheckBox();
            this.txtHeslo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtJmeno = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.spodniPanel = new System.Windows.Forms.Panel();
            this.bntZpet = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.horniPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.spodniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // horniPanel
            // 
            this.horniPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.horniPanel.Controls.Add(this.pictureBox1);
            this.horniPanel.Controls.Add(this.chckUlozitHeslo);
            this.horniPanel.Controls.Add(this.txtHeslo);
            this.horniPanel.Controls.Add(this.label2);
            this.horniPanel.Controls.Add(this.txtJmeno);
            this.horniPanel.Controls.Add(this.label1);
            this.horniPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.horniPanel.Location = new System.Drawing.Point(0, 0);
            this.horniPanel.Name = "horniPanel";
            this.horniPanel.Size = new System.Drawing.Size(360, 158);
            this.horniPanel.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 32);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // chckUlozitHeslo
            // 
            this.chckUlozitHeslo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chckUlozitHeslo.Location = new System.Drawing.Point(176, 88);
            this.chckUlozitHeslo.Name = "chckUlozitHeslo";
            this.chckUlozitHeslo.Size = new System.Drawing.Size(216, 24);
            this.chckUlozitHeslo.TabIndex = 4;
            this.chckUlozitHeslo.Text = "Uložit heslo pro další přihlášení";
            // 
            // txtHeslo
            // 
            this.txtHeslo.Location = new System.Drawing.Point(176, 56);
            this.txtHeslo.Name = "txtHeslo";
            this.txtHeslo.PasswordChar = '*';
            this.txtHeslo.Size = new System.Drawing.Size(120, 20);
            this.txtHeslo.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(64, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Heslo:";
            // 
            // txtJmeno
            // 
            this.txtJmeno.Location = new System.Drawing.Point(176, 24);
            this.txtJmeno.Name = "txtJmeno";
            this.txtJmeno.Size = new System.Drawing.Size(120, 20);
            this.txtJmeno.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(64, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Přihlašovací jméno:";
            // 
            // spodniPanel
            // 
            this.spodniPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spodniPanel.Controls.Add(this.bntZpet);
            this.spodniPanel.Controls.Add(this.btnOK);
            this.spodniPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.spodniPanel.Location = new System.Drawing.Point(0, 118);
            this.spodniPanel.Name = "spodniPanel";
            this.spodniPanel.Size = new System.Drawing.Size(360, 40);
            this.spodniPanel.TabIndex = 1;
            // 
            // bntZpet
            // 
            this.bntZpet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bntZpet.Location = new System.Drawing.Point(192, 8);
            this.bntZpet.Name = "bntZpet";
            this.bntZpet.Size = new System.Drawing.Size(75, 23);
            this.bntZpet.TabIndex = 1;
            this.bntZpet.Text = "Zruš";
            this.bntZpet.Click += new System.EventHandler(this.bntZpet_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(88, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmAutentizaceDoProxy
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(360, 158);
            this.Controls.Add(this.spodniPanel);
            this.Controls.Add(this.horniPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutentizaceDoProxy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Autentizace do proxy";
            this.TopMost = true;
            this.horniPanel.ResumeLayout(false);
            this.horniPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.spodniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
		#endregion

        private void bntZpet_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// On a false result the dialog stays open, so the user can correct the values and press OK
        /// again.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (NetKredence.PripojSeNaProxy(txtJmeno.Text, txtHeslo.Text, chckUlozitHeslo.Checked))
                Close();
        }
	}
    #endregion

}
