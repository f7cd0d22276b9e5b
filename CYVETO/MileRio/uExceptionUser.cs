/*
 * A WinForms user control that shows the details of an SQL error: exception type, agenda, class,
 * procedure with line, session, SPID, server, port, message number, error text, the SQL command
 * and the application and database versions. The constructor first builds the control tree in
 * InitializeComponent, then hangs a Copy context menu on the SQL command box and fills each label
 * once from its arguments. GroupBoxProCaru is used as a 4-pixel-high separator and is painted as a
 * single line under XP visual styles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.ServiceModel;

namespace CYVETO.MileRio
{
    public class uExceptionSQL : UserControl
    {
        private ContextMenu cmCopySQL;
        private Label lblProcName;
        private Label label1;
        private Label lblMSg;
        private Label lblServer;
        private Label label;
        private TextBox txtMessage;
        private Panel pnlHorni;
        private Label label2;
        private Label lblTypeOfException;
        private Label label3;
        private GroupBoxProCaru groupBox2;
        private Label lblProcSQL;
        private Label lblAgenda;
        private Label lblProcedure;
        private Label label10;
        private Label label11;
        private Label label16;
        private Label lblClass;
        private Label lblSessionId;
        private Label label78;
        private Label lblSPID;
        private Label label5;
        private Label label6;
        private TextBox txtSQLcmd;
        private Label lblVerzeAplikace;
        private Label label7;
        private Label label4;
        private Label lblPort;
        private Container components = null;

        /// <summary>
        /// Line, procName and sqlcmd are dereferenced directly, so they must not be null; a null
        /// agenda becomes an empty label instead.
        /// </summary>
        public uExceptionSQL(string Class, string line, string procName, string agenda, string procSQLName, string msgNumber, string message, string server, string typeOfException, string session, int SPID, DBString sqlcmd, string port)
        {
            InitializeComponent();

            MenuItem menuCopyToClip = new MenuItem("Copy", new EventHandler(menuCopy_Click));

            cmCopySQL = new ContextMenu(); cmCopySQL.MenuItems.Add(menuCopyToClip);
            txtSQLcmd.ContextMenu = cmCopySQL;

            if (agenda != null)
                lblAgenda.Text = agenda;
            else
                lblAgenda.Text = "";
            lblClass.Text =  Class;
            // For example, line "12" and procName " Load " give "line: 12 Load".
            lblProcedure.Text = "line: " + line.ToString() + " " + procName.Trim();
            
            lblProcSQL.Text = procSQLName;
            lblMSg.Text = msgNumber;
            lblServer.Text = server;
            lblPort.Text = port;

            txtMessage.Text = message;
            lblTypeOfException.Text = typeOfException;
            lblSessionId.Text = session;
            lblSPID.Text = SPID.ToString();
            txtSQLcmd.Text = sqlcmd.ToString();

            // Any failure while reading the versions is swallowed so the control still shows up.
            // The database version is appended in parentheses only when it is non-empty, e.g.
            // "App" becomes "App  (Db)".
            var verzeApp = "";
            try
            {
                verzeApp = VersionInfo.Aplikace;
                var verzeDB = VersionInfo.Databaze();
                if (verzeDB != null && verzeDB != "") verzeApp += "  (" + verzeDB + ")";
            }
            catch
            {
            }
            lblVerzeAplikace.Text = verzeApp;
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

        private void InitializeComponent()
        {
            lblProcName = new Label();
            lblProcSQL = new Label();
            label1 = new Label();
            lblMSg = new Label();
            lblServer = new Label();
            label = new Label();
            txtMessage = new TextBox();
            pnlHorni = new Panel();
            lblPort = new Label();
            label4 = new Label();
            lblVerzeAplikace = new Label();
            label7 = new Label();
            txtSQLcmd = new TextBox();
            lblSessionId = new Label();
            label78 = new Label();
            label16 = new Label();
            lblClass = new Label();
            lblAgenda = new Label();
            lblProcedure = new Label();
            label10 = new Label();
            label11 = new Label();
            label3 = new Label();
            groupBox2 = new GroupBoxProCaru();
            label2 = new Label();
            lblTypeOfException = new Label();
            lblSPID = new Label();
            label5 = new Label();
            label6 = new Label();
            pnlHorni.SuspendLayout();
            SuspendLayout();
            // 
            // lblProcName
            // 
            lblProcName.AutoSize = true;
            lblProcName.Location = new Point(3, 144);
            lblProcName.Name = "lblProcName";
            lblProcName.RightToLeft = RightToLeft.No;
            lblProcName.Size = new Size(60, 16);
            lblProcName.TabIndex = 0;
            lblProcName.Text = "Procedura:";
            lblProcName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblProcSQL
            // 
            lblProcSQL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblProcSQL.Location = new Point(76, 146);
            lblProcSQL.Name = "lblProcSQL";
            lblProcSQL.RightToLeft = RightToLeft.No;
            lblProcSQL.Size = new Size(436, 13);
            lblProcSQL.TabIndex = 1;
            lblProcSQL.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(34, 176);
            label1.Name = "label1";
            label1.RightToLeft = RightToLeft.No;
            label1.Size = new Size(29, 16);
            label1.TabIndex = 2;
            label1.Text = "Msg:";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblMSg
            // 
            lblMSg.Location = new Point(76, 178);
            lblMSg.Name = "lblMSg";
            lblMSg.RightToLeft = RightToLeft.No;
            lblMSg.Size = new Size(40, 13);
            lblMSg.TabIndex = 3;
            lblMSg.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblServer
            // 
            lblServer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblServer.Location = new Point(76, 162);
            lblServer.Name = "lblServer";
            lblServer.RightToLeft = RightToLeft.No;
            lblServer.Size = new Size(436, 13);
            lblServer.TabIndex = 4;
            lblServer.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label
            // 
            label.AutoSize = true;
            label.Location = new Point(22, 160);
            label.Name = "label";
            label.RightToLeft = RightToLeft.No;
            label.Size = new Size(41, 16);
            label.TabIndex = 5;
            label.Text = "Server:";
            label.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtMessage
            // 
            txtMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtMessage.BackColor = SystemColors.Control;
            txtMessage.BorderStyle = BorderStyle.None;
            txtMessage.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            txtMessage.ForeColor = SystemColors.ControlText;
            txtMessage.Location = new Point(76, 238);
            txtMessage.Multiline = true;
            txtMessage.Name = "txtMessage";
            txtMessage.Size = new Size(440, 146);
            txtMessage.TabIndex = 6;
            txtMessage.Text = "";
            // 
            // pnlHorni
            // 
            pnlHorni.Controls.Add(lblPort);
            pnlHorni.Controls.Add(label4);
            pnlHorni.Controls.Add(lblVerzeAplikace);
            pnlHorni.Controls.Add(label7);
            pnlHorni.Controls.Add(txtSQLcmd);
            pnlHorni.Controls.Add(lblSessionId);
            pnlHorni.Controls.Add(label78);
            pnlHorni.Controls.Add(label16);
            pnlHorni.Controls.Add(lblClass);
            pnlHorni.Controls.Add(lblAgenda);
            pnlHorni.Controls.Add(lblProcedure);
            pnlHorni.Controls.Add(label10);
            pnlHorni.Controls.Add(label11);
            pnlHorni.Controls.Add(label3);
            pnlHorni.Controls.Add(groupBox2);
            pnlHorni.Controls.Add(label2);
            pnlHorni.Controls.Add(lblTypeOfException);
            pnlHorni.Controls.Add(lblMSg);
            pnlHorni.Controls.Add(lblProcName);
            pnlHorni.Controls.Add(lblServer);
            pnlHorni.Controls.Add(label);
            pnlHorni.Controls.Add(txtMessage);
            pnlHorni.Controls.Add(lblProcSQL);
            pnlHorni.Controls.Add(label1);
            pnlHorni.Controls.Add(lblSPID);
            pnlHorni.Controls.Add(label5);
            pnlHorni.Controls.Add(label6);
            pnlHorni.Dock = DockStyle.Fill;
            pnlHorni.Location = new Point(0, 0);
            pnlHorni.Name = "pnlHorni";
            pnlHorni.Size = new Size(520, 392);
            pnlHorni.TabIndex = 9;
            // 
            // lblPort
            // 
            lblPort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblPort.Location = new Point(76, 106);
            lblPort.Name = "lblPort";
            lblPort.RightToLeft = RightToLeft.No;
            lblPort.Size = new Size(436, 13);
            lblPort.TabIndex = 28;
            lblPort.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(35, 104);
            label4.Name = "label4";
            label4.RightToLeft = RightToLeft.No;
            label4.Size = new Size(28, 16);
            label4.TabIndex = 27;
            label4.Text = "Port:";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblVerzeAplikace
            // 
            lblVerzeAplikace.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblVerzeAplikace.Location = new Point(76, 88);
            lblVerzeAplikace.Name = "lblVerzeAplikace";
            lblVerzeAplikace.RightToLeft = RightToLeft.No;
            lblVerzeAplikace.Size = new Size(436, 13);
            lblVerzeAplikace.TabIndex = 26;
            lblVerzeAplikace.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(5, 86);
            label7.Name = "label7";
            label7.RightToLeft = RightToLeft.No;
            label7.Size = new Size(58, 16);
            label7.TabIndex = 25;
            label7.Text = "Verze apl.:";
            label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtSQLcmd
            // 
            txtSQLcmd.BorderStyle = BorderStyle.None;
            txtSQLcmd.Location = new Point(76, 196);
            txtSQLcmd.Multiline = true;
            txtSQLcmd.Name = "txtSQLcmd";
            txtSQLcmd.ReadOnly = true;
            txtSQLcmd.ScrollBars = ScrollBars.Vertical;
            txtSQLcmd.Size = new Size(440, 38);
            txtSQLcmd.TabIndex = 24;
            txtSQLcmd.Text = "";
            // 
            // lblSessionId
            // 
            lblSessionId.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblSessionId.Location = new Point(76, 72);
            lblSessionId.Name = "lblSessionId";
            lblSessionId.RightToLeft = RightToLeft.No;
            lblSessionId.Size = new Size(436, 13);
            lblSessionId.TabIndex = 23;
            lblSessionId.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label78
            // 
            label78.AutoSize = true;
            label78.Location = new Point(1, 70);
            label78.Name = "label78";
            label78.RightToLeft = RightToLeft.No;
            label78.Size = new Size(62, 16);
            label78.TabIndex = 22;
            label78.Text = "Session ID:";
            label78.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(27, 38);
            label16.Name = "label16";
            label16.RightToLeft = RightToLeft.No;
            label16.Size = new Size(36, 16);
            label16.TabIndex = 21;
            label16.Text = "Class:";
            label16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblClass
            // 
            lblClass.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblClass.Location = new Point(76, 40);
            lblClass.Name = "lblClass";
            lblClass.RightToLeft = RightToLeft.No;
            lblClass.Size = new Size(436, 13);
            lblClass.TabIndex = 20;
            lblClass.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblAgenda
            // 
            lblAgenda.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblAgenda.Location = new Point(76, 24);
            lblAgenda.Name = "lblAgenda";
            lblAgenda.RightToLeft = RightToLeft.No;
            lblAgenda.Size = new Size(436, 13);
            lblAgenda.TabIndex = 19;
            lblAgenda.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblProcedure
            // 
            lblProcedure.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblProcedure.Location = new Point(76, 56);
            lblProcedure.Name = "lblProcedure";
            lblProcedure.RightToLeft = RightToLeft.No;
            lblProcedure.Size = new Size(436, 13);
            lblProcedure.TabIndex = 18;
            lblProcedure.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(17, 22);
            label10.Name = "label10";
            label10.RightToLeft = RightToLeft.No;
            label10.Size = new Size(46, 16);
            label10.TabIndex = 17;
            label10.Text = "Agenda:";
            label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(3, 54);
            label11.Name = "label11";
            label11.RightToLeft = RightToLeft.No;
            label11.Size = new Size(60, 16);
            label11.TabIndex = 16;
            label11.Text = "Procedura:";
            label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(9, 196);
            label3.Name = "label3";
            label3.RightToLeft = RightToLeft.No;
            label3.Size = new Size(54, 16);
            label3.TabIndex = 10;
            label3.Text = "SQL cmd:";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox2.Location = new Point(6, 124);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(508, 4);
            groupBox2.TabIndex = 9;
            groupBox2.TabStop = false;
            groupBox2.Text = "groupBox2";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(37, 6);
            label2.Name = "label2";
            label2.RightToLeft = RightToLeft.No;
            label2.Size = new Size(26, 16);
            label2.TabIndex = 1;
            label2.Text = "Typ:";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTypeOfException
            // 
            lblTypeOfException.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblTypeOfException.Location = new Point(76, 8);
            lblTypeOfException.Name = "lblTypeOfException";
            lblTypeOfException.RightToLeft = RightToLeft.No;
            lblTypeOfException.Size = new Size(436, 13);
            lblTypeOfException.TabIndex = 2;
            lblTypeOfException.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSPID
            // 
            lblSPID.Location = new Point(76, 130);
            lblSPID.Name = "lblSPID";
            lblSPID.RightToLeft = RightToLeft.No;
            lblSPID.Size = new Size(40, 13);
            lblSPID.TabIndex = 3;
            lblSPID.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(29, 128);
            label5.Name = "label5";
            label5.RightToLeft = RightToLeft.No;
            label5.Size = new Size(34, 16);
            label5.TabIndex = 2;
            label5.Text = "SPID:";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(31, 242);
            label6.Name = "label6";
            label6.RightToLeft = RightToLeft.No;
            label6.Size = new Size(32, 16);
            label6.TabIndex = 10;
            label6.Text = "Error:";
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // uExceptionSQL
            // 
            Controls.Add(pnlHorni);
            Name = "uExceptionSQL";
            Size = new Size(520, 392);
            pnlHorni.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Copies the whole SQL command text to the clipboard, not just the selected part.
        /// </summary>
        private void menuCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(txtSQLcmd.Text);
        }
    }

    public class GroupBoxProCaru : GroupBox
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            // Under either XP style the box draws only a 2-pixel steel-blue line along its top
            // edge, giving a divider; otherwise the normal group box paint runs.
            if ((Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.XPStyle) || (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.W2K_XPStyle))
            {
                Pen p = new Pen(Color.SteelBlue, (float)2);
                e.Graphics.DrawLine(p, 0, 0, Width, 0);
            }
            else
                base.OnPaint(e);
        }
    }
}
