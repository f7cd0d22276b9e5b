/*
 * Builds the two filter tab pages of this grid filter form, the simple tab and the detail tab,
 * from the column definition in predanaDefinice. Each filterable column gets a label, a where-able
 * input control and a small button. The three controls are shared by both tabs and moved between
 * tpgSimple and tpgDetail, and each one keeps a scroll-independent vertical position for each tab
 * in TopProSimple and TopProDetail. sestavFilter either builds a tab the first time or moves the
 * existing controls onto it, aligns the inputs to maxLeftForWControl and grows the window through
 * nastavVyskuOkna. While a tab is being built, vypniPrekreslovani covers it with an overlay label
 * and suspends layout, and its nested suspend and resume calls must be paired. vratSimple supplies
 * the ordered column list for the simple tab from a passed string, from stored settings or from
 * the controls' current positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows.Forms;
using System.Xml.Linq;



using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Filter
{
    public partial class frmFilterProGrid : BasicForms.frmUlozAPridej, CYVETO.Sys.Interfaces.IfrmFilterProGrid
    {
        public event System.EventHandler PredZobrazenimFiltruEvent
        {
            add { lb += value; }
            remove { lb -= value; }
        }

        /// <summary>
        /// Creates the WPF where-control by assembly and type name, passing vstupniCiselnik as the
        /// only constructor argument, and gives it a back-reference to this form. It wraps the
        /// control in a WinForms host, records the host in listObjektHostovanehoWpfCiselniku
        /// (created on first use) and returns the host rather than the WPF object itself.
        /// </summary>
        private object vratObjektHostovanehoWpfCiselniku(object vstupniCiselnik)
        {
            // Activator.CreateInstance with assembly and type names returns an ObjectHandle, so
            // Unwrap is needed to reach the instance. The cast on the next line throws
            // InvalidCastException if the created type does not implement
            // IObjectWithFrmFilterReference.
            ObjectHandle orRes = Activator.CreateInstance("XAMLControls", "CYVETO.XAMLControls.Filtr.CYVETOCiselnikWhere", false, System.Reflection.BindingFlags.CreateInstance, null, new object[] { vstupniCiselnik }, null, null);
            IObjectWithFrmFilterReference wpfComponent = (IObjectWithFrmFilterReference)(orRes.Unwrap());
            wpfComponent.FilterForm = this;
            CYVETO.Sys.XamlPrizpusobeni.CYVETOCiselnikWhereHost resultHost = new CYVETO.Sys.XamlPrizpusobeni.CYVETOCiselnikWhereHost((IWhereAbleControl)wpfComponent);
            if (listObjektHostovanehoWpfCiselniku == null)
                listObjektHostovanehoWpfCiselniku = new List<CYVETO.Sys.XamlPrizpusobeni.CYVETOCiselnikWhereHost>();

            listObjektHostovanehoWpfCiselniku.Add(resultHost);

            return resultHost;
        }

        /// <summary>
        /// Walks up the base-type chain, comparing each type's simple name (without namespace) with
        /// nazevBaseTridy, and stops at the first match. The loop runs only while the current type
        /// still has a base type, so System.Object itself is never compared. Passing typeof(object)
        /// therefore returns false at once. For a type Foo deriving from Control, the name
        /// "Control" is found on the second step.
        /// </summary>
        private bool isSubclassOf(Type typ, string nazevBaseTridy)
        {
            bool bylaNalezena = false;
            while (typ.BaseType != null)
            {
                if (typ.Name.ToString() == nazevBaseTridy)
                {
                    bylaNalezena = true;
                    break;
                }
                typ = typ.BaseType;
            }
            return bylaNalezena;
        }

        /// <summary>
        /// The plain caption is kept in nadpisNadForm as well as in the base property.
        /// NastavWorkingNadpisOkna builds every status caption from this stored value, so repeated
        /// status texts replace each other instead of piling up.
        /// </summary>
        public override string NadpisNadForm
        {
            get
            {
                return nadpisNadForm;
            }
            set
            {
                nadpisNadForm = value;
                base.NadpisNadForm = value;
            }
        }

        /// <summary>
        /// Shows a progress overlay over a tab page and suspends layout of the filter containers
        /// (vypni true), or resumes them (vypni false). Calls nest: each suspend raises
        /// vypniPrekreslovaniZavolano and stores its text under the new depth. Each resume lowers
        /// the depth and shows the text stored for the depth it returns to. The overlay is removed
        /// and the caption restored only when the depth falls below 1. Exceptions are reported
        /// through CYVETOErrors.UserErrors and are not rethrown.
        /// </summary>
        private void vypniPrekreslovani(string  tabPageName,bool vypni, string textProNevidim,bool nastavTextHned)
        {
            try
            {
                if (vypni)
                {
                    // Example: an outer call with text A stores 1→A and an inner call with text B
                    // stores 2→B. The inner resume drops the depth to 1, shows A and removes key
                    // 1. The outer resume drops it to 0, finds no key 0 and removes the overlay.
                    vypniPrekreslovaniZavolano++;
                    // The overlay label and the text table are created together on first use, so
                    // htTextyProNevidim is never null once pnlNevidimNic exists. The resume branch
                    // relies on this.
                    if (pnlNevidimNic == null)
                    {
                        pnlNevidimNic = new AvLabel();
                        pnlNevidimNic.AutoSize = false;
                        pnlNevidimNic.Font = new Font("Microsoft Sans Serif", 15.75F);
                        pnlNevidimNic.ForeColor = Color.Navy;
                        pnlNevidimNic.TextAlign = ContentAlignment.MiddleCenter;
                        htTextyProNevidim = new System.Collections.Hashtable();
                    }

                    // A null or empty text falls back to a fixed default message, so every depth
                    // always has some text stored.
                    if (textProNevidim == null || textProNevidim == "")
                        textProNevidim = "probíhá vytváření filtru...";
                    // A key for this depth can already exist, because a resume removes the text of
                    // the depth it returns to, not the one it leaves. A leftover entry is
                    // therefore overwritten here rather than added twice, which Hashtable.Add
                    // would reject.
                    if (htTextyProNevidim.ContainsKey(vypniPrekreslovaniZavolano))
                        htTextyProNevidim[vypniPrekreslovaniZavolano] = textProNevidim;
                    else
                        htTextyProNevidim.Add(vypniPrekreslovaniZavolano, textProNevidim);
                    

                    // With nastavTextHned false, the text is only recorded. The current overlay
                    // and caption stay unchanged until a nested call resumes back to this depth.
                    if (nastavTextHned)
                    {
                        pnlNevidimNic.Text = textProNevidim;
                        NastavWorkingNadpisOkna(textProNevidim);
                    }

                    bool nastavPozici = true;
                    // The overlay is sized to cover the named tab page. For any other name it is
                    // neither positioned nor added, but the text is still recorded and layout is
                    // still suspended.
                    switch (tabPageName)
                    {
                        case "tpgDetail":
                            pnlNevidimNic.Top = tpgDetail.Top;
                            pnlNevidimNic.Left = tpgDetail.Left;
                            pnlNevidimNic.Width = tpgDetail.Width;
                            pnlNevidimNic.Height = tpgDetail.Height;
                            break;
                        case "tpgSimple":
                            pnlNevidimNic.Top = tpgSimple.Top;
                            pnlNevidimNic.Left = tpgSimple.Left;
                            pnlNevidimNic.Width = tpgSimple.Width;
                            pnlNevidimNic.Height = tpgSimple.Height;
                            break;
                        default:
                            nastavPozici = false;
                            break;
                    }


                    if (nastavPozici)
                    {
                        // Refresh paints the overlay immediately, before the long build that
                        // follows runs on the same thread.
                        panelSProperty.Controls.Add(pnlNevidimNic);
                        pnlNevidimNic.BringToFront();
                        pnlNevidimNic.Refresh();
                    }

                    // Every SuspendLayout here is matched by a ResumeLayout(true) in the resume
                    // branch. WinForms counts layout suspensions, so an unmatched call would leave
                    // these containers without layout.
                    this.HorniPanel.SuspendLayout();
                    this.tabFilter.SuspendLayout();
                    this.tpgKriteria.SuspendLayout();
                    this.tpgDetail.SuspendLayout();
                    this.tpgSimple.SuspendLayout();

                    this.SuspendLayout();
                }
                else
                {
                    // The depth is lowered before the lookup, so the text found below belongs to
                    // the enclosing call, not to the one ending now.
                    vypniPrekreslovaniZavolano--;
                    this.HorniPanel.ResumeLayout(true);
                    this.tabFilter.ResumeLayout(true);
                    this.tpgKriteria.ResumeLayout(true);
                    this.tpgDetail.ResumeLayout(true);
                    this.tpgSimple.ResumeLayout(true);

                    this.ResumeLayout(true);
                    // The second condition also covers the outermost resume: depth 0 has no stored
                    // text, so the overlay keeps its last text until it is removed below.
                    if (pnlNevidimNic != null && htTextyProNevidim.ContainsKey(vypniPrekreslovaniZavolano))
                    {
                        pnlNevidimNic.Text=htTextyProNevidim[vypniPrekreslovaniZavolano].ToString();
                        NastavWorkingNadpisOkna(pnlNevidimNic.Text);
                        htTextyProNevidim.Remove(vypniPrekreslovaniZavolano);
                        pnlNevidimNic.Refresh();
                    }

                    // Resetting to 0 keeps an extra resume from driving the counter negative. A
                    // negative counter would shift the depth keys used by later suspends.
                    if (vypniPrekreslovaniZavolano < 1)
                    {
                        if (panelSProperty.Controls.Contains(pnlNevidimNic))
                            panelSProperty.Controls.Remove(pnlNevidimNic);

                        NastavWorkingNadpisOkna(null);
                        panelSProperty.Refresh();
                        vypniPrekreslovaniZavolano = 0;
                    }
                }
            }
            catch (Exception e)
            {
                CYVETOErrors.UserErrors(e);
            }

        }

        /// <summary>
        /// Shows a status text in brackets after the stored caption, with the text's first
        /// character lowercased, and switches to the wait cursor. A null or empty text restores the
        /// plain caption and the default cursor. Example: caption "Filtr" with text "Loading data"
        /// gives "Filtr [loading data]".
        /// </summary>
        public void NastavWorkingNadpisOkna(string text)
        {
            if (text != null && text != "")
            {
                this.Cursor = Cursors.WaitCursor;
                base.NadpisNadForm = nadpisNadForm + " [" + text[0].ToString().ToLower() + text.Substring(1) + "]";
            }
            else
            {
                this.Cursor = Cursors.Default;
                base.NadpisNadForm = nadpisNadForm;
            }
        }

        /// <summary>
        /// Builds the simple tab from the ordered column names in simple. For each name it finds
        /// the matching definition column and skips columns excluded by Types or by either type
        /// mapping. It reuses a label, input and button already on tpgDetail with the same UID, or
        /// creates them, and stacks the rows from top 10 downward. Rows appear in list order
        /// because the outer loop runs over simple. Clearing pannaSimpleFiltr makes sestavFilter
        /// only move controls from then on.
        /// </summary>
        private void sestavSimpleFiltr(System.Collections.ArrayList simple)
        {
            AvTrace.WriteToTrace("Begin FilterTab sestaveni simple zalozky", this, CYVETO.MileRio.Session.Current.ID.ToString());

            pannaSimpleFiltr = false;
            int celkem = 0;
            int top = 10;
            string columnNames;
            // Each simple item is compared with every definition column. A column with an empty
            // name never matches, and a name missing from the definition adds no row.
            for (int i = 0; i < simple.Count; i++)
            {
                for (int j = 0; j < this.predanaDefinice.Names.Length; j++)
                {
                    columnNames = this.predanaDefinice.ColumnNames[j];
                    string simpleItem = simple[i].ToString();
                    if (columnNames.Length > 0 && simpleItem == columnNames)
                    {
                        // A column is left out when its Types entry is the text "null", when
                        // ObjectsForFilterTypeMapping maps it to a value whose text is "null", or
                        // when TypesForFilterTypeMapping maps it to an actual null.
                        if (this.predanaDefinice.Types[j] == "null")
                        {
                            continue;
                        }

                        if (this.predanaDefinice.ObjectsForFilterTypeMapping != null && this.predanaDefinice.ObjectsForFilterTypeMapping.ContainsKey(simpleItem) && this.predanaDefinice.ObjectsForFilterTypeMapping[simpleItem].ToString() == "null")
                        {
                            continue;
                        }

                        if (this.predanaDefinice.TypesForFilterTypeMapping != null && this.predanaDefinice.TypesForFilterTypeMapping.ContainsKey(simpleItem) && this.predanaDefinice.TypesForFilterTypeMapping[simpleItem] == null)
                        {
                            continue;
                        }


                        AvLabelProFilter lblS = null;
                        IWhereAbleControl cS = null;
                        Control c = null;
                        AvButtonProFilter buttonS = null;
                        int found = 0;
                        // Gathers up to three controls carrying this column's UID from the detail
                        // tab, and stops scanning once three matches are counted.
                        foreach (Control temp in tpgDetail.Controls)
                        {
                            if (temp is IUID && ((IUID)temp).UID == columnNames)
                            {
                                if (temp is AvLabelProFilter) { lblS = (AvLabelProFilter)temp; found += 1; }
                                if (temp is IWhereAbleControl) { cS = (IWhereAbleControl)temp; found += 1; }
                                if (temp is AvButtonProFilter) { buttonS = (AvButtonProFilter)temp; found += 1; }
                            }
                            if (found >= 3)
                                break;
                        }

                        // A new label is titled with the column's display name plus a colon.
                        // setLblForStrediskoHOM may then replace that text for one special mapped
                        // type.
                        if (lblS == null)
                        {
                            #region filterLbl

                            lblS = new AvLabelProFilter();
                            #region popLblName labelu

                            lblS.Text = this.predanaDefinice.Names[j] + ":";
                            string columnNamesTmp = columnNames;
                            this.setLblForStrediskoHOM(columnNamesTmp, ref lblS);
                            #endregion

                            lblS.UID = columnNames;
                            #endregion
                        }

                        // A new button is 16 pixels wide at x 4 and is left out of the tab order.
                        // Its click is routed to buttonClicked, which buttons on both tabs share.
                        if (buttonS == null)
                        {
                            #region filterButton

                            buttonS = new AvButtonProFilter();
                            buttonS.UID = columnNames;
                            buttonS.Enabled = true;
                            buttonS.Width = 16;
                            buttonS.Left = 4;
                            buttonS.Click += new EventHandler(buttonClicked);
                            buttonS.TabStop = false;
                            buttonS.Font = bold;
                            #endregion
                        }

                        #region createNewWhereControl
                        // A reused input keeps its existing handlers. Only newly created inputs
                        // are wired up below, so no handler is attached twice.
                        if (cS != null)
                            c = (Control)cS;
                        else
                        {
                            // vratControlProFilter creates the input for definition column j. Its
                            // AfterValueChange goes to textChanged, and the control is recorded in
                            // listWhereableControlAfterValueChange, which is created on first use.
                            cS = vratControlProFilter(j, null);
                            cS.UID = columnNames;

                           
                            cS.AfterValueChange += new EventHandler(textChanged);
                            if (listWhereableControlAfterValueChange == null)
                                listWhereableControlAfterValueChange = new List<IWhereAbleControl>();
                            listWhereableControlAfterValueChange.Add(cS);
                            c = (Control)cS;

                            c.Enter += new System.EventHandler(getFocus);
                            c.Leave += new System.EventHandler(lostFocus);

                            // Enumeration inputs get the label text and column alias. The SQL
                            // column comes from SQLColumnNames[j], or the alias when that entry is
                            // null. The procedure name comes from the list's load object when
                            // seznamSCudly is set; otherwise anyObject is passed if present.
                            // AdditionalParms is cloned so each control gets its own shallow copy
                            // of the table.
                            if (c is IVycetWhere)
                            {
                                ((IVycetWhere)c).DefiniceEnum.PopisColumn = lblS.Text;
                                ((IVycetWhere)c).DefiniceEnum.SqlColumnSyntax = this.predanaDefinice.SQLColumnNames[j] == null ? columnNames : (string)this.predanaDefinice.SQLColumnNames[j];
                                ((IVycetWhere)c).DefiniceEnum.ColumnAlias = columnNames;
                                if (seznamSCudly != null)
                                {
                                    ((IVycetWhere)c).DefiniceEnum.ProcName = ((ISeznamProMenu)seznamSCudly).ObjektProLoad.SQLObjectName;
                                }
                                else
                                {
                                    if (anyObject != null)
                                        ((IVycetWhere)c).DefiniceEnum.AnyObject = anyObject;
                                }

                                ((IVycetWhere)c).DefiniceEnum.Hash = (System.Collections.Hashtable)this.predanaDefinice.AdditionalParms.Clone();
                                ((IVycetWhere)c).ZobrazitOperatorVycet = true;
                            }
                        }
                        #endregion

                        // Each row is as tall as its input, and top advances by that height. The
                        // stored position adds the current scroll offset, giving a position within
                        // the scrolled content. Example: a row at visible top 10 with scroll 30
                        // stores 40. If it is later restored with scroll 0, it appears at 40.
                        lblS.Left = 24;
                        lblS.Top = top;
                        lblS.TopProSimple = lblS.Top + tpgSimple.VerticalScroll.Value;
                        top += c.Height;
                        c.Top = lblS.Top;
                        // TabIndex takes the running top value, so tab order follows vertical
                        // order on the page.
                        c.TabIndex = top;
                        cS.TopProSimple = c.Top + tpgSimple.VerticalScroll.Value;
                        cS.TabIndexProDetail = c.TabIndex;
                        // The button is rozdil pixels shorter than its input and is aligned with
                        // the label's top.
                        buttonS.Height = c.Height - rozdil;
                        buttonS.Text = "x";
                        buttonS.Enabled = true;
                        buttonS.Top = lblS.Top;
                        buttonS.TopProSimple = buttonS.Top + tpgSimple.VerticalScroll.Value;

                        // In expertMode 2 the inputs are shown but disabled.
                        if (expertMode == 2)
                        {
                            c.Enabled = false;
                        }

                        // A WinForms control has one parent, so adding a reused control to
                        // tpgSimple removes it from tpgDetail.
                        tpgSimple.Controls.Add(lblS);
                        tpgSimple.Controls.Add(c);
                        tpgSimple.Controls.Add(buttonS);
                        celkem += c.Height;

                        // maxLeftForWControl tracks the widest label's right edge plus a 10-pixel
                        // gap. sestavFilter later moves every input to this x so the inputs line
                        // up in one column.
                        maxLeftForWControl = Math.Max(maxLeftForWControl, lblS.Left + lblS.Width + 10);
                    }
                    // maxHeightForWControl keeps the largest total row height seen in any build,
                    // and nastavVyskuOkna sizes the window from it.
                    maxHeightForWControl = Math.Max(maxHeightForWControl, celkem);
                }
            }
            AvTrace.WriteToTrace("End FilterTab sestaveni simple zalozky", this, CYVETO.MileRio.Session.Current.ID.ToString());
            // Lookups are read here only when loadRun is false.
            if (!loadRun)
                this.ReadLookups(false);
        }

        /// <summary>
        /// Replaces the label text when the column is mapped to one specific type name. Callers
        /// skip columns whose mapping value is null before calling this, so ToString has a value to
        /// work on.
        /// </summary>
        private void setLblForStrediskoHOM(string _columnNamesi, ref AvLabelProFilter _label)
        {
            if (this.predanaDefinice.TypesForFilterTypeMapping != null && this.predanaDefinice.TypesForFilterTypeMapping.ContainsKey(_columnNamesi) && this.predanaDefinice.TypesForFilterTypeMapping[_columnNamesi].ToString() == "CYVETO.AvisME.Wizards.CiselnikStredisekHOMWhereHHom")
                _label.Text = "Středisko a HOM:";
        }

        /// <summary>
        /// Moves onto the simple tab only the detail controls whose TopProSimple is above -1,
        /// meaning they belong to the simple filter. They are gathered into a separate list first,
        /// because adding them to tpgSimple removes them from tpgDetail.Controls while that
        /// collection is being enumerated.
        /// </summary>
        private void prehazejCtrlZDetailuDoSimple()
        {

            System.Collections.ArrayList prenest = new System.Collections.ArrayList();
            foreach (Control c1 in tpgDetail.Controls)
            {
                if (c1 is AvLabelProFilter && ((AvLabelProFilter)c1).TopProSimple > -1)
                    prenest.Add(c1);
                if (c1 is IWhereAbleControl && ((IWhereAbleControl)c1).TopProSimple > -1)
                    prenest.Add(c1);
                if (c1 is AvButtonProFilter && ((AvButtonProFilter)c1).TopProSimple > -1)
                    prenest.Add(c1);
            }

            Control c;
            foreach (object tmp in prenest)
            {
                c = (Control)tmp;
                if (tmp is AvLabelProFilter)
                    c.Top = ((AvLabelProFilter)tmp).TopProSimple - tpgSimple.VerticalScroll.Value;
                if (tmp is IWhereAbleControl)
                {
                    c.Top = ((IWhereAbleControl)tmp).TopProSimple - tpgSimple.VerticalScroll.Value;
                    // Inputs also get back their simple-tab TabIndex.
                    c.TabIndex = ((IWhereAbleControl)tmp).TabIndexProSimple;
                }
                if (tmp is AvButtonProFilter)
                {
                    // On the simple tab the button reads "x" and is enabled.
                    c.Top = ((AvButtonProFilter)tmp).TopProSimple- tpgSimple.VerticalScroll.Value ;
                    ((AvButtonProFilter)tmp).Text = "x";
                    ((AvButtonProFilter)tmp).Enabled = true;
                }
                tpgSimple.Controls.Add(c);
            }

        }

        /// <summary>
        /// Builds the detail tab with every filterable column in definition order. It collects the
        /// filter controls already on tpgDetail into zbytky. For each column it then looks for the
        /// label, input and button first on tpgSimple and then in zbytky, where a later match
        /// replaces an earlier one, and creates whatever is missing. Rows are stacked from top 10
        /// and their positions stored in TopProDetail. Clearing pannaDetailFiltr makes later visits
        /// only move controls.
        /// </summary>
        private void sestavDetailFiltr(System.Collections.ArrayList simple)
        {
            AvTrace.WriteToTrace("Begin FilterTab sestaveni detail zalozky", this, CYVETO.MileRio.Session.Current.ID.ToString());

            pannaDetailFiltr = false;
            int celkemVysky = 0;
            int top = 10;
            #region first round - nahazuji odsud controly do horni zalozky

            string columnNames;

            // This snapshot is taken before any controls are added below, so it holds only
            // controls that were on the detail tab beforehand.
            System.Collections.ArrayList zbytky = new System.Collections.ArrayList();
            Control c;
            foreach (object tmp in tpgDetail.Controls)
            {
                c = (Control)tmp;
                if (c is AvLabelProFilter || c is IWhereAbleControl || c is AvButtonProFilter)
                    zbytky.Add(c);
            }

            for (int i = 0; i < this.predanaDefinice.Names.Length; i++)
            {
                columnNames = this.predanaDefinice.ColumnNames[i];

                if (this.predanaDefinice.Types[i] == "null")
                {
                    continue;
                }

                if (this.predanaDefinice.ObjectsForFilterTypeMapping != null && this.predanaDefinice.ObjectsForFilterTypeMapping.ContainsKey(columnNames) && this.predanaDefinice.ObjectsForFilterTypeMapping[columnNames].ToString() == "null")
                {
                    continue;
                }

                if (this.predanaDefinice.TypesForFilterTypeMapping != null && this.predanaDefinice.TypesForFilterTypeMapping.ContainsKey(columnNames) && this.predanaDefinice.TypesForFilterTypeMapping[columnNames] == null)
                {
                    continue;
                }

                AvLabelProFilter lbl = null;
                IWhereAbleControl cS = null;
                Control originalC = null;
                AvButtonProFilter button = null;
                int found = 0;
                // A button found on the simple tab is disabled, because its column is already part
                // of the simple filter.
                foreach (object tmp in tpgSimple.Controls)
                {
                    c = (Control)tmp;
                    if (c is IUID && ((IUID)c).UID == columnNames)
                    {
                        if (c is AvLabelProFilter) { lbl = (AvLabelProFilter)c; found += 1; }
                        if (c is IWhereAbleControl) { cS = (IWhereAbleControl)c; found += 1; }
                        if (c is AvButtonProFilter) { button = (AvButtonProFilter)c; button.Enabled = false; found += 1; }
                    }
                    if (found >= 3)
                        break;
                }

                found = 0;
                object lblForRemove = null;
                object cForRemove = null;
                object buttonForRemove = null;
                // Controls left on the detail tab are also candidates, and a match here replaces
                // one found on the simple tab.
                foreach (object tmp in zbytky)
                {
                    if (tmp is IUID && ((IUID)tmp).UID == columnNames)
                    {
                        if (tmp is AvLabelProFilter) { lbl = (AvLabelProFilter)tmp; found += 1; }
                        if (tmp is IWhereAbleControl) { cS = (IWhereAbleControl)tmp; found += 1; }
                        if (tmp is AvButtonProFilter) { button = (AvButtonProFilter)tmp; found += 1; }
                    }
                    if (found >= 3)
                        break;
                }
                if (lblForRemove != null)
                {
                    zbytky.Remove(lblForRemove);
                    lblForRemove = null;
                }
                if (cForRemove != null)
                {
                    zbytky.Remove(cForRemove);
                    cForRemove = null;
                }
                if (buttonForRemove != null)
                {
                    zbytky.Remove(buttonForRemove);
                    lblForRemove = null;
                }

                // A new label is named from Names[i] plus a colon, just as on the simple tab, so
                // the same column reads the same on both tabs.
                if (lbl == null)
                {
                    #region filterLbl
                    lbl = new AvLabelProFilter();
                    #region popLblName labelu

                    lbl.Text = this.predanaDefinice.Names[i] + ":";
                    string columnNamesTmp = columnNames;
                    this.setLblForStrediskoHOM(columnNamesTmp, ref lbl);
                    #endregion

                    lbl.UID = columnNames;
                    #endregion
                }

                if (button == null)
                {
                    #region filterButton

                    button = new AvButtonProFilter();
                    button.UID = columnNames;
                    button.Enabled = true;
                    button.Width = 16;
                    button.Left = 4;
                    button.Click += new EventHandler(buttonClicked);
                    button.TabStop = false;
                    button.Font = bold;
                    #endregion
                }

                #region createNewWhereControl
                // Only newly created inputs are wired to textChanged, focus handlers and the
                // enumeration definition. A reused input already has these.
                if (cS != null)
                    originalC = (Control)cS;
                else
                {
                    cS = vratControlProFilter(i, null);
                    cS.UID = columnNames;

                    
                    cS.AfterValueChange += new EventHandler(textChanged);
                    if (listWhereableControlAfterValueChange == null)
                        listWhereableControlAfterValueChange = new List<IWhereAbleControl>();
                    listWhereableControlAfterValueChange.Add(cS);
                    originalC = (Control)cS;

                    originalC.Enter += new System.EventHandler(getFocus);
                    originalC.Leave += new System.EventHandler(lostFocus);

                    if (originalC is IVycetWhere)
                    {
                        ((IVycetWhere)originalC).DefiniceEnum.PopisColumn = lbl.Text;
                        ((IVycetWhere)originalC).DefiniceEnum.SqlColumnSyntax = this.predanaDefinice.SQLColumnNames[i] == null ? columnNames : (string)this.predanaDefinice.SQLColumnNames[i];
                        ((IVycetWhere)originalC).DefiniceEnum.ColumnAlias = columnNames;
                        if (seznamSCudly != null)
                        {
                            ((IVycetWhere)originalC).DefiniceEnum.ProcName = ((ISeznamProMenu)seznamSCudly).ObjektProLoad.SQLObjectName;
                            // For one specific list GUID the operator choice of enumeration inputs
                            // is hidden. Unlike the simple build, this branch never sets
                            // ZobrazitOperatorVycet to true.
                            if (seznamSCudly.GuidProText == "HL_REDITELSKA_HOTLINE")
                                ((IVycetWhere)originalC).ZobrazitOperatorVycet = false;
                        }
                        else
                        {
                            if (anyObject != null)
                                ((IVycetWhere)originalC).DefiniceEnum.AnyObject = anyObject;
                        }

                        ((IVycetWhere)originalC).DefiniceEnum.Hash = (System.Collections.Hashtable)this.predanaDefinice.AdditionalParms.Clone();
                    }



                }
                #endregion



                #region vlastnosti

                lbl.Left = 24;
                lbl.Top = top;
                // Detail positions are stored with the detail tab's scroll offset added, in the
                // same way as TopProSimple on the simple tab.
                lbl.TopProDetail = lbl.Top + tpgDetail.VerticalScroll.Value;
                top += originalC.Height;
                originalC.Top = lbl.Top;
                originalC.TabIndex = top;
                cS.TopProDetail = originalC.Top + tpgDetail.VerticalScroll.Value;
                cS.TabIndexProDetail = originalC.TabIndex;
                button.Height = originalC.Height - rozdil;
                // On the detail tab the button reads "<", while on the simple tab it reads "x".
                button.Text = "<";
                button.Top = lbl.Top;
                button.TopProDetail = button.Top + tpgDetail.VerticalScroll.Value;
				
				//pokud je filtr promenny ve jednoduchem filtru, nastavime pocatecni hodnotu jednoduchemu filtru
                if (columnNames.Length > 0 && simple.Contains(columnNames))
                {
                    // -1 means the control is not in the simple filter. Changing it to 0 marks the
                    // column as a member, so vratSimple keeps it and prehazejCtrlZDetailuDoSimple
                    // moves it. The real simple position is set when the simple tab is built.
                    if (lbl.TopProSimple == -1) lbl.TopProSimple = 0;
                    if (cS.TopProSimple == -1)  cS.TopProSimple = 0;
                    if (button.TopProSimple == -1)  button.TopProSimple = 0;
                    button.Enabled = false;
                }

                // In expertMode 2 the inputs are shown but disabled.
                if (expertMode == 2)
                {
                    originalC.Enabled = false;
                }
                #endregion



                // Adding these controls to tpgDetail takes any of them found on tpgSimple off that
                // tab.
                tpgDetail.Controls.Add(lbl);
                tpgDetail.Controls.Add(originalC);
                tpgDetail.Controls.Add(button);
                celkemVysky += originalC.Height;


                maxLeftForWControl = Math.Max(maxLeftForWControl, lbl.Left + lbl.Width + 10);

            }
            // Across both builds the larger column height is kept.
            maxHeightForWControl = Math.Max(maxHeightForWControl, celkemVysky);
            #endregion

            AvTrace.WriteToTrace("End FilterTab sestaveni detail zalozky", this, CYVETO.MileRio.Session.Current.ID.ToString());
            if (!loadRun)
                this.ReadLookups(false);
        }

        /// <summary>
        /// Moves every filter control from the simple tab to the detail tab. No TopProSimple check
        /// is needed, because every column on the simple tab also has a detail row. Positions are
        /// restored from TopProDetail minus the detail tab's current scroll. Buttons get "&lt;" and
        /// are disabled, because their columns are in the simple filter.
        /// </summary>
        private void prehazejCtrlZeSimpleDoDetailu()
        {
            System.Collections.ArrayList prenest = new System.Collections.ArrayList();
            foreach (Control c1 in tpgSimple.Controls)
            {
                if (c1 is AvLabelProFilter)
                    prenest.Add(c1);
                if (c1 is IWhereAbleControl)
                    prenest.Add(c1);
                if (c1 is AvButtonProFilter)
                    prenest.Add(c1);
            }

            Control c;
            foreach (object tmp in prenest)
            {
                c = (Control)tmp;
                if (tmp is AvLabelProFilter)
                    c.Top = ((AvLabelProFilter)tmp).TopProDetail - tpgDetail.VerticalScroll.Value;
                if (tmp is IWhereAbleControl)
                {
                    c.Top = ((IWhereAbleControl)tmp).TopProDetail - tpgDetail.VerticalScroll.Value;
                    c.TabIndex = ((IWhereAbleControl)tmp).TabIndexProDetail;
                }
                if (tmp is AvButtonProFilter)
                {
                    c.Top = ((AvButtonProFilter)tmp).TopProDetail - tpgDetail.VerticalScroll.Value;
                    ((AvButtonProFilter)tmp).Text = "<";
                    ((AvButtonProFilter)tmp).Enabled = false;
                }
                tpgDetail.Controls.Add(c);
            }
        }

        /// <summary>
        /// Returns the ordered column names for the simple tab. When nacist is set and tenhleSimple
        /// is null, "", "houby" or "|", the string is read from ReadFromXML for the definition UID,
        /// and then from FilterSluzby if still empty. The "|"-separated string is normalised and
        /// split, and empty or "houby" items are dropped. Example: "||A|B|" collapses to "|A|B|",
        /// is trimmed to "A|B" and gives [A, B].
        /// </summary>
        private System.Collections.ArrayList vratSimple(string tenhleSimple, bool nacist)
        {
            System.Collections.ArrayList simple = new System.Collections.ArrayList();
            string jakyKvuliLineUI = tenhleSimple;
            if (nacist)
                if (jakyKvuliLineUI == null || jakyKvuliLineUI == "" || jakyKvuliLineUI == "houby" || jakyKvuliLineUI == "|")
                {
                    jakyKvuliLineUI = ReadFromXML(predanaDefinice.UID);
                    if (jakyKvuliLineUI == null || jakyKvuliLineUI == "" || jakyKvuliLineUI == "houby" || jakyKvuliLineUI == "|")
                        jakyKvuliLineUI = CYVETO.MileRio.FilterSluzby.SimpleFilterSettingReadFromXML(predanaDefinice.UID);
                }
            if (jakyKvuliLineUI == null)
                jakyKvuliLineUI = "";
            // The replacement repeats until no double separator remains, because one pass over
            // "|||" leaves "||".
            while (jakyKvuliLineUI.IndexOf("||") > -1)
            {
                jakyKvuliLineUI = jakyKvuliLineUI.Replace("||", "|");
            }
            if (jakyKvuliLineUI.StartsWith("|")) jakyKvuliLineUI = jakyKvuliLineUI.Substring(1);
            if (jakyKvuliLineUI.EndsWith("|")) jakyKvuliLineUI = jakyKvuliLineUI.Substring(0, jakyKvuliLineUI.Length - 1);
            if (jakyKvuliLineUI == "|")
                jakyKvuliLineUI = "";

            string[] tenhle = jakyKvuliLineUI.Split(new char[] { '|' });
            foreach (string sp in tenhle)
                if (sp != "" && sp != "houby")
                    simple.Add(sp);

            // Without an explicit string, the current controls on both tabs adjust the list.
            // Inputs with TopProSimple above -1 that are not yet listed are appended, and listed
            // inputs at -1 are removed. Only the appended names are then reordered by
            // TopProSimple, while names from stored settings stay ahead of them. Example: stored
            // [A], with B at 80 and C at 40, becomes [A, B, C] and then [A, C, B].
            if (tenhleSimple == null || tenhleSimple == "" || tenhleSimple == "houby" || tenhleSimple == "|")
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("colName");
                dt.Columns.Add("top", typeof(int));
                foreach (object tmp in tpgSimple.Controls)
                {
                    Control c = (Control)tmp;
                    if (c is IWhereAbleControl)
                    {
                        if (((IWhereAbleControl)c).TopProSimple > -1)
                        {
                            if (!simple.Contains(((IWhereAbleControl)c).UID))
                            {
                                DataRow dr = dt.NewRow();
                                dr["colName"] = ((IWhereAbleControl)c).UID;
                                dr["top"] = ((IWhereAbleControl)c).TopProSimple;
                                dt.Rows.Add(dr);
                                simple.Add(((IWhereAbleControl)c).UID);
                            }
                        }
                        else
                        {
                            if (simple.Contains(((IWhereAbleControl)c).UID))
                                simple.Remove(((IWhereAbleControl)c).UID);
                        }
                    }
                }
                foreach (object tmp in tpgDetail.Controls)
                {
                    Control c = (Control)tmp;
                    if (c is IWhereAbleControl)
                    {
                        if (((IWhereAbleControl)c).TopProSimple > -1)
                        {
                            if (!simple.Contains(((IWhereAbleControl)c).UID))
                            {
                                DataRow dr = dt.NewRow();
                                dr["colName"] = ((IWhereAbleControl)c).UID;
                                dr["top"] = ((IWhereAbleControl)c).TopProSimple;
                                dt.Rows.Add(dr);
                                simple.Add(((IWhereAbleControl)c).UID);
                            }
                        }
                        else
                        {
                            if (simple.Contains(((IWhereAbleControl)c).UID))
                                simple.Remove(((IWhereAbleControl)c).UID);
                        }
                    }
                }

                if (dt.Rows.Count > 0)
                {
                    // The always-true filter selects every row, sorted by ascending top. Each name
                    // in turn is removed and re-appended, which leaves the appended names in
                    // position order at the end.
                    DataRow[] rows = dt.Select(" 1=1 ", "top");
                    foreach (DataRow dr in rows)
                        if (simple.Contains(dr["colName"].ToString()))
                        {
                            simple.Remove(dr["colName"].ToString());
                            simple.Add(dr["colName"].ToString());
                        }
                }
            }


            // The default-settings menu item is enabled only when the simple list has at least one
            // column.
            btnUloz.ItemVychoziNastaveni.Enabled = simple.Count > 0;

            return simple;
        }

        /// <summary>
        /// Shows tab zalozka either by building it, when its build flag is still set, or by moving
        /// the shared controls onto it. Only the build path shows the overlay on
        /// zalozkaProPnlNevidim, and the finally block resumes it, so suspend and resume stay
        /// paired even if the build throws. Exceptions are reported through CYVETOErrors.UserErrors
        /// and are not rethrown.
        /// </summary>
        private void sestavFilter(string zalozka, System.Collections.ArrayList simple, string zalozkaProPnlNevidim)
        {
            bool zobrazit = false;
            try
            {
                switch (zalozka)
                {
                    case "tpgDetail":
                        if (pannaDetailFiltr)
                        {
                            zobrazit = true;                            
                            vypniPrekreslovani(zalozkaProPnlNevidim, true,null,true);
                            sestavDetailFiltr(simple);
                        }
                        else
                        {
                            prehazejCtrlZeSimpleDoDetailu();
                        }
                        // After either path, user controls other than the two named command
                        // buttons get TabIndex equal to their Top plus 10000. Tab order then
                        // follows vertical position and comes after lower indices on the tab.
                        foreach (Control c in tpgDetail.Controls)
                        {
                            if (c != null && c.Name != "cmdAddSimple" && c.Name != "cmdShowDefault" && c is System.Windows.Forms.UserControl)
                                c.TabIndex = c.Top + 10000;
                        }
                        break;
                    case "tpgSimple":
                        if (!pannaSimpleFiltr)
                        {
                            prehazejCtrlZDetailuDoSimple();
                        }
                        else
                        {
                            zobrazit = true;
                            vypniPrekreslovani(zalozkaProPnlNevidim, true, null, true);
                            sestavSimpleFiltr(simple);
                        }
                        foreach (Control c in tpgSimple.Controls)
                        {
                            if (c != null && c.Name != "cmdAddSimple" && c.Name != "cmdShowDefault" && c is System.Windows.Forms.UserControl)
                                c.TabIndex = c.Top + 10000;
                        }
                        break;
                }


                // Only after a build are the inputs on both tabs aligned to maxLeftForWControl and
                // the window height adjusted. Moving controls alone changes neither.
                if (zobrazit)
                {
                    foreach (Control c in tpgDetail.Controls)
                    {
                        if (c is IWhereAbleControl)
                            c.Left = maxLeftForWControl;
                    }

                    foreach (Control c in tpgSimple.Controls)
                    {
                        if (c is IWhereAbleControl)
                            c.Left = maxLeftForWControl;
                    }

                    nastavVyskuOkna();
                }

            }
            catch (Exception exp)
            {
                CYVETOErrors.UserErrors(exp);
            }
            finally
            {
                if (zobrazit)
                    vypniPrekreslovani(zalozka, false, null, true);
            }
        }

        /// <summary>
        /// Grows the window so the tallest filter fits; it never shrinks it. The needed height is
        /// maxHeightForWControl plus fixed increments. It is capped at the main MDI container
        /// height, and DolniPanel's height is then subtracted. If Thisform is set, that form is
        /// resized and centred vertically on the primary screen; otherwise this form is resized.
        /// Example: height 300 gives 498; with container 800 and DolniPanel 40 the target is 458.
        /// Nothing is done while editclick is set.
        /// </summary>
        private void nastavVyskuOkna()
        {
            if (!editclick)
            {
                int newHeight = (maxHeightForWControl + 10) + 50 + 26 + 112;

                int tmpheight;
                if (Thisform != null)
                {
                    if (MileRio.Enviroment.MainMdiContainerSize.Height < newHeight)
                        tmpheight = MileRio.Enviroment.MainMdiContainerSize.Height - DolniPanel.Height;
                    else
                        tmpheight = newHeight - DolniPanel.Height;

                    if (Thisform.ClientSize.Height < tmpheight)
                    {
                        Thisform.Height = tmpheight;
                        Thisform.Top = (Screen.PrimaryScreen.WorkingArea.Height - Thisform.Height) / 2;
                    }
                }
                else
                {
                    if (MileRio.Enviroment.MainMdiContainerSize.Height < newHeight)
                        tmpheight = MileRio.Enviroment.MainMdiContainerSize.Height - DolniPanel.Height;
                    else
                        tmpheight = newHeight - DolniPanel.Height;
                    if (this.Height < tmpheight)
                        this.Height = tmpheight;
                }

                // Clearing this flag records that the height has been set for the current tab.
                poTabChangeNastavVyskuOkna = false;
            }
        }

        /// <summary>
        /// Hidden from the designer and from designer serialisation. The value is passed to new
        /// enumeration inputs as DefiniceEnum.AnyObject when seznamSCudly is null, so it must be
        /// set before a tab is built to reach that tab's controls.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object AnyObject
        {
            get { return anyObject; }
            set { anyObject = value; }
        }

    }
}
