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
        /// The start as a user runs it without a file: startClass.Main on an STA thread (as [STAThread] Main runs);
        /// the main window is read and closed from here, and Main must then return.
        /// </summary>
        [Fact]
        public void StartShowsTheEDSMainWindowWithTheAgendaListAndEndsWhenItIsClosed()
        {
            MethodInfo main = typeof(startClass).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Thread start = new Thread(() => main.Invoke(null, new object[] { new string[0] }));
            start.SetApartmentState(ApartmentState.STA);
            start.Start();

            MainMdiContainer okno = null;
            for (int i = 0; i < 600 && okno == null; i++)
            {
                Thread.Sleep(100);
                okno = Application.OpenForms.OfType<MainMdiContainer>().FirstOrDefault(f => f.Visible);
            }
            Assert.NotNull(okno);
            Thread.Sleep(1000); // the window's Load (reading the agenda list) runs on the start thread

            string text = null, postfix = null;
            System.Drawing.Size velikost = default(System.Drawing.Size);
            int sirkaIkony = 0;
            bool menu = true, splash = true;
            XmlDocument seznam = null;
            okno.Invoke(new Action(() =>
            {
                text = okno.Text;
                velikost = okno.Size;
                sirkaIkony = okno.Icon.Width;
                menu = okno.Menu != null;
                splash = SplashScreen.IsShowed;
                postfix = HlavniTrida.Instance.PostfixProUlozeniNastaveniDoRegistru;
                seznam = Agendy.GetAgendyXMLFileZCache(Session.Current.ID);
            }));
            okno.BeginInvoke(new Action(okno.Close));
            Assert.True(start.Join(30000), "Main did not return after the main window was closed");

            Assert.Equal("EDS", text);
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
