/*
 * Fetches the client configuration text and caches it in
 * Prizpusobeni.CYVETOAplication.ClientConfigCache. Outside a browser, or when the browser-hosted
 * app was started from a file URI, it reads client.config next to the application. Otherwise it
 * downloads client.xconfig from the server folder of the XBAP, parses it and saves a copy under
 * the permanent directory, recording that path in ClientConfigFile. PingXBAP only checks that the
 * same remote file answers.
 */
using System;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Interop;
using System.Xml;
using System.Xml.Linq;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
    public class DownloadConfig
    {
        public static string ClientConfig()
        {
            Uri adresaXBAP;
            string result = null;
            // When client.config is absent locally, result stays null, and null is both cached and
            // returned.
            if (!BrowserInteropHelper.IsBrowserHosted)
            {
                if (File.Exists(Path.Combine(SharedFramework.GetAppPath(), "client.config")))
                    result = File.ReadAllText(Path.Combine(SharedFramework.GetAppPath(), "client.config")); //lokalni XBAP
            }
            else
            {
                adresaXBAP = BrowserInteropHelper.Source;
                if (adresaXBAP.Scheme == "file")
                {
                    if (File.Exists(Path.Combine(SharedFramework.GetAppPath(), "client.config")))
                        result = File.ReadAllText(Path.Combine(SharedFramework.GetAppPath(), "client.config"));
                }
                else
                {
                    // Swaps the last path segment of the XBAP URI for client.xconfig, so
                    // .../app/App.xbap becomes .../app/client.xconfig.
                    string clientconfigAdress = adresaXBAP.AbsoluteUri.Replace(Path.GetFileName(adresaXBAP.AbsoluteUri), "client.xconfig");
                    WebRequest wrqstdoc = WebRequest.Create(clientconfigAdress);
                    WebResponse reps = wrqstdoc.GetResponse();
                    Stream imgStream = reps.GetResponseStream();
                    StreamReader imgStreamReader = new StreamReader(imgStream);
                    result = imgStreamReader.ReadToEnd();
                    imgStreamReader.Close();
                    reps.Close();
                    XDocument configDoc;
                    // DTD processing is prohibited and no resolver is set, so no external entities
                    // are fetched; a malformed document throws here, before anything is written to
                    // disk.
                    XmlReaderSettings configSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
                    using (XmlReader configReader = XmlReader.Create(new StringReader(result), configSettings))
                        configDoc = XDocument.Load(configReader);
                    string tempConfigPath = Path.Combine(SharedFramework.GetAndCreatePermanentDirectory, "TempConfig");
                    if (!Directory.Exists(tempConfigPath))
                        Directory.CreateDirectory(tempConfigPath);
                    tempConfigPath = Path.Combine(tempConfigPath, "client.xconfig");
                    // The saved file is the re-serialized parse, so its whitespace can differ from
                    // the downloaded text because IgnoreWhitespace dropped insignificant
                    // whitespace.
                    configDoc.Save(tempConfigPath);
                    Prizpusobeni.CYVETOAplication.ClientConfigFile = tempConfigPath;
                }
            }
            // The cache holds the raw downloaded text, not the saved copy.
            Prizpusobeni.CYVETOAplication.ClientConfigCache = result;
            return result;
        }

        /// <summary>
        /// Testuje, zda běží školní XBAP. Pokud je spuštěn nemůže se server aktualizovat.
        /// </summary>
        public static string PingXBAP()
        {
            
            // The return value is always "ok"; a failed request shows up as an exception from
            // GetResponse, not as a different result.
            string result = "ok";
            Uri adresaXBAP = BrowserInteropHelper.Source;
            // A start from a file URI makes no request at all.
            if (adresaXBAP.Scheme != "file")
            {
                string clientconfigAdress = adresaXBAP.AbsoluteUri.Replace(Path.GetFileName(adresaXBAP.AbsoluteUri), "client.xconfig");
                WebRequest wrqstdoc = WebRequest.Create(clientconfigAdress);
                WebResponse reps = wrqstdoc.GetResponse();
                reps.Close();
            }
            return result;
        }
    }
}
