/*
 * Shows a detail window for a message, unless the application shutdown flag is set or the current
 * user is a test user. The overloads differ in what fills the detail tab: a read-only text box, a
 * grid bound to a DataTable with the text above it, or a control supplied by the caller. The
 * shorter overloads forward to the fuller ones with defaults: modal display, a text height of -1
 * (which becomes 48) and 200 for sirkaSloupcu. Each full overload builds a panel with 4-pixel
 * padding, sets TextProOdeslani, passes the panel to AddToTab and only then calls ZobrazSe. The
 * grid variant hands its column-name map to grid_ColumnAdded through grid.Tag.
 */
using System;
using System.Windows.Forms;
using CYVETO.Sys;
using System.Data;
using System.Collections;

namespace CYVETO.MileRio
{
	public class InfoWindows
	{
		/// <summary>
		/// Forwards with modalni set to true, so this form of the call is always modal.
		/// </summary>
		public static void UserInfo(string shortInfoMessage, string detailInfoMessage, DBGuid sessionId)
		{
      UserInfo(shortInfoMessage, detailInfoMessage, sessionId, true);
		}

    public static void UserInfo(string shortInfoMessage, string detailInfoMessage, DBGuid sessionId, bool modalni)
    {
      // Both guards return silently, so callers get no window during shutdown or for a test user,
      // and no error either.
      if (Enviroment.ZaviraniAplikaceZahajenoB) return;
      if (AvTrace.UserType != AvTrace.UserTypeEnum.TestUser)
		  {
		      // The detail text goes to the form constructor and also into the text box below, so
		      // it appears in both places.
		      frmShowError frmNew = new frmShowError(shortInfoMessage, detailInfoMessage, sessionId);
		      Panel panel1 = new Panel();
		      panel1.DockPadding.All = 4;

		      TextBox textBox = new TextBox();
		      textBox.Dock = DockStyle.Fill;
		      textBox.ScrollBars = ScrollBars.Both;
		      textBox.Multiline = true;
		      textBox.ReadOnly = true;
		      textBox.Text = detailInfoMessage;
		      panel1.Controls.Add(textBox);

		      // The text offered for sending is the same detail text that is shown.
		      frmNew.TextProOdeslani = detailInfoMessage;

          frmNew.AddToTab(panel1);

          frmNew.ZobrazSe(modalni);
		  }
		}

    /// <summary>
    /// Passing -1 for vyskaTextu selects the 48-pixel default text height further down.
    /// </summary>
    public static void UserInfo(string shortInfoMessage, string detailInfoMessage, string textProOdeslani, DataTable table, Hashtable htColumnNames, DBGuid sessionId)
    {
      UserInfo(shortInfoMessage, detailInfoMessage, textProOdeslani, table, htColumnNames, -1, sessionId, true);
    }

    public static void UserInfo(string shortInfoMessage, string detailInfoMessage, string textProOdeslani, DataTable table, Hashtable htColumnNames, int vyskaTextu, DBGuid sessionId)
    {
      UserInfo(shortInfoMessage, detailInfoMessage, textProOdeslani, table, htColumnNames, vyskaTextu, sessionId, true);
    }

    /// <summary>
    /// Adds 200 as sirkaSloupcu and forwards to the full grid overload.
    /// </summary>
    public static void UserInfo(string shortInfoMessage, string detailInfoMessage, string textProOdeslani, DataTable table, Hashtable htColumnNames,int vyskaTextu, DBGuid sessionId, bool modalni)
    {
      UserInfo(shortInfoMessage, detailInfoMessage, textProOdeslani, table, htColumnNames,vyskaTextu,200, sessionId, modalni);
    }

    public static void UserInfo(string shortInfoMessage, string detailInfoMessage, string textProOdeslani, DataTable table, Hashtable htColumnNames, int vyskaTextu, int sirkaSloupcu, DBGuid sessionId, bool modalni)
    {
      if (Enviroment.ZaviraniAplikaceZahajenoB) return;
      if (AvTrace.UserType != AvTrace.UserTypeEnum.TestUser)
      {
        frmShowError frmNew = new frmShowError(shortInfoMessage, detailInfoMessage, sessionId);
        Panel panel1 = new Panel();
        panel1.DockPadding.All = 4;

        PanelProXPStyle panel = new PanelProXPStyle();
        panel.Dock = DockStyle.Fill;

        DataGridView grid = new DataGridView();
        // The handler is attached before DataSource is set, so it runs for every column that
        // AutoGenerateColumns creates from the table.
        grid.ColumnAdded += new DataGridViewColumnEventHandler(grid_ColumnAdded);
        grid.AllowUserToAddRows = false;
        grid.AllowUserToDeleteRows = false;
        grid.AllowUserToOrderColumns = true;
        grid.AllowUserToResizeColumns = true;
        grid.AllowUserToResizeRows = true;
        grid.AutoGenerateColumns = true;
        grid.DataSource = table;
        grid.Dock = DockStyle.Fill;
        grid.BorderStyle = BorderStyle.None;

        // The map travels to grid_ColumnAdded through Tag. Its keys are DataTable column names and
        // its values are header texts.
        grid.Tag = htColumnNames;

        panel.Controls.Add(grid);
        // The Fill panel is added before the Top text box, so the text box takes the top strip and
        // the grid fills the rest.
        panel1.Controls.Add(panel);

        TextBox textBox = new TextBox();
        textBox.Dock = DockStyle.Top;
        textBox.Multiline = true;
        textBox.ReadOnly = true;
        // A height of 0 is kept as given. Any negative value, for example -1, gives 48.
        if (vyskaTextu >= 0)
          textBox.Height = vyskaTextu;
        else
          textBox.Height = 48;
        textBox.Text = detailInfoMessage;
        panel1.Controls.Add(textBox);

        // A null or empty textProOdeslani falls back to detailInfoMessage.
        if (textProOdeslani != null && textProOdeslani.Length > 0)
          frmNew.TextProOdeslani = textProOdeslani;
        else
          frmNew.TextProOdeslani = detailInfoMessage;

        frmNew.AddToTab(panel1);
        frmNew.ZobrazSe(modalni);
      }
    }

    /// <summary>
    /// Runs once per added column, but does its work only when the grid holds as many columns as
    /// the table. For a table with 3 columns, the calls for columns 1 and 2 do nothing. The call
    /// for column 3 removes the columns that are not in the map, makes every column read-only and
    /// sets each header from the map. It then clears Tag, so the removals it makes do not trigger
    /// the work again.
    /// </summary>
    private static void grid_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
    {
      DataGridView grid = (DataGridView)sender;

      if (grid.Tag != null && grid.Tag is Hashtable)
      {
        if (grid.DataSource != null && grid.DataSource is DataTable)
        {
          DataTable dt = (DataTable)grid.DataSource;
          if (dt.Columns.Count == grid.Columns.Count)
          {
            Hashtable htColumnNames = (Hashtable)grid.Tag;
            if (dt != null && htColumnNames != null && grid.Columns.Count > 0)
            {
              foreach (DataColumn dc in dt.Columns)
              {
                if (!htColumnNames.Contains(dc.ColumnName))
                  grid.Columns.Remove(dc.ColumnName);
              }
            }

            if (grid.Columns.Count > 0)
            {
              foreach (DataGridViewColumn dgvColumn in grid.Columns)
              {
                dgvColumn.ReadOnly = true;
                if (dt != null && htColumnNames != null)
                  dgvColumn.HeaderText = htColumnNames[dgvColumn.DataPropertyName].ToString();
              }
            }
            grid.Tag = null;
          }
        }
      }
    }
    public static void UserInfo(string shortInfoMessage, string textProOdeslani, Control controlDoDetailu, DBGuid sessionId)
    {
      UserInfo(shortInfoMessage, textProOdeslani, controlDoDetailu, sessionId, true);
    }
		/// <summary>
		/// Adding the caller's control to panel1 makes it a child of that panel. textProOdeslani is
		/// used both as the form's detail text and as the text offered for sending.
		/// </summary>
		public static void UserInfo(string shortInfoMessage, string textProOdeslani, Control controlDoDetailu, DBGuid sessionId, bool modalni)
		{
      if (Enviroment.ZaviraniAplikaceZahajenoB) return;
      if (AvTrace.UserType != AvTrace.UserTypeEnum.TestUser)
		  {
		    frmShowError frmNew = new frmShowError(shortInfoMessage, textProOdeslani, sessionId);
		    Panel panel1 = new Panel();
		    panel1.DockPadding.All = 4;
          
		    panel1.Controls.Add(controlDoDetailu);
          
		    frmNew.TextProOdeslani = textProOdeslani;

        frmNew.AddToTab(panel1);

        frmNew.ZobrazSe(modalni);

		  }
		}
  }


}
