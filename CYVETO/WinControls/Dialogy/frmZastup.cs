/*
 * Dialog that lists two fixed choices followed by one line per substitution record loaded for the
 * logged-in employee, and turns the chosen line into an InnerSession.ZastupInfo. List indexes map
 * directly: 0 is nobody, 1 is everyone at once, and any index i above 1 is data row i - 2. The
 * fixed items and the DataTable order must therefore stay aligned. Result changes only in
 * btnOK_Click.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;

namespace CYVETO.WinControls.Dialogy
{
    /// <summary>
    /// Volba zastupování po přihlášení: uživatel vybere, koho dnes zastupuje (záznamy cZamestnanecZastupce
    /// přihlášeného zaměstnance, jak je čte InnerSession), všechny zastupované současně, nebo nikoho.
    /// Result je volba pro session; Zpět i zavření okna znamená, že nikoho nezastupuje.
    /// </summary>
    public class frmZastup : frmOkZrus
    {
        private ListBox lstZastupovani;
        private DataTable zastupovani;
        private InnerSession.ZastupInfo result = new InnerSession.ZastupInfo(null, null, InnerSession.TypZastupu.Nezastupuje);

        public frmZastup()
        {
            lstZastupovani = new ListBox();
            lstZastupovani.Dock = DockStyle.Fill;
            lstZastupovani.IntegralHeight = false;
            // A double-click confirms through the same handler as OK, so it sets Result in the
            // same way.
            lstZastupovani.DoubleClick += new EventHandler(btnOK_Click);
            HorniPanel.Controls.Add(lstZastupovani);
            Size = new Size(400, 260);
            NadpisNadForm = "Zastupování";

            lstZastupovani.Items.Add("Nikoho nezastupuji");
            lstZastupovani.Items.Add("Zastupuji všechny současně");
            CYVETODataCommunication.CYVETODataProviderParameters ps = new CYVETODataCommunication.CYVETODataProviderParameters();
            ps.Add("pouzeDnes", true);
            // Loaded once in the constructor, with pouzeDnes set to true. Session.Current supplies
            // both the session ID and the employee id, so it must be set before the dialog is
            // created.
            zastupovani = CYVETODataCommunication.GetDataTableFromDataStore("cZamestnanecZastupce", Session.Current.ID, null, Session.Current.CZamestnanec_id.ToString(), ps);
            // Each label joins the titles, names and login, trimmed only at the ends. Example:
            // empty titulPred and titulZa, jmeno "A", prijmeni "B" and login "ab" give "A B (ab)".
            foreach (DataRow dr in zastupovani.Rows)
                lstZastupovani.Items.Add((dr["titulPred"].ToString() + " " + dr["jmeno"].ToString() + " " + dr["prijmeni"].ToString() + " " + dr["titulZa"].ToString()).Trim()
                    + " (" + dr["login"].ToString() + ")");
            // Index 0 is preselected, so a plain OK keeps the "nobody" choice.
            lstZastupovani.SelectedIndex = 0;
        }

        /// <summary>
        /// Zvolené zastupování (Nezastupuje, dokud uživatel nepotvrdí jinou volbu).
        /// </summary>
        public InnerSession.ZastupInfo Result
        {
            get { return result; }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            int i = lstZastupovani.SelectedIndex;
            if (i == 1)
                result = new InnerSession.ZastupInfo(null, null, InnerSession.TypZastupu.Mixed);
            else if (i > 1)
                result = new InnerSession.ZastupInfo(zastupovani.Rows[i - 2]["cUzivatel_id"].ToString(), null, InnerSession.TypZastupu.SpecificUser);
            else
                result = new InnerSession.ZastupInfo(null, null, InnerSession.TypZastupu.Nezastupuje);
            // Result is set before the base handler runs, so the base handler already sees the
            // final choice.
            base.btnOK_Click(sender, e);
        }
    }
}
