/*
 * Drives the command-line entry of the EDS form program from tests. startClass.main is invoked by
 * reflection on an STA thread with a file and a mode. The test waits for the closing message box,
 * runs its checks while the box is open, closes the box and inspects the exception that main let
 * out. The exportDoXML, exportDoSouboru and importZeSouboru modes are checked against files
 * written by zapisFormular and read by cFileDataEDS, and moveEDSFileToDocuments against what
 * StartTests.spustOkno reports of the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CYVETO.EDS.Base;
using CYVETO.MileRio.Exceptions;
using Xunit;

namespace EDSformular.Tests
{
    /// <summary>The command-line modes through startClass's own main (it sets process-wide state, so with the start).</summary>
    [Collection("Start")]
    public partial class EdsFileTests
    {
        /// <summary>
        /// Runs startClass.main on an STA thread as `EDSformular.exe FILE mode` does, awaits the "Hotovo" box, runs the
        /// check while the box is open, closes it and returns the exception that left main.
        /// </summary>
        private static Exception spustRezim(string soubor, string rezim, Action kontrola)
        {
            // main is non-public and static, so it is found by reflection; GetType with true
            // throws if the class is not found rather than returning null.
            MethodInfo main = typeof(caMain).Assembly.GetType("CYVETO.EDS.Akce.startClass", true)
                                            .GetMethod("main", BindingFlags.NonPublic | BindingFlags.Static);
            Exception chyba = null;
            Thread vlakno = new Thread(() =>
            {
                // Invoke wraps whatever main throws in TargetInvocationException, so the inner
                // exception is kept; chyba is read only after Join.
                try { main.Invoke(null, new object[] { new[] { soubor, rezim } }); }
                catch (TargetInvocationException e) { chyba = e.InnerException; }
            });
            // The apartment has to be set before Start, and WinForms dialogs need a
            // single-threaded apartment.
            vlakno.SetApartmentState(ApartmentState.STA);
            vlakno.Start();
            Form hotovo = null;
            // Polls every 100 ms up to 300 times, about 30 seconds, for a form titled "EDS/SMVS
            // Form"; if none appears, the assertion below fails.
            for (int i = 0; i < 300 && hotovo == null; i++)
            {
                Thread.Sleep(100);
                hotovo = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "EDS/SMVS Form");
            }
            Assert.NotNull(hotovo);
            kontrola();
            // The box runs on the worker thread's message loop, so it is closed through Invoke on
            // that thread.
            hotovo.Invoke((Action)hotovo.Close);
            // Join waits at most 10 seconds, so a hang in main fails the test rather than blocking
            // the run.
            Assert.True(vlakno.Join(10000));
            return chyba;
        }

        [Fact]
        public void CommandLineModesThroughStartClassThenHotovo()
        {
            string soubor = novySoubor("prikaz.EDS");
            zapisFormular(soubor, Guid.NewGuid());
            string xml = Path.ChangeExtension(soubor, ".xml");
            // The check runs while the box is still open, so the XML must already be written by
            // the time the box shows.
            Assert.Null(spustRezim(soubor, "exportDoXML", () => Assert.Equal(2, XDocument.Load(xml).Root.Elements("_eCil").Count())));

            // With the .EDS deleted, exportDoSouboru has to rebuild it from the XML left by the
            // previous step, and the load below confirms that.
            File.Delete(soubor);
            Assert.Null(spustRezim(soubor, "exportDoSouboru", () => { }));
            cDataFormu data = new cDataFormu();
            data.SouborPracovni = soubor;
            cFileDataEDS.Nacti(data);
            Assert.Equal(2, data.VratTabulku("_eCil").Rows.Count);

            // importZeSouboru must then leave the file byte for byte unchanged and must not create
            // the deleted XML again.
            byte[] obsah = File.ReadAllBytes(soubor);
            File.Delete(xml);
            Assert.Null(spustRezim(soubor, "importZeSouboru", () => { }));
            Assert.Equal(obsah, File.ReadAllBytes(soubor));
            Assert.False(File.Exists(xml));

            // A file that does not exist makes main end with OnlyMessageBoxException; spustRezim
            // still awaits the box, so the box appears in the error case too.
            Assert.IsType<OnlyMessageBoxException>(spustRezim(novySoubor("chybi.EDS"), "exportDoXML", () => { }));
        }

        /// <summary>moveEDSFileToDocuments moves the file to Documents/CYVETO/EDSForm, then the window opens on the moved file.</summary>
        [Fact]
        public void MoveEDSFileToDocumentsMovesTheFileThenOpensTheFormOnIt()
        {
            string soubor = FormWindowTests.zapisSoubor();
            // The file is first renamed to a name made from a new GUID, so its target under
            // Documents/CYVETO/EDSForm does not meet a file left by another run.
            string presun = Path.Combine(Path.GetDirectoryName(soubor), "presun-" + Guid.NewGuid().ToString("N") + ".EDS");
            File.Move(soubor, presun);
            string cil = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CYVETO", "EDSForm", Path.GetFileName(presun));
            try
            {
                string[] okno = StartTests.spustOkno(presun, "moveEDSFileToDocuments");
                Assert.False(File.Exists(presun));
                // Item 1 of what spustOkno returns must be "Oprava školy", taken from the file
                // FormWindowTests wrote, and item 9 must be the moved path.
                Assert.Equal("Oprava školy", okno[1]);
                Assert.Equal(cil, okno[9]);
            }
            finally
            {
                // The moved file is removed even when an assertion fails, so no test file stays in
                // Documents.
                File.Delete(cil);
            }
        }
    }
}
