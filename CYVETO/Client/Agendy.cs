/*
 * Starts, registers, switches between and closes the "agendy" (PraAgenda instances) of the client,
 * and loads the XML list of available ones. SpustAgendu checks rights, then either switches to an
 * agenda already registered under its ID (or its "_NODEL" copy) or builds a new instance, by
 * reflection or through VytvorObjektAgendyZDefinice, and hands it to zapojAgenduDoObehu, which
 * registers it in SpusteneAgendy, makes it AktualniAgenda and wires it into the form. ZavriAgendu
 * runs the reverse path: it refuses while dependent windows or sub-agendas exist, otherwise saves
 * settings, unregisters, picks a new current agenda and disposes. The running set and the current
 * agenda live in Session.Current.StaticStack, so each session has its own; the agenda list XML is
 * a static cache keyed by the last session ID.
 */
using CYVETO.Sys.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CYVETO.MileRio;
using CYVETO.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.MileRio.Exceptions;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys;
using CYVETO.WinControls.Custom;
using MessageBox = CYVETO.Prizpusobeni.CYVETOAplication.MessageBox;
using CekaciOkno = CYVETO.Prizpusobeni.CYVETOAplication.CekaciOkno;
using CYVETOErrors = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors;

namespace CYVETO.Client
{
    public class Agendy
    {
        /// <summary>
        /// Reset to zero at the start of each new agenda start in SpustAgendu and subtracted from
        /// the measured total there, so any filter time added to it during that start is reported
        /// separately from the agenda's own start time.
        /// </summary>
        public static TimeSpan DobaZobrazeniFiltru;  /* čas potřebný pro zobrazení filtru na obrazovce - aby se zobrazoval čas agendy jaký tam fakto je */
        /// <summary>
        /// When true, SpustAgendu also reads the record count of the new agenda's list and shows
        /// the timing summary through InfoWindow.UserInfo.
        /// </summary>
        public static bool ZobrazovatCasSpusteniAgendy = false;
        
        /// <summary>
        /// Map of running agendas keyed by agenda ID, stored per session through the SpusteneAgendy
        /// property.
        /// </summary>
        public class SpusteneAgendyCollection
        {
            /// <summary>
            /// Keys are agenda IDs (strings), values are PraAgenda instances; null values are never
            /// stored.
            /// </summary>
            private Hashtable table = new Hashtable();

            public PraAgenda this[string id]
            {
                // Assigning replaces any existing entry, and assigning null just removes it;
                // ZavriAgendu unregisters an agenda this way.
                set
                {
                    if (table.ContainsKey(id))
                        table.Remove(id);

                    if (value != null)
                        table.Add(id, value);        
                }
                get
                {
                    // Returns null for an ID that is not registered, because the Hashtable indexer
                    // does so rather than throwing.
                    return (PraAgenda)table[id];
                }
            }

            /// <summary>
            /// Positional access walks the Hashtable enumerator, so the position follows the
            /// Hashtable's internal order, not the order of registration; an index that is negative
            /// or not below Count yields null.
            /// </summary>
            public PraAgenda this[int index]
            {
                get
                {
                    int i = 0;
                    PraAgenda reslt = null;
                    IDictionaryEnumerator enu = table.GetEnumerator();
                    while (enu.MoveNext())
                    {
                        if (i == index)
                        {
                            reslt = (PraAgenda)enu.Value;
                            break;
                        }
                        i++;
                    }
                    return reslt;
                }
            }

            public int Count
            {
                get
                {
                    return table.Count;
                }
            }

            public void Clear()
            {
                table.Clear();
            }
        }
        /// <summary>
        /// Looks up the exact ID only; unlike SpustAgendu it does not strip or add the "_NODEL"
        /// suffix.
        /// </summary>
        public static bool JeSpustenaAgenda(IDefiniceAgendy agenda)
        {
            bool r = false;
            if (SpusteneAgendy[agenda.ID] != null)
                r = true;

            return r;
        }

        /// <summary>
        /// Builds a sub-agenda by resolving the type from "ClassName, AssemblyName" and calling its
        /// five-argument constructor (parent agenda, parameter table, ID, XML ID, parent caption);
        /// an unresolved type leaves oType null and CreateInstance then throws.
        /// </summary>
        public static PraAgenda VytvorPodAgenduZDefinice(IDefiniceAgendy definice, PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
        {
            PraAgenda pre = null;
            string t = definice.ClassName + ", " + definice.AssemblyName;
            Type oType = Type.GetType(t);
            pre = (PraAgenda)System.Activator.CreateInstance(oType, new object[] { nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou });
            return pre;
        }

        /// <summary>
        /// Metoda vytvori instanci dane agendy podle zadane definice a zapoji ji do aplikace podle typu zadaneho okna
        /// </summary>
        /// <param name="agenda"></param>
        /// <param name="iFormProAgendu"></param>
        public static void SpustAgendu(IDefiniceAgendy agenda, IFormProAgendu iFormProAgendu)
        {
            // Convenience overload that starts the agenda with no parameter definition.
            IDefiniceAgendy tmpAgenda = agenda;
            IFormProAgendu tmp = iFormProAgendu;
            DefiniceParametruProAgendu tmpP = null;
            SpustAgendu(tmpAgenda, tmp, tmpP);
        }

        /// <summary>
        /// Main entry for opening an agenda; the rights check returns before the optimization log
        /// header is opened, so no EndHeader is owed in that case.
        /// </summary>
        public static void SpustAgendu(IDefiniceAgendy agenda, IFormProAgendu iFormProAgendu, DefiniceParametruProAgendu parametryProAgendu)
        {
            if (Session.Current.Rights.IsAccessDeny(agenda.ID))
            {
                MessageBox.Show("Na spuštění této agendy nemáte přidělena dostatečná práva.", "Error", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Stop);
                return;
            }

            Guid memogl = Sys.CYVETOOptimalizationLog.BeginHeader(agenda, "SpustAgendu", string.Format("Spuštění agendy {0}", agenda.ID), true);
            PraAgenda tmpPraAgenda = null;
            string id = agenda.ID;
            int agendaPocetZaznamu = -1;

            // An ID ending in "_NODEL" marks a copy; stripping the six characters lets one ID find
            // both forms, e.g. "FAKTURY_NODEL" becomes "FAKTURY" and both "FAKTURY" and
            // "FAKTURY_NODEL" are then looked up.
            if (id.EndsWith("_NODEL"))
                id = id.Remove(id.Length - 6, 6);

            byte typSpusteiAgendy = 0; // 0 - nove, 1 - spusteno, 2 - je spusteno kopie
            if (SpusteneAgendy[id] != null)
                typSpusteiAgendy = 1;

            // Checked after the plain ID, so when both the plain agenda and its copy are
            // registered the copy (case 2) wins.
            if (SpusteneAgendy[id + "_NODEL"] != null)
                typSpusteiAgendy = 2;

            switch (typSpusteiAgendy)
            {
                case 0:
                    {
                        // The wait window returns a GUID that must be passed to ShodOkno; it is
                        // stored on the definition and on the new agenda so they can refer to the
                        // same window.
                        string guid = CekaciOkno.NahodOkno("Otevírá se agenda " + agenda.Label + ".");
                        // Cleared before the clock starts, so only filter time recorded during
                        // this start is subtracted below.
                        DobaZobrazeniFiltru = TimeSpan.Zero;
                        TimeSpan DobaZobrazeniAgendyVcetneFiltru;
                        TimeSpan DobaZobrazeniAgendyBezFiltru;

                        DateTime casSpusteni = DateTime.Now;

                        try
                        {
                            if (agenda != null)
                                agenda.GuidProFrmWorking = guid;

                            // A definition that is already a PraAgenda is used as the instance
                            // itself; a sub-agenda must be attached to its parent before it is
                            // registered.
                            if (agenda is PraAgenda)
                            {
                                tmpPraAgenda = (PraAgenda)agenda;
                                if (agenda.IDNadrizenaAgenda != null)
                                {
                                    /* jde o podagendu, takze ji musim pridat do nadagendy nez se zapoji do obehu */
                                    tmpPraAgenda.NadAgenda.AddPodAgendu(tmpPraAgenda);
                                }
                            }                            
                            else 
                            {
                                // Memory snapshots are taken only for top-level agendas and only
                                // when Enviroment.JsemNaProseku() is true; ZavriAgendu takes the
                                // matching AfterEnd snapshot.
                                if (string.IsNullOrWhiteSpace(agenda.IDNadrizenaAgenda) && Enviroment.JsemNaProseku())
                                    MemoryDifferenceLogger.MakeSnapShot(agenda.ID, MemoryDifferenceLogger.TimeLinePointEnum.BeforeStart);

                                // In the WinForms interface the type is resolved by
                                // assembly-qualified name; other interfaces go through
                                // VytvorObjektAgendyZDefinice, which can first download a missing
                                // assembly.
                                if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.Winform)
                                {
                                    // volam konstruktor ktery dostane definici
                                    string t = agenda.ClassName + ", " + agenda.AssemblyName;
                                    Type oType = Type.GetType(t);
                                    // With parameters the constructor (definition, parameters) is
                                    // used, otherwise the one-argument constructor (definition);
                                    // the null checks on the type and the result only run on the
                                    // parameterless path.
                                    if (parametryProAgendu != null)
                                        tmpPraAgenda = (PraAgenda)System.Activator.CreateInstance(oType, new object[] { agenda, parametryProAgendu });
                                    else
                                    {
                                        if (oType == null)
                                            throw new Exception(string.Format("Nepodařilo se vytvořit agendu {0}. Nepodařilo se vytvořit typ.", agenda.Label));

                                        object obj = System.Activator.CreateInstance(oType, new object[] { agenda });
                                        if (obj == null)
                                            throw new Exception(string.Format("Nepodařilo se vytvořit agendu {0}.", agenda.Label));

                                        tmpPraAgenda = (PraAgenda)obj;
                                    }
                                }
                                else
                                {
                                    tmpPraAgenda = VytvorObjektAgendyZDefinice(agenda, parametryProAgendu);
                                }
                            }

                            if (tmpPraAgenda != null)
                            {
                                // The deferred synchronization is released in the finally block of
                                // zapojAgenduDoObehu through FirstSynchronize, which runs even if
                                // wiring fails.
                                if (tmpPraAgenda.Seznam != null && tmpPraAgenda.Seznam is IDataGridProAgendu)
                                    ((IDataGridProAgendu)tmpPraAgenda.Seznam).NevyvolavejSynchroEventy = true; /* odloží se synchronizace a fill, provede se při DisplayData */

                                tmpPraAgenda.GuidProFrmWorking = guid;
                                
                                zapojAgenduDoObehu(tmpPraAgenda, iFormProAgendu);

                                // Skipped when the agenda already tore itself down during wiring;
                                // a failure reading the count is reported only when
                                // Enviroment.JsemNaProseku() is true and otherwise leaves the
                                // count at -1, which hides the count line.
                                if (ZobrazovatCasSpusteniAgendy && !tmpPraAgenda.OdstranSiObjektyVolano)
                                {
                                    /* zjisteni poctu zaznamu na konci spustene agendy */
                                    try
                                    {
                                        if (tmpPraAgenda.Seznam is ICount)
                                            agendaPocetZaznamu = ((ICount)tmpPraAgenda.Seznam).Count;
                                    }
                                    catch (Exception exc)
                                    {
                                        if (Enviroment.JsemNaProseku())
                                            CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName);
                                    }

                                }
                            }
                        }

                        catch (ExModulUzBezi)
                        {
                            // An agenda that reports it is already running is treated like case 1:
                            // the registered instance under the definition's ID becomes current
                            // and the form switches to it.
                            CekaciOkno.ShodOkno(guid);
                            AktualniAgenda = SpusteneAgendy[agenda.ID];
                            if (iFormProAgendu != null)
                                iFormProAgendu.SwitchTo(agenda.ID);
                        }
                        catch (Exception e)
                        {
                            // Any other failure is shown to the user and swallowed, so EndHeader
                            // and the status bar update after the switch still run.
                            CekaciOkno.ShodOkno(guid);
                            CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);
                        }
                        finally
                        {
                            // Example: a 3.50 s total with 1.20 s recorded in DobaZobrazeniFiltru
                            // gives 2.30 s without the filter; all values are printed with two
                            // decimals.
                            DobaZobrazeniAgendyVcetneFiltru = DateTime.Now - casSpusteni;
                            DobaZobrazeniAgendyBezFiltru = DobaZobrazeniAgendyVcetneFiltru - DobaZobrazeniFiltru;

                            // ShodOkno may already have been called in a catch block; it is called
                            // again here for every outcome so the wait window never stays open.
                            CekaciOkno.ShodOkno(guid);
                            
                            if (ZobrazovatCasSpusteniAgendy && tmpPraAgenda != null && !tmpPraAgenda.OdstranSiObjektyVolano)
                            {
                                string s = "";
                                string t = "";

                                // The longer report with filter time and total is used only when
                                // filter time was recorded; otherwise the time without filter
                                // equals the total.
                                if (DobaZobrazeniFiltru > TimeSpan.Zero)
                                {
                                    s = "Spuštění agendy " + agenda.Label + " [bez filtru]: " + DobaZobrazeniAgendyBezFiltru.TotalSeconds.ToString("F2") + " [s].";
                                    t = "\r\n Agenda: " + agenda.Label;

                                    if (agendaPocetZaznamu != -1)
                                        t += "\r\n\r\n Počet záznamů: " + agendaPocetZaznamu.ToString();

                                    t += "\r\n\r\n Spuštění agendy [bez filtru]: " + DobaZobrazeniAgendyBezFiltru.TotalSeconds.ToString("F2");
                                    t += " [s]\r\n\r\n Filter zobrazen: " + DobaZobrazeniFiltru.TotalSeconds.ToString("F2");
                                    t += " [s]\r\n\r\n Celková doba spuštění: " + DobaZobrazeniAgendyVcetneFiltru.TotalSeconds.ToString("F2") + " [s]";
                                }
                                else
                                {
                                    s = "Spuštění agendy " + agenda.Label + ": " + DobaZobrazeniAgendyBezFiltru.TotalSeconds.ToString("F2") + " [s].";
                                    t = "\r\n Agenda: " + agenda.Label;

                                    if (agendaPocetZaznamu != -1)
                                        t += "\r\n\r\n Počet záznamů: " + agendaPocetZaznamu.ToString();

                                    t += "\r\n\r\n Spuštění agendy: " + DobaZobrazeniAgendyBezFiltru.TotalSeconds.ToString("F2") + " [s].";
                                }
                                InfoWindow.UserInfo(s, t, Session.Current.ID);
                            }
                        }
                    }
                    break;
                case 1:
                    // Already running: no new instance is built, the existing one becomes current
                    // and the form switches to it.
                    AktualniAgenda = SpusteneAgendy[id];
                    if (iFormProAgendu != null)
                        iFormProAgendu.SwitchTo(id);
                    break;
                // For a running copy only the form is switched; AktualniAgenda is left as it was.
                case 2:
                    // agenda je spustena jako kopie
                    if (iFormProAgendu != null)
                        iFormProAgendu.SwitchTo(id + "_NODEL");
                    break;
            }

            // Closes the log header opened above for every path that got past the rights check.
            Sys.CYVETOOptimalizationLog.EndHeader(memogl);
            CYVETO.Prizpusobeni.CYVETOAplication.Instance.GetMainAppFormObject().UpdateStatusBar();         
        }

        /// <summary>
        /// Assembly names already requested from the server in this process; each name is asked for
        /// at most once.
        /// </summary>
        static List<string> uzOsetreneDll = new List<string>();

        /// <summary>
        /// Only on a client in client/server mode: asks the server for the named assembly and any
        /// files it returns, writes them into the application folder and optionally loads the
        /// assembly; returns null in every other case, including a repeated request for the same
        /// name.
        /// </summary>
        public static Assembly ZkontrolujExistenciDllka(string asmBezVerze, bool nactiPoStazeni)
        {
            Assembly r = null;

            if (Session.IsClient && Enviroment.BezimClientServer)
            {
                // The check is case-insensitive and finds ".dll" anywhere in the name, so "Modul"
                // becomes "Modul.dll" and the same name is used for the duplicate check.
                if (asmBezVerze.ToLower().IndexOf(".dll") == -1)
                    asmBezVerze += ".dll";

                if (uzOsetreneDll.Contains(asmBezVerze))
                    return null;
                else
                    uzOsetreneDll.Add(asmBezVerze);

                Dictionary<string, byte[]> data = UserFunctionSingl_Proxy.GetMissingAssemblies(asmBezVerze);
                if (data != null)
                {
                    // Each key is a relative file name and each value its content; empty names and
                    // names that resolve outside the application folder are skipped, and existing
                    // files are never overwritten.
                    foreach (string fileName in data.Keys)
                    {
                        string appPath = Enviroment.GetAppPath();
                        if (string.IsNullOrEmpty(fileName))
                            continue;
                        string tmp = Path.Combine(appPath, fileName);
                        if (!jeUvnitrSlozky(appPath, tmp))
                            continue;
                        if (!File.Exists(tmp))
                            File.WriteAllBytes(tmp, data[fileName]);
                    }

                    // Loads by display name, so the ".dll" suffix is removed first, e.g.
                    // "Modul.dll" is loaded as "Modul".
                    if (nactiPoStazeni)
                        r = Assembly.Load(asmBezVerze.Replace(".dll", ""));
                }
            }
            return r;
        }

        /// <summary>
        /// True only when cesta resolves inside slozka; an empty folder means the current
        /// directory.
        /// </summary>
        private static bool jeUvnitrSlozky(string slozka, string cesta)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(slozka) ? "." : slozka);
            // The trailing separator keeps a sibling folder from matching by prefix, e.g. root
            // "C:\App\" does not match "C:\AppOther\x.dll".
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            // GetFullPath resolves "..", so "C:\App\..\x.dll" becomes "C:\x.dll" and fails the
            // prefix test; the comparison ignores case.
            string full = Path.GetFullPath(cesta);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        
        /// <summary>
        /// Loads the agenda's assembly from the application folder and creates ClassName through
        /// one of three constructors: (NoInitializeEnum) when _noInitialize is True, which takes
        /// precedence, else (definition, parameters) when parameters are given, else (definition).
        /// </summary>
        public static PraAgenda VytvorObjektAgendyZDefinice(IDefiniceAgendy agenda, DefiniceParametruProAgendu parametryProAgendu = null, PraAgenda.NoInitializeEnum _noInitialize = PraAgenda.NoInitializeEnum.False)
        {
            // A missing DLL is requested from the server without loading it, so the LoadFrom below
            // can find the downloaded file.
            if (!File.Exists(Path.Combine(Enviroment.GetAppPath(), agenda.AssemblyName + ".dll")))
                ZkontrolujExistenciDllka(agenda.AssemblyName, false);

            PraAgenda pra = null;

            if (_noInitialize == PraAgenda.NoInitializeEnum.True)
            {
                Assembly litle_Win = Assembly.LoadFrom(Path.Combine(Enviroment.GetAppPath(), agenda.AssemblyName + ".dll"));
                pra = (PraAgenda)litle_Win.CreateInstance(agenda.ClassName, false,
                    BindingFlags.CreateInstance,
                    null, new object[] { _noInitialize }, null, null);
            }
            else if (parametryProAgendu != null)
            {
                Assembly litle_Win = Assembly.LoadFrom(Path.Combine(Enviroment.GetAppPath(), agenda.AssemblyName + ".dll"));
                pra = (PraAgenda)litle_Win.CreateInstance(agenda.ClassName, false,
                    BindingFlags.CreateInstance,
                    null, new object[] { agenda, parametryProAgendu }, null, null);
            }
            else
            {
                Assembly litle_Win = Assembly.LoadFrom(Path.Combine(Enviroment.GetAppPath(), agenda.AssemblyName + ".dll"));
                pra = (PraAgenda)litle_Win.CreateInstance(agenda.ClassName, false,
                    BindingFlags.CreateInstance,
                    null, new object[] { agenda }, null, null);
            }

            return pra;
        }

        /// <summary>
        /// Set by UvolniAgendyANastavHlasku and read by NahlasObjektVPameti; once true it is never
        /// reset in this class.
        /// </summary>
        public static bool HlasitKdyzSeZaviraAgenda { get; set; } = false;
        /// <summary>
        /// Turns on the closing report only on a client with no running agenda and when
        /// Utils.JsemNaProseku() is true.
        /// </summary>
        public static void UvolniAgendyANastavHlasku()
        {
            if (Session.IsClient && SpusteneAgendy.Count == 0 && Sys.Data.Utils.JsemNaProseku())
            /* nasadit hlášku pokud je aplikace uvolněna (nelze vyvolat při startu aplikace) a jsem na prostředí, */
            {
                HlasitKdyzSeZaviraAgenda = true;
            }
        }

        /// <summary>
        /// When reporting is on and no agenda is registered, appends a line with the time, the
        /// agenda's label and the zero count to "_memoryLeaks.txt", a path relative to the current
        /// working directory; any failure, including file errors, is ignored.
        /// </summary>
        public static void NahlasObjektVPameti(PraAgenda _agenda)
        {
            try
            {
                if (Sys.Data.Utils.JsemNaProseku())
                {
                    if (SpusteneAgendy.Count == 0 && HlasitKdyzSeZaviraAgenda)
                    {
                        string message = string.Format("{2} Agenda {0} se ukončuje a přitom počet spuštěných agend je nula ({1}).", _agenda.Label, SpusteneAgendy.Count, DateTime.Now);
                        File.AppendAllText("_memoryLeaks.txt", message + "\r\n");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Metoda se pokusí ukončit agendu podle zadané definice. Metoda testuje jestli je možno agendu ukončit.
        /// Pokud ne, tak informuje uživatele MessageBolxem.
        /// Agendu je možno ukončit ve dvou případech:
        /// 1) chodně závislé okno na dané agendě není spuštěno
        /// 2) byly spuštěny okna, které jsou závislé na agendě, ale tato okna nejsou modální a uživatel s nimi pracuje - agenda tedy nelze ukončit, ný v tomto případě
        ///    není fyzicky možné otestovat závislost těchto oken.
        /// </summary>
        /// <param name="agenda"></param>
        public static void ZavriAgendu(IDefiniceAgendy agenda, IFormProAgendu thisform)
        {
            // The wait window is always closed in the finally block below, whether the agenda
            // closes, is refused or throws.
            string guid = CekaciOkno.NahodOkno("Ukládám nastavení agendy: " + agenda.Label);
            try
            {
                // Three separate checks: a dependent WinForms control, a dependent XAML window and
                // a running sub-agenda; any one of them blocks closing.
                Control dependency = SpusteneAgendy[agenda.ID].ExistDependency();
                var dependencyXaml = SpusteneAgendy[agenda.ID].ExistDependencyXaml();
                PraAgenda pod = SpusteneAgendy[agenda.ID].ExistPodAgendy();
                if (dependency == null && pod == null && dependencyXaml == null)
                {
                    /* nesmim ji zavrit pokud neni vseho okolo prividena do puvodniho stavu a nemam spustene form
                     * bud dialog scenario ktery neni ukoncen. Protoze setn tam pished data a setrim si tim kod uvnirt 
                     * agendy. */
                    if (((PraAgenda)agenda).SpustKontrolyPredUkoncenim())
                    {
                        if (agenda.IDNadrizenaAgenda != null)
                        {
                            /* nadrizena agenda se musi uvolnit z nadagendy ( jedna se o podagendu */
                            PraAgenda pre = (PraAgenda)agenda;
                            // A sub-agenda is detached from its parent first, mirroring
                            // AddPodAgendu in SpustAgendu.
                            pre.NadAgenda.RemovePodAgendu(pre);
                        }

                        // Settings are saved while the agenda is still registered, first the
                        // agenda's own, then the form's for this ID.
                        SpusteneAgendy[agenda.ID].SaveOptionToXML();

                        if (thisform != null)
                            thisform.SaveOptionToXML(agenda.ID);

                        // The instance is kept aside because the next line removes it from the
                        // collection, and it still has to be disposed at the end.
                        PraAgenda prt = SpusteneAgendy[agenda.ID];

                        SpusteneAgendy[agenda.ID] = null;

                        AvisME.Servis.cUserActivity.ZalogujAkci(Session.Current.ID, "CLOSE", agenda.ID, null);

                        if (thisform != null)
                            thisform.ZavriAgendu(agenda.ID);

                        if (string.IsNullOrWhiteSpace(agenda.IDNadrizenaAgenda) && Enviroment.JsemNaProseku())
                            MemoryDifferenceLogger.MakeSnapShot(agenda.ID, MemoryDifferenceLogger.TimeLinePointEnum.AfterEnd);

                        // After closing a sub-agenda the parent becomes current; otherwise the
                        // first entry in the collection's Hashtable order does. The form is
                        // switched only when it is an IMainMdiContainer.
                        if (SpusteneAgendy.Count > 0)
                        {
                            if (agenda.IDNadrizenaAgenda != null && agenda.IDNadrizenaAgenda.Length > 0)
                            {
                                AktualniAgenda = SpusteneAgendy[agenda.IDNadrizenaAgenda];
                                if (thisform != null)
                                {
                                    if (thisform is IMainMdiContainer)
                                        thisform.SwitchTo(agenda.IDNadrizenaAgenda);
                                }
                            }
                            else
                            {
                                AktualniAgenda = SpusteneAgendy[SpusteneAgendy[0].ID];
                                if (thisform != null)
                                {
                                    if (thisform is IMainMdiContainer)
                                        thisform.SwitchTo(SpusteneAgendy[0].ID);
                                }
                            }
                        }
                        else
                            AktualniAgenda = null;

                        // Both the registered instance and the definition are disposed after the
                        // new current agenda has been chosen.
                        KontrolaPameti.DisposeNotNull(prt);
                        prt = null;
                        KontrolaPameti.TryToDisposeNotNull(agenda);
                        agenda = null;
                    }
                }
                else
                {
                    // Each later check overwrites the text, so a XAML window's caption wins over a
                    // WinForms window's, which wins over the sub-agenda caption.
                    string doplneniTextu = "";
                    if (pod != null)
                        doplneniTextu = "\r\n(spuštěné podagendy " + pod.NadpisNadAgendou + ")";

                    if (dependency != null)
                    {
                        if (dependency is IFormBasedOnUserControl)
                            doplneniTextu = "\r\n(spuštěná okna " + ((IFormBasedOnUserControl)dependency).NadpisNadForm + ")";
                    }

                    if (dependencyXaml != null)
                    {
                        if (dependencyXaml is IFormBasedOnUserControl)
                            doplneniTextu = "\r\n(spuštěná okna " + ((IFormBasedOnUserControl)dependencyXaml).NadpisNadForm + ")";
                    }

                    // No message box for the Automat user type, nor when a XAML window blocks,
                    // because that window shows the same text itself through
                    // HodSeDoPoprediSHlaskou.
                    if ((AvTrace.UserType != AvTrace.UserTypeEnum.Automat) && (dependencyXaml == null))
                    {
                        MessageBox.Show("Agendu " + agenda.Label + " nelze ukončit, protože nebyly dokončeny všechny závislé akce." + doplneniTextu, "Upozornění", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Warning);
                    }

                    // The blocking window is brought to the front; for the Automat user type it is
                    // also told to end itself, so the next close attempt can succeed.
                    if (dependency != null)
                    {
                        if (dependency is IFormBasedOnUserControl)
                        {
                            ((IFormBasedOnUserControl)dependency).HodSeDoPopredi();
                            if (AvTrace.UserType == AvTrace.UserTypeEnum.Automat)
                                ((IFormBasedOnUserControl)dependency).UkonciSeZAutomat();
                        }
                        else
                            dependency.Focus();
                    }

                    if (dependencyXaml != null)
                    {
                        if (dependencyXaml is IFormBasedOnUserControl)
                        {
                            ((IFormBasedOnUserControl)dependencyXaml).HodSeDoPoprediSHlaskou("Agendu " + agenda.Label + " nelze ukončit, protože nebyly dokončeny všechny závislé akce." + doplneniTextu);
                            if (AvTrace.UserType == AvTrace.UserTypeEnum.Automat)
                                ((IFormBasedOnUserControl)dependencyXaml).UkonciSeZAutomat();
                        }
                        else
                            dependencyXaml.Focus();
                    }
                }
            }
            catch (Exception t)
            {
                CYVETOErrors.UserErrors(t);
            }
            finally
            {
                CekaciOkno.ShodOkno(guid);
            }

            // Runs after the wait window is closed, whether or not the agenda was closed.
            if (thisform != null)
                thisform.RefreshniZahlaviAplikacePriZavPoslAg();

            CYVETO.Prizpusobeni.CYVETOAplication.Instance.GetMainAppFormObject().UpdateStatusBar();
        }

        /// <summary>
        /// Created lazily in the session's StaticStack, so each session has its own set; after
        /// ClearSpusteneAgendy the next access starts with an empty one.
        /// </summary>
        public static SpusteneAgendyCollection SpusteneAgendy
        {
            get
            {
                var r = (SpusteneAgendyCollection)Session.Current.StaticStack["CYVETO.Client.SpusteneAgendy"];
                if (r == null)
                {
                    Session.Current.StaticStack["CYVETO.Client.SpusteneAgendy"] = new SpusteneAgendyCollection();
                }
                return (SpusteneAgendyCollection)Session.Current.StaticStack["CYVETO.Client.SpusteneAgendy"];
            }
        }

        public static void ClearSpusteneAgendy()
        {
            Session.Current.StaticStack["CYVETO.Client.SpusteneAgendy"] = null;
        }

        /// <summary>
        /// Stored in the same per-session StaticStack; null when nothing has been set or after
        /// ZavriAgendu closes the last agenda.
        /// </summary>
        public static PraAgenda AktualniAgenda
        {
            get
            {
                PraAgenda r = null;
                if (Session.Current.StaticStack["CYVETO.Client.AktualniAgenda"] != null)
                    r = (PraAgenda)Session.Current.StaticStack["CYVETO.Client.AktualniAgenda"];
                return r;
            }
            set
            {
                Session.Current.StaticStack["CYVETO.Client.AktualniAgenda"] = value;
            }
        }

        /// <summary>
        /// The cached agenda list is static, shared by all sessions; lastSessionId records which
        /// session it was loaded for.
        /// </summary>
        static XmlDocument nactenySeznamAgend = null;
        static DBGuid lastSessionId = Guid.Empty;

        public static void NactiSeznamAgend(DBGuid sId)
        {
            NactiXMLSeznamAgendBezVlakna(sId);
        }

        /// <summary>
        /// Loads on first use; if loading fails the cache stays null and null is returned.
        /// </summary>
        public static XmlDocument GetAgendyXMLFileZCache(DBGuid sId)
        {
            if (nactenySeznamAgend == null)
                NactiXMLSeznamAgendBezVlakna(sId);
            return nactenySeznamAgend;
        }

        public static void NactiXMLSeznamAgendBezVlakna(DBGuid sId)
        {
            nactiSeznamAgendVeVlakne(sId);
        }

        public static void ClearSeznamAgend()
        {
            nactenySeznamAgend = null;
        }

        /// <summary>
        /// Runs synchronously on the caller's thread; reloads only when nothing is cached or the
        /// session ID differs from the last load.
        /// </summary>
        private static void nactiSeznamAgendVeVlakne(DBGuid sId)
        {
            if (nactenySeznamAgend == null || lastSessionId != sId)
            {
                try
                {
                    // Set before the load, so if the load fails a later call with the same ID
                    // reloads only when the cache is still null.
                    lastSessionId = sId;

                    XmlDocument result = new XmlDocument();
                    // The server returns the inner XML of the list, so a ROOT element is created
                    // to hold it.
                    result.AppendChild(result.CreateElement("ROOT"));

                    if (Session.IsClient)
                    {
                        // A client asks with its own application identifier, session and interface
                        // type; otherwise the list is requested as a WinForms Client for the given
                        // session ID.
                        result.DocumentElement.InnerXml = Session.Current.DataAccess.SeznamAgend(CYVETOAplication.Instance.ApplicationIdentifier.ToString(), Session.Current.ID, CYVETOAplication.Instance.CYVETORozhrani);
                    }
                    else
                    {
                        result.DocumentElement.InnerXml = Session.Current.DataAccess.SeznamAgend(CYVETOAplication.ApplicationIdentifierEnum.Client.ToString(), sId, CYVETOAplication.CYVETOTypRozhrani.Winform);
                    }
                    nactenySeznamAgend = result;
                }
                catch (ThreadAbortException)
                {
                    // A thread abort is handed to SharedFramework.ResetAbort and the cache is left
                    // unchanged.
                    SharedFramework.ResetAbort();
                }
                catch (Exception ex)
                {
                    // Errors are reported only while the application is not closing.
                    if (!Enviroment.ZaviraniAplikaceZahajenoB)
                    {
                        CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                    }
                }
            }
        }

        /// <summary>
        /// Registers a new agenda and wires it into the form; an agenda whose
        /// OdstranSiObjektyVolano is already set is not registered at all.
        /// </summary>
        static void zapojAgenduDoObehu(PraAgenda pra, IFormProAgendu thisform)
        {
            try
            {
                if (!pra.OdstranSiObjektyVolano)
                {
                    // Settings are read before registration, so the agenda is complete when it
                    // becomes current.
                    pra.ReadOptionFromXML();
                    SpusteneAgendy[pra.ID] = pra;
                    AktualniAgenda = pra;

                    // The teardown flag is checked again before each form step, so a step that
                    // tears the agenda down stops the remaining ones.
                    if (thisform != null)
                    {
                        if (!pra.OdstranSiObjektyVolano)
                            thisform.ZapojAgenduDoObehu(pra);
                        if (!pra.OdstranSiObjektyVolano)
                            thisform.ReadOptionFromXML(pra.ID);
                        if (!pra.OdstranSiObjektyVolano)
                            thisform.SwitchTo(pra.ID);
                    }

                    if (pra != null && !pra.OdstranSiObjektyVolano)
                        if (pra.Seznam != null && pra.Seznam is Control)                    
                            ((Control)pra.Seznam).Focus();

                    CYVETO.Sys.AvTrace.WriteToTrace("Agenda: End zapojovani do obehu", pra, Session.Current.ID.ToString());
                }
            }
            finally
            {
                if (pra != null)
                {
                    try
                    {
                        // Runs even when wiring throws, releasing the synchronization deferred in
                        // SpustAgendu.
                        if (pra.Seznam != null && pra.Seznam is IDataGridProAgendu)
                            ((IDataGridProAgendu)pra.Seznam).FirstSynchronize(); /* je tu jako pojistka + pouze se spusti pokud uz netedes bezi */
                    }
                    finally
                    {
                        /* je to dobre postavene, protoze ze vrace response a je to nastaveno */
                        pra.AgendaJeHotovaSestavena = true;
                    }
                }
            }
        }
    }
}
