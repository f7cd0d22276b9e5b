/*
 * Runs the program's web form calls against a local Python server started for each test on a free
 * loopback port. StandIn finds the script by walking up from the test base folder. It starts
 * python3 with port 0, reads the server's first output line as the URL and writes it into the
 * program's own config through NastavUrl. Volej calls the program's cCallWebService by reflection
 * and rethrows the inner exception, so tests see the original WebException. Dispose stops the
 * server and deletes its data folder.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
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
                // Each pass moves up one parent folder until the script is found below it.
                while (!File.Exists(Path.Combine(dir, "stubs", "EDSWebFormServer", "server.py")))
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                ProcessStartInfo psi = new ProcessStartInfo("python3",
                    "\"" + Path.Combine(dir, "stubs", "EDSWebFormServer", "server.py") + "\" --port 0 --data \"" + Data + "\"");
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;   // its request log
                proces = Process.Start(psi);
                // Redirected stderr is drained in the background so the request log cannot fill
                // the pipe and stall the server.
                proces.BeginErrorReadLine();
                // This blocks until the server prints its first line, so the URL is set before any
                // call is made.
                NastavUrl(proces.StandardOutput.ReadLine());
            }

            public void Dispose()
            {
                // WaitForExit after Kill lets the process end and release the data folder before
                // it is deleted with all its contents.
                proces.Kill();
                proces.WaitForExit();
                Directory.Delete(Data, true);
            }
        }

        /// <summary>Points the program's setting FormSyncUrl (appSettings of its own config file) at url.</summary>
        static void NastavUrl(string url)
        {
            Configuration konfigurace = ConfigurationManager.OpenExeConfiguration(typeof(FormSync).Assembly.Location);
            // The FormSync URL key must already exist in the config's appSettings, since its entry
            // is changed, not added. Save writes the config file next to the program's assembly.
            konfigurace.AppSettings.Settings[FormSync.KlicUrl].Value = url;
            konfigurace.Save();
        }

        /// <summary>Calls a method of a new cCallWebService (internal to the program), as the form's menu does.</summary>
        static string Volej(string metoda, params object[] parametry)
        {
            Type typ = typeof(FormSync).Assembly.GetType("CYVETO.EDS.Akce.cCallWebService", true);
            try
            {
                // Invoke wraps anything the method throws in a TargetInvocationException.
                return (string)typ.GetMethod(metoda).Invoke(Activator.CreateInstance(typ), parametry);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the inner exception with its original stack trace. The throw after it
                // is never reached, because Throw always throws.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        [Fact]
        public void TestSpojeniEchoesItsTextWithTheResponseTime()
        {
            using (new StandIn())
                Assert.StartsWith("Spojení Odezva v čase ", Volej("TestSpojeni"));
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
            // After AcceptChanges, row 0 is Modified with its old text and a third row is Added.
            // The server is expected to store the new text and count 3 rows.
            cile.Rows[0]["popis"] = "změněný cíl";    // a modified row travels with its old version (diffgr:before)
            cile.Rows.Add(Guid.NewGuid().ToString(), projektId, "nový cíl");
            DataTable invest = new DataTable("InvesticniBilance");
            invest.Columns.Add("rok", typeof(int)); invest.Columns.Add("castka", typeof(decimal));
            invest.Rows.Add(2025, 1500.5m);

            using (StandIn server = new StandIn())
            {
                // Positional arguments: the project id as DBGuid, the investment table fourth,
                // four year values, and the goals table twelfth. The other arguments are null.
                string id = Volej("UlozData", (CYVETO.MileRio.DBGuid)projektId, null, null, invest, null, 2025, 2026, 2025, 2026, null, null, cile, null, null);

                Assert.Equal(projektId, id);
                // The server keeps each project's data under <data folder>/<id>/stav.json.
                string ulozeno = File.ReadAllText(Path.Combine(server.Data, id, "stav.json"));
                Assert.Contains("změněný cíl", ulozeno);
                Assert.Contains("1500.5", ulozeno);
                Assert.Contains("investTable (InvesticniBilance) 1 řádků, cileTable (_eCil) 3 řádků.\n\r\n\rOdezva v čase ", Volej("DejStav", id));
                // An id never sent gets the not-stored message instead of row counts.
                Assert.StartsWith("Projekt není v centrální databázi uložen", Volej("DejStav", Guid.NewGuid().ToString()));
            }
        }

        [Fact]
        public void StoppedServerGivesAnErrorAtOnce()
        {
            // Binding to port 0 and stopping at once yields a port nobody listens on, so the call
            // should be refused quickly, within the 10-second limit checked below.
            TcpListener volny = new TcpListener(IPAddress.Loopback, 0);
            volny.Start();
            int port = ((IPEndPoint)volny.LocalEndpoint).Port;
            volny.Stop();
            NastavUrl("http://127.0.0.1:" + port + "/FormSync.asmx");

            Stopwatch cas = Stopwatch.StartNew();
            Assert.Throws<WebException>(() => Volej("TestSpojeni"));
            Assert.True(cas.Elapsed.TotalSeconds < 10);
        }
    }
}
