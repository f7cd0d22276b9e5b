/*
 * Runs a saved or edited filter and manages the saved criteria list shown in the criteria grid.
 * spustit first applies the selected grid row when the criteria tab is active. It then lets
 * controls on the detail and simple tabs push extra parameters. It can count matching records
 * through a separate data source that uses a count select, and asks the user to confirm when the
 * count is above the form's maximum or is zero; if nothing stops it, it hides the form and closes
 * it with OK. The grid is backed by a DataTable keyed by name, which naplnGrid creates and
 * fillGridDataTable refills from seznamKriterii. Saving, deleting, importing and the implicit flag
 * change seznamKriterii and then refill the grid or write it with SaveAllToXML.
 * nastavFilterPodleDR copies a row into txtFilter, txtNazev, filterDB and the logic operator, and
 * into predanaDefinice when asked, so later steps read the selected criterion from those fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.Remoting;
using System.Windows.Forms;

namespace CYVETO.WinControls.Filter
{
	partial class frmFilterProGrid
	{
        #region Metody
        /// <summary>
        /// Runs only the counting and confirmation part for a main list whose definition reads from
        /// SQL Server; a sub-list filter, or a definition that does not read from SQL Server, goes
        /// straight to closing. Each early return sets DialogResult to None, so a modal form stays
        /// open. Any exception reaches the outer catch and is reported, and the finally block
        /// clears the working title on every path.
        /// </summary>
        private void spustit()
        {
			try
			{
				// Shows a working title while the criterion is prepared; the finally block at the
				// end resets it with null.
				this.NastavWorkingNadpisOkna("probíhá výběr dat...");

				tablaUzNaplnena=false;
				if (!filterProPodSeznam)
				{
					if (this.predanaDefinice.ReadFromSQLServer)
					{
						// Counting stays on by default; only a criterion found in seznamKriterii
						// with a false IsCounts flag can turn it off.
						bool BylPocetPodminekMensiNezXSpusteni = true;
						DataRow _currentRow=null;

						if (this.tabFilter.SelectedTab==tpgKriteria)
						{
							// Running from the criteria tab needs a current grid row; the message
							// exception goes to the outer catch, which reports it to the user.
							if (grid.CurrentDataRow == null) throw new CYVETO.MileRio.Exceptions.OnlyMessageBoxException("Nejprve vyberte kriterium, které chcete spustit.");


							int x = -1;
							try
							{
								// FindIndex can throw when the name is not in the list. That
								// specific message is tolerated and leaves x at -1, while any
								// other exception is rethrown.
								x = this.seznamKriterii.FindIndex(this.txtNazev.Text.Trim());
							}
							catch (Exception exc)
							{
								if (exc.Message.IndexOf("v seznamu filtru nenalezen") == -1) throw exc;
							}

							// With x at -1 (name not found), the default of counting is kept.
							if (x != -1) BylPocetPodminekMensiNezXSpusteni = Convert.ToBoolean(this.seznamKriterii.IsCounts[x]);

							_currentRow = grid.CurrentDataRow;
							
							if (_currentRow != null)
							{
								// Passes true, so predanaDefinice receives the row's expression,
								// name and operator before the count is built from it.
								this.nastavFilterPodleDR(_currentRow, true);
								string LoadDefined = _currentRow["nazvyPodseznamu"].ToString();
								// Only rows that name sub-lists rebuild them. Redrawing is
								// switched off and editclick is set for the duration, and the
								// finally block restores both even when rozeberVyraz fails.
								if (LoadDefined != null && LoadDefined.Length > 0)
								{
									try
									{
										// Sets poTabChangeNastavVyskuOkna, which cmdEdit_Click
										// also checks before it calls nastavVyskuOkna.
										if (pannaDetailFiltr) poTabChangeNastavVyskuOkna = true;

										editclick = true;
										vypniPrekreslovani("tpgKriteria", true, "Probíhá vytváření a nastavování podseznamů...", false);
										rozeberVyraz("tpgDetail", "tpgKriteria", true);
									}
									catch (System.Exception)
									{
										throw;
									}
									finally
									{
										editclick = false;
										vypniPrekreslovani("tpgKriteria", false);

									}

								}
							}
						}

						// Has to run before the count, because the count clones
						// predanaDefinice.AdditionalParms and needs the parameters that the tab
						// controls add.
						this.sestavAdditionalFiltrPredNactenim();

						// NoCount skips the count and both prompts, so the form closes without
						// asking.
						if (BylPocetPodminekMensiNezXSpusteni && !NoCount)
						{
							this.NastavWorkingNadpisOkna("probíhá zjišťování počtu záznamů...");
							// Starts at 1, so a failed count that is only reported never triggers
							// the zero-record prompt, and it triggers the too-many prompt only
							// when the maximum is below 1.
							int pocet = 1;
                            try
                            {
                                // Builds a fresh data source of the same runtime type as the
                                // list's loader, using its SQL object name and the current session
                                // ID, so the count does not reuse the list's own loader.
                                CYVETO.MileRio.IDataSource als_load = (CYVETO.MileRio.IDataSource)Activator.CreateInstance(seznamSCudly.ObjektProLoad.GetType(), new object[] { seznamSCudly.ObjektProLoad.SQLObjectName, CYVETO.MileRio.Session.Current.ID });
                                als_load.PermanentConnection = false;
                                Hashtable adparms = new Hashtable();
                                adparms = als_load.AdditionalParms;
                                // The parameters come from a clone of the definition's table, so
                                // removing and replacing "select" below does not change
                                // predanaDefinice.
                                adparms = (Hashtable)this.predanaDefinice.AdditionalParms.Clone();
                                //substituce selectu
                                if (adparms.Contains("select"))
                                    adparms.Remove("select");

                                // With the select replaced, the source returns one row with a
                                // single column named pocet.
                                adparms.Add("select", "select count(*) as pocet");

                                //keysy přidané v editformu
                                als_load.SessionId = CYVETO.MileRio.Session.Current.ID;
                                als_load.AdditionalParms = adparms;

                                string uplnyWhere = null;
                                // A non-empty AkceptTestWhere takes precedence over the where
                                // clause assembled from the simple, detail and history filters.
                                if (!string.IsNullOrEmpty(this.AkceptTestWhere))
                                {
                                    uplnyWhere = this.AkceptTestWhere;
                                }
                                else
                                {
                                    uplnyWhere = this.vratSqlWhereSimplDetailHist();
                                }

                                // Doubles every pair of single quotes: x = ''a'' becomes x =
                                // ''''a''''.
                                als_load.Where = uplnyWhere.Replace("''", "''''");
                                this.pridejParametryPodSeznamu(als_load);
                                DataTable pocetTab = null;
                                try
                                {
                                    pocetTab = als_load.LoadTable(null);

                                    if (pocetTab != null)
                                    {
                                        // Reads the first row only. An empty result table throws
                                        // here, and that exception is reported by the general
                                        // catch below.
                                        pocet = Convert.ToInt32(pocetTab.Rows[0]["pocet"]);
                                    }
                                    else
                                    {
                                        throw new Exception("Procedura vraci null");
                                    }
                                }
                                catch (RemotingException ex)
                                {
                                    // A remoting error whose message contains "requested service
                                    // not found" is swallowed silently; any other remoting error
                                    // is reported. In both cases pocet stays 1.
                                    if (ex.Message.ToLower().IndexOf("requested service not found") == -1)
                                        CYVETO.MileRio.CYVETOErrors.UserErrors(ex, CYVETO.MileRio.Session.Current.ID, CYVETO.MileRio.Session.Current.LoginName);
                                }
                                catch (System.Exception ee)
                                {
                                    // Other failures are reported, and the last argument tells
                                    // whether the where text is longer than 7000 characters.
                                    // DialogResult None keeps the form open while the code
                                    // continues with pocet still 1.
                                    CYVETO.MileRio.CYVETOErrors.UserErrors(ee, CYVETO.MileRio.Session.Current.ID, CYVETO.MileRio.Session.Current.LoginName, null, true, 0, true, false, (als_load.Where.Length > 7000));
                                    this.Thisform.DialogResult = System.Windows.Forms.DialogResult.None;
                                }


                            }
                            catch (System.Exception)
                            {
                                throw;
                            }
                            finally
                            {
                                // Restores the general working title after the count, whether it
                                // succeeded or not.
                                this.NastavWorkingNadpisOkna("probíhá výběr dat...");

                            }


							// Example: with thisFormMaxRecordCount at 5000 and a count of 12000,
							// the user must confirm before the data is loaded.
							if (pocet > this.thisFormMaxRecordCount)
							{

								// Counts the sub-list where objects; together with filterDB, this
								// decides whether the user entered any criteria at all.
								int vSeCZ = 0;
								CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere[] cc = this.getAvSeznamySCudlyWhere(true, null);
								if (cc != null) vSeCZ = cc.Length;

								// With no expression and no sub-list conditions, the warning says
								// that every record will be loaded and shows the total count.
								if ((this.filterDB == null || this.filterDB.Length < 1) && (vSeCZ == 0))
								{
									// When a memory test is defined, the prompt is skipped and
									// everything loads without asking.
									if (!CYVETO.MileRio.MemoryTestLauncher.IsMemoryTestDefined)
										if (System.Windows.Forms.DialogResult.OK != CYVETO.WinControls.Basic.AvMessageBox.Show("Nebyla zadána žádná kriteria, opravdu chcete načíst všechny záznamy?\n\nPočet všech záznamů: " + pocet.ToString(), "Výběr z databáze", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
										{
											this.Thisform.DialogResult = System.Windows.Forms.DialogResult.None;
                                            this.NastavWorkingNadpisOkna(null);
											return;
										}
								}
								else
								{
									// Without Vyber the dialog offers OK and Cancel. With Vyber it
									// offers Yes, No and Cancel: No sets the form's result to
									// Cancel and returns, while Cancel only keeps the form open.
									if (!predanaDefinice.Vyber)
									{
										if (System.Windows.Forms.DialogResult.OK != CYVETO.WinControls.Basic.AvMessageBoxDetail.Show(
											"Tento výběr vrací příliš velké množství dat.\nChcete ho přesto použít?"
											+ "\n\nNázev výběr: \"" + this.txtNazev.Text + "\""
											+ "\nPočet záznamů: " + pocet.ToString()
											, NadpisNadForm
											, MessageBoxButtons.OKCancel
											, MessageBoxDefaultButton.Button1
											, true
											, this.txtFilter.Text, "Výběrová kritéria: ", false))
										{
											this.Thisform.DialogResult = System.Windows.Forms.DialogResult.None;
                                            this.NastavWorkingNadpisOkna(null);
											return;
										}
									}
									else
									{
										DialogResult dr = CYVETO.WinControls.Basic.AvMessageBoxDetail.Show(
											"Tento výběr vrací příliš velké množství dat.\nChcete ho přesto použít?"
											+ "\n\nNázev výběru: \"" + this.txtNazev.Text + "\""
											+ "\nPočet záznamů: " + pocet.ToString()
											, NadpisNadForm
											, MessageBoxButtons.YesNoCancel
											, MessageBoxDefaultButton.Button1
											, true
											, this.txtFilter.Text, "Výběrová kritéria: ", false);

										if (System.Windows.Forms.DialogResult.Yes != dr)
										{
											if (System.Windows.Forms.DialogResult.Cancel == dr)
											{
												this.Thisform.DialogResult = System.Windows.Forms.DialogResult.None;
                                                this.NastavWorkingNadpisOkna(null);
												return;
											}
											else
											{
												// DialogResult Cancel closes a modal form without
												// running the selection.
												this.Thisform.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                                this.NastavWorkingNadpisOkna(null);
                                                return;
											}
										}
									}
								}
							}
							else if (pocet == 0)
							{
								// The zero-record case follows the same pattern as the too-many
								// case, with the same split between OK/Cancel and Yes/No/Cancel.
								if (!predanaDefinice.Vyber)
								{
									if (System.Windows.Forms.DialogResult.OK != CYVETO.WinControls.Basic.AvMessageBoxDetail.Show(
										"Tento výběr nevrací žádné záznamy.\nChcete ho přesto použít?"
										+ "\n\nNázev výběru: \"" + this.txtNazev.Text + "\""
										+ "\nPočet záznamů: " + pocet.ToString()
											, NadpisNadForm
										, MessageBoxButtons.OKCancel
										, MessageBoxDefaultButton.Button1
										, true
										, this.txtFilter.Text, "Výběrová kritéria: ", false))
									{

										this.Thisform.DialogResult = System.Windows.Forms.DialogResult.None;
                                        this.NastavWorkingNadpisOkna(null);
										return;
									}
								}
								else
								{
									DialogResult dr = CYVETO.WinControls.Basic.AvMessageBoxDetail.Show(
										"Tento výběr nevrací žádné záznamy.\nChcete ho přesto použít?"
										+ "\n\nNázev výběru: \"" + this.txtNazev.Text + "\""
										+ "\nPočet záznamů: " + pocet.ToString()
										, NadpisNadForm
										, MessageBoxButtons.YesNoCancel
										, MessageBoxDefaultButton.Button1
										, true
										, this.txtFilter.Text, "Výběrová kritéria: ", false);



									if (System.Windows.Forms.DialogResult.Yes != dr)
									{
										if (System.Windows.Forms.DialogResult.Cancel == dr)
										{
											this.Thisform.DialogResult = System.Windows.Forms.DialogResult.None;
                                            this.NastavWorkingNadpisOkna(null);
											return;
										}
										else
										{
											this.Thisform.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                            this.NastavWorkingNadpisOkna(null);
                                            return;
										}
									}
								}
							}
						}
					}
				}
				// During an accept test the form is left open, so only the parameter building,
				// count and prompts take effect.
				if (string.IsNullOrEmpty(this.AkceptTestWhere))
				{

					if (this.Thisform != null)
					{
						// Moves the form out of view before it closes, at its own size plus 50
						// pixels off-screen; for example, a height of 400 gives Top -450.
						this.Thisform.Top = -50 - this.Thisform.Height;
						this.Thisform.Left = -50 - this.Thisform.Width;

						this.Thisform.DialogResult = System.Windows.Forms.DialogResult.OK;
						this.Thisform.Close();
					}
				}

                // Processes pending window messages after the form is closed or left open.
                CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
			}
			catch (Exception exc)
			{
				CYVETO.MileRio.CYVETOErrors.UserErrors(exc);
			}
            finally
            {
                NastavWorkingNadpisOkna(null);

            }
        }

        /// <summary>
        /// Public entry point for running the filter from outside. Whether the form closes
        /// afterwards depends on AkceptTestWhere being empty.
        /// </summary>
        public void SpustAkceptTest()
        {
            this.spustit();
        }

        /// <summary>
        /// For each direct child of the detail tab and then of the simple tab that implements
        /// IWhereAbleControlAdditional, builds its complete filter. If the control's ModAddParams
        /// is true, it lets the control change predanaDefinice.AdditionalParms by ref and stores
        /// the result back. The cast assumes such a control also implements IWhereAbleControl; if
        /// it does not, the cast fails and is reported. Errors are reported and not rethrown, so
        /// spustit continues with whatever parameters were added.
        /// </summary>
        private void sestavAdditionalFiltrPredNactenim()
        {
            System.Collections.Hashtable addparms = null;
            try
            {

                foreach (System.Windows.Forms.Control c in this.tpgDetail.Controls)
                {
                    if (c != null && c is CYVETO.WinControls.Interfaces.IWhereAbleControlAdditional)
                    {
                        ((CYVETO.WinControls.Interfaces.IWhereAbleControlAdditional)c).SestavKompletniFiltr();

                        if (((CYVETO.WinControls.Interfaces.IWhereAbleControl)c).ModAddParams == true)
                        {
                            addparms = this.predanaDefinice.AdditionalParms;
                            ((CYVETO.WinControls.Interfaces.IWhereAbleControl)c).PridejAddParams(ref addparms, false);
                            this.predanaDefinice.AdditionalParms = addparms;
                        }
                    }
                }

                foreach (System.Windows.Forms.Control c in this.tpgSimple.Controls)
                {
                    if (c != null && c is CYVETO.WinControls.Interfaces.IWhereAbleControlAdditional)
                    {
                        ((CYVETO.WinControls.Interfaces.IWhereAbleControlAdditional)c).SestavKompletniFiltr();

                        if (((CYVETO.WinControls.Interfaces.IWhereAbleControl)c).ModAddParams == true)
                        {
                            addparms = this.predanaDefinice.AdditionalParms;
                            ((CYVETO.WinControls.Interfaces.IWhereAbleControl)c).PridejAddParams(ref addparms, false);
                            this.predanaDefinice.AdditionalParms = addparms;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CYVETO.MileRio.CYVETOErrors.UserErrors(exc);
            }
        }



        /// <summary>
        /// Saves the criterion and then runs it. spustit runs even if the save was cancelled or
        /// failed, because cmdAddSimple_Click handles its own errors.
        /// </summary>
        private void cmdAddOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.cmdAddSimple_Click(sender, e);
                this.spustit();
            }
            catch (Exception exc)
            {
                CYVETO.MileRio.CYVETOErrors.UserErrors(exc);
            }
        }

        /// <summary>
        /// Stores the current filter under the name in txtNazev, either overwriting an entry with
        /// the same trimmed name or adding a new one after confirmation. The local result code then
        /// drives the grid refresh and the message shown to the user.
        /// </summary>
        private void cmdAddSimple_Click(object sender, System.EventArgs e)
        {
            try
            {
                string filter = "";
                string strSQLpom = "";
                string logicOperator = "";

                // In expert mode 2 the stored text is the expert editor's string with the operator
                // "-". Otherwise it is filterDB with the form's own logic operator.
                if (this.expertMode == 2)
                {
                    filter = this.eP_Sol_Exp.SaveToString();
                    logicOperator = "-";
                }
                else
                {
					// When filterDB already contains the history separator, the history editor's
					// string is appended after another separator, so the stored text has three
					// parts.
					if (this.filterDB != null && this.filterDB.IndexOf(OddelovacHistWheru) > -1)
						filter = this.filterDB + OddelovacHistWheru + this.eP_Sol_Hist.SaveToString();
					else
						filter = this.filterDB;
                    logicOperator = this.GetLogicOperator();
                }


                int vysledek = 0;
                //výsledek uložení kritéria: 0 -> nic, 1 -> uloženo, 2 -> chyba, 3 -> zrušeno uživatelem
                for (int i = 0; i < seznamKriterii.Nazvy.Count; i++)
                {
                    // A trimmed name match asks to overwrite and keeps that entry's existing
                    // implicit and count flags.
                    if (this.txtNazev.Text.Trim() == seznamKriterii.Nazvy[i].ToString().Trim())
                    {
                        if (System.Windows.Forms.DialogResult.OK == CYVETO.WinControls.Basic.AvMessageBoxDetail.Show(
                            "Opravdu si přejete přepsat tento výběr?"
                            + "\n\nNázev výběru: \"" + this.txtNazev.Text + "\""
                            , NadpisNadForm
                            , MessageBoxButtons.OKCancel
                            , MessageBoxDefaultButton.Button1
                            , true
                            , this.txtFilter.Text, "Nová výběrová kritéria: ", false))
                        {
							if (this.seznamKriterii.UlozFilter(txtNazev.Text.Trim(), filter, strSQLpom + this.txtFilter.Text, seznamKriterii.IsDefaults[i].ToString(), this.predanaDefinice.UID, logicOperator, seznamKriterii.IsCounts[i].ToString(), this.getAvSeznamySCudlyWhere(true, null))) vysledek = 1;
							else vysledek = 2;
						}
						else vysledek = 3;
					}
                }

                // A new criterion is saved with implicit set to "False" and counting set to
                // "True".
                if (vysledek == 0)
                {
					if (System.Windows.Forms.DialogResult.OK == CYVETO.WinControls.Basic.AvMessageBoxDetail.Show(
						"Opravdu si přejete přidat do výběrových kritérií tento výběr?"
						+ "\n\nNázev výběru: \"" + this.txtNazev.Text + "\""
						, NadpisNadForm
						, MessageBoxButtons.OKCancel
						, MessageBoxDefaultButton.Button1
						, true
						, this.txtFilter.Text, "Výběrová kritéria: ", false))
					{

						if (this.seznamKriterii.UlozFilter(txtNazev.Text.Trim(), filter, strSQLpom + this.txtFilter.Text, "False", this.predanaDefinice.UID, logicOperator, "True", this.getAvSeznamySCudlyWhere(true, null))) vysledek = 1;
                    		else vysledek = 2;
					}
					else vysledek = 3;

				}

                // After a successful save, the menu item that raised the event is disabled. The
                // sender is cast to AvMenuItem, so both callers must pass such an item.
                if (vysledek == 1)
                {
                    ((CYVETO.WinControls.Basic.AvMenuItem)sender).Enabled = false;
					this.btnUloz.RefreshMenu();
					// Clears the editing marker of whichever tab is active, so that tab no longer
					// counts as editing a saved criterion.
					if (this.tabFilter.SelectedTab == this.tpgSimple)
						this.editingSimpleFilter = "";
					else
						this.editingDetailFilter = "";
                    // Reloads the grid from seznamKriterii and selects the saved name.
                    fillGridDataTable(txtNazev.Text.Trim());
					this.tpgKriteria.Focus();
					this.tabFilter.SelectedTab = this.tpgKriteria;
                    CYVETO.WinControls.Basic.AvMessageBox.Show("Výběrová kritéria byla uložena.", this.NadpisNadForm, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if (vysledek == 2) CYVETO.WinControls.Basic.AvMessageBox.Show("Uložení výběrových kritérií selhalo!", this.NadpisNadForm, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                CYVETO.MileRio.CYVETOErrors.UserErrors(exc);
            }
        }

        private void selectGridRow(string name) {
			// Selects rows by the "name" column, which is the table's primary key.
			grid.SelectRows("name", name);
        }

        /// <summary>
        /// Maps a stored operator to its display text. " and " and " or " get labels, "-" and "--"
        /// map to themselves, and anything else, including an empty string, gives "".
        /// </summary>
        private string getCZLogicOperator(string op)
        {
            string operatorCZ = "";
            switch (op)
            {
                case " and ": operatorCZ = "A zároveň (AND)"; break;
                case " or ": operatorCZ = "Nebo (OR)"; break;
                case "-": operatorCZ = "-"; break;
                case "--": operatorCZ = "--"; break;
            }
            return operatorCZ;
        }

        private void naplnGrid() {
			// The "criteria" table holds one row per saved criterion. Passing true to
			// Constraints.Add makes "name" the primary key, so adding a duplicate name throws a
			// ConstraintException in fillGridDataTable.
			var tablica = new DataTable("criteria");
            tablica.Columns.Add("name", typeof(string));
            tablica.Columns.Add("criteria", typeof(string));
            tablica.Columns.Add("criteriaCZ", typeof(string));
            tablica.Columns.Add("vyrazyPodseznamu", typeof(string));
            tablica.Columns.Add("nazvyPodseznamu", typeof(string));
            tablica.Columns.Add("logicOperator", typeof(string));
            tablica.Columns.Add("logicOperatorCZ", typeof(string));
            tablica.Columns.Add("implicit", typeof(bool));
            tablica.Columns.Add("count", typeof(bool));
            tablica.Constraints.Add("PK", tablica.Columns["name"], true);

            tablica.Columns["name"].AllowDBNull = false;
            tablica.Columns["logicOperator"].AllowDBNull = false;
            tablica.Columns["logicOperatorCZ"].AllowDBNull = false;

            grid.SetDataTable(tablica);

            // Null means the first row is selected if the list is not empty.
            fillGridDataTable(null);
        }

        /// <summary>
        /// Rebuilds every grid row from the parallel lists in seznamKriterii, which are all read at
        /// the same index. It fills in missing display text, drops entries whose names are
        /// duplicates, and saves the list once if anything changed. At the end it selects a row and
        /// syncs the form fields.
        /// </summary>
        private void fillGridDataTable(string selectName)
        {
            DataTable tablica = grid.GetDataTable();
            tablica.Clear();
            DataRow radek;
            bool ulozit = false;
            string vyraz = "";
            string vyrazCZ = null;
            string logicOperator = "";
            //názvy kritérií, která se nepodařilo přidat do tabulky
            string[] duplicitni = new string[seznamKriterii.Nazvy.Count];

            for (int i = 0; i < seznamKriterii.Nazvy.Count; i++)
            {
                radek = tablica.NewRow();
                radek["name"] = seznamKriterii.Nazvy[i].ToString();
                vyraz = seznamKriterii.Vyrazy[i].ToString();
                radek["criteria"] = vyraz;
                radek["vyrazyPodseznamu"] = seznamKriterii.VyrazyPodseznamu[i].ToString();
                radek["nazvyPodseznamu"] = seznamKriterii.NazvyPodseznamu[i].ToString();

                logicOperator = seznamKriterii.LogicOperators[i].ToString();
                // An empty stored operator is treated as " and ", both in the grid and when the
                // display text is built.
                if (logicOperator == "") logicOperator = " and ";

                vyrazCZ = seznamKriterii.CeleCSVyrazy[i].ToString();
                // Missing display text is built from the expression and the column metadata,
                // cached back into seznamKriterii, and marks the list for saving.
                if (vyrazCZ == null || vyrazCZ == "")
                {
                    CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere[] cc = this.getAvSeznamySCudlyWhereCriteria(true, radek, null, null);
                    vyrazCZ = FilterSluzby.VratCSSynataxi(vyraz, this.predanaDefinice.ColumnNames, this.predanaDefinice.Names, this.predanaDefinice.Types, cc, logicOperator);
                    seznamKriterii.CeleCSVyrazy[i] = vyrazCZ;
                    ulozit = true;
                }

                radek["criteriaCZ"] = vyrazCZ;
                radek["logicOperator"] = logicOperator;
                radek["logicOperatorCZ"] = getCZLogicOperator(logicOperator);
                radek["implicit"] = Convert.ToBoolean(seznamKriterii.IsDefaults[i]);
                radek["count"] = Convert.ToBoolean(seznamKriterii.IsCounts[i]);

                try
                {
                    tablica.Rows.Add(radek);
                }
                catch (ConstraintException exc)
                {
                    // The duplicate row is left out of the table and the error is reported; its
                    // name is queued for deletion from the list after the loop.
                    duplicitni[i] = seznamKriterii.Nazvy[i].ToString();
                    CYVETO.MileRio.CYVETOErrors.UserErrors(exc, CYVETO.MileRio.Session.Current.ID, CYVETO.MileRio.Session.Current.LoginName);
                }
            }

            foreach (string nazev in duplicitni)
            {
                if (!string.IsNullOrEmpty(nazev))
                {
                    // Deletes by name from the stored list; the row for the first occurrence of
                    // that name is already in the table.
                    this.seznamKriterii.SmazFilter(nazev, this.predanaDefinice.UID);
                    ulozit = true;
                }
            }

            // Writes the list only once, after all display texts and deletions are done.
            if (ulozit) this.seznamKriterii.SaveAllToXML(this.predanaDefinice.UID);

            // A named selection wins; otherwise the first row becomes current when one exists.
            if (selectName != null)
                selectGridRow(selectName);
            else if (tablica.Rows.Count > 0)
                grid.CurrentRowNumber = 0;

            // Passes false, so only the form fields follow the current row and predanaDefinice is
            // left unchanged.
            grid_SynchronizeEvent(null, grid.CurrentDataRow);
        }

        /// <summary>
        /// Edits to the implicit or count check boxes are routed to their handlers, which use the
        /// current row; other columns are ignored.
        /// </summary>
        private void grid_ColumnValueChanged(object sender, CYVETO.WinControls.Custom.AvCellValueChangedEventArgs2 e)
        {
            DataRow dr = grid.CurrentDataRow;
            if (dr == null)
            {
                CYVETO.WinControls.Basic.AvMessageBox.Show("Nebyl označen žádný výběr!", this.NadpisNadForm, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (e.FieldName == "implicit")
                {
                    this.cmdImplicitni_Click(null, null);
                }
                if (e.FieldName == "count")
                {
                    this.cmdCount_Click(null, null);
                }
            }
        }

		private void grid_SynchronizeEvent(string id, DataRow dr)
		{
            this.nastavFilterPodleDR(dr, false);
		}

        /// <summary>
        /// Creates the import and export buttons on the criteria tab once. The null check on
        /// btnImport prevents a second pair of buttons and a second set of click handlers.
        /// </summary>
        private void inicializujBtnExportImport()
        {
            try
            {
                if (btnImport == null)
                {
                    btnImport = new CYVETO.WinControls.Basic.AvButton();
                    btnImport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                    btnImport.Location = new System.Drawing.Point(664, 66);
                    btnImport.Name = "btnImport";
                    btnImport.TabIndex = 3;
                    btnImport.Text = "Importovat";
                    btnImport.Click += new System.EventHandler(this.btnImport_Click);
                    tpgKriteria.Controls.Add(btnImport);

                    btnExport = new CYVETO.WinControls.Basic.AvButton();
                    btnExport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                    btnExport.Location = new System.Drawing.Point(664, 90);
                    btnExport.Name = "btnExport";
                    btnExport.TabIndex = 4;
                    btnExport.Text = "Exportovat";
                    btnExport.Click += new System.EventHandler(this.btnExport_Click);
                    tpgKriteria.Controls.Add(btnExport);
                }
            }
            catch (System.Exception exc)
            {
                CYVETO.MileRio.CYVETOErrors.UserErrors(exc);
            }
        }

        private void btnImport_Click(object sender, System.EventArgs e)
        {
            // Passes prenacistGridSKrit as the callback, so the grid is reloaded after criteria
            // are imported.
            CYVETO.WinControls.Filter.frmImportKriterii.ImportujKriteria(this.predanaDefinice.UID, prenacistGridSKrit);
        }

        private void prenacistGridSKrit()
        {
            // Reloads the list from storage before refilling the grid, then clears the selection
            // left by the refill.
            this.seznamKriterii.NaplnSeznam(this.predanaDefinice.UID);
            this.fillGridDataTable(null);
            this.grid.ClearSelection();
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            // Collects the names of the selected rows; with no selection, vybrane stays null when
            // handed to the export.
            var v = grid.GetSelectedRows();
            string[] vybrane = null;
            if (v != null && v.Rows.Count > 0)
            {
                vybrane = new string[v.Rows.Count];
                var i = 0;
                foreach(DataRow vr in v.Rows)
                {
                    vybrane[i] = vr["name"].ToString();
                    i++;
                }
            }

            frmImportKriterii.ExportujKriteria(vybrane, this.seznamKriterii, this.predanaDefinice.UID, this.seznamSCudly.NazevNadrizAgendy);
        }


        /// <summary>
        /// Deletes the selected criteria after one confirmation: a detailed dialog for one row and
        /// a plain one for several.
        /// </summary>
        private void cmdZrus_Click(object sender, System.EventArgs e)
        {
            DataTable dt = grid.GetSelectedRows();
            if (dt != null && dt.Rows.Count > 0)
            {
                bool smazat = false;
                if (dt.Rows.Count == 1)
                {
                    if (System.Windows.Forms.DialogResult.Yes == CYVETO.WinControls.Basic.AvMessageBoxDetail.Show(
                        "Opravdu si přejete smazat tento výběr?"
                        + "\n\nNázev výběru: \"" + dt.Rows[0]["name"].ToString() + "\"", NadpisNadForm, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1, false, this.txtFilter.Text, "Výbirová kritéria: ", false))
                        smazat = true;
                }
                else
                {
                    if (System.Windows.Forms.DialogResult.Yes == CYVETO.WinControls.Basic.AvMessageBox.Show("Opravdu si poejete smazat vybraná kriteria?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        smazat = true;
                }
                if (smazat)
                {
					// Names are copied first because the selected-rows table is separate from the
					// grid's data table, whose rows are removed below.
					ArrayList toDel = new ArrayList();
					foreach (DataRow row in dt.Rows)
                        toDel.Add(row["name"].ToString());

					dt = grid.GetDataTable();

					// When a row is removed, the index steps back by one so the row that moved
					// into its place is checked next. The matched name leaves toDel, so each name
					// is deleted once.
					for ( int i=0; i<dt.Rows.Count;i++)
					{
						foreach (object tname in toDel)
							if (dt.Rows[i]["name"].ToString() == tname.ToString())
							{
								this.seznamKriterii.SmazFilter(dt.Rows[i]["name"].ToString(), this.predanaDefinice.UID);
								this.grid.GetDataTable().Rows.Remove(dt.Rows[i]);
								i--;
								toDel.Remove(tname);
								break;
							}
					}
                }

            }
            else
                CYVETO.WinControls.Basic.AvMessageBox.Show("Nejprve vyberte kriteria, která chcete smazat.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Called whether or not anything was deleted, including when the user declines.
            this.textChanged(null, null);
        }

        /// <summary>
        /// Copies a grid row into the form's filter fields, and into predanaDefinice when
        /// nastavPredDef is true. A null row resets the fields to an empty filter, a default name
        /// and the " and " operator.
        /// </summary>
        private void nastavFilterPodleDR(DataRow dr, bool nastavPredDef)
        {
            string vyraz = "";
            string vyrazCZ = "";
            string nazev = "Vstupní výběr";

			string logicOper = " and ";

            if (dr != null)
            {
                vyraz = dr["criteria"].ToString();
                // Expressions marked EXPWHERE are stored in editor form. A history expression
                // keeps only its first two parts, and any other is converted by the expert editor.
                if (vyraz != null && vyraz.Length > 0 && vyraz.IndexOf("EXPWHERE") > -1)
				{
					//kontorla zda se jedna o hist vyraz
					if (vyraz.IndexOf(OddelovacHistWheru) > -1)
					{
						// The separator is replaced with character 17 so that a single-character
						// Split works. For example, a+sep+b+sep+c splits into a, b and c, and
						// vyraz becomes a+sep+b.
						string[] hist = dr["criteria"].ToString().Replace(OddelovacHistWheru, System.Convert.ToChar(17).ToString()).Split(System.Convert.ToChar(17));
						vyraz = hist[0] + OddelovacHistWheru + hist[1];
					}
					else
                    vyraz = this.eP_Sol_Exp.VratVyrazZeStringu(vyraz);
				}

                vyrazCZ = dr["criteriaCZ"].ToString();
                if (nastavPredDef) this.predanaDefinice.Vyraz = vyraz;

                nazev = dr["name"].ToString();
                if (nastavPredDef) this.predanaDefinice.Nazev = nazev;

                logicOper = dr["logicOperator"].ToString();

                // Missing display text is rebuilt with the sub-list conditions and cached in the
                // grid row only, not in seznamKriterii.
                if (vyrazCZ == null || vyrazCZ == "")
                {
					CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere[] cc = this.getAvSeznamySCudlyWhereCriteria(false, null, null, null);

					vyrazCZ = SestavCzFilterSimplDetailHist(vyraz, this.addParamVyraz, this.predanaDefinice, logicOper, cc);
                    dr["criteriaCZ"] = vyrazCZ;
                }
                if (nastavPredDef) this.predanaDefinice.LogicOperator = logicOper;
            }
            // The form fields are set on every call, including when dr is null.
            this.txtFilter.Text = vyrazCZ;
            this.txtNazev.Text = nazev.Trim();
            this.filterDB = vyraz;
            this.setLogicOperatorOnForm(logicOper);
        }



        /// <summary>
        /// Loads the current criterion into the editor that matches it: the expert tab, the history
        /// tab, or the simple or detail tab. Redrawing is switched off around the whole step, and
        /// the finally block always switches it back on.
        /// </summary>
        private void cmdEdit_Click(object sender, System.EventArgs e)
        {
            DataRow dr = grid.CurrentDataRow;
            int[] selected = grid.GetSelectedRowsNumbers();

            if (selected != null && dr != null)
            {
                // Keeps only the current row selected when several rows are selected.
                if (selected.Length > 1)
                {
                   int current = grid.CurrentRowNumber;
                    foreach (int i in selected)
                    {
                        if (i != current)
                            grid.UnselectRow(i);
                    }
                }

                try
                {
					// Both flags are captured before the criterion is loaded; they later decide
					// whether nastavVyskuOkna runs.
					bool tempSimplPanna = this.pannaDetailFiltr;
					bool tempDetailPanna = this.pannaSimpleFiltr;

					this.editclick = true;

					string txtPrekresli = "Probíhá nastavování filtru...";

					if (dr["nazvyPodseznamu"].ToString() != null && dr["nazvyPodseznamu"].ToString() != "")
					{
						txtPrekresli = "Probíhá vytváření a nastavování podseznamů...";
					}
					
					vypniPrekreslovani("tpgKriteria", true, txtPrekresli, false);

					this.nastavFilterPodleDR(dr, true);
					// Clears the editors after the row has been copied, so values from an earlier
					// criterion do not mix with this one.
					this.vymazHodnoty();

					string operator_ = dr["logicOperatorCZ"].ToString();
					switch (operator_)
					{
						// The operator display "-" marks an expert criterion, which opens only
						// when allowExpert is set.
						case "-":
							if (this.allowExpert)
							{
								this.expertMode = 2;
								this.HistMode = 1;
								if (dr["criteria"].ToString().StartsWith("EXPWHERE"))
								{
									this.eP_Sol_Exp.LoadFromString(dr["criteria"].ToString());
									this.eP_Sol_Exp.Renderuj();
									this.tabFilter.SelectedTab = this.tpgExpert;
								}
							}
							else
								CYVETO.WinControls.Basic.AvMessageBox.Show("Pokoušíte se upravit pokročilý filtr, ten je možné upravovat\r\npouze pokuď je zapnutá položka Pokročilý výběr ve filtrech\r\nv parametrech AvisMe", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
							break;
						default:
							// A criterion containing the history separator needs the history tab.
							// Its third part is loaded into the history editor, so an expression
							// with only one separator fails here and the error is reported.
							if (dr["criteria"].ToString().IndexOf(OddelovacHistWheru) > -1)
							{
								if (this.tpgHistorie != null)
								{
									this.expertMode = 1;
									this.HistMode = 2;

									string[] hist = dr["criteria"].ToString().Replace(OddelovacHistWheru, System.Convert.ToChar(17).ToString()).Split(System.Convert.ToChar(17));
									if (dr["criteria"].ToString().IndexOf("EXPWHERE") > -1)
									{
										this.eP_Sol_Hist.LoadFromString(hist[2]);
										this.eP_Sol_Hist.Renderuj();

										// The history tab is selected only when the first part is
										// empty, meaning the criterion has no ordinary conditions.
										if (hist[0] == "")
											this.tabFilter.SelectedTab = this.tpgHistorie;
									}
								}
								else
									CYVETO.WinControls.Basic.AvMessageBox.Show("Pokoušíte se upravit filtr dle historie, ten je možné upravovat\r\npouze pokud je zapnutá položka Vyhledávání dle historie\r\nv parametrech AvisMe", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							else
							{
								this.expertMode = 1;
								this.HistMode = 0;
							}
							// rozeberVyraz fills the editors and returns the tab it belongs to.
							// The tab is switched only when filterDB does not start with the
							// history separator.
							if (this.rozeberVyraz("tpgDetail", "tpgKriteria", true) == "tpgSimple")
							{
								this.ItemUlozEnabled = false;
								this.editingDetailFilter = "";
								this.editingSimpleFilter = this.predanaDefinice.Nazev;
								if (this.filterDB == null || !this.filterDB.StartsWith(OddelovacHistWheru)) this.tabFilter.SelectedTab = this.tpgSimple;

								this.editclick = false;
								if (tempDetailPanna || poTabChangeNastavVyskuOkna) nastavVyskuOkna();
							}
							else
							{
								this.ItemUlozEnabled = false;
								this.editingSimpleFilter = "";
								this.editingDetailFilter = this.predanaDefinice.Nazev;
								if (this.filterDB == null || !this.filterDB.StartsWith(OddelovacHistWheru)) this.tabFilter.SelectedTab = this.tpgDetail;
								this.editclick = false;
								if (tempSimplPanna || poTabChangeNastavVyskuOkna) nastavVyskuOkna();

							}
							break;
					}

					this.btnUloz.RefreshMenu();
                }
                catch (Exception exc)
                {
                    CYVETO.MileRio.CYVETOErrors.UserErrors(exc);
                }
				finally { this.vypniPrekreslovani("tpgKriteria", false); }
            }
            else
                CYVETO.WinControls.Basic.AvMessageBox.Show("Nejprve vyberte kriterium, které chcete upravit.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void cmdImplicitni_Click(object sender, System.EventArgs e)
        {
			// Guards against re-entry while the implicit flag is being changed, and the finally
			// block resets the guard on every exit.
			if (this.jsemInImplicitClick) return;
			try
			{
				if (!this.jsemInImplicitClick)
				{
					this.jsemInImplicitClick = true;

					DataRow dr = grid.CurrentDataRow;
					if (dr == null)
					{
						CYVETO.WinControls.Basic.AvMessageBox.Show("Nebyl označen žádný výběr!", this.NadpisNadForm, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					// Reads the row's current value, clears the flag on every row, then writes the
					// value back to this row. If the value is true, this row ends up as the only
					// implicit one; if it is false, no row is implicit.
					bool old = Convert.ToBoolean(dr["implicit"].ToString());

					setImplicitFalse();

					int ix = seznamKriterii.FindIndex(dr["name"].ToString());

					string prekonvertovanaHondota = Convert.ToString(old);
					seznamKriterii.IsDefaults[ix] = prekonvertovanaHondota;
					dr["implicit"] = old;

                    // Saves the whole list, because setImplicitFalse changed every entry.
                    seznamKriterii.SaveAllToXML(this.predanaDefinice.UID);

				}
			}
			finally
			{
				this.jsemInImplicitClick = false;
			}
        }

        /// <summary>
        /// Sets the implicit flag to false in every grid row and in the matching seznamKriterii
        /// entry, looked up by name. It does not save; the caller does.
        /// </summary>
        private void setImplicitFalse()
        {
            DataTable dt = grid.GetDataTable();
            int si=-1;
            foreach (DataRow row in dt.Rows)
            {
                si=this.seznamKriterii.FindIndex(row["name"].ToString());
                row["implicit"] = false;
                
                this.seznamKriterii.IsDefaults[si]="False";
            }
        }

        #endregion
    }
}
