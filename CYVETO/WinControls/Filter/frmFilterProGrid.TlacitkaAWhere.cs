/*
 * Drives the filter dialog's buttons and turns its state into SQL. Each edit or tab switch runs
 * textChanged, which refreshes the save menu and AND/OR radios for the active tab and rebuilds
 * filterDB with its readable text in txtFilter. filterDB holds the simple/detail expression and,
 * after OddelovacHistWheru, an optional history expression. The static Sestav/Vrat methods split
 * that string to build readable text or an SQL WHERE. Sublists that carry conditions are added to
 * an IDataSource as a left join plus a not-null test. The expertMode, histMode and
 * pannaSimpleFiltr/pannaDetailFiltr fields, with the provadej* guard flags, are shared across all
 * these paths.
 */
using System;
using CYVETO.WinControls.Basic;
using System.Reflection;
using System.Collections;


using System.Windows.Forms;
using CYVETO.MileRio;
using CYVETO.MileRio.Exceptions;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using System.Data;
using ProSWF = CYVETO.MileRio;

namespace CYVETO.WinControls.Filter
{
    public partial class frmFilterProGrid : CYVETO.WinControls.BasicForms.frmUlozAPridej, CYVETO.Sys.Interfaces.IfrmFilterProGrid
    {
        /// <summary>
        /// Upravuje stav prvků pro ukládání do DB a do souboru
        /// </summary>
        private void refreshBtnUloz()
        {
            // Sets the visible save items from the active tab's name. expertMode 2 hides Save on
            // the simple and detail tabs and shows it only on the expert tab; histMode 2 does the
            // same for the history tab.
            switch (tabFilter.SelectedTab.Name)
            {
                case "tpgKriteria":
                    btnUloz.ItemUloz.Visible = false;
                    btnUloz.ItemVychoziNastaveni.Visible = false;
                    break;
                case "tpgSimple":
                    if (expertMode != 2)
                    {
                        btnUloz.ItemUloz.Visible = true;
                        btnUloz.ItemVychoziNastaveni.Visible = true;
                    }
                    else
                    {
                        btnUloz.ItemUloz.Visible = false;
                        btnUloz.ItemVychoziNastaveni.Visible = false;
                    }
                    break;
                case "tpgDetail":
                    if (filterProPodSeznam || expertMode == 2)
                    {
                        btnUloz.ItemUloz.Visible = false;
                    }
                    else
                    {
                        btnUloz.ItemUloz.Visible = true;
                    }
                    btnUloz.ItemVychoziNastaveni.Visible = false;
                    break;
                case "tpgExpert":
                    btnUloz.ItemUloz.Visible = expertMode == 2;
                    btnUloz.ItemVychoziNastaveni.Visible = false;
                    break;
                case "tpgHistorie":
                    btnUloz.ItemUloz.Visible = histMode == 2;
                    btnUloz.ItemVychoziNastaveni.Visible = false;
                    break;
                default:
                    // An unknown tab name throws only when Enviroment.JsemNaProseku() returns
                    // true; otherwise the menu keeps its current items.
                    if (Enviroment.JsemNaProseku())
                        throw new Exception("refreshBtnUloz: nedefinovaná záložka.");
                    break;
            }
            // Save-and-add is shown exactly when Save is shown, whichever case set Save.
            btnUloz.ItemUlozAPridej.Visible = btnUloz.ItemUloz.Visible;

            btnUloz.RefreshMenu();
        }

        private void refreshRadioButtons()
        {
            // AND/OR choice is enabled on the simple, detail and history tabs and disabled on the
            // criteria and expert tabs.
            switch (tabFilter.SelectedTab.Name)
            {
                case "tpgKriteria":
                    rbtAnd.Enabled = false;
                    rbtOr.Enabled = false;
                    break;
                case "tpgSimple":
                    rbtAnd.Enabled = true;
                    rbtOr.Enabled = true;
                    break;
                case "tpgDetail":
                    rbtAnd.Enabled = true;
                    rbtOr.Enabled = true;
                    break;
                case "tpgExpert":
                    rbtAnd.Enabled = false;
                    rbtOr.Enabled = false;
                    break;
                case "tpgHistorie":
                    rbtAnd.Enabled = true;
                    rbtOr.Enabled = true;
                    break;
                default:
                    if (Enviroment.JsemNaProseku())
                        throw new Exception("refreshRadioButtons: nedefinovaná záložka.");
                    break;
            }

            // expertMode 2 overrides the per-tab choice and disables both radios on every tab.
            if (expertMode == 2)
            {
                rbtAnd.Enabled = false;
                rbtOr.Enabled = false;
            }
            btnUloz.RefreshMenu();
        }

        /// <summary>
        /// Saving is allowed only when there is no addParamVyraz and there is either a non-empty
        /// filterDB or at least one sublist returned by getAvSeznamySCudlyWhere(true, null). For
        /// example, an empty filterDB with one such sublist still allows saving.
        /// </summary>
        private bool canSave()
        {
            bool ret = false;
            int pocetSeZnamu = 0;

            AvSeznamSCudlyWhere[] sezamySCudlyWhere = getAvSeznamySCudlyWhere(true, null);

            if (sezamySCudlyWhere != null) pocetSeZnamu = sezamySCudlyWhere.Length;

            if (string.IsNullOrEmpty(addParamVyraz) && (!string.IsNullOrEmpty(filterDB) || pocetSeZnamu > 0))
                ret = true;

            return ret;
        }

        private void tabFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // provadejSelIxCh lets tab changes made from code skip the rebuild. Otherwise the
            // filter is rebuilt for the newly selected tab, and textChanged then refreshes
            // buttons, text and modes.
            if (provadejSelIxCh)
            {
                sestavFilter(tabFilter.SelectedTab.Name, vratSimple(null, pannaSimpleFiltr || pannaDetailFiltr), tabFilter.SelectedTab.Name);
                if (poTabChangeNastavVyskuOkna)
                    nastavVyskuOkna();
                textChanged(null, null);
            }
        }

        private void textChanged(object sender, EventArgs e)
        {
            // Automated test users skip all UI refreshing done here.
            if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.AutomatickyTest)
                return;

            if (!provadejtextCh)
                return;

            // Button visibility and radio state are refreshed before filterDB is rebuilt, so they
            // reflect the tab even if a later step throws.
            refreshBtnUloz();
            refreshRadioButtons();

            if (tabFilter.SelectedTab == tpgKriteria)
            {
                txtNazev.Enabled = false;
                // On the criteria tab the grid's current saved criterion is loaded into the
                // editors, with txtNazev disabled while that runs.
                DataRow drGrd = grid.CurrentDataRow;
                if (drGrd != null)
                {
                    try
                    {
                        // Reading a column of a row no longer in its table throws
                        // RowNotInTableException; such a row is replaced by null before
                        // nastavFilterPodleDR runs.
                        string logicOperator = drGrd["logicOperator"].ToString();
                    }
                    catch (RowNotInTableException)
                    {
                        drGrd = null;
                    }
                }
                nastavFilterPodleDR(drGrd, false);
                txtNazev.Enabled = true;
            }
            else if (tabFilter.SelectedTab == tpgHistorie)
            {
                eP_Sol_Hist_ExpressionChanged(null, null);
            }
            else if (tabFilter.SelectedTab != tpgExpert)
            {
                // When the tab has just changed, the name box is reset to the trimmed name of the
                // passed definition.
                if (lastTabSelected != tabFilter.SelectedTab.Name)
                    txtNazev.Text = predanaDefinice.Nazev.Trim();

                // editclick is a one-shot flag. When set, filterDB comes from sestavVyraz alone,
                // without the history part, and the flag is cleared. Otherwise the full
                // simple/detail/history string is rebuilt.
                if (!editclick)
                {
                    sestavFilterSimplDetailHist();
                }
                else
                {
                    filterDB = sestavVyraz();
                    editclick = false;
                }
            }
            else
            {
                // On the expert tab filterDB comes straight from the expert editor, and only the
                // readable text is derived from it.
                filterDB = eP_Sol_Exp.VratWhere(false);
                txtFilter.Text = FilterSluzby.VratCSSynataxi(filterDB, predanaDefinice.ColumnNames, predanaDefinice.Names,
                    predanaDefinice.Types, getAvSeznamySCudlyWhere(false, null), getLogicOperator());
            }

            // Stored so the next call can tell whether the tab has changed.
            lastTabSelected = tabFilter.SelectedTab.Name;

            if (filterProPodSeznam)
                txtNazev.Enabled = false;

            if (tabFilter.SelectedTab != tpgKriteria)
            {
                // Mode changes: an empty filter drops expertMode from 1 to 0 unless histMode is 2,
                // and histMode from 1 to 0 unless expertMode is 2. A non-empty filter raises
                // expertMode from 0 to 1. Value 2 is never set or cleared here.
                if (string.IsNullOrEmpty(filterDB))
                {
                    if (expertMode == 1 && histMode != 2) ExpertMode = 0;
                    if (histMode == 1 && expertMode != 2) HistMode = 0;
                }
                else if (sestavVyraz() != null || addParamVyraz != null)
                {
                    if (expertMode == 0) ExpertMode = 1;
                }
            }

            // Save is only switched on here, never off; sestavFilterSimplDetailHist can switch it
            // off for definitions read from SQL Server.
            if (canSave())
                ItemUlozEnabled = true;

            btnUloz.RefreshMenu();
        }

        public string SestavCzFilterSimplDetailHist(AvSeznamSCudlyWhere[] podSeznamy)
        {
            // Instance overload that passes the form's current filterDB, addParamVyraz, definition
            // and logic operator.
            return SestavCzFilterSimplDetailHist(filterDB, addParamVyraz, predanaDefinice, getLogicOperator(), podSeznamy);
        }

        /// <summary>
        /// Builds the readable text of a filter. addParamVyraz goes in front, joined by
        /// logicOperator with no spaces added. For example, "A", "B" and " or " give "A or B". If
        /// the result contains OddelovacHistWheru, the part before it uses the definition's columns
        /// and the part after it uses the history columns.
        /// </summary>
        public static string SestavCzFilterSimplDetailHist(string where, string addParamVyraz, cDefiniceFiltru predanaDefinice,
            string logicOperator, AvSeznamSCudlyWhere[] podSeznamy)
        {
            string ret = "";

            if (!string.IsNullOrEmpty(addParamVyraz))
                where = addParamVyraz + (string.IsNullOrEmpty(where) ? "" : logicOperator + where);

            if ((where != null) && where.IndexOf(OddelovacHistWheru) > -1)
            {
                // The separator is swapped for one character so string.Split(char[]) can cut on
                // it. Because IndexOf found the separator, ary has at least two entries.
                string[] ary = where.Replace(OddelovacHistWheru, Convert.ToChar(0x11).ToString()).Split(new char[] { Convert.ToChar(0x11) });

                ret = FilterSluzby.VratCSSynataxi(ary[0], predanaDefinice.ColumnNames, predanaDefinice.Names,
                                                  predanaDefinice.Types, podSeznamy, logicOperator);

                string hist;
                if ((ary[1] != null) && (ary[1] != ""))
                {
                    hist = FilterSluzby.VratCSSynataxi(ary[1], columnNamesHist, publicNamesHist, columnTypesHist, null, logicOperator);
                    if ((ret != null) && (ret != ""))
                    {
                        // With both parts present the text reads "(main) nebo (dle historie:
                        // hist)" for an OR operator, otherwise "a zároveň". With an empty main
                        // part only "Dle historie: hist" remains. An empty history part leaves ret
                        // as the main text.
                        ret = "(" + ret + ") " + (logicOperator.Trim().ToLower() == "or" ? "nebo" : "a zároveň") + " (dle historie: " + hist + ")";
                    }
                    else
                    {
                        ret = "Dle historie: " + hist;
                    }
                }
            }
            else
            {
                ret = FilterSluzby.VratCSSynataxi(where, predanaDefinice.ColumnNames, predanaDefinice.Names,
                                                  predanaDefinice.Types, podSeznamy, logicOperator);
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds filterDB from the simple/detail editors. The history editor's WHERE is appended
        /// after OddelovacHistWheru only when it is non-empty, so a filterDB without the separator
        /// has no history part.
        /// </summary>
        private void sestavFilterSimplDetailHist()
        {
            string vyraz = sestavVyraz();
            string histWhere = null;

            if (tpgHistorie != null)
                histWhere = eP_Sol_Hist.VratWhere(false);

            if ((histWhere != null) && (histWhere != ""))
            {
                histWhere = OddelovacHistWheru + histWhere;
                vyraz += histWhere;
            }

            filterDB = vyraz;
            // The readable text is built from the new filterDB, so filterDB must be assigned
            // first.
            txtFilter.Text = this.SestavCzFilterSimplDetailHist(getAvSeznamySCudlyWhere(false, null));

            // Only definitions read from SQL Server get Save switched both on and off here.
            if (predanaDefinice.ReadFromSQLServer)
            {
                if (canSave())
                {
                    ItemUlozEnabled = true;
                }
                else
                {
                    ItemUlozEnabled = false;
                }
            }
        }

        /// <summary>
        /// Handles a control's move button. On the simple tab it moves every control sharing the
        /// button's UID back to the detail tab. On the detail tab it reserves a slot at the bottom
        /// of the simple tab for that UID.
        /// </summary>
        private void buttonClicked(object sender, EventArgs e)
        {
            if (tabFilter.SelectedTab == tpgSimple)
            {
                btnUloz.ItemVychoziNastaveni.Enabled = true;
                string uid = ((AvButton)sender).UID;
                int top = ((AvButton)sender).Top;
                int maxHeight = 0;

                // Adding a control to tpgDetail.Controls removes it from tpgSimple.Controls, so
                // the index is stepped back to avoid skipping the control that shifts into place.
                // maxHeight ends as the tallest removed control.
                for (int i = 0; i < tpgSimple.Controls.Count; i++)
                {
                    Control ctrl = tpgSimple.Controls[i];
                    if (ctrl != null && ((IUID)ctrl).UID == uid)
                    {
                        vymazCtrlZeSimplu(ctrl, ref maxHeight);
                        i--;
                    }
                }

                // Controls below the removed row move up by that height, and their stored simple
                // positions are kept as absolute values (Top plus scroll offset) so scrolling does
                // not skew them. The two command buttons keep their places.
                foreach (Control ctrl in tpgSimple.Controls)
                {
                    if (ctrl != null && ctrl.Top > top && ctrl.Name != "cmdShowDefault" && ctrl.Name != "cmdAddSimple")
                    {
                        ctrl.Top -= maxHeight;
                        if (ctrl is AvLabelProFilter)
                            ((AvLabelProFilter)ctrl).TopProSimple = ctrl.Top + tpgSimple.VerticalScroll.Value;
                        if (ctrl is IWhereAbleControl)
                            ((IWhereAbleControl)ctrl).TopProSimple = ctrl.Top + tpgSimple.VerticalScroll.Value;
                        if (ctrl is AvButtonProFilter)
                            ((AvButtonProFilter)ctrl).TopProSimple = ctrl.Top + tpgSimple.VerticalScroll.Value;
                    }
                }
                textChanged(null, null);
            }
            else if (tabFilter.SelectedTab == tpgDetail)
            {
                btnUloz.ItemVychoziNastaveni.Enabled = true;
                ((AvButton)sender).Enabled = false;
                string uid = ((AvButton)sender).UID;
                // newTop becomes the lowest bottom edge among the simple tab's controls, starting
                // from 10. Tab order on the simple tab is set to each control's vertical position.
                int newTop = 10;

                foreach (Control ctrl in tpgSimple.Controls)
                {
                    if (ctrl != null && ctrl.Name != "cmdAddSimple" && ctrl.Name != "cmdShowDefault")
                    {
                        int bottom = tpgSimple.VerticalScroll.Value + ctrl.Top + ctrl.Height;
                        if (bottom >= newTop)
                            newTop = bottom;
                        if (ctrl is IWhereAbleControl)
                            ((IWhereAbleControl)ctrl).TabIndexProSimple = ctrl.Top;
                    }
                }

                // Detail controls already marked for the simple tab (TopProSimple above -1) also
                // count, so several controls queued before a rebuild stack instead of overlapping.
                foreach (Control ctrl in tpgDetail.Controls)
                {
                    IWhereAbleControl whereAble = ctrl as IWhereAbleControl;
                    if (whereAble != null && whereAble.TopProSimple > -1)
                    {
                        if (whereAble.TopProSimple + ctrl.Height >= newTop)
                            newTop = whereAble.TopProSimple + ctrl.Height;
                        whereAble.TabIndexProSimple = whereAble.TopProSimple;
                    }
                }

                // For the clicked UID, the current detail position and tab index are saved for the
                // return trip, and the new simple slot becomes both its simple top and its simple
                // tab index.
                foreach (Control ctrl in tpgDetail.Controls)
                {
                    if (ctrl != null && ((IUID)ctrl).UID == uid)
                    {
                        if (ctrl is AvButtonProFilter)
                        {
                            ((AvButtonProFilter)ctrl).TopProDetail = ctrl.Top + tpgDetail.VerticalScroll.Value;
                            ((AvButtonProFilter)ctrl).TopProSimple = newTop;
                        }
                        if (ctrl is AvLabelProFilter)
                        {
                            ((AvLabelProFilter)ctrl).TopProDetail = ctrl.Top + tpgDetail.VerticalScroll.Value;
                            ((AvLabelProFilter)ctrl).TopProSimple = newTop;
                        }
                        if (ctrl is IWhereAbleControl)
                        {
                            IWhereAbleControl whereAble = (IWhereAbleControl)ctrl;
                            whereAble.TopProDetail = ctrl.Top + tpgDetail.VerticalScroll.Value;
                            whereAble.TabIndexProDetail = ctrl.TabIndex;
                            whereAble.TopProSimple = newTop;
                            whereAble.TabIndexProSimple = newTop;
                        }
                    }
                }
            }
            btnUloz.RefreshMenu();
        }

        /// <summary>
        /// Stores the simple tab's layout in the user config under a key ending with the definition
        /// UID. Nothing is stored when both pannaSimpleFiltr and pannaDetailFiltr are set.
        /// </summary>
        private void saveToXML(string defUid)
        {
            if (!pannaSimpleFiltr || !pannaDetailFiltr)
            {
                ArrayList simple = vratSimple(null, false);
                string hodnota = "";
                // Items are joined with "|" and the trailing one is trimmed. For example, items a
                // and b give "a|b|", which becomes "a|b", and an empty list gives "".
                foreach (object item in simple)
                    hodnota = hodnota + item.ToString() + "|";

                if (hodnota.EndsWith("|"))
                    hodnota = hodnota.Substring(0, hodnota.Length - 1);
                if (hodnota == "|")
                    hodnota = "";

                string klic = "AvSeznamSimpleFilterSettings\\SimpleControls\\" + defUid;
                CYVETO.MileRio.TransparentProxy.AvClientUserConfigSingl.SetProperty(klic, hodnota);
            }
        }

        private string ReadFromXML(string defUid)
        {
            string klic = "AvSeznamSimpleFilterSettings\\SimpleControls\\" + defUid;
            // "houby" is the fallback when no value is stored. cmdShowDefault_Click treats that
            // string, like "", null and "|", as meaning no saved layout.
            return CYVETO.MileRio.TransparentProxy.AvClientUserConfigSingl.GetProperty(klic, "houby");
        }

        /// <summary>
        /// Moves one control from the simple tab back to the detail tab and raises maxHeight to its
        /// height if larger. TopProSimple -1 marks the control as not placed on the simple tab,
        /// which buttonClicked checks with "&gt; -1".
        /// </summary>
        private void vymazCtrlZeSimplu(Control ctrl, ref int maxHeight)
        {
            if (ctrl.Height > maxHeight)
                maxHeight = ctrl.Height;

            if (ctrl is AvLabelProFilter)
            {
                ((AvLabelProFilter)ctrl).TopProSimple = -1;
                tpgDetail.Controls.Add(ctrl);
                // The detail position is stored as an absolute value, so the current scroll offset
                // is subtracted to get the on-screen Top.
                ctrl.Top = ((AvLabelProFilter)ctrl).TopProDetail - tpgDetail.VerticalScroll.Value;
            }
            if (ctrl is IWhereAbleControl)
            {
                ((IWhereAbleControl)ctrl).TopProSimple = -1;
                tpgDetail.Controls.Add(ctrl);
                ctrl.Top = ((IWhereAbleControl)ctrl).TopProDetail - tpgDetail.VerticalScroll.Value;
                ctrl.TabIndex = ((IWhereAbleControl)ctrl).TabIndexProDetail;
            }
            if (ctrl is AvButtonProFilter)
            {
                ((AvButtonProFilter)ctrl).TopProSimple = -1;
                tpgDetail.Controls.Add(ctrl);
                ctrl.Top = ((AvButtonProFilter)ctrl).TopProDetail - tpgDetail.VerticalScroll.Value;
                // A move button on the detail tab shows "<" and is enabled again, undoing the
                // disabling done in buttonClicked.
                ctrl.Text = "<";
                ctrl.Enabled = true;
            }
        }

        /// <summary>
        /// Restores the saved simple layout. Every control except the two command buttons is sent
        /// back to detail, using the same index step-back as buttonClicked because each move
        /// removes it from tpgSimple.Controls.
        /// </summary>
        private void cmdShowDefault_Click(object sender, EventArgs e)
        {
            try
            {
                ((AvMenuItem)sender).Enabled = false;
                btnUloz.RefreshMenu();
                tpgSimple.Update();

                int maxHeight = 0;
                for (int i = 0; i < tpgSimple.Controls.Count; i++)
                {
                    if (tpgSimple.Controls[i].Name != "cmdShowDefault" && tpgSimple.Controls[i].Name != "cmdAddSimple")
                    {
                        vymazCtrlZeSimplu(tpgSimple.Controls[i], ref maxHeight);
                        i--;
                    }
                }

                string nastaveni = FilterSluzby.SimpleFilterSettingReadFromXML(predanaDefinice.UID);
                // With no saved layout the simple tab is left holding only the two command
                // buttons.
                if ((nastaveni == null) || (nastaveni == "") || (nastaveni == "houby") || (nastaveni == "|"))
                    return;

                // The flag is set before sestavFilter runs, so the rebuild starts from a blank
                // simple filter built from the saved list.
                pannaSimpleFiltr = true;
                sestavFilter("tpgSimple", vratSimple(nastaveni, false), "tpgSimple");
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// When a named imported filter is found in the grid, SelectRows giving a row index of 0 or
        /// more, that row is loaded into the editors and parsed into the detail tab. In every case
        /// the sublist join and WHERE are then added to the data source.
        /// </summary>
        public void PridejParametryPodSeznamu(IDataSource pra, string nazevImpFiltru)
        {
            if ((nazevImpFiltru != null) && (nazevImpFiltru != ""))
            {
                if (grid.SelectRows("name", nazevImpFiltru) > -1)
                {
                    nastavFilterPodleDR(grid.CurrentDataRow, true);
                    rozeberVyraz("tpgDetail", tabFilter.SelectedTab.Name, true);
                }
            }
            pridejParametryPodSeznamu(pra);
        }

        public AvSeznamSCudlyWhere[] GetAvSeznamSCudlyWhereObecne()
        {
            AvSeznamSCudlyWhere[] ret;
            // The criteria tab takes its sublists from the selected criterion; other tabs use the
            // live editors.
            if (tabFilter.SelectedTab == tpgKriteria)
                ret = getAvSeznamySCudlyWhereCriteria(true, null, null, null);
            else
                ret = getAvSeznamySCudlyWhere(true, null);
            return ret;
        }

        private string getSingleJoinSyntax(string procSyntax, string alias, string parentIdSqlName, string parentIdSqlColumnMapping)
        {
            string ret = null;
            // For example, "P", "s1", "idParent" and "t.id" give "\n left join (P) s1 on
            // (s1.idParent = t.id ) ".
            ret = "\n left join (" + procSyntax + ") " + alias + " on (" + alias + "." + parentIdSqlName + " = " + parentIdSqlColumnMapping + " ) ";
            return ret;
        }

        /// <summary>
        /// Concatenates one left join per sublist that has a non-empty Syntax and returns null when
        /// there is none. Each join links the sublist's parent-id column to the base list's id
        /// mapping.
        /// </summary>
        private string getJoinSyntax()
        {
            string ret = null;
            AvSeznamSCudlyWhere[] seznamy;

            if (tabFilter.SelectedTab == tpgKriteria)
                seznamy = getAvSeznamySCudlyWhereCriteria(true, null, null, null);
            else
                seznamy = getAvSeznamySCudlyWhere(false, null);

            if (seznamy == null)
                return ret;

            foreach (AvSeznamSCudlyWhere sez in seznamy)
            {
                if ((sez.Syntax == null) || (sez.Syntax.Length < 1))
                    continue;

                string sqlSyntax = sez.GetSqlSyntax();
                // Single quotes are doubled, then any quadruple is collapsed to two, so "a'b"
                // becomes "a''b" and an already doubled "a''b" stays "a''b". The whole join text
                // gets the same treatment again below.
                sqlSyntax = sqlSyntax.Replace("'", "''").Replace("''''", "''");
                string procSyntax = sez.SeznamSCudlyObject.GetSQLSyntax(sqlSyntax);
                string alias = sez.SeznamSCudlyObject.GetAlias();
                string parentIdSqlName = ((ISeznamSCudlySeVsemaVlastnostma)sez.SeznamSCudlyObject.SeznamSCudly).IdParentSQLColumnName;
                string parentIdSqlColumnMapping = ((ISeznamSCudlySeVsemaVlastnostma)predanaDefinice.BaseSeznam).IdSqlColumnMaping;
                ret += getSingleJoinSyntax(procSyntax, alias, parentIdSqlName, parentIdSqlColumnMapping);
            }

            if (ret != null)
                ret = ret.Replace("'", "''").Replace("''''", "''");

            return ret;
        }

        /// <summary>
        /// Builds "(s1.id is not null and s2.id is not null)" from the aliases of sublists with a
        /// non-empty Syntax. Combined with the left joins, this keeps only rows that matched every
        /// such sublist. It returns "" when there is none.
        /// </summary>
        private string getPodseznamyWhere()
        {
            string ret = "(";
            AvSeznamSCudlyWhere[] seznamy;

            if (tabFilter.SelectedTab == tpgKriteria)
                seznamy = getAvSeznamySCudlyWhereCriteria(true, null, null, null);
            else
                seznamy = getAvSeznamySCudlyWhere(false, null);

            if (seznamy == null)
                return "";

            foreach (AvSeznamSCudlyWhere sez in seznamy)
            {
                if ((sez.Syntax == null) || (sez.Syntax.Length < 1))
                    continue;

                ret = ret + sez.SeznamSCudlyObject.GetAlias() + ".id is not null and ";
            }

            if (ret == "(")
                return "";

            // Cuts the trailing " and " (five characters) before closing the parenthesis.
            ret = ret.Substring(0, ret.Length - 5);
            ret += ")";
            return ret;
        }

        /// <summary>
        /// Writes the sublist conditions into pra in place. Any old "join" entry is removed and
        /// replaced when a new one is built, and the sublist test is ANDed onto pra.Where.
        /// </summary>
        private void pridejParametryPodSeznamu(IDataSource pra)
        {
            string join = null;
            string where = null;
            Hashtable parms = new Hashtable();
            parms = pra.AdditionalParms;

            if (parms.Contains("join"))
                parms.Remove("join");

            if ((join == null) || (join == "|"))
                join = getJoinSyntax();

            if ((join != null) && (join.Length > 0))
                parms.Add("join", join);

            if ((where == null) || (where == ""))
                where = getPodseznamyWhere();

            string spojka = " and ";
            if ((where == null) || (where.Length < 1))
                spojka = "";

            // For example, Where "x=1" and the test "(s1.id is not null)" give "x=1 and (s1.id is
            // not null)". With no test the conjunction is empty, so Where is unchanged.
            if ((pra.Where != null) && (pra.Where.Length > 0))
                pra.Where = pra.Where + spojka + where;
            else
                pra.Where = where;

            // An empty result is stored as null rather than "".
            if ((pra.Where != null) && (pra.Where.Length < 1))
                pra.Where = null;

            pra.AdditionalParms = parms;
        }

        /// <summary>
        /// Copies the sublist load object's additional parameters into hash under
        /// "SQLObjectName$key", skipping the "select" key in any case. For example, object "dbo.p"
        /// with key "top" becomes "dbo.p$top".
        /// </summary>
        private void addParametrsToHash(AvSeznamSCudlyWhere sez, Hashtable hash)
        {
            string sqlObjectName = ((ISeznamProMenu)sez.SeznamSCudlyObject.SeznamSCudly).ObjektProLoad.SQLObjectName;
            Hashtable parms = ((ISeznamProMenu)sez.SeznamSCudlyObject.SeznamSCudly).ObjektProLoad.AdditionalParms;

            // Hashtable's Keys and Values list entries in the same order, so index i pairs them.
            // Copying into string arrays needs every key and value to be a string. Hashtable.Add
            // throws on a key already in hash.
            string[] keys = new string[parms.Keys.Count];
            parms.Keys.CopyTo(keys, 0);
            string[] values = new string[parms.Keys.Count];
            parms.Values.CopyTo(values, 0);

            string key = "";
            string value = "";
            for (int i = 0; i < keys.Length; i++)
            {
                if (keys[i].ToLower() == "select")
                    continue;

                key = keys[i];
                value = values[i];
                hash.Add(sqlObjectName + "$" + key, value);
            }
        }

        /// <summary>
        /// Spustí kliknutí na button, které následně upraví věci
        /// Riadiace tlacidlo velkeho filtra
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Runs the filter. On the criteria tab exactly one criterion must stay checked: if
            // several are checked, all but the grid's current row are unchecked. With no current
            // row or selection the user is told and nothing runs.
            bool kriteriaVypadajiNaPlatne = true;

            try
            {
                if (tabFilter.SelectedTab == tpgKriteria)
                {
                    DataRow drGrd = grid.CurrentDataRow;
                    int[] selRowsNos = grid.GetSelectedRowsNumbers();



                    if  ((selRowsNos != null) && (drGrd != null))
                    {
                        //dotaz na zrušení jiných zaškrtnutých kriterií
                        if (selRowsNos.Length > 1)
                        {

                            int jasneVybrana = grid.CurrentRowNumber;

                            //pokud je jich víc než jedno, odškrtnu
                            foreach (int rowNo in selRowsNos)
                            {
                                if ((rowNo != jasneVybrana))
                                {
                                    grid.UnselectRow(rowNo);
                                }
                            }
                        }
                    }
                    else
                    {
                        kriteriaVypadajiNaPlatne = false;

                        AvMessageBox.Show("Nejprve vyberte kriterium, které chcete spustit.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                    }
                }
            }
            catch (Exception ex)
            {
                // An error here is shown only when Enviroment.JsemNaProseku() is true.
                // kriteriaVypadajiNaPlatne keeps its value, so the run below can still happen.
                if (Enviroment.JsemNaProseku())
                    CYVETOErrors.UserErrors(ex);
            }


            //vse je ok - tj. mám dokonce nějaký zaškrtnutý kriterium
            if (kriteriaVypadajiNaPlatne)
            {

                string tc = tabFilter.SelectedTab.Name;
                switch (tc)
                {
                    // Expert and history filters run only after their editors validate the WHERE
                    // text; other tabs run directly.
                    case "tpgExpert":
                        if (eP_Sol_Exp.ValidujWhere())
                            spustit();
                        break;
                    case "tpgHistorie":
                        if (eP_Sol_Hist.ValidujWhere())
                            spustit();
                        break;
                    default:
                        spustit();
                        break;

                }
            }
        }

        /// <summary>
        /// Table, prefix, procedure and temp id used by VratSqlWhereHist when a filter includes a
        /// history part.
        /// </summary>
        public string NazevProcProNaplneniTmpHist
        {
            get { return nazevProcProNaplneniTmpHist; }
            set { nazevProcProNaplneniTmpHist = value; }
        }

        public string IdProTempHist
        {
            get { return idProTempHist; }
            set { idProTempHist = value; }
        }

        public string PrimaryTableName
        {
            get { return primaryTableName; }
            set { primaryTableName = value; }
        }

        public string PrimaryTablePrefix
        {
            get { return primaryTablePrefix; }
            set { primaryTablePrefix = value; }
        }

        private string vratSqlWhereSimplDetailHist()
        {
            // tablaUzNaplnena is passed by reference so the history temp table is filled only
            // once. Once filled, PromaznoutCTempFiltrHistorie is set.
            string ret = VratSqlWhereSimplDetailHist(filterDB, predanaDefinice, getLogicOperator(), ref tablaUzNaplnena,
                primaryTableName,primaryTablePrefix, nazevProcProNaplneniTmpHist, idProTempHist, filterProPodSeznam);

            if (tablaUzNaplnena) PromaznoutCTempFiltrHistorie = true;

            return ret;
        }

        public string VratWhereProAkceptTest()
        {
            return vratSqlWhereSimplDetailHist();
        }

        /// <summary>
        /// Converts filterDB into an SQL WHERE. Without OddelovacHistWheru the whole string is
        /// converted with the definition's columns. Otherwise the part before the separator is
        /// converted the same way and the history part is added through VratSqlWhereHist.
        /// </summary>
        public static string VratSqlWhereSimplDetailHist(string filterDB, cDefiniceFiltru predanaDefinice,  string logicOperator, ref bool tablaUzNaplnena,
            string primaryTableName,string primaryTablePrefix, string nazevProcProNaplneniTmpHist, string idProTempHist, bool podSeznam)
        {
            string ret = "";

            if ((filterDB == null) || filterDB.IndexOf(OddelovacHistWheru) <= -1)
            {

                //vse je simple/detail, převedu na CS
                ret = FilterSluzby.ConvertGridSyntaxToSQLWhere(filterDB,
                                        predanaDefinice.ColumnNames,
                                        predanaDefinice.Types,
                                        predanaDefinice.SQLColumnNames,
                                        !podSeznam);
                // For a sublist filter, a result of "1=1" (spaces ignored) becomes null so that no
                // always-true condition is added.
                if (podSeznam)
                {
                    if ((ret != null) && (ret.Replace(" ", "") == "1=1"))
                    {
                        ret = null;
                    }
                }
            }
            else
            {

                string[] ary = filterDB.Replace(OddelovacHistWheru, Convert.ToChar(0x11).ToString()).Split(new char[] { Convert.ToChar(0x11) });

                //vse je simple/detail/hist, převedu na CS

                ret = FilterSluzby.ConvertGridSyntaxToSQLWhere(ary[0], predanaDefinice.ColumnNames, predanaDefinice.Types,
                                                                     predanaDefinice.SQLColumnNames, !podSeznam);
                if (podSeznam)
                {

                    if ( (ret !=null) && (ret.Replace(" ","") == "1=1"))
                    {
                        ret = null;
                    }
                }

                string ds;
                if ((ary[1] != null) && (ary[1] != ""))
                {
                    ds = frmFilterProGrid.VratSqlWhereHist(ary[1],ref tablaUzNaplnena, primaryTableName, primaryTablePrefix, nazevProcProNaplneniTmpHist, idProTempHist);
                    if ((ret != null) && (ret != ""))
                    {
                        // For example, "a=1", " and " and the history clause give " (a=1 and
                        // (t.id in (...)) )". An empty main part leaves only the history clause.
                        ret = " (" + ret + logicOperator + ds + ")";
                    }
                    else
                    {
                        ret = ds;
                    }
                }


            }
            return ret;
        }

        /// <summary>
        /// Fills the temp history table once, then returns an IN test against it. Before the table
        /// is filled, the table and procedure names must be non-empty or an
        /// OnlyInformationException is thrown, and tablaUzNaplnena stays false so the next call
        /// tries again.
        /// </summary>
        public static string VratSqlWhereHist(string histWhere, ref bool tablaUzNaplnena, string primaryTableName,string primaryTablePrefix,  string nazevProcProNaplneniTmpHist, string idProTempHist)
        {
            string ds;
            Hashtable ht;

            if (!tablaUzNaplnena)
            {
                if ((primaryTableName == null) || (primaryTableName == ""))
                    throw new OnlyInformationException("Není specifikován název tabulky pro vyhledávání dle historie.");

                if ((nazevProcProNaplneniTmpHist == null) || (nazevProcProNaplneniTmpHist == ""))
                    throw new OnlyInformationException("Není specifikován název procedury pro vyhledávání dle historie.");

                //udělám select do tempTable
                ds = FilterSluzby.ConvertGridSyntaxToSQLWhere(histWhere,
                                                        columnNamesHist,
                                                        columnTypesHist,
                                                        columnNamesHist);

                ht = new Hashtable();
                ht.Add("object", primaryTableName);
                ht.Add("idProTemp", idProTempHist);

                // The procedure receives the session id, the converted history WHERE, and the
                // primary table and temp id in the hashtable.
                cBaseDataCommunication.VratTabulkuZSQL(nazevProcProNaplneniTmpHist,
                                                       Session.Current.ID,
                                                       ds,
                                                       ht);

                tablaUzNaplnena = true;
            }

            string ret = " (";

            if ((primaryTablePrefix != null) && (primaryTablePrefix != ""))
                ret += primaryTablePrefix + ".";

            // For example, prefix "t" and id "ab" give " (t.id in (select idObjektu from
            // dbo.cTempFiltrHistorie (nolock) where id = 'ab')) ". Quotes in the id are doubled,
            // and a null id becomes ''.
            ret += "id in (select idObjektu from dbo.cTempFiltrHistorie (nolock) where id = '" + (idProTempHist ?? "").Replace("'", "''") + "')) ";

            return ret;
        }
    }
}
