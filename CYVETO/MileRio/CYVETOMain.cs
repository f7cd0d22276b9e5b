/*
 * Shows a list of errors from a bulk operation in a WinForms dialog, with one row per exception
 * holding its message and the message of its deepest inner exception. The constructor fills the
 * list and tags each row with the exception's UID. Selecting a row stores that UID, and the Detail
 * button uses it to find the same exception again and hand its inner exception to
 * CYVETOError.UserErrors. The Save button writes the visible rows to a chosen file as
 * tab-separated text. The form registers itself in KontrolaPameti under a per-instance GUID when
 * it is built and removes that entry in Dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Windows.Forms;

using CYVETO.MileRio.Exceptions;
using CYVETO.Prizpusobeni;

namespace CYVETO.MileRio
{
  #region Class PomocnaXBAP ...

  /// <summary>
  /// Holds one process-wide string in a static field; the property reads and writes it without any
  /// checks.
  /// </summary>
  public class PomocnaXBAP
  {
#pragma warning disable 1587
    ///<summary>
    ///SetStackTraceFromExceptionProxy"MessageAndStackTrace" - vracĪ kompletní Exception.Message a StackTrace pro danä Exception
    ///</summary>
    private static string stackTraceFromProxy;

    public static string StackTraceFromProxy
    {
      get { return stackTraceFromProxy; }
      set { stackTraceFromProxy = value; }
    }
#pragma warning restore 1587
  }
  #endregion
  public class frmShowMultiError : System.Windows.Forms.Form, IKontrolaPameti
  {
    #region Design & Member

    /// <summary>
    /// Key under which this instance is registered in the constructor and removed in Dispose; a new
    /// GUID per form keeps several open forms apart.
    /// </summary>
    private string guid = System.Guid.NewGuid().ToString();
    // potĬebné pro zjiątĚní co je vybĪný
    private string UID = null;

    private System.Windows.Forms.Button btnEnd;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Button btnDetail;
    private PanelProXPStyle pnlHorni;
    private PanelProXPStyle pnlDolni;
    private System.Windows.Forms.ListView lstErrors;

    protected System.Windows.Forms.ColumnHeader colText;
    /// <summary>
    /// Tato agenda je nedoplĬně gdy je vyvoláno z forms. aplikace
    /// </summary>
    private PraAgenda Agenda;
    /// <summary>
    /// Jen v pĪpadě vyvolání z form. aplikace
    /// </summary>
    private DBGuid Session;
    /// <summary>
    /// Jen v pĪpadě vyvolání z form. aplikace
    /// </summary>
    private DBString LoginName;

    /// <summary>
    /// Every item is cast to HromadnaZmenaException, both in the constructor and in
    /// btnDetail_Click, so the collection must hold only that type.
    /// </summary>
    private ExceptionCollection ExCollection;
    protected System.Windows.Forms.ColumnHeader colObject;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Unregistering runs first, and its failure is only reported, never rethrown, so component
    /// disposal and base.Dispose always run; outside a client session the exception is dropped
    /// silently.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      try
      {
        KontrolaPameti.OdmazniObjektZTabulky(this.guid);
      }
      catch (Exception ex)
      {
        if (CYVETO.MileRio.Session.IsClient)
          CYVETOError.UserErrors(ex, CYVETO.MileRio.Session.Current.ID, CYVETO.MileRio.Session.Current.LoginName);
      }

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
      this.pnlHorni = new CYVETO.MileRio.PanelProXPStyle();
      this.lstErrors = new System.Windows.Forms.ListView();
      this.colObject = new System.Windows.Forms.ColumnHeader();
      this.colText = new System.Windows.Forms.ColumnHeader();
      this.pnlDolni = new CYVETO.MileRio.PanelProXPStyle();
      this.btnSave = new System.Windows.Forms.Button();
      this.btnDetail = new System.Windows.Forms.Button();
      this.btnEnd = new System.Windows.Forms.Button();
      this.pnlHorni.SuspendLayout();
      this.pnlDolni.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlHorni
      // 
      this.pnlHorni.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.pnlHorni.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlHorni.Controls.Add(this.lstErrors);
      this.pnlHorni.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlHorni.Location = new System.Drawing.Point(0, 0);
      this.pnlHorni.Name = "pnlHorni";
      this.pnlHorni.Size = new System.Drawing.Size(628, 194);
      this.pnlHorni.TabIndex = 0;
      // 
      // lstErrors
      // 
      this.lstErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colObject,
                                                                                this.colText});
      this.lstErrors.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lstErrors.FullRowSelect = true;
      this.lstErrors.GridLines = true;
      this.lstErrors.HideSelection = false;
      this.lstErrors.HoverSelection = true;
      this.lstErrors.Location = new System.Drawing.Point(0, 0);
      this.lstErrors.MultiSelect = false;
      this.lstErrors.Name = "lstErrors";
      this.lstErrors.Size = new System.Drawing.Size(624, 190);
      this.lstErrors.TabIndex = 1;
      this.lstErrors.View = System.Windows.Forms.View.Details;
      
      this.lstErrors.SelectedIndexChanged += new System.EventHandler(this.lstErrors_SelectedIndexChanged);
      // 
      // colObject
      // 
      this.colObject.Text = "Objekt";
      this.colObject.Width = 116;
      // 
      // colText
      // 
      this.colText.Text = "Popis";
      this.colText.Width = 501;
      // 
      // pnlDolni
      // 
      this.pnlDolni.BackColor = System.Drawing.SystemColors.Control;
      this.pnlDolni.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnlDolni.Controls.Add(this.btnSave);
      this.pnlDolni.Controls.Add(this.btnDetail);
      this.pnlDolni.Controls.Add(this.btnEnd);
      this.pnlDolni.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlDolni.Location = new System.Drawing.Point(0, 194);
      this.pnlDolni.Name = "pnlDolni";
      this.pnlDolni.Size = new System.Drawing.Size(628, 32);
      this.pnlDolni.TabIndex = 0;
      // 
      // btnSave
      // 
      this.btnSave.BackColor = System.Drawing.SystemColors.Control;
      this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnSave.Location = new System.Drawing.Point(84, 3);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(68, 23);
      this.btnSave.TabIndex = 3;
      this.btnSave.Text = "&Ulož";
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnDetail
      // 
      this.btnDetail.BackColor = System.Drawing.SystemColors.Control;
      this.btnDetail.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnDetail.Location = new System.Drawing.Point(12, 3);
      this.btnDetail.Name = "btnDetail";
      this.btnDetail.Size = new System.Drawing.Size(68, 23);
      this.btnDetail.TabIndex = 2;
      this.btnDetail.Tag = "pnlGeneral";
      this.btnDetail.Text = "&Detail";
      this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
      // 
      // btnEnd
      // 
      this.btnEnd.BackColor = System.Drawing.SystemColors.Control;
      this.btnEnd.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnEnd.Location = new System.Drawing.Point(156, 3);
      this.btnEnd.Name = "btnEnd";
      this.btnEnd.Size = new System.Drawing.Size(68, 23);
      this.btnEnd.TabIndex = 1;
      this.btnEnd.Text = "&Konec";
      this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
      // 
      // frmShowMultiError
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(628, 226);
      this.Controls.Add(this.pnlHorni);
      this.Controls.Add(this.pnlDolni);
      this.Cursor = System.Windows.Forms.Cursors.Default;
      this.Name = "frmShowMultiError";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Seznam chybových hlášek";
      this.Resize += new System.EventHandler(this.frmShowMultiError_Resize);
      this.pnlHorni.ResumeLayout(false);
      this.pnlDolni.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Konstruktor metoda pro inicializaci ovládacích prvků na formuláĬové aplikaci frm.ShowMultiError
    /// </summary>
    /// <param name="exCollection">Objekt CYVETO.MileRio.ExceptionCollection </param>
    /// <param name="agenda">Objekt CYVETO.MileRio.Agenda </param>
    /// <param name="session">Textová hodnota s ID pĪlāitosti </param>
    /// <param name="loginName">Jméno pĪihlāąeného uľivatele </param>
    public frmShowMultiError(ExceptionCollection exCollection, PraAgenda agenda, DBGuid session, DBString loginName)
    {
      InitializeComponent();

      KontrolaPameti.ZapisObjektDoTabulky(this.guid, "frmShowMultiError ");
      this.Closing += new System.ComponentModel.CancelEventHandler(this.frmShowMultiError_Closing);

      this.Icon = IcoManager.LoadIconFromResource("Images", "error.TraficRed.ico");
      this.Agenda = agenda;
      this.Session = session;
      this.LoginName = loginName;
      this.ExCollection = exCollection;
      string getErrMsg = "-";

      // With an empty collection the designer headers "Objekt" and "Popis" stay in place and no
      // rows are added.
      if (exCollection.Count > 0)
      {
        HromadnaZmenaException sswex = (HromadnaZmenaException)exCollection[0];
        // mùľe jich bĪt víc
        this.lstErrors.Columns[0].Text = exCollection.Polozka;
        this.lstErrors.Columns[1].Text = exCollection.Popis;
        for (int i = 0; i < exCollection.Count; i++)
        {
          // Resets the text for each row, so a row without an inner exception shows "-" instead of
          // the previous row's text.
          getErrMsg = "-";
          sswex = (HromadnaZmenaException)exCollection[i];
          ListViewItem myItem = this.lstErrors.Items.Add(sswex.Message.ToString());
          if (exCollection[i].InnerException != null)
          {
            // Follows the InnerException chain to its end. For a chain A -> B -> C, the row shows
            // C's message, with newlines turned into spaces and carriage returns removed so it
            // fits on one line.
            Exception lastEx = sswex.InnerException;
            while (lastEx.InnerException != null)
            {
              lastEx = lastEx.InnerException;
            }
            getErrMsg = lastEx.Message.ToString().Replace("\n", " ").Replace("\r", "");
          }
          myItem.SubItems.AddRange(new string[] { getErrMsg });
          // The tag holds the UID that the selection handler copies into UID for the Detail
          // lookup.
          myItem.Tag = sswex.UID.ToString();
        }
      }
    }
    #endregion
    #region UDALOSTI

    private void frmShowMultiError_Resize(object sender, System.EventArgs e)
    {
      // Gives column 1 the rest of the form width. For example, a form 640 wide with column 0 at
      // 116 leaves 640 - 116 - 10 = 514.
      this.lstErrors.Columns[1].Width = this.Width - this.lstErrors.Columns[0].Width - 10;
    }

    private void lstErrors_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // MultiSelect is false, so at most one item is visited and UID gets that row's tag.
      foreach (ListViewItem it in this.lstErrors.SelectedItems)
      {
        UID = it.Tag.ToString();
      }
    }

    private void btnDetail_Click(object sender, System.EventArgs e)
    {
      if (UID != null)
      {
        // Linear search by UID; the first match is used and the loop stops. LastExec is assigned
        // before the UserErrors call.
        for (int i = 0; i < ExCollection.Count; i++)
        {
          HromadnaZmenaException tmpEx = (HromadnaZmenaException)ExCollection[i];
          if (tmpEx.UID.Equals(UID))
          {
            CYVETOError.LastExec = tmpEx.LastSqlCommand;
            CYVETOError.UserErrors(tmpEx.InnerException, this.Session, this.LoginName, Agenda, true, 0, false, true, false);
            break;
          }
        }
      }
    }

    private void btnEnd_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void btnSave_Click(object sender, System.EventArgs e)
    {

      System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();

      dlg.Title = "Uložit protokol";
      dlg.RestoreDirectory = true;
      dlg.Filter = "prostý textový (*.txt)|*.txt|všechny soubory (*.*)|*.*";
      dlg.FilterIndex = 1;
      dlg.ValidateNames = true;
      // The suggested file name comes from frmShowError.ExceptionFileName.
      dlg.FileName = CYVETO.MileRio.frmShowError.ExceptionFileName();

      if (dlg.ShowDialog() == DialogResult.OK)
      {
        if (dlg.FileName != null)
        {
          System.Text.StringBuilder strcontent = new System.Text.StringBuilder();
          // Writes a header line with the two column titles and a dashed separator, then one
          // tab-separated line per row.
          strcontent.Append(this.lstErrors.Columns[0].Text + "\t" + this.lstErrors.Columns[1].Text + Environment.NewLine + "-----------------------------------------------------------------------------------------" + Environment.NewLine);
          foreach (ListViewItem it in this.lstErrors.Items)
          {
            strcontent.Append(it.SubItems[0].Text + "\t" + it.SubItems[1].Text + Environment.NewLine);
          }

          // FileMode.Create overwrites an existing file. BinaryWriter.Write(char[]) writes the
          // characters in UTF-8, its default encoding, with no length prefix, so the file reads as
          // plain text.
          System.IO.FileStream fs = new System.IO.FileStream(dlg.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
          System.IO.BinaryWriter writer = new System.IO.BinaryWriter(fs);
          writer.Write(strcontent.ToString().ToCharArray());
          writer.Close();
          fs.Close();
          strcontent = null;

          System.Windows.Forms.MessageBox.Show("Soubor byl uložen.", "Info", MessageBoxButtons.OK,
            MessageBoxIcon.Information);
        }
      }
      // Reset returns the dialog's properties to their defaults after use.
      dlg.Reset();
    }

    private void frmShowMultiError_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Hands the form to frmShowError.VyhazejRekVsechnyCtrlNaCtrl while it is closing.
      frmShowError.VyhazejRekVsechnyCtrlNaCtrl(this);
    }
    #endregion
  }
}
