/*
 * Partial form code that manages filter conditions: it toggles "count" flags on saved criteria,
 * clears input controls, and prepares the form on load. It also adds, edits and drops expert
 * conditions through the frmExpertPodminka dialog. Expert conditions live in eP_Sol_Exp, and after
 * each change to them filterDB is rebuilt from VratWhere(false) and shown as text in txtFilter.
 * ExpertMode and histMode record which filter source is active. The two small label and button
 * classes at the end each carry a pair of integer position values for the simple and detail tabs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Filter;
using CYVETO.Sys.Interfaces;
namespace CYVETO.WinControls.Filter
{
    public partial class frmFilterProGrid : frmUlozAPridej, IfrmFilterProGrid
    {
        #region -------===xxx=== Podmínky ve Filtru ===xxx===-------
        
        /// <summary>
        /// Copies the selected row's count flag into the matching entry of seznamKriterii, then
        /// saves the whole list under the definition's UID.
        /// </summary>
        private void cmdCount_Click(object sender, EventArgs e)
        {
            DataRow dr = grid.CurrentDataRow;

            // With no current row there is nothing to update, so the user is warned and the method
            // returns.
            if (dr == null)
            {                
                AvMessageBox.Show("Nebyl označen žádný výběr!", NadpisNadForm, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // bool - ovsem zapsany jako string v DataTable
            bool count = Convert.ToBoolean(dr["count"].ToString());

            // dohledat počítanou podmínku v seznamu počítaných podmínek
            // naplnit ji daty z vybraného řádku
            int index = seznamKriterii.FindIndex(dr["name"].ToString());
            // IsCounts keeps the flag as a string, so the parsed bool is turned back into text,
            // e.g. "True".
            string ss = Convert.ToString(count);
            seznamKriterii.IsCounts[index] = ss;

            // provést levý update
            dr["count"] = count;

            // uložit seznam podmínek do XmlFilePerUser
            seznamKriterii.SaveAllToXML(predanaDefinice.UID);
        }

        /// <summary>
        /// Both tabs enable saving, and RefreshMenu makes the save button show the new state.
        /// </summary>
        private void txtNazev_TextChanged(object sender, EventArgs e)
        {
            if (tabFilter.SelectedTab == tpgSimple)
            {
                ItemUlozEnabled = true;
            }
            else
                ItemUlozEnabled = true;

            btnUloz.RefreshMenu();
        }

        /// <summary>
        /// Clears every IWhereAbleControl placed directly on the simple and detail tabs, then
        /// empties both expression panels; controls nested inside containers are not reached.
        /// </summary>
        private void vymazHodnoty()
        {
            Control c;

            foreach (object o in tpgSimple.Controls)
            {
                c = (Control) o;
                if (c != null)
                {
                    if (c is IWhereAbleControl)
                        ((IWhereAbleControl) c).Smaz();
                }
            }

            foreach (object o in tpgDetail.Controls)
            {
                c = (Control) o;
                if (c != null)
                {
                    if (c is IWhereAbleControl)
                        ((IWhereAbleControl) c).Smaz();
                }
            }

            eP_Sol_Exp.Clean();

            // eP_Sol_Hist may be absent, unlike eP_Sol_Exp, which is cleaned without a check.
            if (eP_Sol_Hist != null)
                eP_Sol_Hist.Clean();
        }


        #endregion

        
        #region Priprava formu

        private void selectFirsItem()
        {
        }

        private void frmFilterProGrid_Load(object sender, EventArgs e)
        {
            // loadRun stays true while textChanged and ReadLookups run during loading, and is
            // reset only after both finish.
            loadRun = true;

            if (tabFilter.SelectedTab == tpgKriteria)
            {
                    selectFirsItem();
            }

            Thisform.ShowInTaskbar = true;
            Thisform.Select();
            textChanged(null, null);
            ReadLookups(false);
            loadRun = false;
        }
        #endregion

        /// <summary>
        /// Opens the expert-condition dialog for a new condition and, if it returns one, appends it
        /// to eP_Sol_Exp and refreshes the filter text.
        /// </summary>
        private void btnPridejPodminkuExp_Click(object sender, EventArgs e)
        {
            frmExpertPodminka frmPodm = new frmExpertPodminka();

            // Columns of type AvSeznamSCudlyWhere are not offered; each added row keeps its
            // original definition index i, so skipped columns leave gaps, e.g. 0, 2, 3.
            for (int i = 0; i < predanaDefinice.Names.Length; i++)
                if (predanaDefinice.Types[i] != "CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere")
                    frmPodm.Kriteria.Rows.Add(i, predanaDefinice.ColumnNames[i], predanaDefinice.Names[i]);

            frmPodm.Pform = this;
            frmPodm.RefreshCiselnik();
            frmPodm.ShowAsDialog();

            // Only a non-empty Ret counts as a result; null or "" leaves the filter unchanged.
            if (frmPodm.Ret != "" && frmPodm.Ret != null)
            {
                histMode = 1;
                // Adding a condition switches to the explicit filter; ExpertMode returns to 0 only
                // when the last condition is dropped.
                ExpertMode = 2;//priznak ze je zadan explicitni Filtr

                eP_Sol_Exp.InsertNextCondition(frmPodm.Ret,
                                               frmPodm.RetDb,
                                               frmPodm.RetCol,
                                               "");

                filterDB = eP_Sol_Exp.VratWhere(false);
                txtFilter.Text = FilterSluzby.VratCSSynataxi(filterDB,
                                                             predanaDefinice.ColumnNames,
                                                             predanaDefinice.Names,
                                                             predanaDefinice.Types,
                                                             getAvSeznamySCudlyWhere(false, null),
                                                             getLogicOperator()
                    );

                textChanged(null, null);
            }
            // The back-reference is cleared before disposal so the dialog does not keep this form.
            frmPodm.Pform = null;
            frmPodm.Dispose();
        }

        private void btnOdeberPodminkyExp_Click(object sender, EventArgs e)
        {
            eP_Sol_Exp.PerformDropOperation();
        }

        /// <summary>
        /// Plain pass-through to the seznamSCudly field with no checks.
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostma SeznamSCudly
        {
            get { return seznamSCudly; }
            set { seznamSCudly = value; }
        }

        /// <summary>
        /// Keeps filterDB and txtFilter in step with any change to the expert expression, including
        /// drops made by PerformDropOperation.
        /// </summary>
        private void eP_Sol_Exp_ExpressionChanged(object sender, EventArgs e)
        {
            filterDB = eP_Sol_Exp.VratWhere(false);
            txtFilter.Text = FilterSluzby.VratCSSynataxi(filterDB,
                                                         predanaDefinice.ColumnNames,
                                                         predanaDefinice.Names,
                                                         predanaDefinice.Types,
                                                         getAvSeznamySCudlyWhere(false, null),
                                                         getLogicOperator()
                );
        }

        /// <summary>
        /// Opens one edit dialog per selected condition, in order; a null result means nothing is
        /// edited.
        /// </summary>
        private void btnUpravPodminkuExp_Click(object sender, EventArgs e)
        {
            DataRow[] drs = eP_Sol_Exp.VratOznacenePodminky();
            if (drs != null)
                foreach (DataRow dr in drs)
                {
                    eP_Sol_Exp_ConditionEditRequest(null, dr);
                }
        }

        /// <summary>
        /// Unlike the add path, this dialog lists every column, and Nacti loads the existing
        /// condition before the dialog is shown.
        /// </summary>
        private void eP_Sol_Exp_ConditionEditRequest(object sender, DataRow dr)
        {
            frmExpertPodminka frmPodm = new frmExpertPodminka();

            for (int i = 0; i < predanaDefinice.Names.Length; i++)
            {
                frmPodm.Kriteria.Rows.Add(i
                                          , predanaDefinice.ColumnNames[i]
                                          , predanaDefinice.Names[i]);
            }

            frmPodm.RefreshCiselnik();

            frmPodm.Pform = this;
            frmPodm.Nacti(dr);
            frmPodm.ShowAsDialog();

            if (frmPodm.Ret != "" && frmPodm.Ret != null)
            {
                // The row's "index" value selects the condition to replace; Convert.ToByte throws
                // OverflowException for values above 255.
                eP_Sol_Exp.EditCondition(frmPodm.Ret
                                         , frmPodm.RetDb
                                         , frmPodm.RetCol
                                         , ""
                                         , Convert.ToByte(dr["index"])
                    );

                filterDB = eP_Sol_Exp.VratWhere(false);
                txtFilter.Text = FilterSluzby.VratCSSynataxi(filterDB,
                                                             predanaDefinice.ColumnNames,
                                                             predanaDefinice.Names,
                                                             predanaDefinice.Types,
                                                             getAvSeznamySCudlyWhere(false, null),
                                                             getLogicOperator()
                    );
            }
            frmPodm.Pform = null;
            frmPodm.Dispose();
        }

        /// <summary>
        /// Raised when the last expert condition is removed, so expert mode is switched off.
        /// </summary>
        private void eP_Sol_Exp_AfterDropLastCondEvent(object sender, EventArgs e)
        {
            ExpertMode = 0;
        }
    }
    #region class AvLabelProFilter
    /// <summary>
    /// AvLabel that stores two integer position values; TopProSimple starts at -1 and TopProDetail
    /// at 0.
    /// </summary>
    class AvLabelProFilter : AvLabel
    {
        private int topProSimple = -1;

        #region Gets And Sets

        public int TopProSimple
        {
            get { return topProSimple; }
            set { topProSimple = value; }
        }

        public int TopProDetail
        {
            get { return topProDetail; }
            set { topProDetail = value; }
        }

        #endregion

        private int topProDetail;
    }

    #endregion

    #region class AvButtonProFilter

    /// <summary>
    /// Button counterpart of AvLabelProFilter with the same two values and the same defaults.
    /// </summary>
    class AvButtonProFilter : AvButton
    {
        private int topProSimple = -1;

        #region Gets And Sets

        public int TopProSimple
        {
            get { return topProSimple; }
            set { topProSimple = value; }
        }

        public int TopProDetail
        {
            get { return topProDetail; }
            set { topProDetail = value; }
        }

        #endregion

        private int topProDetail;
    }
    #endregion
}
