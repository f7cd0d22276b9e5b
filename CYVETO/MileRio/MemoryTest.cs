using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Logovací třída pro testy agend na spotřebu paměti.
    /// </summary>
    class MemoryLogger
    {
        /// <summary>
        /// Path of the protocol file; every write goes through `LogText`, which appends to it.
        /// </summary>
        private string protokolFileName;
        private OutputTypeEnum outputType = OutputTypeEnum.None;

        /// <summary>
        /// Creates an empty UTF-8 file when none exists; an existing protocol is kept and appended
        /// to, so several runs can accumulate in one file.
        /// </summary>
        public MemoryLogger(string protokolFileName, OutputTypeEnum outputType)
        {
            this.outputType = outputType;
            this.protokolFileName = protokolFileName;
            if (!System.IO.File.Exists(this.protokolFileName))
                System.IO.File.WriteAllText(this.protokolFileName, "", Encoding.UTF8);
        }

        /// <summary>
        /// Protokoluje rozdíl pozic ve spotřebě paměti.
        /// </summary>
        /// <param name="item">Testovaná agenda</param>
        /// <param name="openAgendaMemory">Spotřeba paměti po první otevření</param>
        /// <param name="closeAgendaMemory">Spotřeba paměti po druhém otevření</param>
        public void LogDiference(MemoryTestItem item, long openAgendaMemory, long closeAgendaMemory)
        {
            // A positive difference means memory grew between the end of the first cycle and the
            // end of the second.
            var memoryDiff = closeAgendaMemory - openAgendaMemory;
            // The threshold is 1,048,576 bytes and the test is strict: exactly 1 MiB of growth
            // counts as no warning.
            if (memoryDiff > 1024 * 1024)
            {
                if (outputType == OutputTypeEnum.Text)
                    LogText("[MLW] MEMORY LAKE WARNING: ");
                else if (outputType == OutputTypeEnum.Csv)
                {
                    // In CSV the row already holds `ID;` and possibly a quoted warnings cell. So
                    // `;ANO;` closes the WARNINGS/ERRORS column and fills the MLW column, giving
                    // for example `42;;ANO;` when there were no warnings.
                    LogText(";ANO;");
                }

            }
            else if (outputType == OutputTypeEnum.Csv)
            {
                LogText(";NE;");
            }
            // In Text mode the warning prefix above has no line break, so the first sentence here
            // continues the same line.
            var strMemoryDiff = "";
            if (outputType == OutputTypeEnum.Text)
                strMemoryDiff = "Velikost neuvolněné paměti: " + bytesCountToString(memoryDiff) + Environment.NewLine +
                "Velikost zabrané paměti celkem: " + bytesCountToString(closeAgendaMemory) + Environment.NewLine;
            else if (outputType == OutputTypeEnum.Csv)
                 strMemoryDiff = bytesCountToString(memoryDiff) + bytesCountToString(closeAgendaMemory);


            LogText(strMemoryDiff);
        }

        /// <summary>
        /// Prevod bytes na string.
        /// </summary>
        private string bytesCountToString(long bytes)
        {
            var res = "";
            // Integer division truncates each unit: 1,572,864 bytes gives "1572864 B = 1536 KB = 1
            // MB" in Text mode, or `1572864;1536;1;` in CSV.
            if (outputType == OutputTypeEnum.Text)
                res = bytes + " B = " +
                bytes / 1024 + " KB = " +
                bytes / (1024 * 1024) + " MB";
            else if (outputType == OutputTypeEnum.Csv)
                res = bytes + ";" +
                bytes / 1024 + ";" +
                bytes / (1024 * 1024) + ";";

            return res;
        }

        /// <summary>
        /// Čte a loguje text jako WARNING
        /// </summary>
        /// <param name="text"></param>
        public void LogWarning(string text)
        {
            // Any type other than Text, including None, gets the quoted form. The quotes keep the
            // embedded newline inside a single CSV cell.
            if (outputType == OutputTypeEnum.Text)
            LogText("WARNING: " + text + Environment.NewLine);
            else 
                LogText("\"" + text + Environment.NewLine + "\"");
        }

        /// <summary>
        /// Čte a loguje text jako ERROR
        /// </summary>
        /// <param name="text"></param>
        public void LogCYVETOError(string text)
        {
            // Like `LogWarning`, anything other than Text produces a quoted CSV cell.
            if (outputType == OutputTypeEnum.Text)
            LogText("ERROR: " + text + Environment.NewLine);
             else LogText("\"" + text + Environment.NewLine + "\"");
        }

        /// <summary>
        /// Čte a loguje text jako ERROR dle preferovaného výstupu
        /// </summary>
        /// <param name="text"></param>
        public void LogError(string text)
        {
            // With None nothing is written, unlike `LogCYVETOError`, which would still write the
            // quoted form.
            if (outputType == OutputTypeEnum.Text)
                LogCYVETOError(text);
            else if (outputType == OutputTypeEnum.Csv)
            LogText("\"" + text + Environment.NewLine + "\"");
        }

        /// <summary>
        /// Čte a loguje text jako MEMORY TEST ERROR
        /// </summary>
        /// <param name="text"></param>
        public void LogMTError(string text)
        {
            if (outputType == OutputTypeEnum.Text)
            LogText("MEMORY TEST ERROR: " + text + Environment.NewLine);
             else LogText("\"" + text + Environment.NewLine + "\"");
        }

        /// <summary>
        /// Čte a loguje název protokolu z hlavičkou a datem a časem. 
        /// </summary>
        public void LogProtocolHeader()
        {
            // The CSV branch is also taken for None. It writes a title row and two header rows
            // describing nine columns: ID, warnings/errors, MLW, and B/KB/MB for both retained and
            // total memory.
            if (outputType == OutputTypeEnum.Text)
            LogText(Environment.NewLine +
                    "=============================================" + Environment.NewLine +
                    "ZAČÁTEK PROTOKOLU z " + DateTime.Now.ToString("s") + Environment.NewLine +
                    "=============================================" + Environment.NewLine);
            else
                LogText(Environment.NewLine + "Test uvolňování paměti;" + DateTime.Now.ToString("s") + ";;;;;;;" +
                    Environment.NewLine + "ID agendy;WARNINGS/ERRORS;MLW;Neuvolněná pamět;;;Zabraná pamět celkem;;" +
                    Environment.NewLine + ";;;[B];[KB];[MB];[B];[KB];[MB]");
        }

        /// <summary>
        ///Konec protokolu s datem a časem.
        /// </summary>
        public void LogProtocolFooter()
        {
            if (outputType == OutputTypeEnum.Text)
            LogText(Environment.NewLine +
                    "=============================================" + Environment.NewLine +
                    "KONEC PROTOKOLU " + DateTime.Now.ToString("s") + Environment.NewLine +
                    "=============================================");
            else if(outputType == OutputTypeEnum.Csv)
            {
                // The footer starts on a new line because each agenda row is left without a
                // trailing newline.
                LogText(Environment.NewLine 
                    + "Konec protokolu z " + DateTime.Now.ToString("s") +
                    ";;;;;;;;");
            }
        }

        /// <summary>
        /// Hlavička agendy
        /// </summary>
        public void LogAgendaHeader(MemoryTestItem item)
        {
            var masterTableName = "";
            // In CSV the leading newline starts a new row and the trailing semicolon ends the ID
            // cell. Later cells from `LogDiference` or the error methods continue the same row.
            if (outputType == OutputTypeEnum.Text)
                masterTableName = Environment.NewLine + Environment.NewLine + "ID agendy: " + item.DefiniceAgendy.ID + Environment.NewLine;
            else if (outputType == OutputTypeEnum.Csv)
                masterTableName = Environment.NewLine + item.DefiniceAgendy.ID + ";";

            LogText(masterTableName);
        }

        /// <summary>
        /// Čte a loguje daný text.
        /// </summary>
        /// <param name="text"></param>
        public void LogText(string text)
        {
            // Each call reopens and appends to the file rather than holding it open. This lets the
            // parent and child processes write to it one after another.
            System.IO.File.AppendAllText(protokolFileName, text, Encoding.UTF8);
        }

        public enum OutputTypeEnum
        {
            /// <summary>
            /// With None, methods that test for Text or Csv explicitly write nothing, while the
            /// methods with a bare else branch still write their CSV form.
            /// </summary>
            None = 0,
            Text,
            Csv
        }

    }

    /// <summary>
    /// Testovací třída pro kontrolu korektního uvolnění paměti po otevření a uzavření agendy.
    /// </summary>
    public class MemoryTestLauncher
    {

        /// <summary>
        /// Test je začátek testu paměti.
        /// </summary>
        /// <param name="items">Agendy k testu</param>
        /// <param name="formProAgendy">Forma pro agendy</param>
        /// <param name="aProtokolFileName">Soubor protokolu</param>
        public static void Test(IEnumerable<MemoryTestItem> items, IMemoryTestFormProAgendu formProAgendy,string aProtokolFileName)
        {
            // All of the work happens in the constructor, so the created instance is not kept.
            new MemoryTestLauncher(items, formProAgendy, aProtokolFileName);
        }

        private MemoryLogger log;
        private IMemoryTestFormProAgendu formProAgendy;
        private MemoryTestLauncher(IEnumerable<MemoryTestItem> items, IMemoryTestFormProAgendu formProAgendy, string aProtokolFileName)
        {
            // The parent always logs in CSV, and the child in `MemoryTestThread.Test` does the
            // same, so the cells of one row stay consistent.
            log = new MemoryLogger(aProtokolFileName, MemoryLogger.OutputTypeEnum.Csv);
            this.formProAgendy = formProAgendy;
            log.LogProtocolHeader();
            foreach (var item in items)
            {
                log.LogAgendaHeader(item);
                // A definition missing its assembly or class name is logged here and no child
                // process is started for it.
                if(MemoryTestThread.CheckDefiniceAgendy(log,item.DefiniceAgendy))
                {
                    // Restarts this same executable for each module. Stripping ".vshost.exe" makes
                    // a run under the Visual Studio host start the real exe. Removing quotes lets
                    // a quoted executable path pass as a file name; only the executable path is
                    // taken, without the original arguments.
                    var appFullName = Environment.GetCommandLineArgs()[0].Replace(".vshost.exe", ".exe").Replace("\"", "");
                    // The ID is passed unquoted as the second argument and the file name quoted as
                    // the third. This is the layout `IsMemoryTestDefined` expects in the child.
                    var startInfo = new ProcessStartInfo(appFullName, "memoryTest " + item.DefiniceAgendy.ID + " \"" + aProtokolFileName + "\"");
                    var p = Process.Start(startInfo);
                    // 240000 ms is four minutes. A child still running after that gets an error
                    // cell in its row and is killed, so the loop can continue with the next
                    // agenda.
                    if (!p.WaitForExit(240000))
                    {
                        log.LogMTError("Agenda nebyla korektně ukončena.");
                        p.Kill();
                    }
                }
            
            }
            log.LogProtocolFooter();
        }

        public static bool IsMemoryTestDefined
        {
            get
            {
                var args = Environment.GetCommandLineArgs();
                // Four arguments are needed: the executable, "memoryTest", the ID and the protocol
                // file. `args[3]` is then used as the file name by `MemoryTestThread.Test`.
                return args.Length > 3 && args[1] == "memoryTest";
            }
        }
       
    }

    /// <summary>
    /// Definice itemu pro testy spotřeby paměti.
    /// </summary>
    public class MemoryTestItem
    {
        #region private
        /// <summary>
        /// The only state of an item is this definition, which may be null. `testujAgednu` logs
        /// that case instead of measuring.
        /// </summary>
        private IDefiniceAgendy definiceAgendy;
        #endregion

        /// <summary>
        /// Definice testovacího itemu
        /// </summary>
        public IDefiniceAgendy DefiniceAgendy
        {
            get
            {
                return definiceAgendy;
            }
            set
            {
                definiceAgendy = value;
            }
        }
    }

    /// <summary>
    /// Spouštění testu jedné agendy
    /// </summary>
    public class MemoryTestThread
    {
        #region private

        private IMemoryTestFormProAgendu formProAgendy;
        internal MemoryLogger log; 
        #endregion

        /// <summary>
        /// Testuje jednu agendu
        /// </summary>
        /// <param name="formProAgendy"></param>
        /// <param name="definiceAgendy"></param>
        public static void Test(IMemoryTestFormProAgendu formProAgendy, IDefiniceAgendy definiceAgendy)
        {
            // Outside a child started by the launcher this does nothing, so the call can sit in
            // normal startup code.
            if(MemoryTestLauncher.IsMemoryTestDefined)
            {
                var args = Environment.GetCommandLineArgs();
               var log = new MemoryLogger(args[3], MemoryLogger.OutputTypeEnum.Csv);
                var item = new MemoryTestItem();
                item.DefiniceAgendy = definiceAgendy;
                var mtt = new MemoryTestThread();
                mtt.doIt(log,item,formProAgendy);
            }
        }

        /// <summary>
        /// Stores the form and logger for the private helpers and turns any exception from the test
        /// into log entries instead of letting it escape.
        /// </summary>
        internal void doIt(MemoryLogger log,MemoryTestItem item,IMemoryTestFormProAgendu formProAgendy)
        {
            this.formProAgendy = formProAgendy;
            this.log = log;
            try
            {
                testujAgednu(item);
            }
            catch (Exception e)
            {
                // The message is logged here and again below with the stack, so it appears twice
                // in the output.
                this.log.LogCYVETOError(e.Message);
                var strStack =
                    "Stack:" + Environment.NewLine + e.StackTrace + Environment.NewLine;

                // Guarded separately because `item.DefiniceAgendy` may be null or throw. Building
                // the diagnostic text must not replace the original exception.
                try
                {
                    strStack +=
                      Environment.NewLine + "DefiniceAgendy:" + Environment.NewLine +
                      "  ID:" + item.DefiniceAgendy.ID + Environment.NewLine +
                      "  AssemblyName:" + item.DefiniceAgendy.AssemblyName + Environment.NewLine +
                      "  ClassName:" + item.DefiniceAgendy.ClassName + Environment.NewLine;
                }
                catch (Exception ex)
                {
                    strStack +=
                      Environment.NewLine + "Chyba při zjišťování definice agendy" + Environment.NewLine +
                      ex.Message + Environment.NewLine +
                      "Stack:" + Environment.NewLine +
                      ex.StackTrace + Environment.NewLine;
                }


             this.log.LogError(e.Message+Environment.NewLine +strStack);
            }
        }


        /// <summary>
        /// Test paměti pro konkrétní agendu.
        /// </summary>
        /// <param name="item"></param>
        private void testujAgednu(MemoryTestItem item)
        {
            // Without a definition no measurement runs, and a CSV row gets only the error cell and
            // no ANO/NE column.
            if (item.DefiniceAgendy == null) log.LogMTError("Nebyla nalezena definice agendy.");
            else if (checkDefiniceAgendy(item.DefiniceAgendy))
            {

                // The first cycle brings the process to a steady state. Its reading is the
                // baseline, so memory allocated once on first use is not counted as retained.
                otevriZavriAgendu(item.DefiniceAgendy);

                var openAgendaMemory = KontrolaPameti.GetAlocatedMemorySize();

                // Growth after this second identical cycle is what `LogDiference` reports as
                // memory not released.
                otevriZavriAgendu(item.DefiniceAgendy);

                var closeAgendaMemory = KontrolaPameti.GetAlocatedMemorySize();

                log.LogDiference(item, openAgendaMemory, closeAgendaMemory);
            }
        }


        /// <summary>
        /// Otevře agendu pro test.
        /// </summary>
        /// <param name="definiceAgendy"></param>
        private void otevriZavriAgendu(IDefiniceAgendy definiceAgendy)
        {
            // Set after the first warning so the 30-second warning is logged at most once per
            // call.
            bool isTimeOver30Seconds = false;
            // The clock starts before the initial 10-second sleep, so the 30 and 60 second limits
            // include that sleep.
            var start = DateTime.Now;
            TimeSpan waitTime = new TimeSpan(0,0,10);
            System.Threading.Thread.Sleep(waitTime);
        
                // The exception is caught in `doIt` and logged there, which ends the measurement
                // for this agenda.
                if (CYVETO.Client.Agendy.AktualniAgenda == null) throw new Exception("Nepodařilo se otevřít agendu.");

                while ((!CYVETO.Client.Agendy.AktualniAgenda.AgendaJeHotovaSestavena) || !CYVETO.Client.Agendy.AktualniAgenda.DataJsouJizNactena)
                {
                    // Pumps window messages so the agenda, built on this UI thread, can progress
                    // while the loop waits for it.
                    System.Windows.Forms.Application.DoEvents();
                    if ((DateTime.Now - start).TotalSeconds > 30)
                    {
                        if (isTimeOver30Seconds == false)
                        {
                            isTimeOver30Seconds = true;
                            log.LogWarning("Otevření agendy trvá déle než 30 vteřin.");
                        }
                    }

                    // After 60 seconds the loop gives up and falls through to closing the agenda,
                    // so the memory is still measured.
                    if ((DateTime.Now - start).TotalSeconds > 60)
                    {
                        log.LogMTError("Otevření agendy trvá příliš dlouho. Pokusím se ji zavřít.");
                        break;
                    }

                }
                 // A second 10-second pause before closing. Together with the first, each cycle
                 // takes at least 20 seconds.
                 waitTime = new TimeSpan(0, 0, 10);
                System.Threading.Thread.Sleep(waitTime);
      

            formProAgendy.MTZavriAgendu(definiceAgendy.ID);
        }

        /// <summary>
        /// Zkontroluje, zda aplikace obsahuje definice agendy.
        /// </summary>
        /// <param name="definiceAgendy">Definice otevírané agendy.</param>
        /// <returns>True, pokud se jedná o korektní definici</returns>
        private bool checkDefiniceAgendy(IDefiniceAgendy definiceAgendy)
        {
            return CheckDefiniceAgendy(log, definiceAgendy);
        }

        internal static bool CheckDefiniceAgendy(MemoryLogger memoryLogger, IDefiniceAgendy definiceAgendy)
        {
             // Both fields are checked without stopping at the first failure, so a definition
             // missing both names logs two errors.
             bool check = true;
            if (string.IsNullOrWhiteSpace(definiceAgendy.AssemblyName))
            {
                memoryLogger.LogMTError("Definice agendy neobsahuje assemblyName.");
                check = false;
            }

            if (string.IsNullOrWhiteSpace(definiceAgendy.ClassName))
            {
                memoryLogger.LogMTError("Definice agendy neobsahuje className.");
                check = false;
            }

            return check;
        }
    }
}
