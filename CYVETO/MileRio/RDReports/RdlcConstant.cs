namespace CYVETO.MileRio.RDReports
{
    public class RdlcConstant
    {
        public RdlcConstant()
        {

        }

        /// <summary>
        /// Jedna strana v okraji v centimetrech
        /// Počítáno s reportováním do textového souboru.
        /// default = 1.905cm
        /// .rdlc = 2pt
        /// .txt = 1.905cm = 7pt
        /// </summary>
        public static string CellPadding = "2pt";

        /// <summary>
        /// Jméno, které má zobrazit ReportViewer v případě, že je v databázi NULL nebo je prázdné
        /// </summary>
        public static string NullValueCaption = "*******";

        // Na intech A3 formát

        /// <summary>
        /// Celková šířka reportu v cm formát A3
        /// Liší se o jeden dolle pro LandScape a Portraint
        /// </summary>
        public static double ReportWidthLandscapeA3 = 42;

        /// <summary>
        /// Celková výška reportu v cm formát A3
        /// Liší se o jeden dolle pro LandScap a Portraint
        /// </summary>
        public static double ReportHeightLandscapeA3 = 29.73;

        /// <summary>
        /// Celková šířka reportu v cm formát A3
        /// Liší se o jeden dolle pro LandScap a Portraint
        /// </summary>
        public static double ReportWidthPortraitA3 = 29.73;

        /// <summary>
        /// Celková výška reportu v cm formát A3
        /// Liší se o jeden dolle pro LandScap a Portraint
        /// </summary>
        public static double ReportHeightPortraitA3 = 42;

        // Na intech A4 formát

        /// <summary>
        /// Celková šířka reportu v cm formát A4
        /// Liší se o jeden dolle pro LandScap a Portraint
        /// </summary>
        public static double ReportWidthLandscapeA4 = 29.73017788;

        /// <summary>
        /// Celková výška reportu v cm formát A4
        /// Liší se o jeden dolle pro LandScape  a Portrait
        /// </summary>
        public static double ReportHeightLandscapeA4 = 21.02241038;

        /// <summary>
        /// Celková šířka reportu v cm formát A4
        /// Liší se o jeden dolle pro LandScap a Portraint
        /// </summary>
        public static double ReportWidthPortraitA4 = 21.02241038;

        /// <summary>
        /// Celková výška reportu v cm formát A4
        /// Liší se o jeden dolle pro LandScap a Portraint
        /// </summary>
        public static double ReportHeightPortraitA4 = 29.73017788;

        /// <summary>
        /// Levý okraj
        /// </summary>
        public static double ReportLeftMargin = 1.54;

        /// <summary>
        /// Pravý okraj
        /// </summary>
        public static double ReportRightMargin = 1.54;

        /// <summary>
        /// Horný okraj
        /// </summary>
        public static double ReportTopMargin = 1.54;

        /// <summary>
        /// Spodný okraj
        /// </summary>
        public static double ReportBottomMargin = 1.54;

        /// <summary>
        /// Šířka pole HistoryRazitko v PortraitMode
        /// </summary>
        public static int HistoryFieldPortraitWidth = 80;

        /// <summary>
        /// Šířka pole HistoryRazitko v LandscapeMode
        /// </summary>
        public static int HistoryFieldLandscapeWidth = 200;
    }
}
