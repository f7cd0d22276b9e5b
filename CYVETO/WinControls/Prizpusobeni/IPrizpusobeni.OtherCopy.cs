/*
 * Collects the hooks that an application-specific customization supplies to shared WinForms code.
 * These are factories for the button list, the running-agenda list and the report form, read-only
 * settings such as icons, the application identifier and the registry postfix, and two actions.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using CYVETO.Sestavy;
using System.Drawing;
using CYVETO.MileRio.ReportUtility;
using CYVETO.MileRio;
using CYVETO.Sys.CommonUtils;
using CYVETO.Sys.Prizpusobeni;
using CYVETO.Prizpusobeni.CYVETOAplication;

namespace CYVETO.WinControls.Prizpusobeni
{
    public interface IPrizpusobeni
    {
        ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly();
        /// <summary>
        /// The button list can be built with no argument, for a PraAgenda, or with an IContainer,
        /// so an implementer must provide all three.
        /// </summary>
        ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly(PraAgenda agenda);
        ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly(IContainer components);
        ISeznamSpustenychAgend VratSeznamSpustenychAgend();
        Boolean PouzitPrepsaneMenu {get;}
        IfrmReportsSeVsemaVlastnostma VratFrmReports();
        Boolean LightMode { get; }
        void GetServerInfo();
        bool BezimSWebovymRozhranim { get; set; }
        string PrefixProCisloSestavy { get; }

        /// <summary>
        /// This and BezimSWebovymRozhranim are the only settable members; everything else is fixed
        /// by the implementer.
        /// </summary>
        ISestavyOld ObjektProStareSestavy { get; set; }

        ApplicationIdentifierEnum ApplicationIdentifier { get; }
        string PostfixProUlozeniNastaveniDoRegistru { get; }
        Boolean PoPrihlaseniPrepnoutDoAktualUcRoku { get; }
        Icon GetMainIcon { get; }
        Image GetMainImage { get; }
        bool NadpisNadAgendouPovolen { get; }
        void UzivatelOdhlasen();
    }
}
