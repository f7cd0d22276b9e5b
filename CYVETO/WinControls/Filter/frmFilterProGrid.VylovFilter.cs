/*
 * Opens the filter dialog for a filter definition, builds the condition controls on the simple or
 * detail tab, and writes the chosen expression, logic operator and name back to the definition
 * when the user confirms. VylovFilter copies the definition into predanaDefinice and filterDB,
 * calls sestavFilter or rozeberVyraz to build a tab page, picks the starting tab, and shows the
 * form only while showDialog is true. On OK, nahradNazevSloupce maps display column names to
 * filter column names. rozeberVyraz does the reverse mapping and hands each part of the stored
 * expression to the matching where-able control. The implicit variants clear showDialog, so setup
 * runs without showing the form or saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using CYVETO.AvisME.GlobalniCiselniky;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.Sys.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;


namespace CYVETO.WinControls.Filter
{
	public partial class frmFilterProGrid : frmUlozAPridej,IfrmFilterProGrid
	{
		/// <summary>
		/// Returns true only when the dialog ends with OK, or when the ESTest branch forces OK. On
		/// cancel, or when showDialog is false, it returns false and definice.Vyraz keeps its
		/// incoming value.
		/// </summary>
		public bool VylovFilter(ref cDefiniceFiltru definice, string guidProFrmWorking)
		{
			bool vrat = false;
			try
			{

				// A non-null guid is also passed to CekaciOkno.ShodOkno just before the dialog is
				// shown.
				nahoditWorkingOkno = guidProFrmWorking != null;
				
				this.predanaDefinice = definice;

				int hardMaxRowCount = FilterSluzby.FormMaxRecordCount();
				// The per-form row limit is derived from the definition's UID together with the
				// global hard limit read just above.
				thisFormMaxRecordCount = FilterSluzby.ThisFormMaxRecordCount(definice.UID, hardMaxRowCount);
				this.filterDB = definice.Vyraz;
				
				if( definice.Nazev != null) 
					this.txtNazev.Text = definice.Nazev.Trim();
				this.maxHeightForWControl = 0;
				this.maxLeftForWControl = 0;
				// Server definitions get a criteria list backed by cSeznamKriterii. Local filters
				// remove and dispose tpgKriteria, so later code must not touch that page for them.
				if (definice.ReadFromSQLServer)
				{
					this.NadpisNadForm = "Výběrové podmínky - výběr ze serveru";
					this.tpgSimple.Text += "výběr";

					this.seznamKriterii = new cSeznamKriterii(definice.UID);
          this.gridProperties();
				}
				else
				{
					this.NadpisNadForm = "Výběrové podmínky - filtr";
					this.tpgSimple.Text += "filtr";
					

					this.ItemUlozEnabled = false;
					
          this.ItemUlozEnabled = false;
					this.tabFilter.TabPages.Remove(this.tpgKriteria);
					this.tpgKriteria.Dispose();
				}

        // who selects the page to build: 0 is simple, 1 is detail, and 2 builds neither page here.
        // Example: not a sub-list filter, exists has 3 names, server mode with 2 saved criteria
        // gives who = 2. A sub-list filter always stays at 1.
        ArrayList exists = vratSimple(null, true);
        byte who = 1;
				if (!this.filterProPodSeznam)
				{
					if (exists.Count > 0)
						who = 0;
					if (definice.ReadFromSQLServer && seznamKriterii.Nazvy.Count > 0)
						who = 2;
				}
				if (who == 0)
				{
          sestavFilter("tpgSimple", exists, "tpgSimple");
					// An empty simple page falls back to building the detail page.
					if (this.tpgSimple.Controls.Count == 0)
						who = 1;
				}
				if (who == 1)
          sestavFilter("tpgDetail", exists, "tpgDetail");


				if (definice.ReadFromSQLServer)
				{
					this.naplnGrid();
					// With at least one saved criterion row, the name box is locked and the
					// criteria list becomes the starting tab.
					if (grid.GetDataTable().Rows.Count > 0)
					{
						this.txtNazev.Enabled = false;
						if (!this.filterProPodSeznam)
						    this.tabFilter.SelectedTab = this.tpgKriteria;
					}
					else
					{
						if (!this.filterProPodSeznam)
						{
							if (this.tpgSimple.Controls.Count > 0)
								this.tabFilter.SelectedTab = this.tpgSimple;
							else
								this.tabFilter.SelectedTab = this.tpgDetail;
						}

					}
				}
				else
				{
					if (!this.filterProPodSeznam)
					{
                        // rozeberVyraz parses the stored expression, builds the matching page and
                        // returns its name. The simple page is selected only if it actually
                        // received controls.
                        string where = rozeberVyraz(null, null, false);
                        if (where == "tpgSimple" && this.tpgSimple.Controls.Count > 0)
							this.tabFilter.SelectedTab = this.tpgSimple;
						else
							this.tabFilter.SelectedTab = this.tpgDetail;
					}

				}

				// Implicit calls stop here, before the dialog is shown and before saveToXML.
				if (!this.showDialog)
					return false;

				if (this.filterProPodSeznam)
				{
					// Removing a page can change the selected tab. provadejSelIxCh is false while
					// tpgKriteria is removed and disposed, then set back to true.
					this.provadejSelIxCh = false;
					this.tabFilter.TabPages.Remove(this.tpgKriteria);
					this.tpgKriteria.Dispose();
					this.provadejSelIxCh = true;
					this.txtNazev.Enabled = false;
					this.NadpisNadForm = definice.Nazev;
                    // Passing true also restores sub-list syntaxes from the grid's current row.
                    string where = rozeberVyraz(null, null, true);
                    if (where == "tpgSimple" && this.tpgSimple.Controls.Count > 0)
						this.tabFilter.SelectedTab = this.tpgSimple;
					else
						this.tabFilter.SelectedTab = this.tpgDetail;
				}

				this.readOptionFromXMLGrid();
				this.filterDB = definice.Vyraz;
				this.sestavVyraz();
				this.btnUloz.RefreshMenu();

				AvTrace.WriteToTrace("Begin filter.ShowAsDialog()",this,CYVETO.MileRio.Session.Current.ID.ToString());
				this.TopMost = true;
				if (lb != null)
					this.lb(this, new EventArgs());
                NastavWorkingNadpisOkna(null);
                Custom.CekaciOkno.ShodOkno(guidProFrmWorking); 
				// The time the dialog stayed open is stored in DobaZobrazeniFiltru for both
				// outcomes.
				DateTime zacatek = DateTime.Now;
				// AKCEPT - TESTY
				DialogResult result = DialogResult.Cancel;
                // For ESTest users the test branch supplies the result and the modal dialog is
                // skipped. For everyone else, result stays Cancel until ShowAsDialog returns.
                result = this.runAkceptTestBranch(result);
				if(AvTrace.UserType != AvTrace.UserTypeEnum.ESTest)
				{
					result = this.ShowAsDialog();
				}
                if (result == DialogResult.OK)
				{
					Client.Agendy.DobaZobrazeniFiltru = DateTime.Now - zacatek;
					AvTrace.WriteToTrace("End filter.ShowAsDialog(), DialogResult = OK",this,CYVETO.MileRio.Session.Current.ID.ToString());
					textChanged(null, null);
					if (definice.ReadFromSQLServer)
					{
						// A where clause supplied by the acceptance test takes precedence over the
						// one built from the tabs.
						if (!String.IsNullOrEmpty(AkceptTestWhere))
						{
							definice.Vyraz = AkceptTestWhere;
						}
						else
						{
							definice.Vyraz = this.vratSqlWhereSimplDetailHist();
						}

						this.FilterExpression = definice.Vyraz;
					}
					else
					{
						// FilterExpression keeps filterDB as typed. Only definice.Vyraz gets the
						// date conversion to grid syntax, and only when filterDB is non-empty.
						definice.Vyraz = this.filterDB;
						this.FilterExpression = this.filterDB;
						if (this.filterDB != null && this.filterDB.Length > 0)
							definice.Vyraz = FilterSluzby.ConvertToDateTimeGridSyntax(definice.Vyraz, definice.ColumnNames, definice.Types);
					}


					// ColumnNames and FilterColumnNames are parallel by index. Only a whole name
					// followed by a space and outside quoted values is replaced, e.g. "CENA > 5"
					// becomes "T.CENA > 5" when FilterColumnNames[j] is "T.CENA".
					if (definice.FilterColumnNames != null && definice.Vyraz != null && definice.Vyraz.Length > 0)
						for (int j = 0; j < definice.FilterColumnNames.Length; j++)
							if (definice.FilterColumnNames[j] != null)
								definice.Vyraz = nahradNazevSloupce(definice.Vyraz, definice.ColumnNames[j], definice.FilterColumnNames[j]);

					definice.LogicOperator = this.getLogicOperator();


					definice.Nazev = this.txtNazev.Text.Trim();
					// A blank name is replaced by "Filtr".
					if (String.IsNullOrEmpty(definice.Nazev))
						definice.Nazev = "Filtr";
					vrat = true;
				}
				else
				{
					Client.Agendy.DobaZobrazeniFiltru = DateTime.Now - zacatek;
					AvTrace.WriteToTrace("End filter.ShowAsDialog(), DialogResult != OK",this,CYVETO.MileRio.Session.Current.ID.ToString());
				}

				// Filter options are saved under the definition's UID whether the dialog ended
				// with OK or not.
				this.saveToXML(definice.UID);
			}
			catch (System.Threading.ThreadAbortException) { CYVETO.Sys.SharedFramework.ResetAbort(); }
			catch (Exception) { throw; }
			return vrat;
		}

    /// <summary>
    /// Copies vyraz one character at a time. Every apostrophe flips the quote flag, and a match is
    /// replaced only when the previous character is not a letter, digit, underscore or dot.
    /// Example: nazev "CENA", novy "T.CENA", vyraz "A.CENA &gt; 1 and CENA &gt; 2" becomes "A.CENA
    /// &gt; 1 and T.CENA &gt; 2". The comparison is ordinal, so case must match, and a name at the
    /// very end without a trailing space stays unchanged.
    /// </summary>
    private static string nahradNazevSloupce(string vyraz, string nazev, string novy)
    {
        string hledany = nazev + " ";
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        bool vUvozovkach = false;
        int i = 0;
        while (i < vyraz.Length)
        {
            char c = vyraz[i];
            if (c == '\'')
                vUvozovkach = !vUvozovkach;
            else if (!vUvozovkach
                && (i == 0 || !(char.IsLetterOrDigit(vyraz[i - 1]) || vyraz[i - 1] == '_' || vyraz[i - 1] == '.'))
                && vyraz.Length - i >= hledany.Length
                && string.CompareOrdinal(vyraz, i, hledany, 0, hledany.Length) == 0)
            {
                sb.Append(novy).Append(' ');
                i += hledany.Length;
                continue;
            }
            sb.Append(c);
            i++;
        }
        return sb.ToString();
    }

    /// <summary>
    /// For ESTest users this returns OK whether or not a test agenda exists. AkceptTestWhere is
    /// filled only when an agenda is found. Other users get the passed result back unchanged.
    /// </summary>
    private DialogResult runAkceptTestBranch(DialogResult dialogResult)
    {
        if (AvTrace.UserType == AvTrace.UserTypeEnum.ESTest)
        {
            cSVTestProtokolDetail tA = AkceptTestUtilsSingl_Proxy.GetTestAgenda(CYVETO.MileRio.Session.Current.ID);
            if (tA != null)
            {
                MileRio.CYVETODataCommunication.CYVETODataProviderParameters parameters
                    = new MileRio.CYVETODataCommunication.CYVETODataProviderParameters();
                string where = "";

                // The where clause comes back through the ref argument, built from the agenda's
                // selection criteria.
                AkceptTestUtils.GetParametrsForFilter(tA.VyberovaKriteria.ToString(), ref parameters,ref  where);
                this.AkceptTestWhere = where;
                this.SpustAkceptTest();
            }
            dialogResult = DialogResult.OK;
        }
        return dialogResult;
    }


		/// <summary>
		/// Always runs in server mode and always shows the criteria grid. The page that gets built
		/// depends only on the UID: "cRoRozpadNG" gets the simple page and every other UID gets the
		/// detail page.
		/// </summary>
		public bool VylovFilter(cDefiniceFiltru definice, bool noCount)
		{
			bool vrat = false;
			try
			{
				// NoCount is taken from the caller before any setup.
				this.NoCount = noCount;
				this.predanaDefinice = definice;
				this.PredanaDefinice.ReadFromSQLServer = true;
				this.filterDB = definice.Vyraz;

				this.txtNazev.Text = definice.Nazev.Trim();
				maxHeightForWControl = 0;
				maxLeftForWControl = 0;
				this.ItemUlozEnabled = true;
				this.btnUloz.RefreshMenu();


				this.NadpisNadForm = "Výběrové podmínky - výběr ze serveru";
				this.tpgSimple.Text += "výběr";

				this.seznamKriterii = new cSeznamKriterii(definice.UID);
				this.gridProperties();
				this.naplnGrid();

				ArrayList exists = vratSimple(null, true);
				byte who = 1;
				if (who == 0)
				{
					sestavFilter("tpgSimple", exists, "tpgSimple");
					if (this.tpgSimple.Controls.Count == 0)
						who = 1;
				}

				if (who == 1)
				{
					if (definice.UID == "cRoRozpadNG")
						sestavFilter("tpgSimple", exists, "tpgSimple");
					else
						sestavFilter("tpgDetail", exists, "tpgDetail");
				}

				if (!this.showDialog)
					return false;

				this.readOptionFromXMLGrid();
				this.filterDB = definice.Vyraz;
				this.sestavVyraz();
				this.btnUloz.RefreshMenu();

				AvTrace.WriteToTrace("Begin filter.ShowAsDialog()",this, CYVETO.MileRio.Session.Current.ID.ToString());
				this.TopMost = true;
				if (lb != null)
					this.lb(this, new EventArgs());
                NastavWorkingNadpisOkna(null);
				// With an empty simple page, the detail tab is selected and its selection handler
				// is called directly before the dialog opens.
				if (this.tpgSimple.Controls.Count == 0)
				{
					this.tabFilter.SelectedTab = this.tpgDetail;
					this.tabFilter_SelectedIndexChanged(null, null);
				}

				DateTime zacatek = DateTime.Now;
				if (this.ShowAsDialog() == DialogResult.OK)
				{
					Client.Agendy.DobaZobrazeniFiltru = DateTime.Now - zacatek;
					AvTrace.WriteToTrace("End filter.ShowAsDialog(), DialogResult = OK", this, CYVETO.MileRio.Session.Current.ID.ToString());
					textChanged(null, null);
					if (definice.ReadFromSQLServer)
					{
						definice.Vyraz = this.vratSqlWhereSimplDetailHist();
						this.FilterExpression = definice.Vyraz;
					}
					else
					{
						definice.Vyraz = this.filterDB;
						this.FilterExpression = this.filterDB;
						if (this.filterDB != null && this.filterDB.Length > 0)
							definice.Vyraz = FilterSluzby.ConvertToDateTimeGridSyntax(definice.Vyraz, definice.ColumnNames, definice.Types);
					}

					if (definice.FilterColumnNames != null && definice.Vyraz != null && definice.Vyraz.Length > 0)
						for (int j = 0; j < definice.FilterColumnNames.Length; j++)
							if (definice.FilterColumnNames[j] != null)
								definice.Vyraz = nahradNazevSloupce(definice.Vyraz, definice.ColumnNames[j], definice.FilterColumnNames[j]);

					definice.LogicOperator = this.getLogicOperator();
					// Unlike the other overload, a blank name is written back as is.
					definice.Nazev = this.txtNazev.Text.Trim();
					vrat = true;
				}
				else
				{
					Client.Agendy.DobaZobrazeniFiltru = DateTime.Now - zacatek;
					AvTrace.WriteToTrace("End filter.ShowAsDialog(), DialogResult != OK", this,CYVETO.MileRio.Session.Current.ID.ToString());
				}

				this.saveToXML(definice.UID);
			}
			catch (System.Threading.ThreadAbortException) { CYVETO.Sys.SharedFramework.ResetAbort(); }
			catch (Exception) { throw; }

			return vrat;
		}
		/// <summary>
		/// Leaves showDialog false afterwards, unlike the overload below, which sets it back to
		/// true.
		/// </summary>
		public void VylovFilterProImplicit(ref cDefiniceFiltru definice)
		{
			this.showDialog = false;
			this.VylovFilter(ref definice, null);
		}
		public void VylovFilterProImplicit(cDefiniceFiltru definice)
		{
			this.showDialog = false;
			// noCount is passed as true for implicit filters.
			this.VylovFilter(definice,true);
			this.showDialog = true;
		}
		/// <summary>
		/// Returns the current txtFilter text only when the grid finds a row with that name (index
		/// above -1). Otherwise it returns an empty string.
		/// </summary>
		public string GetCSSyntaxProImplicitSPodsez(string nazevImpFiltru)
		{
			string TextFilteru = "";
			if (grid.SelectRows("name", nazevImpFiltru) > -1)
			{
				TextFilteru = this.txtFilter.Text;
			}
			return TextFilteru;
		}

		
		/// <summary>
		/// Returns a saved criterion name only while the criteria tab is selected and the grid's
		/// current row is still valid. Otherwise it returns an empty string.
		/// </summary>
		public string GetFilterName()
		{
			string vrat = "";
			if (this.grid != null)
			{
				DataRow aktivni = this.grid.CurrentDataRow;

				if (aktivni != null)
				{
					try
					{
						// Reading "name" is a probe: a detached row throws RowNotInTableException
						// and is then treated as no row.
						string kontrola = aktivni["name"].ToString();

					}
					catch (RowNotInTableException)
					{
						aktivni = null;
					}
					catch (Exception) 
					{
						throw;
					}
				}

				if (this.tabFilter.SelectedTab == this.tpgKriteria && aktivni != null)
				{
					int index = this.seznamKriterii.FindIndex(aktivni["name"].ToString());

					vrat = this.seznamKriterii.Nazvy[index].ToString();
				}
			}

				return vrat;
        }

		#region Helper methods

    /// <summary>
    /// Only the exact lowercase strings " and " and " or " switch the radio buttons. Any other
    /// value leaves the current state, with rbtAnd checked as the designer default.
    /// </summary>
    private void setLogicOperatorOnForm(string logicOperator)
    {
        switch (logicOperator)
        {
            case " and ":
                this.rbtAnd.CYVETOChecked = true;
                break;
            case " or ":
                this.rbtOr.CYVETOChecked = true;
                break;
        }
    }
    /// <summary>
    /// Returns "tpgSimple" or "tpgDetail" for the page it built, or null when the current grid row
    /// was detached. With a null Vyraz it builds nothing and returns forTpgName, or "tpgSimple" if
    /// that is empty.
    /// </summary>
    private string rozeberVyraz(string forTpgName, string tpgProNevidim, bool kontrolujPodseznamy)
		{
			string vrat = "tpgSimple";
			if (forTpgName != null && forTpgName != "")
				vrat = forTpgName;
			string logicOperator = this.predanaDefinice.LogicOperator;
			
			this.setLogicOperatorOnForm(logicOperator);

			
			if (this.predanaDefinice.Vyraz != null)
			{
				// The padding lets the " name " replacements below match at the start and end of
				// the expression.
				String vyraz = " " + this.predanaDefinice.Vyraz + " ";
				int i;

				// Only the text before OddelovacHistWheru is parsed. The separator is swapped for
				// a single control character so that Split can cut at it.
				if (vyraz.IndexOf(OddelovacHistWheru) > -1)
					vyraz = vyraz.Replace(OddelovacHistWheru, Convert.ToChar(17).ToString()).Split(Convert.ToChar(17))[0];
				// Reverses nahradNazevSloupce for names preceded by a space or "(" and followed by
				// a space. Example: " (T.CENA > 5) " becomes " (CENA > 5) " when
				// FilterColumnNames[i] is "T.CENA".
				for (i = 0; i < this.predanaDefinice.ColumnNames.Length; i++)
					if (this.predanaDefinice.FilterColumnNames[i] != null)
					{
						vyraz = vyraz.Replace(" " + this.predanaDefinice.FilterColumnNames[i] + " ", " " + this.predanaDefinice.ColumnNames[i] + " ");
						vyraz = vyraz.Replace("(" + this.predanaDefinice.FilterColumnNames[i] + " ", "(" + this.predanaDefinice.ColumnNames[i] + " ");
                    }

				vyraz = vyraz.Trim();

				// Example: "CENA > 5 and DPH = 21" split on " and " gives "CENA > 5" and "DPH =
				// 21".
				string[] items = vyraz.Replace(logicOperator, "|").Split('|');

				if (items == null || items.Length == 0)
				{
					items = new string[1];
					items[0] = "";
				}

				ArrayList exists = this.vratSimple(null,false);
				
				bool jeVsechnoOK = true;
				string[] podnazvySeznamu = null;
				string[] podvyrazySeznamu = null;
				DataRow row = null;

				if (kontrolujPodseznamy)
				{
					row = grid.CurrentDataRow;
					if (row != null)
					{
						try
						{
							string nazvy = row["nazvyPodseznamu"].ToString();
							string vyrazy = row["vyrazyPodseznamu"].ToString();

							if (nazvy != null && nazvy.Length > 0)
							{

								nazvy = nazvy.Replace("/**/", "|");
								vyrazy = vyrazy.Replace("/**/", "|");

								podnazvySeznamu = nazvy.Split('|');
								podvyrazySeznamu = vyrazy.Split('|');

								if (podnazvySeznamu != null && podnazvySeznamu.Length > 0)
								{

									foreach (string nazev in podnazvySeznamu)
										if (!exists.Contains(nazev))
										{
											jeVsechnoOK = false;
											break;
										}

								}
							}
						}
						catch (RowNotInTableException)
						{
							return null;
						}
						catch (Exception) { throw; }
					}
				}

				// A part's leading word, with "(" removed, must be in exists for the simple page
				// to be used. Example: "(CENA > 5" is checked as "CENA". Parts without a space are
				// not checked.
				foreach (string value in items)
				{
					string part = value;
					if (part.IndexOf(" ") > -1 && !exists.Contains(part.Substring(0, part.IndexOf(" ")).Replace("(", "")))
					{
						jeVsechnoOK = false;
						break;
					}
				}


				TabPage tabPage;

				if (jeVsechnoOK)
				{
					// When no invisible-page name is given, the chosen page's own name is used.
					if (tpgProNevidim == null || tpgProNevidim == "")
						tpgProNevidim = "tpgSimple";
                    sestavFilter("tpgSimple", exists, tpgProNevidim);
					tabPage = this.tpgSimple;

					vrat = "tpgSimple";
				}
				else
				{
					if (tpgProNevidim == null || tpgProNevidim == "")
						tpgProNevidim = "tpgDetail";
                    sestavFilter("tpgDetail", exists, tpgProNevidim);
					tabPage = this.tpgDetail;

					vrat = "tpgDetail";
				}


				bool pouzitSeznamy = true;

				try
				{
					// Strips one outer pair of parentheses from each part, so "(CENA > 5)" becomes
					// "CENA > 5".
					for (i = 0; i < items.Length; i++)
						if (items[i] != null)
						{
							if (items[i].Length > 1 && items[i][items[i].Length - 1].ToString() == ")" && items[i][0].ToString() == "(")
							{
								items[i] = items[i].Remove(items[i].Length - 1);
								items[i] = items[i].Remove(0, 1);
							}
						}
				}
				catch (Exception e)
				{
					if (CYVETO.MileRio.Enviroment.JsemNaProseku())
						CYVETOErrors.UserErrors(e, CYVETO.MileRio.Session.Current.ID, CYVETO.MileRio.Session.Current.LoginName);
				}

				// Parts without a space past index 0 skip the where-able controls. A control with
				// VsechnyVyrazy receives every part. Other controls receive only the part whose
				// name matches their UID after the first dot, so "T.CENA" matches UID "CENA".
				foreach (string value in items)
				{
					string part = value;
					foreach (Control control in (tabPage.Controls))
					{
						if (control is IWhereAbleControl && part.IndexOf(" ") > 0)
						{
							if (((IWhereAbleControl) control).VsechnyVyrazy)
							{
								((IWhereAbleControl)control).RozeberVyraz(part);
								continue;
							}

							string nazevPartu = part.Substring(0, part.IndexOf(" ")).Replace("(", "");

							if (nazevPartu.Contains("."))
								nazevPartu = nazevPartu.Substring(nazevPartu.IndexOf(".") + 1);
							if (((IWhereAbleControl)control).UID == nazevPartu)
							{
								((IWhereAbleControl)control).RozeberVyraz(part);
								continue;
							}
						}

						// Sub-list syntaxes are assigned only during the first part's pass over
						// the controls. Each matched name is overwritten with "!!!" so it cannot
						// be assigned twice.
						if (pouzitSeznamy && control is AvSeznamSCudlyWhere &&
							podnazvySeznamu != null && podnazvySeznamu.Length > 0)
						{
							for (i = 0; i < podnazvySeznamu.Length; i++)
							{
								if (podnazvySeznamu[i] == ((AvSeznamSCudlyWhere)control).UID)
								{
									((AvSeznamSCudlyWhere)control).Syntax = podvyrazySeznamu[i];
									podnazvySeznamu[i] = "!!!";
									break;
								}
							}
						}
					}
					pouzitSeznamy = false;
				}
			}
			return vrat;
		}

		#endregion




		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.avLine1 = new CYVETO.WinControls.Basic.AvLine();
			this.txtNazev = new System.Windows.Forms.TextBox();
			this.panelSProperty = new System.Windows.Forms.Panel();
			this.tpgSimple = new System.Windows.Forms.TabPage();
			this.tpgDetail = new System.Windows.Forms.TabPage();
			this.tpgExpert = new System.Windows.Forms.TabPage();
			this.tpgKriteria = new System.Windows.Forms.TabPage();
			this.tabFilter = new System.Windows.Forms.TabControl();
			this.cmdZrus = new CYVETO.WinControls.Basic.AvButton();
			this.cmdEdit = new CYVETO.WinControls.Basic.AvButton();
			this.gpExpert = new CYVETO.WinControls.Basic.AvGroupBox();
			this.btnUpravPodminkuExp = new CYVETO.WinControls.Basic.AvButton();
			this.btnPridejPodminkuExp = new CYVETO.WinControls.Basic.AvButton();
			this.btnOdeberPodminkyExp = new CYVETO.WinControls.Basic.AvButton();
			this.eP_Sol_Exp = new EP_Solution();
			this.lblNazev = new CYVETO.WinControls.Basic.AvLabel();
			this.lblVyraz = new CYVETO.WinControls.Basic.AvLabel();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.rbtAnd = new CYVETO.WinControls.Basic.AvRadioButton();
			this.rbtOr = new CYVETO.WinControls.Basic.AvRadioButton();
			this.DolniPanel.SuspendLayout();
			this.HorniPanel.SuspendLayout();
			this.panelSProperty.SuspendLayout();
			this.tabFilter.SuspendLayout();
			this.tpgKriteria.SuspendLayout();
			this.tpgExpert.SuspendLayout();
			this.gpExpert.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnUloz
			// 
			this.btnUloz.Location = new System.Drawing.Point(276, 5);
			this.btnUloz.Name = "btnUloz";
			// 
			// btnZrus
			// 
			this.btnZrus.Location = new System.Drawing.Point(401, 5);
			this.btnZrus.Name = "btnZrus";
			this.btnZrus.Text = "Zpět";
			// 
			// DolniPanel
			// 
			this.DolniPanel.Location = new System.Drawing.Point(0, 312);
			this.DolniPanel.Name = "DolniPanel";
			this.DolniPanel.Size = new System.Drawing.Size(752, 32);
			// 
			// HorniPanel
			// 
			this.HorniPanel.Controls.Add(this.rbtOr);
			this.HorniPanel.Controls.Add(this.rbtAnd);
			this.HorniPanel.Controls.Add(this.avLine1);
			this.HorniPanel.Controls.Add(this.lblNazev);
			this.HorniPanel.Controls.Add(this.lblVyraz);
			this.HorniPanel.Controls.Add(this.txtNazev);
			this.HorniPanel.Controls.Add(this.txtFilter);
			this.HorniPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.HorniPanel.Location = new System.Drawing.Point(0, 222);
			this.HorniPanel.Name = "HorniPanel";
			this.HorniPanel.Size = new System.Drawing.Size(752, 90);
			// 
			// avLine1
			// 
			this.avLine1.Av3Defect = true;
			this.avLine1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.avLine1.Dock = System.Windows.Forms.DockStyle.Top;
			this.avLine1.Enabled = false;
			this.avLine1.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.avLine1.Location = new System.Drawing.Point(0, 0);
			this.avLine1.Name = "avLine1";
			this.avLine1.Size = new System.Drawing.Size(752, 2);
			this.avLine1.TabIndex = 2;
			this.avLine1.TloustkaCary = 1;
			// 
			// txtNazev
			// 
			this.txtNazev.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtNazev.Location = new System.Drawing.Point(64, 66);
			this.txtNazev.Name = "txtNazev";
			this.txtNazev.Size = new System.Drawing.Size(680, 20);
			this.txtNazev.TabIndex = 0;
			this.txtNazev.Text = "";
			this.txtNazev.TextChanged += new System.EventHandler(this.txtNazev_TextChanged);
			// 
			// panelSProperty
			// 
			this.panelSProperty.AutoScroll = true;
			this.panelSProperty.Controls.Add(this.tabFilter);
			this.panelSProperty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSProperty.Location = new System.Drawing.Point(0, 0);
			this.panelSProperty.Name = "panelSProperty";
			this.panelSProperty.Size = new System.Drawing.Size(752, 222);
			this.panelSProperty.TabIndex = 3;
			// 
			// tpgSimple
			// 
			this.tpgSimple.AutoScroll = true;
			this.tpgSimple.Location = new System.Drawing.Point(4, 26);
			this.tpgSimple.Name = "tpgSimple";
			this.tpgSimple.Size = new System.Drawing.Size(736, 192);
			this.tpgSimple.TabIndex = 0;
			this.tpgSimple.Text = "Zjednodušený ";
			// 
			// tpgDetail
			// 
			this.tpgDetail.AutoScroll = true;
			this.tpgDetail.Location = new System.Drawing.Point(4, 26);
			this.tpgDetail.Name = "tpgDetail";
			this.tpgDetail.Size = new System.Drawing.Size(736, 192);
			this.tpgDetail.TabIndex = 1;
			this.tpgDetail.Text = "Všechny položky";
			// 
			// tpgExpert
			// 
			this.tpgExpert.Controls.Add(this.gpExpert);
			this.tpgExpert.Controls.Add(this.eP_Sol_Exp);
			this.tpgExpert.Location = new System.Drawing.Point(4, 22);
			this.tpgExpert.Name = "tpgExpert";
			this.tpgExpert.Size = new System.Drawing.Size(736, 196);
			this.tpgExpert.TabIndex = 3;
			this.tpgExpert.Text = "Pokročilý výběr";
			// 
			// tpgKriteria
			// 
			this.tpgKriteria.Controls.Add(this.cmdZrus);
			this.tpgKriteria.Controls.Add(this.cmdEdit);
			this.tpgKriteria.Location = new System.Drawing.Point(4, 26);
			this.tpgKriteria.Name = "tpgKriteria";
			this.tpgKriteria.Size = new System.Drawing.Size(744, 192);
			this.tpgKriteria.TabIndex = 2;
			this.tpgKriteria.Text = "Seznam kritérií";
			// 
			// tabFilter
			// 
			this.tabFilter.Controls.Add(this.tpgSimple);
			this.tabFilter.Controls.Add(this.tpgDetail);
			this.tabFilter.Controls.Add(this.tpgKriteria);
			this.tabFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabFilter.ItemSize = new System.Drawing.Size(90, 20);
			this.tabFilter.Location = new System.Drawing.Point(0, 0);
			this.tabFilter.Name = "tabFilter";
			this.tabFilter.Padding = new System.Drawing.Point(15, 3);
			this.tabFilter.SelectedIndex = 0;
			this.tabFilter.Size = new System.Drawing.Size(752, 222);
			this.tabFilter.TabIndex = 0;
			this.tabFilter.SelectedIndexChanged += new System.EventHandler(this.tabFilter_SelectedIndexChanged);
			// 
			// cmdZrus
			// 
			this.cmdZrus.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmdZrus.Location = new System.Drawing.Point(664, 32);
			this.cmdZrus.Name = "cmdZrus";
			this.cmdZrus.TabIndex = 2;
			this.cmdZrus.Text = "Smazat";
			this.cmdZrus.Click += new System.EventHandler(this.cmdZrus_Click);
			// 
			// cmdEdit
			// 
			this.cmdEdit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmdEdit.Location = new System.Drawing.Point(664, 8);
			this.cmdEdit.Name = "cmdEdit";
			this.cmdEdit.TabIndex = 1;
			this.cmdEdit.Text = "Upravit";
			this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
			// 
			// gpExpert
			// 
			this.gpExpert.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.gpExpert.Controls.Add(this.btnUpravPodminkuExp);
			this.gpExpert.Controls.Add(this.btnPridejPodminkuExp);
			this.gpExpert.Controls.Add(this.btnOdeberPodminkyExp);
			this.gpExpert.Location = new System.Drawing.Point(640, 8);
			this.gpExpert.Name = "gpExpert";
			this.gpExpert.Size = new System.Drawing.Size(88, 184);
			this.gpExpert.TabIndex = 3;
			this.gpExpert.TabStop = false;
			this.gpExpert.Text = "Podmínky";
			// 
			// btnUpravPodminkuExp
			// 
			this.btnUpravPodminkuExp.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnUpravPodminkuExp.Location = new System.Drawing.Point(8, 48);
			this.btnUpravPodminkuExp.Name = "btnUpravPodminkuExp";
			this.btnUpravPodminkuExp.TabIndex = 3;
			this.btnUpravPodminkuExp.Text = "Upravit...";
			this.btnUpravPodminkuExp.Click += new System.EventHandler(this.btnUpravPodminkuExp_Click);
			// 
			// btnPridejPodminkuExp
			// 
			this.btnPridejPodminkuExp.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnPridejPodminkuExp.Location = new System.Drawing.Point(8, 20);
			this.btnPridejPodminkuExp.Name = "btnPridejPodminkuExp";
			this.btnPridejPodminkuExp.TabIndex = 1;
			this.btnPridejPodminkuExp.Text = "Přidat...";
			this.btnPridejPodminkuExp.Click += new System.EventHandler(this.btnPridejPodminkuExp_Click);
			// 
			// btnOdeberPodminkyExp
			// 
			this.btnOdeberPodminkyExp.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnOdeberPodminkyExp.Location = new System.Drawing.Point(8, 76);
			this.btnOdeberPodminkyExp.Name = "btnOdeberPodminkyExp";
			this.btnOdeberPodminkyExp.TabIndex = 2;
			this.btnOdeberPodminkyExp.Text = "Odebrat";
			this.btnOdeberPodminkyExp.Click += new System.EventHandler(this.btnOdeberPodminkyExp_Click);
			// 
			// eP_Sol_Exp
			// 
			this.eP_Sol_Exp.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.eP_Sol_Exp.Appearance = EPSLook.SystemClasic;
			this.eP_Sol_Exp.Location = new System.Drawing.Point(4, 4);
			this.eP_Sol_Exp.Name = "eP_Sol_Exp";
			this.eP_Sol_Exp.Size = new System.Drawing.Size(628, 188);
			this.eP_Sol_Exp.TabIndex = 0;
			// 
			// lblNazev
			// 
			this.lblNazev.Location = new System.Drawing.Point(16, 66);
			this.lblNazev.Name = "lblNazev";
			this.lblNazev.Size = new System.Drawing.Size(39, 16);
			this.lblNazev.TabIndex = 1;
			this.lblNazev.Text = "Název:";
			// 
			// lblVyraz
			// 
			this.lblVyraz.Location = new System.Drawing.Point(16, 26);
			this.lblVyraz.Name = "lblVyraz";
			this.lblVyraz.Size = new System.Drawing.Size(36, 16);
			this.lblVyraz.TabIndex = 1;
			this.lblVyraz.Text = "Výraz:";
			// 
			// txtFilter
			// 
			this.txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtFilter.Location = new System.Drawing.Point(64, 26);
			this.txtFilter.Multiline = true;
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.ReadOnly = true;
			this.txtFilter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtFilter.Size = new System.Drawing.Size(680, 40);
			this.txtFilter.TabIndex = 0;
			this.txtFilter.Text = "";
			// 
			// rbtAnd
			// 
			this.rbtAnd.CYVETOChecked = true;
			this.rbtAnd.Location = new System.Drawing.Point(64, 8);
			this.rbtAnd.Name = "rbtAnd";
			this.rbtAnd.Size = new System.Drawing.Size(120, 14);
			this.rbtAnd.TabIndex = 3;
			this.rbtAnd.TabStop = true;
			this.rbtAnd.Text = "A zároveň (AND)";
			// 
			// rbtOr
			// 
			this.rbtOr.Location = new System.Drawing.Point(192, 8);
			this.rbtOr.Name = "rbtOr";
			this.rbtOr.Size = new System.Drawing.Size(120, 14);
			this.rbtOr.TabIndex = 4;
			this.rbtOr.Text = "Nebo (OR)";
			// 
			// frmFilterProGrid
			// 
			this.Controls.Add(this.panelSProperty);
			this.NadpisNadForm = "Výběrové podmínky";
			this.Name = "frmFilterProGrid";
			this.Size = new System.Drawing.Size(752, 344);
			this.Load += new System.EventHandler(this.frmFilterProGrid_Load);
			this.Controls.SetChildIndex(this.DolniPanel, 0);
			this.Controls.SetChildIndex(this.HorniPanel, 0);
			this.Controls.SetChildIndex(this.panelSProperty, 0);
			this.DolniPanel.ResumeLayout(false);
			this.HorniPanel.ResumeLayout(false);
			this.panelSProperty.ResumeLayout(false);
			this.tabFilter.ResumeLayout(false);
			this.tpgKriteria.ResumeLayout(false);
			this.tpgExpert.ResumeLayout(false);
			this.gpExpert.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Event handlers



		private void getFocus(object sender, EventArgs e)
		{
		}
		private void lostFocus(object sender, EventArgs e)
		{
		}

		#endregion

        


	}
}
