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
            MethodInfo main = typeof(caMain).Assembly.GetType("CYVETO.EDS.Akce.startClass", true)
                                            .GetMethod("main", BindingFlags.NonPublic | BindingFlags.Static);
            Exception chyba = null;
            Thread vlakno = new Thread(() =>
            {
                try { main.Invoke(null, new object[] { new[] { soubor, rezim } }); }
                catch (TargetInvocationException e) { chyba = e.InnerException; }
            });
            vlakno.SetApartmentState(ApartmentState.STA);
            vlakno.Start();
            Form hotovo = null;
            for (int i = 0; i < 300 && hotovo == null; i++)
            {
                Thread.Sleep(100);
                hotovo = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "EDS/SMVS Form");
            }
            Assert.NotNull(hotovo);
            kontrola();
            hotovo.Invoke((Action)hotovo.Close);
            Assert.True(vlakno.Join(10000));
            return chyba;
        }

        [Fact]
        public void CommandLineExportDoXMLThroughStartClassThenHotovo()
        {
            string soubor = novySoubor("prikaz.EDS");
            zapisFormular(soubor, Guid.NewGuid());
            Assert.Null(spustRezim(soubor, "exportDoXML",
                () => Assert.Equal(2, XDocument.Load(Path.ChangeExtension(soubor, ".xml")).Root.Elements("_eCil").Count())));
            Assert.IsType<OnlyMessageBoxException>(spustRezim(novySoubor("chybi.EDS"), "exportDoXML", () => { }));
        }
    }
}
