using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CYVETO.Client;
using CYVETO.EDS.Akce;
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
        /// The start as a user runs it on a form file: startClass.Main on an STA thread (as [STAThread] Main runs);
        /// the main window opens the main agenda of the list with the file's form; it is read and closed from
        /// here, and Main must then return.
        /// </summary>
        [Fact]
        public void StartOnAFileShowsTheEDSMainWindowWithTheFormAndEndsWhenItIsClosed()
        {
            string soubor = FormWindowTests.zapisSoubor();
            MethodInfo main = typeof(startClass).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // Idle comes from the main window's message loop only once its Load (the agenda list, then the main
            // agenda with the file's form) is over: DoEvents inside the Load does not raise it.
            ManualResetEvent nacteno = new ManualResetEvent(false);
            EventHandler idle = (o, e) => nacteno.Set();
            Thread start = new Thread(() => { Application.Idle += idle; main.Invoke(null, new object[] { new string[] { soubor } }); });
            start.SetApartmentState(ApartmentState.STA);
            start.Start();

            bool bezi = nacteno.WaitOne(60000);
            Application.Idle -= idle;
            Assert.True(bezi, "the main window's message loop did not start");
            MainMdiContainer okno = Application.OpenForms.OfType<MainMdiContainer>().First();
            string text = null, postfix = null, nazevProjektu = null;
            System.Drawing.Size velikost = default(System.Drawing.Size);
            int sirkaIkony = 0;
            bool menu = true, splash = true;
            XmlDocument seznam = null;
            okno.Invoke(new Action(() =>
            {
                text = okno.Text;
                Control[] nazev = okno.Controls.Find("txtNazev", true);
                nazevProjektu = nazev.Length == 0 ? null : nazev[0].Text;
                velikost = okno.Size;
                sirkaIkony = okno.Icon.Width;
                menu = okno.Menu != null;
                splash = SplashScreen.IsShowed;
                postfix = HlavniTrida.Instance.PostfixProUlozeniNastaveniDoRegistru;
                seznam = Agendy.GetAgendyXMLFileZCache(Session.Current.ID);
            }));
            okno.BeginInvoke(new Action(okno.Close));
            Assert.True(start.Join(30000), "Main did not return after the main window was closed");

            Assert.Contains("EDS - Evidenční Dotační Systém", text);
            Assert.Equal("Oprava školy", nazevProjektu);
            Assert.Equal(new System.Drawing.Size(1024, 768), velikost);
            Assert.Equal(32, sirkaIkony); // EDS\EDS_form.ico from Images, not IcoManager's 16 px fallback
            Assert.False(menu);
            Assert.False(splash);
            Assert.Equal("EDSF", postfix);
            Assert.NotNull(seznam);
            XmlElement agenda = (XmlElement)seznam.SelectSingleNode("/ROOT/MODUL/AGENDA");
            Assert.Equal("CYVETO.EDS.Akce.AgendaEDS", agenda.GetAttribute("ClassName"));
            Assert.Equal("EDSformular", agenda.GetAttribute("AssemblyName"));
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
