/*
 * Declares the hooks an application supplies: factory methods that return the list, running-agenda
 * list and report form implementations, plus settings such as the main icon and image, theme,
 * splash screen texts, running-agenda list defaults and the application identifier. Most settings
 * are read-only properties; BezimSWebovymRozhranim and ObjektProStareSestavy are the only writable
 * ones. GetServerInfo and UzivatelOdhlasen return nothing.
 */
using System.ComponentModel;
using System.Drawing;

namespace CYVETO.WinControls.Prizpusobeni
{
    public interface IPrizpusobeni
    {
        /// <summary>
        /// Three overloads return an ISeznamSCudlySeVsemaVlastnostma: with no argument, for a given
        /// PraAgenda, or with an IContainer such as a form's component container.
        /// </summary>
        ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly();
        ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly(CYVETO.MileRio.PraAgenda agenda);
        ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly(IContainer components);
        ISeznamSpustenychAgend VratSeznamSpustenychAgend();
        bool PouzitPrepsaneMenu { get; }
        IfrmReportsSeVsemaVlastnostma VratFrmReports();
        bool LightMode { get; }
        void GetServerInfo();
        bool BezimSWebovymRozhranim { get; set; }
        string PrefixProCisloSestavy { get; }
        object ObjektProStareSestavy { get; set; }
        CYVETO.Prizpusobeni.CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum SeznamSpustenychAgendMaleIkonyDefault { get; }
        CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTopBottomRightLeftEnum SeznamSpustenychAgendUmisteniDefault { get; }
        CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum ApplicationIdentifier { get; }
        string PostfixProUlozeniNastaveniDoRegistru { get; }
        bool PoPrihlaseniPrepnoutDoAktualUcRoku { get; }
        Icon GetMainIcon { get; }
        Image GetMainImage { get; }
        bool NadpisNadAgendouPovolen { get; }
        void UzivatelOdhlasen();
        /// <summary>
        /// The theme comes from a method call, while the neighbouring settings are read-only
        /// properties.
        /// </summary>
        CYVETO.XAMLControls.Utils.ThemeSettings.GlobalTheme GetAppTheme();
        string NazevAplikaceDoSplashScreen { get; }
        string ObrazekDoSplashScreen { get; }
    }
}
