/*
 * Records an employee's logins and logouts in one log row per day and, when exactly one automatic
 * attendance rule is valid at that moment, creates or updates that day's attendance record.
 * PrihodZamestnanceDoLogu runs at login. It skips a session whose last recorded save is under a
 * minute old, using the shared posledniUlozeni dictionary. It then finds or creates today's log
 * row and creates or extends the matching attendance entry. UkonciZamestnanceVLogu stamps the
 * log's end times, backdating them by AvTrace.DeleteUserMinutes when the end is forced, and closes
 * the matching attendance entry. Both do their work only when the application check and
 * Enviroment.JsemNaProseku() both pass.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio;
using System;
using System.Linq;

namespace CYVETO.MileRio
{
	/// <summary>
	/// Trida pro praci s entitou cZamestnanecLog
	/// </summary>
	[ServerSide(ServerMode.Server)]
	internal class cZamestnanecLogSingl : cBaseForSingl
	{
		/// <summary>
		/// Per-session time of the last log save, keyed by session id, kept for the life of the
		/// process and shared by all callers under a lock on the dictionary itself.
		/// </summary>
		private static Dictionary<Guid, DateTime> posledniUlozeni = new Dictionary<Guid, DateTime>();

		
		/// <summary>
		/// Message-box exceptions reach the caller unchanged; other failures are wrapped or only
		/// logged, depending on the environment check in the catch block.
		/// </summary>
		internal static void PrihodZamestnanceDoLogu(DBGuid sId, string domain, string computer)
		{
			try
			{
				//vlozim pouze hlavni a nezakazniky, servery
				if ((Prizpusobeni.CYVETOAplication.Instance == null || (Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.AvisME)) && Enviroment.JsemNaProseku())
				{
					// A null session id skips all logging.
					if (!sId.IsNull)
					{
						//pokud je uzivatel prihlasen pres SSOWRAP a to pokazde loguje znovu timto se resi problem ze se
						//loguje veskery casove docahzkove plneni na ruzny datum
						// kontroluji, ze poslednich minute nedoslo k zapisu do uvedene tabulky
						bool uzivatelJizZalogovan = true;
						// The dictionary is static and shared by every caller, so each read and
						// write takes a lock on it.
						lock (posledniUlozeni)
						{
							if (posledniUlozeni.ContainsKey(sId.ToGuid()))
							{
								// The flag turns false only when this session has a recorded save
								// under 60 seconds old. With a save at 10:00:00, a call at
								// 10:00:45 gives 45 and is skipped, while a call at 10:01:00 gives
								// 60 and proceeds.
								if ((Enviroment.ServerInfo.Now - posledniUlozeni[sId.ToGuid()]).TotalSeconds < 60)
									uzivatelJizZalogovan = false;
							}
						}

						if (uzivatelJizZalogovan)
						{
							DBGuid cZamestnanec_id;
							// A client reads the employee from its own session; the server
							// resolves it from the session id.
							if (Session.IsClient)
								cZamestnanec_id = Session.Current.CZamestnanec_id;
							else
								cZamestnanec_id = ServerSession.GetUserSessionInfo(sId, true).CZamestnanec_id;

							if(!cZamestnanec_id.IsNull)
							{
								//kontrola, jestli je to prvni prihlaseni aktualnim uzivatelem
								CYVETO.MIVEZO.cZamestnanecLog log = null;

								DateTime now = Enviroment.ServerInfo.Now;
								Hashtable condition = new Hashtable();
								
								condition.Add("cZamestnanec_id", cZamestnanec_id.ToString());
								// This condition runs prvniPrihlaseni and the current server time
								// through the same database function. Together with the employee
								// condition, it picks out this employee's log row for the current
								// day.
								string b = String.Format(" dbo.fnc_getDateFromDateTime(prvniPrihlaseni) = dbo.fnc_getDateFromDateTime('{0}')", now.ToString("yyyy-MM-dd HH:mm:ss"));
								DataTable table = cBaseDataCommunication.VratTabulkuZSQL("cZamestnanecLog", sId, b, condition);

								log = new CYVETO.MIVEZO.cZamestnanecLog(sId);

								// With no row for the day, a new log row is started, holding the
								// first login time, domain and computer name.
								if(table.Rows.Count == 0)
								{
									log.CZamestnanec_id = cZamestnanec_id;
									log.PrvniPrihlaseni = now;
									log.Domena = domain;
									log.NazevPocitace = computer;
								}
								else
								{
									// When several rows match, only the first one is used.
									log.ServerLoad(table.Rows[0]["id"].ToString());

									//byl jsem na klientovi dlouho, takze se zalogouji znovu, pokazde nastavim posledni aktivitu
									//k pouziti jsou servrove casy
									log.PosledniAktivita = now;
									// Clearing the logout time reopens a row that an earlier
									// logout had closed.
									log.CasOdhlaseni = null;
									// The save time is recorded only in this branch. A call that
									// creates the day's first row therefore sets no throttle entry
									// for the session.
									lock (posledniUlozeni)
									{
										if (posledniUlozeni.ContainsKey(sId.ToGuid()))
											posledniUlozeni[sId.ToGuid()] = now;
										else
											posledniUlozeni.Add(sId.ToGuid(), now);
									}
								}

								// The log row is saved in both branches before any attendance
								// work.
								log.ServerSave();

								
								// Selects this employee's automatic attendance rules whose
								// validity range includes the current time; both bounds are
								// inclusive.
								string conditionAuto = String.Format("cZamestnanec_id = '{0}' and [HL].platnostOd <= '{1}' and [HL].platnostDo >= '{1}'",
									cZamestnanec_id, now.ToString("yyyy-MM-dd HH:mm:ss"));
								DataTable tableAuto = CYVETODataCommunication.GetDataTableFromDataStore("cMivezoOfficeDochazkaAutomatAgenda", sId, conditionAuto);
								// Attendance is touched only when exactly one rule matches; with
								// none or with several, nothing more happens.
								if (tableAuto.Rows.Count == 1)
								{
									DataTable logy = getDnesniZaznamyZamestnance(sId, cZamestnanec_id, now);
									// Single quotes in the activity value are doubled so the
									// DataTable.Select filter string stays valid.
									DataRow[] zaznamySCinnosti = logy.Select(String.Format("cinnost = '{0}'", tableAuto.Rows[0]["cinnost"].ToString().Replace("'", "''")));
									bool ulozit = true;

									bool ukonceniAutomaticky = true;
									// bool.TryParse writes false when it fails, so an unparsable
									// value turns automatic ending off despite the initial true.
									bool.TryParse(tableAuto.Rows[0]["ukonceniAutomaticky"].ToString(), out ukonceniAutomaticky);

									AvisME.Mivezo.cMivezoOfficeDochazka dochazka = new AvisME.Mivezo.cMivezoOfficeDochazka(sId);
									// With no attendance records today, a working entry is built
									// from the rule's place, activity and project. It starts at
									// the rounded first login and ends at that start shifted by
									// o8_5h.
									if (logy.Rows.Count == 0)
									{
										dochazka.CZamestnanec_id = cZamestnanec_id;
										dochazka.DatumOd = AvisME.Mivezo.cMivezoOfficeUtils.ZaokrouhliNaMinuty(log.PrvniPrihlaseni);
										dochazka.DatumDo = AvisME.Mivezo.cMivezoOfficeUtils.ZaokrouhliNaMinuty(AvisME.Mivezo.cMivezoOfficeUtils.ProdluzDatumOCas(dochazka.DatumOd, AvisME.Mivezo.cMivezoOfficeUtils.CasPosunu.o8_5h));
										dochazka.Pracovni = true;
										dochazka.CMivezoOfficeDochazkaMisto_id = (DBGuid)tableAuto.Rows[0]["cMivezoOfficeDochazkaMisto_id"].ToString();
										dochazka.CMivezoOfficeDochazkaCinnost_id = (DBGuid)tableAuto.Rows[0]["cMivezoOfficeDochazkaCinnost_id"].ToString();
										dochazka.CProjekt_id = (DBGuid)tableAuto.Rows[0]["cProjekt_id"].ToString();
									}
									else
									{
										// If the day has records but none for the rule's activity,
										// the save is refused and a message is raised below.
										if (zaznamySCinnosti.Length > 0)
										{
											dochazka.ServerLoad(zaznamySCinnosti[0]["id"].ToString());
											//pokud je doba aktualni delsi nez v legace nastavena; je nutne zmenit s se koncem
											//nebo pokud je datum kalkulovane 8.5h dopredu, je volne i nez aktualni cas, je koncem v aktualni cas
											if (!dochazka.ZmenaData.IsTrue && ukonceniAutomaticky == true)
											{
												// If the start shifted by o8_5h is still after now,
												// the end becomes that point. Otherwise an end
												// already behind now moves to now shifted by o1h. An
												// end still ahead of now is left as it is.
												if (AvisME.Mivezo.cMivezoOfficeUtils.ProdluzDatumOCas(dochazka.DatumOd, AvisME.Mivezo.cMivezoOfficeUtils.CasPosunu.o8_5h).CompareTo(now) > 0)
													dochazka.DatumDo = AvisME.Mivezo.cMivezoOfficeUtils.ZaokrouhliNaMinuty(AvisME.Mivezo.cMivezoOfficeUtils.ProdluzDatumOCas(dochazka.DatumOd, AvisME.Mivezo.cMivezoOfficeUtils.CasPosunu.o8_5h));
												else if (((DateTime)dochazka.DatumDo).CompareTo(now) < 0)
													dochazka.DatumDo = AvisME.Mivezo.cMivezoOfficeUtils.ZaokrouhliNaMinuty(AvisME.Mivezo.cMivezoOfficeUtils.ProdluzDatumOCas(now, AvisME.Mivezo.cMivezoOfficeUtils.CasPosunu.o1h));
											}
										}
										else
											ulozit = false;
									}

									if (ulozit)
										dochazka.ServerSave();
									else
										throw new CYVETO.MileRio.Exceptions.OnlyMessageBoxException("Nebylo možné vytvořit záznam do docházky automaticky. Ověřte prosím existující záznam(y) a případně docházku sami upravte.");
								}
							}
						}
					}
				}
			}
			catch (CYVETO.MileRio.Exceptions.OnlyMessageBoxException ex)
			{
				// Message-box exceptions pass to the caller as they are, so the user sees the text
				// raised above.
				throw ex;
			}
			catch (Exception ex)
			{
				// When the environment check holds, the error goes to the caller with the full
				// exception text; otherwise it is only logged.
				if(Enviroment.JsemNaProseku())
					throw new CYVETO.MileRio.Exceptions.OnlyInformationException("Nastala chyba při logování uživatele (cZamestnanecLogSingl.PrihodZamestnanceDoLogu):" + "\n" + ex);
				else
					CYVETOError.ZalogujExceptionANikdyNespadni(ex);
			}
		}

		/// <summary>
		/// Returns this employee's attendance rows whose start falls on the same day as now; both
		/// the login path and the logout path use it.
		/// </summary>
		private static DataTable getDnesniZaznamyZamestnance(DBGuid sId, DBGuid cZamestnanec_id, DateTime now)
		{
			string condition;
			condition = String.Format("HL.cZamestnanec_id = '{0}' AND dbo.fnc_getDateFromDateTime(HL.datumOd) = dbo.fnc_getDateFromDateTime('{1}')", cZamestnanec_id, now.ToString("yyyy-MM-dd HH:mm:ss"));
			DataTable logy = CYVETODataCommunication.GetDataTableFromDataStore("cMivezoOfficeDochazkaAgenda", sId, condition);
			return logy;
		}

		/// <summary>
		/// Ukonci aktualne svou SIDu v logu. Pokud nasilne == true, tak se odecita cAvTrace.DeleteUserMinutes, protoze je odhlyet na timeOut
		/// </summary>
		internal static void UkonciZamestnanceVLogu(DBGuid sId, bool nasilne)
		{
			// Every exception in this method is written to the trace rather than passed on.
			try
			{
				//ukonceni vkladhu pouze u hlavni a nezakazniky, servery
				if ((Prizpusobeni.CYVETOAplication.Instance == null || (Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.AvisME)) && Enviroment.JsemNaProseku())
				{
					DBGuid cZamestnanec_id;
					if (Session.IsClient)
						cZamestnanec_id = Session.Current.CZamestnanec_id;
					else
						cZamestnanec_id = ServerSession.GetUserSessionInfo(sId, true).CZamestnanec_id;

					// Without a resolved employee, nothing is written.
					if (!cZamestnanec_id.IsNull)
					{
						//kontrola, jestli je to prvni prihlaseni aktualnim uzivatelem
						DateTime now = Enviroment.ServerInfo.Now;
						Hashtable condition = new Hashtable();

						condition.Add("cZamestnanec_id", cZamestnanec_id.ToString());
						string b = String.Format(" dbo. fnc_getDateFromDateTime(prvniPrihlaseni) = dbo.fnc_getDateFromDateTime('{0}')", now.ToString("yyyy-MM-dd HH:mm:ss"));
						DataTable table = cBaseDataCommunication.VratTabulkuZSQL("cZamestnanecLog", sId, b, condition);

						CYVETO.MIVEZO.cZamestnanecLog log = new MIVEZO.cZamestnanecLog(sId);

						// With no log row for the day, one is created that holds only the
						// employee, the first login time and the "UKONCOVANI" domain marker.
						if (table.Rows.Count == 0)
						{
							log.CZamestnanec_id = cZamestnanec_id;
							log.PrvniPrihlaseni = now;
							//nejsou k dispozici informace o tom kdo je ukoncil, na server trae nemuzu poslat, proto stav nechavam jak byl, jinak mi to
							//ruzne vraci userName a domenu a to je blbost;
							log.Domena = "UKONCOVANI";
						}
						else
						{
							log.ServerLoad(table.Rows[0]["id"].ToString());
						}

						log.PosledniAktivita = now;
						log.CasOdhlaseni = now;
						if (nasilne)
						{
							// A forced end backdates both times. With DeleteUserMinutes at 20 and
							// now at 15:00, both become 14:40.
							log.PosledniAktivita = now.AddMinutes(-CYVETO.Sys.AvTrace.DeleteUserMinutes);
							log.CasOdhlaseni = now.AddMinutes(-CYVETO.Sys.AvTrace.DeleteUserMinutes);
							// An earlier timeout note is removed before it is appended again, so
							// the marker appears only once.
							if (!log.Poznamka.IsNull) log.Poznamka = log.Poznamka.Replace("Ukončeno na timeOut", "");
							log.Poznamka += "Ukončeno na timeOut";
						}
						log.ServerSave();

							string conditionAuto = String.Format("cZamestnanec_id = '{0}' and [HL].platnostOd <= '{1}' and [HL].platnostDo >= '{1}'",
							cZamestnanec_id, now.ToString("yyyy-MM-dd HH:mm:ss"));
							DataTable tableAuto = CYVETODataCommunication.GetDataTableFromDataStore("cMivezoOfficeDochazkaAutomatAgenda", sId, conditionAuto);
							if (tableAuto.Rows.Count == 1)
							{
								DataTable logy = getDnesniZaznamyZamestnance(sId, cZamestnanec_id, now);
								DataRow[] zaznamySCinnosti = logy.Select(String.Format("cinnost = '{0}'", tableAuto.Rows[0]["cinnost"].ToString().Replace("'", "''")));
								bool ulozit = true;

								bool ukonceniAutomaticky = true;
								bool.TryParse(tableAuto.Rows[0]["ukonceniAutomaticky"].ToString(), out ukonceniAutomaticky);

								AvisME.Mivezo.cMivezoOfficeDochazka dochazka = new AvisME.Mivezo.cMivezoOfficeDochazka(sId);
								if (logy.Rows.Count == 0)
								{
									dochazka.CZamestnanec_id = cZamestnanec_id;
									dochazka.DatumOd = AvisME.Mivezo.cMivezoOfficeUtils.ZaokrouhliNaMinuty(log.PrvniPrihlaseni);
									dochazka.DatumDo = AvisME.Mivezo.cMivezoOfficeUtils.ZaokrouhliNaMinuty(AvisME.Mivezo.cMivezoOfficeUtils.ProdluzDatumOCas(dochazka.DatumOd, AvisME.Mivezo.cMivezoOfficeUtils.CasPosunu.o8_5h));
									dochazka.Pracovni = true;
									dochazka.CMivezoOfficeDochazkaMisto_id = (DBGuid)tableAuto.Rows[0]["cMivezoOfficeDochazkaMisto_id"].ToString();
									dochazka.CMivezoOfficeDochazkaCinnost_id = (DBGuid)tableAuto.Rows[0]["cMivezoOfficeDochazkaCinnost_id"].ToString();
									dochazka.CProjekt_id = (DBGuid)tableAuto.Rows[0]["cProjekt_id"].ToString();
								}
								else
								{
									// Unlike at login, a missing record for the activity raises
									// nothing here; the attendance save is simply skipped.
									if (zaznamySCinnosti.Length > 0)
										dochazka.ServerLoad(zaznamySCinnosti[0]["id"].ToString());
									else
										ulozit = false;
								}

								// The save needs both a usable entry and a rule that allows
								// automatic ending.
								if(ulozit && ukonceniAutomaticky)
								{
									if (!dochazka.ZmenaData.IsTrue)
										dochazka.DatumDo = AvisME.Mivezo.cMivezoOfficeUtils.ZaokrouhliNaMinuty(now);
									if (nasilne && !dochazka.ZmenaData.IsTrue)
									{
										// A forced end is backdated only if it stays after the
										// start. With DeleteUserMinutes at 20 and now at 15:00, a
										// start at 08:00 gives 14:40. A start at 14:50 keeps the
										// end at 15:00.
										if (now.AddMinutes(-CYVETO.Sys.AvTrace.DeleteUserMinutes).CompareTo((DateTime)dochazka.DatumOd) > 0)
											dochazka.DatumDo = AvisME.Mivezo.cMivezoOfficeUtils.ZaokrouhliNaMinuty(now.AddMinutes(-CYVETO.Sys.AvTrace.DeleteUserMinutes));
										else
											dochazka.DatumDo = AvisME.Mivezo.cMivezoOfficeUtils.ZaokrouhliNaMinuty(now);
									}

									dochazka.ServerSave();
								}
							}
					}
				}
			}
			catch (Exception ex)
			{
				//spadnout nesmime, pouze se logne chyba, ukladani ve formu sskryme...
				CYVETO.Sys.AvTrace.WriteToTrace(ex.Message, null, null);
			}
		}
	}
}
