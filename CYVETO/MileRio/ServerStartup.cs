using System;
using System.IO;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Obsahuje staticke initialization metody spoustene vzdy pri nastartovani serveru
    /// </summary>
    public class ServerStartup
    {
        private static volatile object serverStarted_locker = new object();
        private static volatile bool serverStarted_done = false;

        /// <summary>
        /// Tato metoda se spusti vzdy pri startu serveru - exception zde nepovoleny - ten vypada - nemoc vypadnout nesmi
        /// </summary>
        public static void ServerStarting()
        {
            // Fast path without the lock; the second check inside the lock makes initialisation
            // run at most once even when callers race.
            if (!serverStarted_done)
            {
                runWithinTryCatch(() =>
                {
                    lock (serverStarted_locker)
                    {
                        if (!serverStarted_done)
                        {
                            // The flag is set before the steps run, so a failed step is never
                            // retried on a later call.
                            serverStarted_done = true;

                            // Each step is wrapped separately so a failure is logged and the
                            // remaining steps still run.
                            runWithinTryCatch(() => cActiveUsersStack.InitializeStateServer());
                            runWithinTryCatch(() => AvPerformanceCounterCategory.InicializujKategoriiServerovychCitacu(UdelejNazevProInstanciPerformanceCounteru()));

                            runWithinTryCatch(() => { if (Sys.AvTrace.CasovaneSablony) CasovanaSablona.Inicializuj(); });

                            runWithinTryCatch(() => cSchedulerStart.Inicializuj());
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Provede akci, pokud se vyhodi exceptione, zaloguje se, ale neskonci s chybou
        /// </summary>
        /// <param name="action"></param>
        private static void runWithinTryCatch(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                CYVETOError.ZalogujExceptionANikdyNespadni(ex);
            }
        }

        /// <summary>
        /// Vrati nazev instance pro performance countery - hodnotu nameWCF ze server.config, jinak aktualni cas
        /// </summary>
        public static string UdelejNazevProInstanciPerformanceCounteru()
        {
            // Fallback name is the start time, so without the config value each server start gets
            // a different instance name.
            string instanceName = DateTime.Now.ToShortTimeString();

            string configPath = Enviroment.GetAppPath() + "\\server.config";
            if (File.Exists(configPath))
            {
                System.Xml.XmlDataDocument serverConfig = new System.Xml.XmlDataDocument();
                // A null resolver stops external entities and DTDs in server.config from being
                // fetched.
                serverConfig.XmlResolver = null;
                serverConfig.Load(configPath);
                System.Xml.XmlNodeList appSettings = serverConfig.GetElementsByTagName("appSettings");
                if (appSettings.Count > 0)
                {
                    appSettings = appSettings[0].SelectNodes("add");
                    foreach (System.Xml.XmlNode item in appSettings)
                    {
                        // The key match ignores case; the first matching entry wins and entries
                        // missing key or value are skipped.
                        if (item.Attributes["key"] != null && item.Attributes["value"] != null && string.Compare(item.Attributes["key"].Value, "nameWCF", true) == 0)
                        {
                            instanceName = item.Attributes["value"].Value;
                            break;
                        }
                    }
                }
            }

            return instanceName;
        }
    }
}
