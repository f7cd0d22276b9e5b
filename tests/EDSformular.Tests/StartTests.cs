using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CYVETO.Client;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Base;
using CYVETO.MileRio;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Prizpusobeni;
using Xunit;

namespace EDSformular.Tests
{
    /// <summary>The start sets process-wide state (customisation, form data), so it runs alone.</summary>
    [CollectionDefinition("Start", DisableParallelization = true)]
    public class StartCollection { }

    [Collection("Start")]
    public class StartTests
    {
        /// <summary>
        /// Runs startClass.Main with the given command line as a new run of the program: in an application domain of
        /// its own (its own statics and WinForms state, as a process has), on an STA thread (as [STAThread] Main runs).
        /// A timer of that thread waits until the main window shows the form outside the window's Load (the Load, which
        /// reads the agenda list and starts the main agenda, pumps messages, so the timer can tick inside it), reads
        /// the window (see prectiOkno) and closes it; Main must then return.
        /// </summary>
        internal static string[] spustOkno(params string[] args)
        {
            AppDomain domena = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domena.SetData("args", args);
                Thread start = new Thread(() => domena.DoCallBack(spustVDomene));
                start.SetApartmentState(ApartmentState.STA);
                start.Start();
                Assert.True(start.Join(90000), "Main did not return: the form did not open, or the window did not close");
                string[] precteno = (string[])domena.GetData("precteno");
                Assert.NotNull(precteno);
                return precteno;
            }
            finally
            {
                AppDomain.Unload(domena);
            }
        }

        private static void spustVDomene()
        {
            System.Windows.Forms.Timer casovac = new System.Windows.Forms.Timer() { Interval = 200 };
            casovac.Tick += (o, e) =>
            {
                MainMdiContainer okno = Application.OpenForms.OfType<MainMdiContainer>().FirstOrDefault(f => f.Visible);
                if (okno == null || okno.Controls.Find("txtNazev", true).Length == 0 || new StackTrace().ToString().Contains("MainMdiContainer_Load"))
                    return;
                casovac.Stop();
                AppDomain.CurrentDomain.SetData("precteno", prectiOkno(okno));
                okno.Close();
            };
            casovac.Start();
            typeof(startClass).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                              .Invoke(null, new object[] { AppDomain.CurrentDomain.GetData("args") });
        }

        /// <summary>The window's title, project name, size, icon width, menu, splash, registry postfix, the class and
        /// assembly of the list's first agenda and the form's working file.</summary>
        private static string[] prectiOkno(MainMdiContainer okno)
        {
            XmlElement agenda = (XmlElement)Agendy.GetAgendyXMLFileZCache(Session.Current.ID).SelectSingleNode("/ROOT/MODUL/AGENDA");
            return new[] { okno.Text, okno.Controls.Find("txtNazev", true)[0].Text, okno.Size.ToString(), okno.Icon.Width.ToString(),
                (okno.Menu != null).ToString(), SplashScreen.IsShowed.ToString(), HlavniTrida.Instance.PostfixProUlozeniNastaveniDoRegistru,
                agenda.GetAttribute("ClassName"), agenda.GetAttribute("AssemblyName"), caMain.DataFormu.SouborPracovni };
        }

        /// <summary>The start as a user runs it on a form file: the main window opens the main agenda of the list with the file's form.</summary>
        [Fact]
        public void StartOnAFileShowsTheEDSMainWindowWithTheFormAndEndsWhenItIsClosed()
        {
            string soubor = FormWindowTests.zapisSoubor();
            string[] okno = spustOkno(soubor);

            Assert.Contains("EDS - Evidenční Dotační Systém", okno[0]);
            Assert.Equal("Oprava školy", okno[1]);
            Assert.Equal(new System.Drawing.Size(1024, 768).ToString(), okno[2]);
            Assert.Equal("32", okno[3]); // EDS\EDS_form.ico from Images, not IcoManager's 16 px fallback
            Assert.Equal("False", okno[4]);
            Assert.Equal("False", okno[5]);
            Assert.Equal("EDSF", okno[6]);
            Assert.Equal("CYVETO.EDS.Akce.AgendaEDS", okno[7]);
            Assert.Equal("EDSformular", okno[8]);
            Assert.Equal(soubor, okno[9]);

            // An .SMVS form file becomes the working file the same way.
            string smvs = System.IO.Path.ChangeExtension(soubor, ".SMVS");
            System.IO.File.Move(soubor, smvs);
            okno = spustOkno(smvs);
            Assert.Equal("Oprava školy", okno[1]);
            Assert.Equal(smvs, okno[9]);
        }

        /// <summary>
        /// SMVSFORM on the command line makes the start use the SMVS customisation: the identifier that picks
        /// SeznamAgend_SMVS.XML, its own registry postfix and the form mode.
        /// </summary>
        [Fact]
        public void SmvsCustomisationPicksTheSmvsListAndRegistryPostfix()
        {
            SMVSFormPrizpusobeni smvs = new SMVSFormPrizpusobeni();

            Assert.Equal(CYVETOAplication.ApplicationIdentifierEnum.SMVS, CYVETOAplication.Instance.ApplicationIdentifier);
            Assert.True(CYVETOAplication.Instance.BezimJakoFormular());
            Assert.Equal("SMVSF", smvs.PostfixProUlozeniNastaveniDoRegistru);
            string seznam = AgendyXMLFile_Proxy.SeznamAgend(CYVETOAplication.Instance.ApplicationIdentifier.ToString(), DBGuid.Null,
                CYVETOAplication.CYVETOTypRozhrani.Winform);
            Assert.Contains(@"Images\EDS\SMVS_App.ico", seznam);
            Assert.Contains("CYVETO.EDS.Akce.AgendaEDS", seznam);
        }
    }
}
