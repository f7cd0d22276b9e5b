/*
 * Hosts the running agendas inside the main window and keeps the title and status bar current.
 * Each opened agenda gets an AvFramesSeznamDetail frame in panelProAgendy, stored in
 * tabulkaObjektu under the agenda ID plus "SD". ZapojAgenduDoObehu fills that frame in a fixed
 * order: list, then detail, then grid menu and the finishing step. SwitchTo either shows one frame
 * or, with Ctrl held, tiles several frames side by side. Periodic handlers, each throttled by its
 * own last-run timestamp, report the session to the server, save settings and refresh the
 * accounting period text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using CYVETO.AvisME.PodvojneUcetnictvi;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.Sys.Framework;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.WinControls;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.Client
{
	public partial class MainMdiContainer : AvForm, IMainMdiContainer, CYVETO.Prizpusobeni.IMainAppForm, IMemoryTestFormProAgendu, IFormProAgendu
	{
        /// <summary>
        /// Virtual, so a derived main form can report a different application name.
        /// </summary>
        public virtual string JmenoAplikace { get { return "Avis ME"; } }

		private void nastavVelikostAPoziciHodin()
		{
			try
			{
				if (this.aClock != null && this.pictureDoPozadi != null)
				{
					// The clock is two thirds of the picture's smaller side and at least 1 px;
					// e.g. a 300x450 picture gives a 200x200 clock at Top 50, Left 125.
					this.aClock.Height = Math.Max(1, Math.Min(this.pictureDoPozadi.Height, this.pictureDoPozadi.Width) * 2 / 3);
					this.aClock.Width = this.aClock.Height;

					this.aClock.Top = this.pictureDoPozadi.Height / 2 - this.aClock.Height / 2;
					this.aClock.Left = this.pictureDoPozadi.Width / 2 - this.aClock.Width / 2;
					this.pictureDoPozadi.Refresh();
				}
			}
			catch (Exception ex)
			{
				// Layout errors are reported with the session ID and login name, not rethrown.
				CYVETOErrors.UserErrors(ex, CYVETO.MileRio.Session.Current.ID, CYVETO.MileRio.Session.Current.LoginName);
			}
		}

		#region Realizace události od akativity uživatele v aplikaci

		private void zalogujPerformanceTips(object o, EventArgs e)
		{
			// Runs at most once per 30 minutes. The timestamp is set before the call, so a failing
			// upload is not retried until the next window.
			if ((DateTime.Now - posledniZalogujPerformanceTips).TotalMinutes > 30)
			{
				posledniZalogujPerformanceTips = DateTime.Now;
				List<cPerformanceTip> performanceTips = cPerformanceTip.GetSeznamTipuKUlozeni();
				cPerformanceTipSingle_Proxy.ZalogujPerformanceTipsDoDatabaze(CYVETO.MileRio.Session.Current.ID, performanceTips);
			}
		}

		public virtual void ActiveUserRevival(object o, EventArgs e)
		{
			// Throttled to once per 540 s. The timestamp is set before the other checks, so a run
			// skipped for lack of a database or session also waits the full interval.
			if ((DateTime.Now - this.lastActiveUserRevival).TotalSeconds > 9 * 60)
			{
				this.lastActiveUserRevival = DateTime.Now;
				

				// activeUserRevival_isRunning stops a second update from starting while one is
				// running; the finally block clears it.
				if (!Enviroment.BezimBezDatabaze && !Session.Current.ID.IsNull && !activeUserRevival_isRunning)
				{
					this.activeUserRevival_isRunning = true;
					try
					{
						{
							try
							{
								// Diagnostic logging happens only when LogujOdhlasovani is set.
								// The empty catch keeps a file error from stopping the server
								// update.
								if (Enviroment.LogujOdhlasovani)
								{
									string fileOut = Path.Combine(Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze), "odhlasovani_client.txt");
									File.AppendAllText(fileOut, string.Format("Begin ActiveUserRevival now: {0} | sessionid: {1} | MachineName: {2} | UserName: {3} | GetAppPath: {4} | CurrentDirectory: {5}\r\n", DateTime.Now, CYVETO.MileRio.Session.Current.ID.ToString(), Environment.MachineName, Environment.UserName, Enviroment.GetAppPath(), Environment.CurrentDirectory));
								}
							}
							catch { }


							try
							{
								// UpdateUser reports this session to the server and returns the
								// server time, which is then used to resync the displayed server
								// clock.
								DateTime dtNovyCasNaServeru = cActiveUsersSingl_Proxy.UpdateUser(CYVETO.MileRio.Session.Current.ID.ToGuid(),
																			 CYVETO.MileRio.Session.Current.CUzivatel_id,
																			 CYVETO.MileRio.Session.Current.CZamestnanec_id,
																			 CYVETO.MileRio.Session.Current.LoginName);
								// Aktualizovat lokální zobrazení času na serveru
								Enviroment.ServerInfo.SesynchronizujCasSeServerem(dtNovyCasNaServeru);

								try
								{
									if (Enviroment.LogujOdhlasovani)
									{
										string fileOut = Path.Combine(Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze), "odhlasovani_client.txt");
										File.AppendAllText(fileOut, string.Format("End ActiveUserRevival now: {0} | sessionid: {1} | MachineName: {2} | UserName: {3} | GetAppPath: {4} | CurrentDirectory: {5}\r\n", DateTime.Now, CYVETO.MileRio.Session.Current.ID.ToString(), Environment.MachineName, Environment.UserName, Enviroment.GetAppPath(), Environment.CurrentDirectory));
									}
								}
								catch { }
							}
							catch (Exception ex)
							{
								// A failed update is written to the same log file with the outer
								// and inner message and is not rethrown, so the periodic handler
								// ends quietly.
								try
								{
									if (Enviroment.LogujOdhlasovani)
									{
										string fileOut = Path.Combine(Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze), "odhlasovani_client.txt");
										File.AppendAllText(fileOut, string.Format("ERROR ActiveUserRevival now: {0} | sessionid: {1} | ex.Message: {2} | MachineName: {3} | UserName: {4} | GetAppPath: {5} | CurrentDirectory: {6}\r\n", DateTime.Now, CYVETO.MileRio.Session.Current.ID.ToString(), ex.Message + (ex.InnerException == null ? "" : "; " + ex.InnerException.Message), Environment.MachineName, Environment.UserName, Enviroment.GetAppPath(), Environment.CurrentDirectory));
									}
								}
								catch { }
							}
						}
					}
					finally
					{
						this.activeUserRevival_isRunning = false;
					}
				}
			}
		}

		public virtual void UlozNastaveniPrubezne(object o, EventArgs e)
		{
			// Saves the cached client XML settings at most once per 540 s, and only while a
			// session exists.
			if ((DateTime.Now - this.lastUlozNastaveniPrubezne).TotalSeconds > 9 * 60)
			{
				this.lastUlozNastaveniPrubezne = DateTime.Now;
				
				if (!Session.Current.ID.IsNull)
				{
					CYVETO.MileRio.TransparentProxy.cXmlConfigClientCache.UlozNastaveni();
				}
			}
		}

		/// <summary>
		/// Parameterless overload. It starts the throttled overload on a background task, then
		/// reads the selected accounting year here and writes "platiOd - platiDo" to the status
		/// label. Both paths set ConnectionForStatusBar.Text through AvInvoke.
		/// </summary>
		public virtual void RefreshUcetniObdobiStatusBar()
		{
			try
			{
				Task.Factory.StartNew(() =>
				{
					try
					{
						RefreshUcetniObdobiStatusBar(null, null);
					}
					catch (Exception exVlakno)
					{
						// Background errors are not shown once application shutdown has begun.
						if (!Enviroment.ZaviraniAplikaceZahajenoB) CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(exVlakno);
					}
				});

				string text = "";
				if (!Session.Current.ID.IsNull)
				{
					// Only the first row is read; an empty result throws and is handled by the
					// catch below.
					DataTable dtUcetniObdobi = cBaseDataCommunication.VratTabulkuZSQL(null, "cVybranyUcetniRok", Session.Current.ID, null, null, false);
					text = Convert.ToDateTime(dtUcetniObdobi.Rows[0]["platiOd"], Enviroment.DateTimeFormat).CYVETOToShortDateString(true)
						+ " - " +
						Convert.ToDateTime(dtUcetniObdobi.Rows[0]["platiDo"], Enviroment.DateTimeFormat).CYVETOToShortDateString(true);

				}
				AvInvoke(new Action(delegate()
				{
					ConnectionForStatusBar.Text = text;
				}));
			}
			catch (ThreadAbortException)
			{
				// A thread abort is passed to SharedFramework.ResetAbort instead of the error
				// report.
				SharedFramework.ResetAbort();
			}
			catch (Exception ex)
			{
				// pokud se právě končí aplikace, nezobrazujeme již chyby.
				if (!Enviroment.ZaviraniAplikaceZahajenoB) CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
			}
		}

		/// <summary>
		/// Event-handler overload, throttled to once per 240 s and skipped when running without a
		/// database.
		/// </summary>
		public virtual void RefreshUcetniObdobiStatusBar(object o, EventArgs e)
		{
			try
			{
				if ((DateTime.Now - this.lastRefreshUcetniObdobiStatusBar).TotalSeconds > 4 * 60)
				{
					lastRefreshUcetniObdobiStatusBar = DateTime.Now;

					if (!Enviroment.BezimBezDatabaze)
					{
						string text = "";
						if (!Session.Current.ID.IsNull)
						{
							DateTime casDocteniNablizsihoob = DateTime.MaxValue;
							// GetObdobi returns both the display text and a server time; the time
							// is used to resync the clock as well.
							NH_String_DateTime obdobi = CYVETO.AvisME.PodvojneUcetnictvi.cUcObdobiSingletOnSingl_Proxy.GetObdobi(
								Session.Current.CUcetniRok_id
								, Session.Current.ID
								, casDocteniNablizsihoob);  // posledni aktualizace

							text = obdobi.DataString;
							Enviroment.ServerInfo.SesynchronizujCasSeServerem(obdobi.DataDateTime);
						}
						AvInvoke(new Action(delegate()
						{
							// The label is checked for null because it may not exist when the
							// invoke runs.
							if (ConnectionForStatusBar != null)
							{
							    ConnectionForStatusBar.Text = text;
							}
						}));
					}
				}
			}
			catch (ThreadAbortException)
			{
				SharedFramework.ResetAbort();
			}
			catch (Exception ex)
			{
				// pokud se právě končí aplikace, nezobrazujeme již chyby.
				if (!Enviroment.ZaviraniAplikaceZahajenoB) CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
			}
		}

		#endregion

		#region Události
		#region Nesledovaný stav při volání DoEvents v EventForm (zaskočeno v PraAgenda jako ZmenaProbihaZpracovaniDatEvent)

		/// <summary>
		/// Mirrors a list's data-loading state onto the running-agenda list, matched by uid.
		/// </summary>
		private void MainMdiContainer_ProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
		{
			this.SpusteneAgendy.NastavNacitaniProAgendu(uid, probihaNacitaniDat);
		}

		/// <summary>
		/// Subscribed in addToSeznam. Frames whose objects are already being removed are ignored.
		/// The running-list checkbox changes only when zvyraznitTextAOstatni is set.
		/// </summary>
		private void agenda_ZmenaProbihaZpracovaniDatEvent(string agenda_id, bool probiha, string text
		, bool lzeUkoncitAgendu, bool zvyraznitTextAOstatni)
		{
			try
			{
				AvFramesSeznamDetail fsd = this.VratFramesSeznamDetailAgendy(agenda_id);

				if (fsd != null && !fsd.OdstranSiObjektyVolano)
				{
					if (zvyraznitTextAOstatni)
					{
						// zaskrtne v checkboxu v seznamu spuštěných agend aplikace
						this.SpusteneAgendy.NastavNacitaniProAgendu(agenda_id, probiha);
					}

					fsd.NastavProbihaZpracovaniDat(probiha, text, zvyraznitTextAOstatni);
				}
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors(ex);
			}
		}

		#endregion Nesledovaný stav při volání DoEvents v EventForm - v PraAgenda jako ZmenaProbihaZpracovaniDatEvent


		#region Volání agendy segmentovou konstrukcí

		/// <summary>
		/// Builds the agenda in order: list entry, list frame, detail, grid menu and finishing
		/// step. OdstranSiObjektyVolano is checked again before each step because
		/// AvApplicationDoEvents can let the agenda be closed in between.
		/// </summary>
		public void ZapojAgenduDoObehu(PraAgenda agenda)
		{
			if (!agenda.OdstranSiObjektyVolano)
			{
				try
				{
					SpusteneAgendy.AddItem(agenda); // Připojí selekci agendy do hlavního seznamu a skryje všechny ostatní agendy

					if (!agenda.OdstranSiObjektyVolano) if (agenda.Seznam != null) addToSeznam(agenda);
					CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
					if (!agenda.OdstranSiObjektyVolano) addToDetail(agenda);
					if (!agenda.OdstranSiObjektyVolano) addToGridMenuAUkonceniOteviraniAg(agenda, false);

					// "Close agenda" stays enabled while at least one agenda is running.
					if (!agenda.OdstranSiObjektyVolano) nastavMenuItemEnabled(this.mnuZavritAgendu, Agendy.SpusteneAgendy.Count > 0);
				}
				catch (Exception)
				{
					// pokud je error, je nutné agendu odstranit ze seznamu zapojených agend
					if (!agenda.OdstranSiObjektyVolano)
					{
						// On failure the finishing step runs with volanoZCatche true, so no grid
						// menu is added, and the exception is rethrown. If the agenda is already
						// being removed, the exception is swallowed instead.
						addToGridMenuAUkonceniOteviraniAg(agenda, true);
						throw;
					}
				}
			}
		}

		private void addToSeznam(PraAgenda agenda)
		{
			string uid = agenda.ID;

			// The frame starts as not done; addToGridMenuAUkonceniOteviraniAg marks it done at the
			// end.
			AvFramesSeznamDetail fsd = new AvFramesSeznamDetail(agenda);
			fsd.AgendaJeHotova(false);
			if (agenda.NadpisNadAgendou != null) fsd.NadpisNadAgendou = agenda.NadpisNadAgendou;

			this.panelProAgendy.Controls.Add(fsd);
			fsd.Dock = DockStyle.Fill;
			fsd.Visible = true;
			fsd.BringToFront();
			fsd.Focus();
			this.ActiveControl = fsd;

			// SwitchTo finds frames by this ID + "SD" key.
			this.tabulkaObjektu.Add(uid + "SD", fsd);

			agenda.ZmenaProbihaZpracovaniDatEvent += new PraAgenda.ZmenaProbihaZpracovaniDatDelegate(agenda_ZmenaProbihaZpracovaniDatEvent);
			// Replays a data-processing state that began before the subscription, so the frame
			// shows it straight away.
			if (agenda.ProbihaZpracovaniDat) agenda.NahodProbihaZpracovaniDat(agenda.TextProbihaZpracovaniDat, agenda.LzePriZpracDatUkoncitAgendu, true);
			if (agenda.Seznam != null && agenda.Seznam is ISeznamSCudlySeVsemaVlastnostma)
			{
				((ISeznamSCudlySeVsemaVlastnostma)agenda.Seznam).ProbihaNacitaniDatEvent += new ProbihaNacitaniDatDelegate(MainMdiContainer_ProbihaNacitaniDatEvent);
				try
				{
					CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
				}
				catch { }

				// Copies the current loading state after subscribing, because loading may have
				// started earlier.
				this.SpusteneAgendy.NastavNacitaniProAgendu(uid, ((ISeznamSCudlySeVsemaVlastnostma)agenda.Seznam).ProbihaNacitaniDat);
			}

			fsd.UIDXML = agenda.IDForXML;
			fsd.UID = uid;
			fsd.thisform = this;
			fsd.ControlProAddToToolbar = this.panelProAgendy;

			// Three list kinds are accepted: a WinForms control added directly, a WPF control
			// wrapped in an ElementHost, or a compatibility wrapper that supplies an older
			// control. Any other type adds no list.
			if (agenda.Seznam is System.Windows.Forms.Control)
			{
				fsd.AddToSeznam((System.Windows.Forms.Control)agenda.Seznam, uid);
			}
			else if (jeWpfControl(agenda.Seznam))
			{
				addWpfToSeznam(fsd, agenda, uid);

			}
			else if (agenda.Seznam is IUlozAPridejKompatibility)
			{
				fsd.AddToSeznam(((IUlozAPridejKompatibility)agenda.Seznam).GetOldControl(), uid);
			}

			// The frame's end button closes the agenda everywhere, and the agenda's status output
			// is redirected to the frame's status bar.
			fsd.EndButtonClick += new AvSeznamMenu.ClickDelegate(ZavriAgenduSeVsimVsudy);
			agenda.ConnectionForStatusBar = fsd.StatusBar;
		}

		// Own methods, not inlined: the JIT loads the WPF libraries (System.Windows.Controls, ElementHost)
		// only when a list is not a WinForms control, so WinForms agendas open where they are missing (Mono).
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool jeWpfControl(object seznam)
		{
			return seznam is System.Windows.Controls.Control;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void addWpfToSeznam(AvFramesSeznamDetail fsd, PraAgenda agenda, string uid)
		{
			// WPF control se vloží přes ElementHost do UserControlu
			var elementHostContol = new CYVETOElementHost();
			// The host is placed inside a plain UserControl, which is what fsd.AddToSeznam
			// receives.
			var userControlPastice = new System.Windows.Forms.UserControl();
			elementHostContol.Dock = DockStyle.Fill;
			elementHostContol.Child = (System.Windows.UIElement)agenda.Seznam;
			userControlPastice.Controls.Add(elementHostContol);
			fsd.AddToSeznam(userControlPastice, uid);
		}

		private void addToDetail(PraAgenda agenda)
		{
			try
			{
				AvFramesSeznamDetail fsd = this.VratFramesSeznamDetailAgendy(agenda.ID);

				// A ready Detail control is added as is; otherwise the frame builds the detail
				// itself.
				if (agenda.Detail != null)
					fsd.AddToDetail(agenda.Detail, agenda.ID);
				else
					fsd.SestavDetail(agenda, false); // false = nedělat novou
			}
			catch (Exception ex)
			{
				// Detail errors are reported, not thrown, so the remaining opening steps still
				// run.
				CYVETOErrors.UserErrors(ex);
			}
		}

		/// <summary>
		/// Final opening phase. On the normal path it adds the grid menu. The finally block always
		/// refreshes the loading flag and marks the agenda done in the running list and in the
		/// frame, each in its own try so one failure does not skip the others.
		/// </summary>
		private void addToGridMenuAUkonceniOteviraniAg(PraAgenda agenda, bool volanoZCatche)
		{
			if (agenda.OdstranSiObjektyVolano) return;

			string uid = agenda.ID;
			AvFramesSeznamDetail fsd = null;

			try
			{
				fsd = VratFramesSeznamDetailAgendy(uid);

				// přidává se GRID MENU !!!
				if (!volanoZCatche)
					if (agenda.AvMenu != null) fsd.AddToGridMenu(agenda.AvMenu, uid);


				CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();

			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors(ex);
			}
			finally
			{
				try
				{
					// toto bylo provolano v metode addToSeznam
					if (agenda.Seznam != null)
						if (agenda.Seznam is ISeznamSCudlySeVsemaVlastnostma)
							SpusteneAgendy.NastavNacitaniProAgendu(uid,
								((ISeznamSCudlySeVsemaVlastnostma)agenda.Seznam).ProbihaNacitaniDat);
				}
				catch (Exception ex)
				{
					CYVETOErrors.UserErrors(ex);
				}

				try
				{
					SpusteneAgendy.AgendaJeHotova(uid);
				}
				catch (Exception ex)
				{
					CYVETOErrors.UserErrors(ex);
				}

				try
				{
					if (!volanoZCatche || fsd != null)
						fsd.AgendaJeHotova(true);
				}
				catch (Exception ex)
				{
					CYVETOErrors.UserErrors(ex);
				}
			}
		}
		#endregion

		public void SwitchTo(string uid)
		{
			// A wait window is shown during the switch; the finally block closes it by its
			// returned ID.
			string sID = CekaciOkno.NahodOkno("Probíhá přepnutí agendy.", false);
			try
			{
				// Holding Ctrl toggles the agenda in or out of a tiled multi-agenda view instead
				// of replacing the current one.
				bool alfaIKontrol = ModifierKeys == (Keys.Control);
				bool ozembenost = false;
				// velkost is the number of tiles: the selection count plus the new agenda.
				// Ctrl-clicking an already selected agenda removes it, so 2 selected becomes 3 - 2
				// = 1.
				int velkost = SpusteneAgendy.SelectedItems.Length + 1;

				if (alfaIKontrol)
				{
					for (int i = 0; i < SpusteneAgendy.SelectedItems.Length; i++)
						if (SpusteneAgendy.SelectedItems[i].ID == uid)
						{
							ozembenost = true;
							velkost = velkost - 2;
						}
				}

				// Walks every entry in tabulkaObjektu; values that are not frames are skipped.
				IDictionaryEnumerator en = this.tabulkaObjektu.GetEnumerator();

				while (en.MoveNext())
				{
					if (en.Value is AvFramesSeznamDetail)
					{
						AvFramesSeznamDetail fsd = (AvFramesSeznamDetail)en.Value;
						if (uid + "SD" == en.Key.ToString())
						{
							if (ozembenost)
							{
								// A Ctrl-click on a shown agenda hides its frame and deselects it.
								fsd.SwitchTo("NONSENSE");
								fsd.Hide();
								// taky schováme
								SpusteneAgendy.UnSelectItem(uid);
							}
							else
							{
								fsd.SwitchTo(uid);
								fsd.Dock = DockStyle.Fill;
								fsd.Visible = true;
								fsd.Focus();
								this.ActiveControl = fsd;
								SpusteneAgendy.SelectItem(uid, !alfaIKontrol);
								// After selection, the agenda's own PoPrepnutiDoAgendy runs.
								Agendy.SpusteneAgendy[uid].PoPrepnutiDoAgendy();
							}
						}
						else
						{
							// Without Ctrl, every other frame is hidden, leaving a single-agenda
							// view.
							if (!alfaIKontrol)
							{
								fsd.SwitchTo("NONSENSE");
								fsd.Hide();
							}
						}

						// Visible frames in the Ctrl view are docked with stylDockovaniPodagend.
						// vzestup subtracts 4 px per tile when 2 agendas are selected, 2 px for 3
						// and nothing otherwise.
						if (alfaIKontrol && fsd.Visible == true)
						{
							fsd.Dock = stylDockovaniPodagend;

							int vzestup = 0;
							switch (SpusteneAgendy.SelectedItems.Length)
							{
								case 2:
									vzestup = 4;
									break;
								case 3:
									vzestup = 2;
									break;
							}

							//roztahnuti agendy presahuje pres celkovou plochu
							if (roztahnoutPresCele)
							{
								panelProAgendy.AutoScroll = true;
								if (fsd.Dock == DockStyle.Left)
								{
									fsd.Width = Math.Max(panelProAgendy.Width - 100, 200);
									fsd.Height = panelProAgendy.Height;
								}
								if (fsd.Dock == DockStyle.Top)
								{
									fsd.Width = panelProAgendy.Width;
									fsd.Height = Math.Max(panelProAgendy.Height - 100, 200);
								}
							}
							else
							{
								panelProAgendy.AutoScroll = false;
								if (fsd.Dock == DockStyle.Left)
								{
									if (SpusteneAgendy.JsemCtrlUmistVMDICtrl &&
										SpusteneAgendy.Dock != DockStyle.Top &&
										SpusteneAgendy.Dock != DockStyle.Bottom
										)
									{
										// The running-agenda list's width is subtracted only when
										// it sits in the MDI container docked at the side. E.g.
										// form 1200, list 200, velkost 2, vzestup 4 gives (1200 -
										// 200) / 2 - 4 = 496.
										fsd.Width = (this.Width - ((System.Windows.Forms.Control)SpusteneAgendy).Width) / velkost - vzestup;
									}
									else
									{
										fsd.Width = this.Width / velkost - vzestup;
									}
								}
								if (fsd.Dock == DockStyle.Top)
								{
									if (SpusteneAgendy.JsemCtrlUmistVMDICtrl &&
										(SpusteneAgendy.Dock == DockStyle.Top ||
										SpusteneAgendy.Dock == DockStyle.Bottom)
										)
									{
										// Heights use the list's height only when it is docked top
										// or bottom. E.g. height 900, velkost 3, vzestup 2 without
										// the list gives 298.
										fsd.Height = (this.Height - ((System.Windows.Forms.Control)SpusteneAgendy).Height) / velkost - vzestup;
									}
									else
									{
										fsd.Height = this.Height / velkost - vzestup;
									}
								}
							}
						}
						else
						{
							// Frames outside the Ctrl multi-view fill the panel.
							fsd.Dock = DockStyle.Fill;
						}
						fsd.BringToFront();
						fsd.Focus();
						this.ActiveControl = fsd;
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				CekaciOkno.ShodOkno(sID);
				// The title is rebuilt after every switch, including a failed one.
				NastavSiNadpisNadForm();
			}
		}

		/// <summary>
		/// Reapplies tile widths to all selected frames when more than one is shown, dividing by
		/// the selection count. E.g. width 1000 with a 200-wide side list and 2 selected gives
		/// (1000 - 200) / 2 - 4 = 396.
		/// </summary>
		private void nastavVelikostViceAgend()
		{
			try
			{
				if (SpusteneAgendy != null && SpusteneAgendy.SelectedItems.Length > 1)
				{
					AvFramesSeznamDetail fsd;
					foreach (IDefiniceAgendy ag in SpusteneAgendy.SelectedItems)
					{
						fsd = this.VratFramesSeznamDetailAgendy(ag.ID);
						int vzestup = 0;
						switch (SpusteneAgendy.SelectedItems.Length)
						{
							case 2:
								vzestup = 4;
								break;
							case 3:
								vzestup = 2;
								break;
						}
						if (SpusteneAgendy.JsemCtrlUmistVMDICtrl &&
							SpusteneAgendy.Dock != DockStyle.Top &&
							SpusteneAgendy.Dock != DockStyle.Bottom
							)
							fsd.Width =
								(this.Width - ((System.Windows.Forms.Control)SpusteneAgendy).Width) / SpusteneAgendy.SelectedItems.Length - vzestup;
						else
							fsd.Width =
								this.Width / SpusteneAgendy.SelectedItems.Length - vzestup;
					}
				}
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors(ex, CYVETO.MileRio.Session.Current.ID, CYVETO.MileRio.Session.Current.LoginName);
			}
		}

		public void RefreshniZahlaviAplikacePriZavPoslAg()
		{
			// Restores the plain title once the last selected agenda has closed.
			if (this.SpusteneAgendy.SelectedItems.Length == 0) this.NastavSiNadpisNadForm();
		}
		#endregion

		#region Konstruktory

		private void InitHelpEngine()
		{
			this.mainHelpProvider = new System.Windows.Forms.HelpProvider();
		}

		/// <summary>
		/// <para>Zobrazi nadpis na liste zapojenych agend</para>
		/// </summary>
		private void nadpisNadAgendou(PraAgenda agenda)
		{
			string uid = agenda.ID;
			AvFramesSeznamDetail fsd = this.VratFramesSeznamDetailAgendy(uid);

			fsd.NadpisNadAgendou = agenda.NadpisNadAgendou;
		}

		/// <summary>
		/// Changes to user type, additional config and config all rebuild the title, because it
		/// shows mode details.
		/// </summary>
		private void AvTrace_ZmenaUserTypeEvent_MDI(object sender, EventArgs e)
		{
			NastavSiNadpisNadForm();
		}

		private void AvAdditionalConfig_ZmenaAdditionalConfig(object sender, EventArgs e)
		{
			NastavSiNadpisNadForm();
		}

		private void Config_ZmenaConfigEvent(object sender, EventArgs e)
		{
			NastavSiNadpisNadForm();
		}
		#endregion

		#region Metody

		/// <summary>
		/// Nastaví hlavní titulek aplikace.
		/// </summary>
		public void NastavSiNadpisNadForm()
		{
			NastavSiNadpisNadFormVlakno();
		}

		private void NastavSiNadpisNadFormVlakno()
		{
			// The delegate is called directly on the caller's thread; lock(this) keeps concurrent
			// title builds from interleaving.
			Action<object> nastavSiNadpisNadForm = delegate(object o)
			{
				try
				{
					string nadpisNadFormem = "Hlavní okno aplikace";
					lock (this)
					{
						nadpisNadFormem = "Hlavní okno aplikace";
						if (this.SpusteneAgendy.SelectedItems.Length > 0)
						{
							string nadpisy = "";

							foreach (IDefiniceAgendy agenda in this.SpusteneAgendy.SelectedItems)
							{
								AvFramesSeznamDetail fsd = this.VratFramesSeznamDetailAgendy(agenda.ID);
								// Every heading is prefixed with ", ", and Substring(2) drops the
								// first separator: headings "A" and "B" give ", A, B", which
								// becomes "A, B".
								nadpisy = nadpisy + ", " + fsd.NadpisNadAgendou;
							}
							if (nadpisy.Length > 2) nadpisNadFormem = nadpisNadFormem + " - " + nadpisy.Substring(2);
						}

						// The bracket part appears during version check or diagnostics (values 1-3
						// pick the text; other values add none), in local mode, or once
						// ZaviraniAplikaceZahajeno is in the past. Parts after the first are
						// separated by " | ".
						if (this.probihaKontrolaVerziADBDiag > 0 || !Enviroment.BezimClientServer || Enviroment.ZaviraniAplikaceZahajeno < DateTime.Now)
						{
							nadpisNadFormem += " [";
							switch (this.probihaKontrolaVerziADBDiag)
							{
								case 1:
									nadpisNadFormem += "probíhá kontrola verzí";
									break;
								case 2:
									nadpisNadFormem += "diagnostika databáze";
									break;
								case 3:
									nadpisNadFormem += "probíhá kontrola verzí a diagnostika databáze";
									break;
							}
							if (!Enviroment.BezimClientServer)
							{
								if (!nadpisNadFormem.EndsWith("[")) nadpisNadFormem += " | ";
								nadpisNadFormem += "lokální provoz";
							}
							if (Enviroment.ZaviraniAplikaceZahajeno < DateTime.Now)
							{
								if (!nadpisNadFormem.EndsWith("[")) nadpisNadFormem += " | ";
								nadpisNadFormem += "applikace se ukončuje";
							}
							nadpisNadFormem += "]";
						}


						// Non-standard user types append diagnostics: trace file or "ne", remoting
						// compression with its threshold in kB, and the first character of the
						// DataSet remoting format name.
						if (AvTrace.UserType != AvTrace.UserTypeEnum.Standard)
						{
							string traceFile = "ne";
							if (AvTrace.TraceZapnut) traceFile = AvTrace.TraceFilePath;
							if (AvTrace.CompressSink) traceFile = traceFile + ", kompr. pakety";

							string komprRemotingDat = "ne";
							if (AvTrace.Compress.Komprimovat)
							{
								komprRemotingDat = "ano";
							}
							komprRemotingDat = komprRemotingDat + " (od " + AvTrace.Compress.OdJakeVelikosti.ToString() + " kB)";

							string nacitaciDat = ", nač. dat: " + AvTrace.DataSetRemotingFormat.ToString()[0];

							switch (AvTrace.UserType)
							{
								case AvTrace.UserTypeEnum.Admin:
									nadpisNadFormem += " [Administrátor]";
									break;
								case AvTrace.UserTypeEnum.Vyvojar:
									nadpisNadFormem += " [režim ladění pro vývojáře" + nacitaciDat + ", kompr.: " + komprRemotingDat + ", trace: " + traceFile + "]";
									break;
								case AvTrace.UserTypeEnum.Tester:
									nadpisNadFormem += " [testovací režim (pro testery)" + nacitaciDat + ", kompr.: " + komprRemotingDat + ", trace: " + traceFile + "]";
									break;
								case AvTrace.UserTypeEnum.TESTOVAC_AUTOMAT_01:
									// Automated-test titles also show the automat type, the NoEx
									// flag, progress text, and restart and instance counters as
									// done/total.
									string extraInfo = AvTrace.Automat.TypAutomatu.ToString() + " automat";
									if (AvTrace.Automat.PotlacitVeskereChyby) extraInfo += " NoEx";
									if (this.prubehAutomatuProNadpisHLOkna != null && this.prubehAutomatuProNadpisHLOkna != "")
										extraInfo += " " + this.prubehAutomatuProNadpisHLOkna + ",";
									extraInfo += " r: " + NTaRestartApp.ToString() + "/" + AvTrace.Automat.PocetRestartAppPoDokonceni.ToString()
										+ ", i: " + NTaSpustenaInstanceApp.ToString() + "/" + AvTrace.Automat.PocetInstanciApp.ToString();

									nadpisNadFormem += " [testovací režim (" + extraInfo + ")" + nacitaciDat + ", kompr.: " + komprRemotingDat + ", trace: " + traceFile + "]";
									break;
								default:
									nadpisNadFormem += " [režim: " + AvTrace.UserType.ToString() + nacitaciDat + ", kompr.: " + komprRemotingDat + ", trace : " + traceFile + "]";
									break;
							}

						}
						this.AvInvoke(new Action(delegate()
						{
							this.Text = nadpisNadFormem;
						}));
						// The title is applied through AvInvoke, followed by an
						// AvApplicationDoEvents call.
						CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
					}
				}
				catch (Exception ex)
				{
					// On any failure the title falls back to the plain text, and the error is
					// reported only when Enviroment.JsemNaProseku() is true.
					this.AvInvoke(new Action(delegate()
					{
						this.Text = "Hlavní okno aplikace";
					}));

					if (Enviroment.JsemNaProseku())
						CYVETOErrors.UserErrors(ex, CYVETO.MileRio.Session.Current.ID, CYVETO.MileRio.Session.Current.LoginName);
				}
			};

			nastavSiNadpisNadForm(null);
		}

		#endregion
	}
}
