/*
 * SpustScheduler runs a fixed sequence of jobs. Each job is wrapped by runSchedulerMethodTryCatch,
 * so a failure is traced and added to errMsg while later jobs still run. Errors collected this way
 * are thrown together as one Exception at the end. Each job is a protected virtual method that
 * calls a method by name on a type in a named assembly, through SpustMedotuZAssembly, so
 * subclasses can override a job. SchedulerMethodAttribute gives a job a key and a caption, and
 * VratAttributyScheduleru collects those keys from the DLLs in a folder. All tracing goes through
 * writeToTraceNoError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CYVETO.EDS.Akce;
using CYVETO.Sys;
using CYVETO.MileRio;
using CYVETO.AvisME.Servis;
using CYVETO.MileRio.RDReports;
using CYVETO.AvisME.RegistrSmluv;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Scheduler, který dumí na to co od něj každou hodinu po celý den chceme
    /// </summary>
    public class cSchedulerSingl
    {

        /// <summary>
        /// Catches every exception from the job, so the caller's sequence continues. Only
        /// ex.Message is kept, not the stack trace. The trace line and errMsg entry use the
        /// delegate's method name.
        /// </summary>
        private void runSchedulerMethodTryCatch(Action schedulerMethod, ref string errMsg)
        {
            try
            {
                schedulerMethod();
                writeToTraceNoError("SUCCEEDED: base.cSchedulerSingl.SpustScheduler()." + schedulerMethod.Method.Name + "()");
            }
            catch (Exception ex)
            {
                errMsg = writeExceptionToTrace(errMsg, schedulerMethod.Method.Name, ex.Message);
            }
        }

        [MethodSinglAttribute]
        public virtual void SpustScheduler()
        {
            // Stays null unless a job fails, which is how the end of the method knows whether to
            // throw.
            string errMsg = null;

            // The outer catch adds anything that escapes the per-job wrappers to errMsg, in the
            // same "name: message" format.
            try
            {
                writeToTraceNoError("BEGIN: base.cSchedulerSingl.SpustScheduler()");

                // Jobs run one after another in this order. A method is scheduled only by a call
                // here or in an override of SpustScheduler; the attribute alone does not schedule
                // it. fakeMethodForWF4AutoLogin is not in this list.
                runSchedulerMethodTryCatch(this.spustInterakceMail, ref errMsg);
                runSchedulerMethodTryCatch(this.spustRDTimer, ref errMsg);
                runSchedulerMethodTryCatch(this.spustEPDTimer, ref errMsg);
                runSchedulerMethodTryCatch(this.spustVystaveniVyzvednutiZpravIAE, ref errMsg);
                runSchedulerMethodTryCatch(this.spustImportyZamestnancu, ref errMsg);
                runSchedulerMethodTryCatch(this.spustExportImport, ref errMsg);
                runSchedulerMethodTryCatch(this.spustImportyHlavniKnihyUT, ref errMsg);
                runSchedulerMethodTryCatch(this.spustImportyAC_KAC, ref errMsg);
                runSchedulerMethodTryCatch(this.spustImportyHlavniKnihy, ref errMsg);
                runSchedulerMethodTryCatch(this.spustKontroluDoruceniVypravenychMailu, ref errMsg);
                runSchedulerMethodTryCatch(this.spustEdsOdlozenePrenosy, ref errMsg);
                runSchedulerMethodTryCatch(this.spustIISSPImport, ref errMsg);
                runSchedulerMethodTryCatch(this.spustVSPridaniNaroku, ref errMsg);
                runSchedulerMethodTryCatch(this.spustSOUkonceniSmlouv, ref errMsg);
                runSchedulerMethodTryCatch(this.spustEdsAutomatickePrenosyBanky, ref errMsg);
                runSchedulerMethodTryCatch(this.spustImportKurzovnichListku, ref errMsg);

                writeToTraceNoError("END: base.cSchedulerSingl.SpustScheduler()");
            }
            catch (Exception e)
            {
                if (errMsg != null) errMsg += "\r\n";
                errMsg += "base.SpustScheduler(): " + e.Message;
                writeToTraceNoError("ERROR: base.cSchedulerSingl.SpustScheduler(): " + e.Message);
            }
            // Thrown only after every job has been attempted, with one line per failure. For
            // example: "spustRDTimer(): x\r\nspustEPDTimer(): y".
            if (errMsg != null) throw new Exception(errMsg);
        }

        /// <summary>
        /// The first message gets no leading separator because errMsg is still null, and
        /// concatenating null gives the text alone. For example, null becomes "a(): x", then "a():
        /// x\r\nb(): y".
        /// </summary>
        private string writeExceptionToTrace(string errMsg, string procName, string exceptionMessage)
        {
            if (errMsg != null) errMsg += "\r\n";
            errMsg += procName + "(): " + exceptionMessage;
            writeToTraceNoError("ERROR: base.cSchedulerSingl.SpustScheduler()." + procName + "(): " + exceptionMessage);
            return errMsg;
        }

        /// <summary>
        /// Trasování bez výjimky. Nemá smysl házet výjimku, pokud jde
        /// o selhání trasování, tak je vytvořena neproblémově. 
        /// Dalo by se otestovat, ale používá se tady celkem dost
        /// a prostě by bylo kolem toho zbytečně moc kódu.
        /// </summary>
        protected void writeToTraceNoError(String text)
        {
            try
            {
                CYVETO.Sys.AvTrace.WriteToTrace(text, this, null);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Tato metoda neprovádí nic, ale je zde proto, aby byl nastaven řádek v menu WinFormu. 
        /// Pokud se udělá nástupce cSchedulerSingl v jiném projektu 
        /// a do tohoto nástupce vloží nová metoda, tak aby se v menu WinFormu zobrazoval, 
        /// tak je potřeba u ní uvést atribut, např.: [SchedulerMethodAttribute("ExportImportSynchroDat", "Synchronizace dat přes alikační server")]
        /// 
        /// Nemuseji se vkládat nápisy do properties resource.cz ani resource.en, odtud se načítají automaticky!
        /// </summary>
        [SchedulerMethodAttribute("WF4AutoLogin", "Nastavení pro WF")]
        protected virtual void fakeMethodForWF4AutoLogin() { }

        /// <summary>
        /// Each job passes an assembly name, a full type name and a method name, with no arguments.
        /// A missing assembly or type shows up as that job's error message.
        /// </summary>
        [SchedulerMethodAttribute("ExportImportSynchroDat", "Synchronizace dat přes alikační server")]
        protected virtual void spustExportImport()
        {
            SpustMedotuZAssembly("Framework", "CYVETO.Sys.SynchroDat.cSynchronizaceDatZdrojSingl", "SpustExportImportFromScheduler", null);
        }

        [SchedulerMethodAttribute("AutomatickyImportRZ", "Importy zamestnanců")]
        protected virtual void spustImportyZamestnancu()
        {
            SpustMedotuZAssembly("baRegistrZamestnancu", "CYVETO.AvisME.RegistrZamestnancu.cImport", "SpustAutomatickeImporty", null);
        }

        [SchedulerMethodAttribute("ImportPU_HK", "Importy hlavní knihy")]
        protected virtual void spustImportyHlavniKnihy()
        {
            SpustMedotuZAssembly("baPodvojneUcetnictvi", "CYVETO.AvisME.PodvojneUcetnictvi.cUcKnihaImportSingl", "SpustAutomatickyImport", null);
        }

        [SchedulerMethodAttribute("ImportUT_HK", "Importy hlavní knihy (UT)")]
        protected virtual void spustImportyHlavniKnihyUT()
        {
            SpustMedotuZAssembly("baUTPodvojneUcetnictvi", "CYVETO.AvisME.UTPodvojneUcetnictvi.cUTKnihaImportSingl", "SpustAutomatickyImportUT", null);
        }

        [SchedulerMethodAttribute("ImportAC_KAC", "Importy KAC (AC)")]
        protected virtual void spustImportyAC_KAC()
        {
            // Uses the same assembly as spustImportyHlavniKnihyUT but a different type.
            SpustMedotuZAssembly("baUTPodvojneUcetnictvi", "CYVETO.AvisME.UTPodvojneUcetnictvi.cACImportScheduleSingl", "SpustAutomatickyImport", null);
        }

        [SchedulerMethodAttribute("kontrolaDoruceniVypravenychMailu", "Kontrola doručení vypravených mailů")]
        protected virtual void spustKontroluDoruceniVypravenychMailu()
        {
            SpustMedotuZAssembly("baSpisovaSluzba", "CYVETO.AvisME.SpisovaSluzba.cSsElektronickaVypravnaSingl", "ZkontrolujDoruceniVypravenychMailu", null);
        }

        [SchedulerMethodAttribute("spustEdsOdlozenePrenosy", "Spustí odložené přenosy EDS.")]
        protected virtual void spustEdsOdlozenePrenosy()
        {
            // Uses the same assembly as spustEdsAutomatickePrenosyBanky but a different type and
            // method.
            SpustMedotuZAssembly(@"baEDS", "CYVETO.EDS.Nastroje.Prenos.cPrenosSingle", "ExecuteNightBatch", null);
        }

        [SchedulerMethodAttribute("IISSPImport", "Spustí importy z IISSP do EDS.")]
        protected virtual void spustIISSPImport()
        {
            SpustMedotuZAssembly(@"baRSPRozhrani", "CYVETO.AvisME.RSPRozhrani.cRSPPrenosImportSingl", "AutoImport", null);
        }

        [SchedulerMethodAttribute("VSPridaniNaroku", "Spustí měsíční přidání nároku na skladové položky.")]
        protected virtual void spustVSPridaniNaroku()
        {
            SpustMedotuZAssembly("baVystrojniSklad", "CYVETO.AvisME.VystrojniSklad.cVSSazbaVSPolozkaNarokSingl", "SchedulerPridaniNaroku", null);
        }

        [SchedulerMethodAttribute("SOUkonceniSmluv", "Spustí automatické ukončení smluv.")]
        protected virtual void spustSOUkonceniSmlouv()
        {
            SpustMedotuZAssembly("baSmlouvyAObjednavky", "CYVETO.AvisME.SmlouvyAObjednavky.cSmlouvaSingl", "SchedulerUkonceniSmluv", null);
        }

        [SchedulerMethodAttribute("spustEdsAutomatickePrenosyBanky", "Spustí automatické přenosy dat EDS do banky.")]
        protected virtual void spustEdsAutomatickePrenosyBanky()
        {
            SpustMedotuZAssembly(@"baEDS", "CYVETO.EDS.Akce.cBankaPrenosAutomatSingle", "Prenes", null);
        }

        [SchedulerMethodAttribute("AutomatickyImportKurzovnichListku", "Import kurzovních lístků")]
        protected virtual void spustImportKurzovnichListku()
        {
            SpustMedotuZAssembly("baGlobalniCiselniky", "CYVETO.AvisME.GlobalniCiselniky.cGCImportKurzScheduleSingl", "SpustAutomatickyImport", null);
        }

        [SchedulerMethodAttribute("InterakceMail", "Spustí interakce na emaily")]
        protected virtual void spustInterakceMail()
        {
            // This job and the next three run first in SpustScheduler's order.
            SpustMedotuZAssembly(@"Framework", "CYVETO.AvisME.Servis.cSVInterakceMailSingl", "SpustInterakceMailScheduler", null);
        }

        [SchedulerMethodAttribute("RDTimer", "Spustí odesílání e-mailů RD časovače")]
        protected virtual void spustRDTimer()
        {
            SpustMedotuZAssembly(@"Framework", "CYVETO.MileRio.RDReports.cRDTimerSingl", "SpustCasovaceScheduler", null);
        }

        [SchedulerMethodAttribute("EPDTimer", "Spustí synchronizaci se službou EPD")]
        protected virtual void spustEPDTimer()
        {
            SpustMedotuZAssembly(@"Framework", "CYVETO.AvisME.RegistrSmluv.cSORegistrSmluvExportSingl", "SpustEPDSynchro", null);
        }
        [SchedulerMethodAttribute("IAEVystaveniVyzvednutiZprav", "Spustí vystavení vyzvednutí zpráv proxy serveru Integrace AVIS - EDS")]
        protected virtual void spustVystaveniVyzvednutiZpravIAE()
        {
            SpustMedotuZAssembly(@"baIAEIntegraceAvisEDS", "CYVETO.AvisME.IAEIntegraceAvisEDS.Klient.cIAEKomunikaceKlientSingl", "SpustVystaveniVyzvednutiZpravScheduler", null);
        }

        /// <summary>
        /// Jednoduchá metoda na volání metod nacházejících se v různých assembly.
        /// Se zaměřením na spouštění metod ze schedulerů.
        /// </summary>
        public static object SpustMedotuZAssembly(string assembly, string trida, string metoda, object[] parms)
        {
            // Assembly.Load resolves a display name, not a file path. The type is found by full
            // name, and a.GetType returns null when no type has that name. parms is passed through
            // unchanged, and every job here passes null.
            Assembly a = Assembly.Load(assembly);
            return CallProcedure.Invoke(a.GetType(trida), metoda, parms, null);
        }

        /// <summary>
        /// Collects the Klic of every SchedulerMethodAttribute found in DLLs directly in cesta;
        /// subfolders are not searched. Returns null, not an empty list, when nothing is found.
        /// Keys are not deduplicated.
        /// </summary>
        public static List<string> VratAttributyScheduleru(string cesta, ref string chyba)
        {
            List<string> sz = null;
            string[] soubory = Directory.GetFiles(cesta);
            foreach (string soubor in soubory)
            {
                // List.Contains compares names with case, while the extension check ignores case.
                // For example, "MSExcel.dll" is skipped but "msexcel.dll" is scanned.
                List<string> exceptionFiles = new List<string>(new string[] { "caCYVETOInterni.dll", "caCYVETOInterni2008.dll",
                    "SSWSQLAddin.dll", "InstallUtilLib.dll", "MSExcel.dll" });
                FileInfo fileinfo = new FileInfo(soubor);

                if (fileinfo.Extension.ToLower() == ".dll" && !exceptionFiles.Contains(fileinfo.Name))
                {

                    try
                    {
                        // Each scanned DLL stays loaded in the current application domain for the
                        // life of the process.
                        Assembly assembly = Assembly.LoadFile(soubor);
                        // GetTypes throws ReflectionTypeLoadException if any type cannot load. The
                        // whole file then goes to chyba, and none of its keys are added.
                        Type[] types = assembly.GetTypes();

                        foreach (Type type in types)
                        {
                            // Only non-public instance methods declared on the type itself are
                            // searched, which matches the protected job methods. Public and
                            // inherited-only methods are ignored.
                            MethodInfo[] methods = type.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.NonPublic | BindingFlags.Instance);

                            foreach (MethodInfo method in methods)
                            {
                                object[] attributes = method.GetCustomAttributes(true);
                                foreach (System.Attribute attribute in attributes)
                                {
                                    SchedulerMethodAttribute smattribute = attribute as SchedulerMethodAttribute;
                                    if (smattribute != null)
                                    {
                                        if (sz == null) sz = new List<string>();
                                        sz.Add(smattribute.Klic);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-file errors are joined by Environment.NewLine, and scanning moves on
                        // to the next file.
                        if (!string.IsNullOrEmpty(chyba)) chyba += Environment.NewLine;
                        chyba += String.Format("FileName {0} chyba: {1}.", fileinfo.Name, ex.Message);
                    }
                }
            }
            return sz;
        }
    }
}
