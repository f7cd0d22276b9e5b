/*
 * Runs the user login dialog. NactiLogin fills the database list from the server info and restores
 * the last user name, options, database and, when saving was chosen, the password from an
 * encrypted file for the current Windows account. It may then submit the form at once. On OK,
 * btnOK_Click either logs in with a certificate or calls the static Login. Login hashes and
 * encrypts the credentials into a cLogin, asks ClientSave for a session ID, hands that ID to the
 * session and rewrites the file. The dbAlias, dbName and dbServerName fields are shared by all
 * these steps, and the login field feeds the substitution callback, so NactiLogin must run before
 * the dialog is used.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;
using System.Security.Principal;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Security;
using System.Text;
using Microsoft.Win32;
using System.Collections.Generic;
using CYVETO.Sys;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Dialogy;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Crypto.UI;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.CYVETODataProviders.Utils;

namespace CYVETO.Rights
{
	public class frmLogin : CYVETO.WinControls.BasicForms.frmOkZrus
	{
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The selected database. It is first read from the file, cleared when it matches no list
        /// entry, then replaced by the server default, and later changed by cboxDB selection. All
        /// three values are passed on to Login and written back to the file.
        /// </summary>
        private string dbAlias = null;
        private string dbServerName = null;
        private string dbName = null;
        /// <summary>
        /// Outer gate for automatic login: when false, IsAutoLogin is false whatever the check box
        /// or the LDAP flag say.
        /// </summary>
        private bool autoLogin = true;

        /// <summary>
        /// Databases keyed by alias, loaded in NactiLogin. cboxDB_SelectedIndexChanged enumerates
        /// it, so it must be loaded before any selection happens.
        /// </summary>
        private SessionConnectInfoCollection dbc = null;

        /// <summary>
        /// Combined with IsAutoLogin, takes the user name from LDAPUser and marks the login
        /// trusted, so no password has to be typed.
        /// </summary>
        private bool ldapLogin = false;
        public bool LDAPLogin
        {
            get { return ldapLogin; }
            set { ldapLogin = value; }
        }

        private string ldapUser;
        public string LDAPUser
        {
            get { return ldapUser; }
            set { ldapUser = value; }
        }

        private CYVETO.WinControls.Basic.AvComboBox cboxDB;
        private CYVETO.WinControls.Basic.AvPictureBox avPictureBox1;
        private System.Windows.Forms.TextBox txtLogin;
        private CYVETO.WinControls.Basic.AvPasswordBox txtHeslo;
        private System.Windows.Forms.Timer timerProCas;
        private CYVETO.WinControls.Basic.AvPictureBox avPictureBox2;
        private CYVETO.WinControls.Basic.AvPictureBox avPictureBox3;
        private CYVETO.WinControls.Basic.AvPictureBox avPictureBox4;
        private CYVETO.WinControls.Basic.AvPictureBox avPictureBoxDatabaze;
        /// <summary>
        /// Copied into cLogin.LDAPRoles only when the typed login name equals LDAPUser.
        /// </summary>
        private string ldapRoles;
        private System.Windows.Forms.Label lblSecurityDown;
        private AvCheckBox chkCertifikatLogin;
        private AvCheckBox chkSave;
        private AvCheckBox chkWinUser;
        private AvCheckBox chkAutoLogin;
        public string LDAPRoles
        {
            get { return ldapRoles; }
            set { ldapRoles = value; }
        }

        public bool AutoLogin
        {
            get { return autoLogin; }
            set { autoLogin = value; }
        }

        public frmLogin()
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            chkAutoLogin.TextAlign = ContentAlignment.MiddleLeft;
            chkCertifikatLogin.TextAlign = ContentAlignment.MiddleLeft;
            chkSave.TextAlign = ContentAlignment.MiddleLeft;
            chkWinUser.TextAlign = ContentAlignment.MiddleLeft;

            // Keeps the dialog above the main window whenever that window is activated; Dispose
            // removes this handler again.
            CYVETO.Client.MainMdiContainer.hlavniOknoAplikace.Activated += new EventHandler(mainMdiContainer_Activated);

            if (CYVETO.MileRio.Enviroment.JsemNaProseku()) cboxDB.Width = 240;

            txtHeslo.BorderStyle = BorderStyle.FixedSingle;
            txtHeslo.DefaultBorderStyle = BorderStyle.FixedSingle;
            // The Windows visual style shows text captions on the buttons; any other style uses
            // flat popup buttons that show only the images loaded in InitializeComponent.
            if (CYVETO.MileRio.Enviroment.VisualStyleClient == CYVETO.MileRio.Enviroment.VisualStyleEnum.Windows)
            { 
                btnOK.Text = "&OK";
                btnZrus.Text = "&Zpět"; 
            }
            else
            {
                btnOK.FlatStyle = FlatStyle.Popup;
                btnZrus.FlatStyle = FlatStyle.Popup;
                btnOK.Text = "";
                btnZrus.Text = "";
                txtLogin.BorderStyle = BorderStyle.FixedSingle;
            }

            if (AvTrace.CertLoginEnabled)
            {
                chkCertifikatLogin.Visible = true;
            }
            // With Windows login off, its check box is hidden and the rows below move up one slot.
            // For example, the certificate box goes from 154 to 132 and auto login from 132 to
            // 110, so no gap is left.
            if (!AvTrace.WindowsLoginEnabled)
            {
                chkWinUser.Visible = false;
                chkCertifikatLogin.Top = chkAutoLogin.Top;
                chkAutoLogin.Top = chkWinUser.Top;
            }
            // The title shows the server time; timerProCas refreshes it every 200 ms until a login
            // starts.
            NadpisNadForm = "Přihlášení uživatele - " + CYVETO.MileRio.Enviroment.ServerInfo.Now.ToString();
            timerProCas.Start();
            // The closing handler moves the window off-screen before it closes.
            ClosingForm += new System.ComponentModel.CancelEventHandler(frmLogin_ClosingForm);
        }

        private void mainMdiContainer_Activated(object sender, EventArgs e)
        {
            // Thisform is checked first because the handler may fire when no host window exists.
            if (Thisform != null) BringToFront();
        }

        public override DialogResult ShowAsDialog()
        {
            // The result is taken before the form is disposed, so the same instance is not shown a
            // second time.
            DialogResult dr = base.ShowAsDialog();
            base.Dispose();
            return dr;
        }

        private void removePictureBox(AvPictureBox pb)
        {
            // Detaches the picture box from HorniPanel, releases its image and disposes it; a null
            // argument is skipped. Callers null their own field afterwards.
            if (pb != null)
            {
                HorniPanel.Controls.Remove(pb);
                pb.Image = null;
                pb.Dispose();
                pb = null;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Removes the Activated subscription made in the constructor, going through the
            // project's error helper.
            CYVETO.MileRio.CYVETOError.UserErrorsDeveloperOnlyHandled(() => CYVETO.Client.MainMdiContainer.hlavniOknoAplikace.Activated -= new EventHandler(mainMdiContainer_Activated));
            // The picture boxes are released whatever the disposing flag is, before the designer
            // components and the base form.
            removePictureBox(avPictureBox1); avPictureBox1 = null;
            removePictureBox(avPictureBox2); avPictureBox2 = null;
            removePictureBox(avPictureBox3); avPictureBox3 = null;
            removePictureBox(avPictureBox4); avPictureBox4 = null;
            removePictureBox(avPictureBoxDatabaze); avPictureBoxDatabaze = null;

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// Designer layout. The constructor later overrides several of these values: check box
        /// alignment becomes MiddleLeft, button captions and styles depend on the visual style, and
        /// the certificate box is shown only when that login is enabled.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.chkSave = new CYVETO.WinControls.Basic.AvCheckBox();
            this.chkWinUser = new CYVETO.WinControls.Basic.AvCheckBox();
            this.chkAutoLogin = new CYVETO.WinControls.Basic.AvCheckBox();
            this.cboxDB = new CYVETO.WinControls.Basic.AvComboBox();
            this.avPictureBox1 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.txtHeslo = new CYVETO.WinControls.Basic.AvPasswordBox();
            this.timerProCas = new System.Windows.Forms.Timer(this.components);
            this.avPictureBox2 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.avPictureBox3 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.avPictureBox4 = new CYVETO.WinControls.Basic.AvPictureBox();
            this.avPictureBoxDatabaze = new CYVETO.WinControls.Basic.AvPictureBox();
            this.lblSecurityDown = new System.Windows.Forms.Label();
            this.chkCertifikatLogin = new CYVETO.WinControls.Basic.AvCheckBox();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBoxDatabaze)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(233)))));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(94, 9);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnZrus
            // 
            this.btnZrus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(233)))));
            this.btnZrus.Image = ((System.Drawing.Image)(resources.GetObject("btnZrus.Image")));
            this.btnZrus.Location = new System.Drawing.Point(174, 9);
            this.btnZrus.TabIndex = 1;
            this.btnZrus.Text = "";
            this.btnZrus.UseVisualStyleBackColor = false;
            // 
            // DolniPanel
            // 
            this.DolniPanel.BackColor = System.Drawing.Color.White;
            this.DolniPanel.Location = new System.Drawing.Point(0, 223);
            this.DolniPanel.Size = new System.Drawing.Size(344, 40);
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.BackColor = System.Drawing.Color.White;
            this.HorniPanel.Controls.Add(this.chkCertifikatLogin);
            this.HorniPanel.Controls.Add(this.lblSecurityDown);
            this.HorniPanel.Controls.Add(this.avPictureBoxDatabaze);
            this.HorniPanel.Controls.Add(this.avPictureBox4);
            this.HorniPanel.Controls.Add(this.avPictureBox3);
            this.HorniPanel.Controls.Add(this.avPictureBox2);
            this.HorniPanel.Controls.Add(this.txtHeslo);
            this.HorniPanel.Controls.Add(this.txtLogin);
            this.HorniPanel.Controls.Add(this.cboxDB);
            this.HorniPanel.Controls.Add(this.chkAutoLogin);
            this.HorniPanel.Controls.Add(this.chkWinUser);
            this.HorniPanel.Controls.Add(this.chkSave);
            this.HorniPanel.Controls.Add(this.avPictureBox1);
            this.HorniPanel.Size = new System.Drawing.Size(344, 223);
            this.HorniPanel.TabIndex = 0;
            // 
            // chkSave
            // 
            this.chkSave.BackColor = System.Drawing.Color.White;
            this.chkSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSave.GuidProText = null;
            this.chkSave.Location = new System.Drawing.Point(88, 88);
            this.chkSave.Name = "chkSave";
            this.chkSave.SelectionLength = 0;
            this.chkSave.Size = new System.Drawing.Size(104, 16);
            this.chkSave.CYVETOWinFormHost = null;
            this.chkSave.TabIndex = 3;
            this.chkSave.Text = "Ukládat heslo";
            this.chkSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSave.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSave.UseVisualStyleBackColor = false;
            this.chkSave.CheckedChanged += new System.EventHandler(this.chkSave_CheckedChanged);
            // 
            // chkWinUser
            // 
            this.chkWinUser.BackColor = System.Drawing.Color.White;
            this.chkWinUser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkWinUser.GuidProText = null;
            this.chkWinUser.Location = new System.Drawing.Point(88, 110);
            this.chkWinUser.Name = "chkWinUser";
            this.chkWinUser.SelectionLength = 0;
            this.chkWinUser.Size = new System.Drawing.Size(120, 16);
            this.chkWinUser.CYVETOWinFormHost = null;
            this.chkWinUser.TabIndex = 4;
            this.chkWinUser.Text = "Uživatel windows";
            this.chkWinUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkWinUser.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkWinUser.UseVisualStyleBackColor = false;
            this.chkWinUser.CheckedChanged += new System.EventHandler(this.chkWinUser_CheckedChanged);
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.BackColor = System.Drawing.Color.White;
            this.chkAutoLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAutoLogin.GuidProText = null;
            this.chkAutoLogin.Location = new System.Drawing.Point(88, 132);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.SelectionLength = 0;
            this.chkAutoLogin.Size = new System.Drawing.Size(149, 16);
            this.chkAutoLogin.CYVETOWinFormHost = null;
            this.chkAutoLogin.TabIndex = 5;
            this.chkAutoLogin.Text = "Přihlašovat automaticky";
            this.chkAutoLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutoLogin.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutoLogin.UseVisualStyleBackColor = false;
            // 
            // cboxDB
            // 
            this.cboxDB.BackColor = System.Drawing.Color.White;
            this.cboxDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxDB.DropDownWidth = 250;
            this.cboxDB.Location = new System.Drawing.Point(88, 64);
            this.cboxDB.Name = "cboxDB";
            this.cboxDB.NenastavovatNahodnouHodnotu = false;
            this.cboxDB.PictureBoxProNevyplneny = null;
            this.cboxDB.Size = new System.Drawing.Size(168, 21);
            this.cboxDB.CYVETOWinFormHost = null;
            this.cboxDB.TabIndex = 2;
            this.cboxDB.SelectedIndexChanged += new System.EventHandler(this.cboxDB_SelectedIndexChanged);
            // 
            // avPictureBox1
            // 
            this.avPictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("avPictureBox1.BackgroundImage")));
            this.avPictureBox1.Location = new System.Drawing.Point(200, -24);
            this.avPictureBox1.Name = "avPictureBox1";
            this.avPictureBox1.Size = new System.Drawing.Size(160, 200);
            this.avPictureBox1.Skryta = true;
            this.avPictureBox1.TabIndex = 8;
            this.avPictureBox1.TabStop = false;
            // 
            // txtLogin
            // 
            this.txtLogin.BackColor = System.Drawing.Color.White;
            this.txtLogin.Location = new System.Drawing.Point(88, 16);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(168, 20);
            this.txtLogin.TabIndex = 0;
            // 
            // txtHeslo
            // 
            this.txtHeslo.BackColor = System.Drawing.Color.White;
            this.txtHeslo.CryptedText = "";
            this.txtHeslo.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtHeslo.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtHeslo.Location = new System.Drawing.Point(88, 40);
            this.txtHeslo.Name = "txtHeslo";
            this.txtHeslo.NenastavovatNahodnouHodnotu = false;
            this.txtHeslo.ObjektVyplneneHodnoty = null;
            this.txtHeslo.Password = "";
            this.txtHeslo.Size = new System.Drawing.Size(168, 23);
            this.txtHeslo.CYVETOWinFormHost = null;
            this.txtHeslo.TabIndex = 1;
            // 
            // timerProCas
            // 
            this.timerProCas.Interval = 200;
            this.timerProCas.Tick += new System.EventHandler(this.timerProCas_Tick);
            // 
            // avPictureBox2
            // 
            this.avPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBox2.Image")));
            this.avPictureBox2.Location = new System.Drawing.Point(4, 186);
            this.avPictureBox2.Name = "avPictureBox2";
            this.avPictureBox2.Size = new System.Drawing.Size(29, 28);
            this.avPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBox2.Skryta = true;
            this.avPictureBox2.TabIndex = 11;
            this.avPictureBox2.TabStop = false;
            // 
            // avPictureBox3
            // 
            this.avPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBox3.Image")));
            this.avPictureBox3.Location = new System.Drawing.Point(16, 19);
            this.avPictureBox3.Name = "avPictureBox3";
            this.avPictureBox3.Size = new System.Drawing.Size(57, 14);
            this.avPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBox3.Skryta = true;
            this.avPictureBox3.TabIndex = 12;
            this.avPictureBox3.TabStop = false;
            // 
            // avPictureBox4
            // 
            this.avPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBox4.Image")));
            this.avPictureBox4.Location = new System.Drawing.Point(16, 44);
            this.avPictureBox4.Name = "avPictureBox4";
            this.avPictureBox4.Size = new System.Drawing.Size(43, 12);
            this.avPictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBox4.Skryta = true;
            this.avPictureBox4.TabIndex = 13;
            this.avPictureBox4.TabStop = false;
            // 
            // avPictureBoxDatabaze
            // 
            this.avPictureBoxDatabaze.Image = ((System.Drawing.Image)(resources.GetObject("avPictureBoxDatabaze.Image")));
            this.avPictureBoxDatabaze.Location = new System.Drawing.Point(16, 68);
            this.avPictureBoxDatabaze.Name = "avPictureBoxDatabaze";
            this.avPictureBoxDatabaze.Size = new System.Drawing.Size(62, 13);
            this.avPictureBoxDatabaze.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.avPictureBoxDatabaze.Skryta = true;
            this.avPictureBoxDatabaze.TabIndex = 14;
            this.avPictureBoxDatabaze.TabStop = false;
            this.avPictureBoxDatabaze.Visible = false;
            // 
            // lblSecurityDown
            // 
            this.lblSecurityDown.BackColor = System.Drawing.Color.Transparent;
            this.lblSecurityDown.ForeColor = System.Drawing.Color.Red;
            this.lblSecurityDown.Location = new System.Drawing.Point(88, 180);
            this.lblSecurityDown.Name = "lblSecurityDown";
            this.lblSecurityDown.Size = new System.Drawing.Size(216, 32);
            this.lblSecurityDown.TabIndex = 15;
            this.lblSecurityDown.Text = "Volba ukládat heslo může znamenat riziko v případě zneužití počítače třetí osobou!" +
                "";
            this.lblSecurityDown.Visible = false;
            // 
            // chkCertifikatLogin
            // 
            this.chkCertifikatLogin.BackColor = System.Drawing.Color.White;
            this.chkCertifikatLogin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkCertifikatLogin.GuidProText = null;
            this.chkCertifikatLogin.Location = new System.Drawing.Point(88, 154);
            this.chkCertifikatLogin.Name = "chkCertifikatLogin";
            this.chkCertifikatLogin.SelectionLength = 0;
            this.chkCertifikatLogin.Size = new System.Drawing.Size(150, 16);
            this.chkCertifikatLogin.CYVETOWinFormHost = null;
            this.chkCertifikatLogin.TabIndex = 16;
            this.chkCertifikatLogin.Text = "Přihlašovat certifikátem";
            this.chkCertifikatLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCertifikatLogin.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCertifikatLogin.UseVisualStyleBackColor = false;
            this.chkCertifikatLogin.Visible = false;
            this.chkCertifikatLogin.CheckedChanged += new System.EventHandler(this.chkCertifikatLogin_CheckedChanged);
            // 
            // frmLogin
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(233)))));
            this.NadpisNadForm = "Přihlášení";
            this.Name = "frmLogin";
            this.Size = new System.Drawing.Size(344, 263);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.HorniPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avPictureBoxDatabaze)).EndInit();
            this.ResumeLayout(false);

        }

        public bool IsAutoLogin
        {
            get
            {
                // Worked case: with chkAutoLogin unchecked but ldapLogin true and autoLogin true,
                // the result is true; if autoLogin is false, the result is false whatever the
                // other two are.
                return (chkAutoLogin.Checked || ldapLogin) && autoLogin;
            }
        }

        /// <summary>
        /// The cLogin built by the latest login attempt; OnZastupInfoNeed reads LDAPRoles and
        /// Trusted from it, so it must be set before the session calls back.
        /// </summary>
        private cLogin login = null;

        public void NactiLogin()
        {
            
            try
            {
                // Předem nastavené hodnoty...
                string txtUzivatel = null;
                string txtHesloEncrypted = null;
                string dbServerName1 = null;
                string dbName1 = null;
                string dbAlias1 = null;

                // A null list is turned into an error that names the config file, because nothing
                // below can work without it.
                dbc = MileRio.Enviroment.ServerInfo.GetDbCollection();
                if (dbc == null) throw new Exception("Seznam DB se nepodařilo zjistit. Je správně vyplněn CYVETODb.config.xml?");

                // The combo is shown only when more than one database can be chosen.
                cboxDB.Visible = dbc.Count > 1;

                // Restores the user name, check boxes, database fields and encrypted password from
                // the file; its return value is not used here.
                readFromXmlInstreadOfReg(ref txtUzivatel, ref txtHesloEncrypted);

                if (ldapLogin && IsAutoLogin )
                {
                    // For an LDAP auto login, the LDAP user name overrides the name read from the
                    // file.
                    txtUzivatel = ldapUser;
                }

                bool combo = false;
                foreach (KeyValuePair<string, SessionConnectPublicInfo> item in dbc)
                {
                    dbName1 = item.Value.DBName;
                    dbServerName1 = item.Value.DBServerName;
                    string dbAlias1temp = item.Key;

                    // The restored database is kept only when alias, database name and server all
                    // match one entry. The same alias pointing at another server fails the match.
                    if (dbAlias == dbAlias1temp && dbName == dbName1 && dbServerName == dbServerName1 && combo == false)
                        combo = true;

                    cboxDB.Items.Add(dbAlias1temp);
                }

                // Sorting happens after all items are added, so the selection by text below finds
                // the alias at its sorted position.
                cboxDB.Sorted = true;

                dbAlias1 = null;
                if (combo == true)
                    dbAlias1 = dbAlias;
                else
                {
                    // Clearing the fields makes the default lookup below run.
                    dbAlias = "";
                    dbName = "";
                    dbServerName = "";
                }

                if (dbAlias1 == null || dbAlias1 == "")
                {
                    DBString dbServerName1temp, dbNametemp;
                    dbServerName1temp = (DBString) null;
                    dbNametemp = (DBString) null;
                    // Fills the server and database from the server's default entry and returns
                    // its alias.
                    dbAlias = CYVETO.MileRio.Enviroment.ServerInfo.GetDefaultDbInfo(ref dbServerName1temp, ref dbNametemp);
                    dbAlias1 = dbAlias;
                    dbServerName = dbServerName1temp.ToString();
                    dbName = dbNametemp.ToString();
                }
                
                // On a DropDownList combo, setting Text selects the matching item. That fires
                // cboxDB_SelectedIndexChanged, which reloads the fields from dbc.
                cboxDB.Text = dbAlias1;

                Cipher security = new Cipher();
                // The password arrives encrypted from the file and is decrypted only for the
                // password box. It is present only when Save was checked in the file.
                txtHeslo.Password = security.Decrypt(txtHesloEncrypted);
                txtLogin.Text = txtUzivatel;

                // Applies the enabled state for the Windows-user box. When certificate login was
                // restored as checked, its own handler has already set the controls, and this call
                // would undo that.
                if (!chkCertifikatLogin.Checked)
                {
                    chkWinUser_CheckedChanged(chkWinUser, null);
                }

                // The splash is hidden and messages are pumped before any automatic submit, so the
                // dialog and its messages are not left behind the splash.
                if (SplashScreen.IsShowed)
                {
                    SplashScreen.HideForm();
                    // Důležité, jinak se nám může stát, že na awe je okno schované může okno pod nim.
                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                }

                // An automat user with automatic login set always submits. Otherwise submission
                // needs IsAutoLogin and a non-empty alias.
                if (AvTrace.UserType == AvTrace.UserTypeEnum.automat && AvTrace.Automat.AutomatickyZalogovat)
                {
                    btnOK_Click(btnOK, null);
                }
                else
                {
                    if (IsAutoLogin && dbAlias1 != "") btnOK_Click(btnOK, null);
                }
                
            }
            catch (Exception)
            {
                // On failure the splash is still hidden, and the exception is rethrown for the
                // caller to handle.
                if (SplashScreen.IsShowed)
                {
                    SplashScreen.HideForm();
                    // Důležité, jinak se nám může stát, že na awe je okno schované může okno pod nim.
                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                }
                throw;
            }
            
            
        }

        #region Dispatcher okna

        private static string getOurKey()
        {
            // Builds the registry path from the application name with spaces removed, plus the
            // settings postfix. For example, "Moje App" with an empty postfix gives
            // Software\...\MojeApp\LastLogin.
            return @"Software\CYVETO\" + CYVETO.Client.MainMdiContainer.hlavniOknoAplikace.JmenoAplikace.Replace(" ", "") + CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.PostfixProUlozeniNastaveniDoRegistru + @"\LastLogin";
        }

        public static bool IsAutoLoginS
        {
            get
            {
                // A missing key, a missing value or any error gives false.
                bool ret = false;
                try
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey(getOurKey(), false);
                    if (key != null)
                    {
                        ret = Convert.ToBoolean(key.GetValue("AutoLogin", false));
                        key.Close();
                    }
                }
                catch { }

                return ret;
            }
        }

        private static string u_file_prefix
        {
            get
            {
                String file_name_prefix = "";
                // The file name prefix is per Windows account. For example, domain "CORP" and user
                // "jan" give "CORP_jan", and the file becomes "CORP_jancacheCrc.mem"; every
                // character that is invalid in a file name becomes '_'.
                file_name_prefix = Environment.UserDomainName + "_" + Environment.UserName;
                char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
                foreach (char invalidPrefchar in invalidFileNameChars)
                {
                    file_name_prefix = file_name_prefix.Replace(invalidPrefchar, '_');
                }
                return file_name_prefix;
            }
        }

        /// <summary>
        /// Loads the settings saved by writeToXmlInstreadOfReg for the current account. It returns
        /// true when the file exists and was read without error, and false when there is no file.
        /// Errors are reported, not thrown.
        /// </summary>
        private bool readFromXmlInstreadOfReg(ref string user, ref string password)
        {
            bool ret = false;
            try
            {
                string perannoDir = Path.Combine(SharedFramework.GetAndCreatePermanentDirectory, "TempData");
                if (!Directory.Exists(perannoDir)) Directory.CreateDirectory(perannoDir);

                if (System.IO.File.Exists(Path.Combine(perannoDir, u_file_prefix + "cacheCrc.mem")))
                {
                    string cacheCrc_mem = System.IO.File.ReadAllText(Path.Combine(perannoDir, u_file_prefix + "cacheCrc.mem"));
                    Cryptography cryptography = new Cryptography();
                    string decrypted =  cryptography.DecryptRijndael(cacheCrc_mem, "CACHE_ENCRYPTION_KEY_PLACEHOLDER");
                    XmlDocument doc = new XmlDocument();
                    // External entities and DTDs are not resolved while the decrypted text is
                    // parsed.
                    doc.XmlResolver = null;
                    // The writer's text starts with the UTF-8 byte-order mark that XmlTextWriter
                    // emits, which decodes to one character; Substring(1) drops it so LoadXml
                    // accepts the text.
                    doc.LoadXml(decrypted.Substring(1));
                    XmlNodeList data = doc.GetElementsByTagName("data");

                    // Only a file with exactly one data element is applied; any other count leaves
                    // everything unchanged but still returns true.
                    if (data.Count == 1)
                    {
                        XmlAttributeCollection attrs = data[0].Attributes;
                        if (attrs["User"] != null) user = attrs["User"].Value;
                        // Setting these check boxes fires their CheckedChanged handlers, so the
                        // warning label and the enabled states follow the restored values.
                        if (attrs["Save"] != null) chkSave.Checked = Convert.ToBoolean(attrs["Save"].Value);
                        if (attrs["Trusted"] != null) chkWinUser.Checked = Convert.ToBoolean(attrs["Trusted"].Value);
                        if (attrs["AutoLogin"] != null) chkAutoLogin.Checked = Convert.ToBoolean(attrs["AutoLogin"].Value);
                        // The certificate flag is restored only while certificate login is
                        // enabled, so the box stays hidden and unchecked otherwise.
                        if (attrs["CertificateLogin"] != null && AvTrace.CertLoginEnabled) chkCertifikatLogin.Checked = Convert.ToBoolean(attrs["CertificateLogin"].Value);
                        if (attrs["DBServerName"] != null) dbServerName = attrs["DBServerName"].Value;
                        if (attrs["DBName"] != null) dbName = attrs["DBName"].Value;
                        if (attrs["DBAlias"] != null) dbAlias = attrs["DBAlias"].Value;
                        // Save is read before CRC, so the stored password is returned only when
                        // the restored Save flag is true.
                        if (attrs["CRC"] != null) if (chkSave.Checked) password = attrs["CRC"].Value;

                        // When the file records a different account prefix, the password is
                        // dropped, for example when the file was copied from another Windows user.
                        if (attrs["u_file_prefix"] != null)
                            if (u_file_prefix != attrs["u_file_prefix"].Value)
                        {
                            password = null;
                        }
                    }

                    ret = true;
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            return ret;
        }

        /// <summary>
        /// Overwrites the per-account file with one encrypted root/data document. The CRC attribute
        /// carries the given password only when chkSave is true and is empty otherwise. Errors are
        /// reported and swallowed, so a failed write never stops a login.
        /// </summary>
        private static void writeToXmlInstreadOfReg(string user, string password, bool chkSave, bool chkWinUser, bool chkAutoLogin, bool chkCertificateLogin, string dbServerName, string dbName, string dbAlias)
        {
            try
            {
                string perannoDir = Path.Combine(SharedFramework.GetAndCreatePermanentDirectory, "TempData");
                if (!Directory.Exists(perannoDir)) Directory.CreateDirectory(perannoDir);

                MemoryStream ms = new MemoryStream();
                XmlTextWriter xmlDde = new XmlTextWriter(ms, Encoding.UTF8);
                
                xmlDde.WriteStartDocument();
                xmlDde.WriteStartElement("root");
                xmlDde.WriteStartElement("data");
                xmlDde.WriteAttributeString("User", user);
                xmlDde.WriteAttributeString("Save", chkSave.ToString());
                xmlDde.WriteAttributeString("Trusted", chkWinUser.ToString());
                xmlDde.WriteAttributeString("AutoLogin", chkAutoLogin.ToString());
                xmlDde.WriteAttributeString("CertificateLogin", chkCertificateLogin.ToString());
                xmlDde.WriteAttributeString("DBServerName", dbServerName);
                xmlDde.WriteAttributeString("DBName", dbName);
                xmlDde.WriteAttributeString("DBAlias", dbAlias);
                xmlDde.WriteAttributeString("u_file_prefix", u_file_prefix);
                if (chkSave) 
                    xmlDde.WriteAttributeString("CRC", password);
                else 
                    xmlDde.WriteAttributeString("CRC", "");
                xmlDde.WriteEndElement();
                xmlDde.WriteEndElement();
                xmlDde.Flush();

                Cryptography cryptography = new Cryptography();
                // GetBuffer can be larger than the written data, so only ms.Length bytes are
                // decoded; the text still starts with the byte-order mark that the reader strips.
                string t = Encoding.UTF8.GetString(ms.GetBuffer(), 0, (int)ms.Length);
                string encrypted = cryptography.EncryptRijndael(t, "CACHE_ENCRYPTION_KEY_PLACEHOLDER");

                System.IO.File.WriteAllText(Path.Combine(perannoDir, u_file_prefix + "cacheCrc.mem"), encrypted);
                
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }

        }
        #endregion

        public static void LoginTestUser(string cUzivatel_id)
        {
            // Deletes the rights cache entry for the given user, then rebuilds the client cache
            // under the current session ID with that ID as login name, no substitution, no LDAP
            // roles and not trusted.
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cRightsCacheUChange_delete", MileRio.Session.Current.ID, cUzivatel_id);
            MileRio.InnerSession.TypZastupu typZastupu = MileRio.InnerSession.TypZastupu.Nezastupuje;
            DBGuid zAdrOsoba_id = null;
            string lDapRoles = null;
            bool trusted = false;
            string vCUzivatel_loginName = cUzivatel_id;
            DBGuid vSession_id = MileRio.Session.Current.ID;
            MileRio.InnerSession.GenerateCacheClientOnly(typZastupu, zAdrOsoba_id, lDapRoles, trusted, vCUzivatel_loginName, vSession_id);
        }

        /// <summary>
        /// Static, so it needs no form instance; every control value comes in as a parameter.
        /// Failures never propagate: bad input and server errors end with a message or a reported
        /// error, and the session ID reset.
        /// </summary>
        public static void Login(MileRio.InnerSession session, cLogin login, bool WinUser, bool ldapLogin, bool IsAutoLogin
            , bool save, string ldapUser, string ldapRoles, string txtLogin, string txtHeslo, string dbName, string dbAlias, string dbServerName
            , Timer timerProCas, string spadniOkno, MileRio.InnerSession.OnZastupInfoNeed OnZastupInfoNeed)
        {
            string userName = "Neznámý";
            try
            {
                Cipher security = new Cipher();

                // A password is required only for a plain name-and-password login. A Windows
                // login, or an LDAP login that is also automatic, gets a fixed non-empty value so
                // the hash below has input.
                if (!WinUser && (!ldapLogin || !IsAutoLogin))
                {
                    if (txtHeslo == "") throw new CYVETO.MileRio.Exceptions.OnlyMessageBoxException("Není zadáno heslo!");
                }
                else
                {
                    if (txtHeslo == "") txtHeslo = "EmptyPH";
                }

                string heslo = txtHeslo;
                // Two forms are kept: heslo2, the encrypted hash that is sent to the server, and
                // hesloProUlozeni, the encrypted typed text that goes to the file.
                DBString hash = new Password(heslo).Hash;
                heslo = hash.ToString();
                string heslo2 = security.Encrypt(heslo);
                string hesloProUlozeni = security.Encrypt(txtHeslo);

                if (!WinUser && (!ldapLogin || !IsAutoLogin))
                {
                    if (txtLogin == "") throw new CYVETO.MileRio.Exceptions.OnlyMessageBoxException("Není zadáno uživatelské jméno!");
                    login.Login = security.Encrypt(txtLogin);
                    userName = txtLogin;
                }
                else
                {
                    // The name is taken only when the Windows identity is authenticated: the LDAP
                    // user for LDAP logins, otherwise the Windows account name. Identity is set in
                    // every case.
                    WindowsIdentity windowsUser = WindowsIdentity.GetCurrent();
                    if (windowsUser.IsAuthenticated == true)
                    {
                        if (ldapLogin)
                        {
                            login.Login = security.Encrypt(ldapUser);
                            userName = ldapUser;
                        }
                        else
                        {
                            login.Login = security.Encrypt(windowsUser.Name);
                            userName = windowsUser.Name;
                        }
                    }
                    login.Identity = cLogin.GetMeEntry(WindowsIdentity.GetCurrent());
                }
                login.Heslo = heslo2;
                // Same condition as the password check above, so a login that skipped the password
                // is the one marked trusted.
                login.Trusted = WinUser || (ldapLogin && IsAutoLogin);
                login.DbName = dbName;
                login.ApplicationIdentifier = CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier;
                login.DbServerName = dbServerName;
                if (ldapLogin && txtLogin == ldapUser) login.LDAPRoles = ldapRoles;

                try
                {
                    // ClientSave returns the new session ID. When it fails, the known server texts
                    // are turned into specific messages, and any other text is shown as it is.
                    login.ID = login.ClientSave();
                }
                catch (Exception ex)
                {
                    if (timerProCas != null) timerProCas.Start();
                    if (!string.IsNullOrEmpty(spadniOkno)) CYVETO.Client.MainMdiContainer.HideFrmWorkingForLogin(spadniOkno);
                    if (ex.Message.IndexOf("User does not exists or invalid password") > -1)
                        AvMessageBox.Show("Přihlášení nebylo úspěšné: špatně zadané uživatelské jméno nebo heslo.", "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        if (ex.Message.IndexOf("SQL Server does not exist or access denied") > -1)
                            AvMessageBox.Show("Přihlášení nebylo úspěšné: SQL server neexistuje nebo k němu nemáte přístup.", "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else
                            if (ex.Message.IndexOf("Timeout expired") > -1)
                                AvMessageBox.Show("Přihlášení nebylo úspěšné: časový limit pro odezvu ze serveru vypršel.", "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else
                                AvMessageBox.Show("Přihlášení nebylo úspěšné: " + ex.Message, "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    // Runs on success and failure alike, so the session always gets login.ID, the
                    // name and the alias, and the file records this attempt with the certificate
                    // flag false.
                    session.NastavSiNoveSessionID(login.ID, "CYVETO.Rights.frmLogin.btnOK_Click.finally", OnZastupInfoNeed);
                    session.SetLoginName(userName);
                    session.SetDBAlias(dbAlias);
                    writeToXmlInstreadOfReg(txtLogin, hesloProUlozeni, save, WinUser, IsAutoLogin, false, dbServerName, dbName, dbAlias);
                }

            }
            catch (Exception ex)
            {
                // Reached by the empty name or password checks and by errors from the finally
                // block. The session ID is cleared and the error is reported with the current
                // session details.
                if (timerProCas != null) timerProCas.Start();   // Pokud se někdy zobrazí nějaký dialog a obsluha se rozhodne neostat přihlášen, tak chceme po zobrazení přihlašovácího okna párát čas
                if (!string.IsNullOrEmpty(spadniOkno)) CYVETO.Client.MainMdiContainer.HideFrmWorkingForLogin(spadniOkno);
                session.NastavSiNoveSessionID(null, "CYVETO.Rights.frmLogin.btnOK_Click.catch", null, false, true);
                CYVETOErrors.UserErrors(ex, session.ID, session.LoginName);
            }
            finally
            {
                // Hides the waiting window on every exit path; the earlier calls in the catch
                // blocks hide it sooner so it does not cover the message box.
                if (!string.IsNullOrEmpty(spadniOkno)) CYVETO.Client.MainMdiContainer.HideFrmWorkingForLogin(spadniOkno);
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // Stopping the clock keeps the "login in progress" title from being overwritten; the
            // failure paths start it again.
            timerProCas.Stop();
            NadpisNadForm = "Probíhá přihlášení...";
            CekaciOkno.ZobrazovatFrmWorking = true;
            // The returned window name is passed on so each login path can hide the same waiting
            // window.
            string spadniOkno = CekaciOkno.NahodOkno("Probíhá přihlášení...");

            if (chkCertifikatLogin.Checked)
            {
                LoginWithCertificate(spadniOkno);
            }
            else
            {
                // A fresh cLogin for each attempt; OnZastupInfoNeed later reads it through the
                // login field.
                login = new cLogin();
                Login(Session.Current, login, chkWinUser.Checked, ldapLogin, IsAutoLogin, chkSave.Checked, 
                    ldapUser, ldapRoles, txtLogin.Text, txtHeslo.Password, dbName, dbAlias, dbServerName, timerProCas, spadniOkno, OnZastupInfoNeed);
            }
        }

        private void LoginWithCertificate(string spadni)
        {
            Cipher cipher = new Cipher();
            // The typed password is encrypted up front because the outer finally writes it to the
            // file even when no certificate is chosen.
            string encryptedHeslo2 = cipher.Encrypt(txtHeslo.Password);
            try
            {
                System.Security.Cryptography.X509Certificates.X509Certificate2[] certs = null;
                // The store dialog allows a single selection, turns off and locks the
                // qualified-certificate filter, and lists only login certificates for the selected
                // server and database.
                CertificateStoreForm store = new CertificateStoreForm(CertificateStoreForm.TypDatumu.NotAfter, "Certifikáty");
                store.ChbKvalifikovaneCertifikaty.Checked = false;
                store.ChbKvalifikovaneCertifikaty.Enabled = false;
                store.MultiSelectAllowed = false;
                store.ZobrazPouzeAvisPrihlasovaciCerty(dbServerName, dbName, MileRio.Security.CertificateSelection.Library);
                store.ForceKeyUsage = false;
                
                if (store.ShowDialog(this) == DialogResult.OK)
                {
                    certs = store.SelectedCertificates;
                    if (certs.Length > 0)
                    {
                        try
                        {
                            login = new cLogin();

                            login.Trusted = false;
                            login.DbName = dbName;
                            login.ApplicationIdentifier = CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier;
                            login.DbServerName = dbServerName;

                            // Checks that the chosen certificate has a usable private key, failing
                            // with the given message, before the server is asked for a session ID.
                            Cryptography.UsePrivateKey(certs[0], "Certifikát neobsahuje privátní klíč!");
                            login.ID = cLoginSingl_Proxy.ZalogujUzivatelePresCertifikat(certs[0], login).ToString();

                        }
                        catch (Exception ex)
                        {
                            if (timerProCas != null) timerProCas.Start();
                            if (!string.IsNullOrEmpty(spadni)) CYVETO.Client.MainMdiContainer.HideFrmWorkingForLogin(spadni);
                            if (ex.Message.IndexOf("SQL Server does not exist or access denied") > -1)
                            {
                                AvMessageBox.Show("Přihlášení nebylo úspěšné: SQL server neexistuje nebo k němu nemáte přístup.", "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else 
                                if (ex.Message.IndexOf("Timeout expired") > -1)
                                    AvMessageBox.Show("Přihlášení nebylo úspěšné: časový limit pro odezvu ze serveru vypršel.", "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                else
                                    AvMessageBox.Show("Přihlášení nebylo úspěšné: " + ex.Message, "Chyba při přihlášení", MessageBoxButtons.OK, MessageBoxIcon.Warning);




                        }
                        finally
                        {
                            // Hands over whatever ID login holds, even after a failed attempt,
                            // together with the alias.
                            Session.Current.NastavSiNoveSessionID(login.ID, "CYVETO.Rights.frmLogin.btnOK_Click.finally", OnZastupInfoNeed);
                            Session.Current.SetDBAlias(dbAlias);
                        }
                    }

                }
            }
            finally
            {
                // Runs even when the store dialog is cancelled. It records certificate login as
                // true, then hides the waiting window.
                writeToXmlInstreadOfReg(txtLogin.Text, encryptedHeslo2, chkSave.Checked, chkWinUser.Checked, IsAutoLogin, true, dbServerName, dbName, dbAlias);
                if (!string.IsNullOrEmpty(spadni)) CYVETO.Client.MainMdiContainer.HideFrmWorkingForLogin(spadni);
            }
        }

        private MileRio.InnerSession.ZastupInfo OnZastupInfoNeed(MileRio.InnerSession sender, bool jeKohoZastupovat)
        {
            // Instance adapter for the session callback. It needs login to be set by btnOK_Click
            // and passes on that login's LDAP roles and trusted flag.
            return OnZastupInfoNeed(sender, jeKohoZastupovat, login.LDAPRoles.ToString(), login.Trusted.ToBoolean());
        }

        public static MileRio.InnerSession.ZastupInfo OnZastupInfoNeed(MileRio.InnerSession sender, bool jeKohoZastupovat, string ldapRoles, bool trusted)
        {
            // Default: no substitution. Only when jeKohoZastupovat is true is the
            // PouzitZastupovani parameter of module GC read from cParametry.
            MileRio.InnerSession.ZastupInfo result =
                new MileRio.InnerSession.ZastupInfo(null, null, MileRio.InnerSession.TypZastupu.Nezastupuje);
            if (jeKohoZastupovat)
            {
                string where = "klic = 'PouzitZastupovani' and M.kodModulu='GC'";
                
                MileRio.CYVETODataCommunication.CYVETODataProviderParameters par = new MileRio.CYVETODataCommunication.CYVETODataProviderParameters("join", "join cModul M on M.id = HL.cModul_id");
                DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cParametry", null, null, where, par);
                // Reads the first row, so the parameter must exist. A value of "1" lets the user
                // choose in frmZastup, and that choice becomes the result.
                if (dt.Rows[0]["hodnota"].ToString() == "1")
                {
                    frmZastup f = new frmZastup();
                    f.ShowAsDialog();
                    result = f.Result;
                }
                else
                {
                    result = new CYVETO.MileRio.InnerSession.ZastupInfo(null, null, CYVETO.MileRio.InnerSession.TypZastupu.Nezastupuje);
                }
            }
            // Trusted and roles are copied onto the result whichever branch produced it.
            result.Trusted = trusted;
            result.LdapRoles = ldapRoles;
            return result;
        }

        protected override AvForm sestavForm()
        {
            AvForm avForm = base.sestavForm();
            avForm.StartPosition = FormStartPosition.CenterScreen;
            avForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            avForm.MaximizeBox = false;
            avForm.MinimizeBox = false;
            // Esc triggers btnZrus through the host form.
            avForm.CancelButton = btnZrus;
            avForm.ShowInTaskbar = true;
            return avForm;
        }

        private void chkWinUser_CheckedChanged(object sender, EventArgs e)
        {
            // A Windows login needs no typed credentials, so name, password, saving and
            // certificate login are disabled while it is checked.
            txtLogin.Enabled = !chkWinUser.Checked;
            txtHeslo.Enabled = !chkWinUser.Checked;
            chkSave.Enabled = !chkWinUser.Checked;
            chkCertifikatLogin.Enabled = !chkWinUser.Checked;
        }

        private void cboxDB_SelectedIndexChanged(object sender, EventArgs e)
        {
            string dbServerName1 = null;
            string dbName1 = null;
            string dbAlias1 = null;

            // Scans every entry and copies name and server from the one whose alias matches. With
            // no match, the three fields keep their previous values.
            string value = cboxDB.SelectedItem.ToString();
            foreach (KeyValuePair<string, SessionConnectPublicInfo> item in dbc)
            {
                dbName1 = item.Value.DBName;
                dbServerName1 = item.Value.DBServerName;
                dbAlias1 = item.Key;

                if (value == dbAlias1)
                {
                    dbName = dbName1;
                    dbServerName = dbServerName1;
                    dbAlias = dbAlias1;
                }
            }
        }

        private void timerProCas_Tick(object sender, EventArgs e)
        {
            try
            {
                NadpisNadForm = "Přihlášení uživatele - " + CYVETO.MileRio.Enviroment.ServerInfo.Now.ToString();
            }
            catch
            {
                // Any error while reading the server time stops the clock, so a failing query is
                // not repeated every 200 ms.
                timerProCas.Stop();
            }
        }

        private void frmLogin_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Moves the window fully off-screen before it closes. For example, a height of 263
            // gives Top = -313.
            Thisform.Top = -50 - Thisform.Height;
            Thisform.Left = -50 - Thisform.Width;
            // Důležité, jinak se nám může stát, že na awe je okno schované může okno pod nim.
            CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
        }

        private void chkSave_CheckedChanged(object sender, EventArgs e)
        {
            // The risk warning is visible exactly while saving the password is checked.
            lblSecurityDown.Visible = chkSave.Checked;
        }

        private void chkCertifikatLogin_CheckedChanged(object sender, EventArgs e)
        {
            // When certificate login is disabled, the other controls always stay enabled. When it
            // is enabled, checking it disables name, password, saving and Windows login.
            bool value = true;
            if (AvTrace.CertLoginEnabled)
            {
                value = !chkCertifikatLogin.Checked;
            }
            txtLogin.Enabled = value;
            txtHeslo.Enabled = value;
            chkSave.Enabled = value;
            chkWinUser.Enabled = value;
        }
    }
}
