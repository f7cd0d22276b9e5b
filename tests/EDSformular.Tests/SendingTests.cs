using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Base.EDSWebForm;
using Xunit;

namespace EDSformular.Tests
{
    public class SendingTests
    {
        /// <summary>The stand-in server (stubs/EDSWebFormServer/server.py) on a free loopback port, its data in a temp folder.</summary>
        sealed class StandIn : IDisposable
        {
            readonly Process proces;
            public readonly string Data = Path.Combine(Path.GetTempPath(), "eds-standin-" + Guid.NewGuid().ToString("N"));

            public StandIn()
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs", "EDSWebFormServer", "server.py")))
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                ProcessStartInfo psi = new ProcessStartInfo("python3",
                    "\"" + Path.Combine(dir, "stubs", "EDSWebFormServer", "server.py") + "\" --port 0 --data \"" + Data + "\"");
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                proces = Process.Start(psi);
                NastavUrl(proces.StandardOutput.ReadLine());
            }

            public void Dispose()
            {
                proces.Kill();
                proces.WaitForExit();
                Directory.Delete(Data, true);
            }
        }

        /// <summary>Points the program's setting FormSyncUrl (appSettings of its own config file) at url.</summary>
        static void NastavUrl(string url)
        {
            Configuration konfigurace = ConfigurationManager.OpenExeConfiguration(typeof(FormSync).Assembly.Location);
            konfigurace.AppSettings.Settings[FormSync.KlicUrl].Value = url;
            konfigurace.Save();
        }

        [Fact]
        public void TestSpojeniEchoesItsTextWithTheResponseTime()
        {
            using (new StandIn())
                Assert.StartsWith("Spojení Odezva v čase ", new cCallWebService().TestSpojeni());
        }

        [Fact]
        public void SentTablesAreStoredUnderTheProjectIdAndStateReportsTheirRows()
        {
            string projektId = Guid.NewGuid().ToString();
            DataTable cile = new DataTable("_eCil");
            cile.Columns.Add("id"); cile.Columns.Add("eProjekt_id"); cile.Columns.Add("popis");
            cile.Rows.Add(Guid.NewGuid().ToString(), projektId, "první cíl");
            cile.Rows.Add(Guid.NewGuid().ToString(), projektId, "druhý cíl");
            cile.AcceptChanges();
            cile.Rows[0]["popis"] = "změněný cíl";    // a modified row travels with its old version (diffgr:before)
            cile.Rows.Add(Guid.NewGuid().ToString(), projektId, "nový cíl");
            DataTable invest = new DataTable("InvesticniBilance");
            invest.Columns.Add("rok", typeof(int)); invest.Columns.Add("castka", typeof(decimal));
            invest.Rows.Add(2025, 1500.5m);

            using (StandIn server = new StandIn())
            {
                cCallWebService ws = new cCallWebService();
                string id = ws.UlozData(projektId, null, null, invest, null, 2025, 2026, 2025, 2026, null, null, cile, null, null);

                Assert.Equal(projektId, id);
                string ulozeno = File.ReadAllText(Path.Combine(server.Data, id, "stav.json"));
                Assert.Contains("změněný cíl", ulozeno);
                Assert.Contains("1500.5", ulozeno);
                Assert.Contains("investTable (InvesticniBilance) 1 řádků, cileTable (_eCil) 3 řádků.\n\r\n\rOdezva v čase ", ws.DejStav(id));
                Assert.StartsWith("Projekt není v centrální databázi uložen", ws.DejStav(Guid.NewGuid().ToString()));
            }
        }

        [Fact]
        public void StoppedServerGivesAnErrorAtOnce()
        {
            TcpListener volny = new TcpListener(IPAddress.Loopback, 0);
            volny.Start();
            int port = ((IPEndPoint)volny.LocalEndpoint).Port;
            volny.Stop();
            NastavUrl("http://127.0.0.1:" + port + "/FormSync.asmx");

            Stopwatch cas = Stopwatch.StartNew();
            Assert.Throws<WebException>(() => new cCallWebService().TestSpojeni());
            Assert.True(cas.Elapsed.TotalSeconds < 10);
        }
    }
}
