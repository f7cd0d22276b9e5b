using System;
using System.Data;
using CYVETO.MileRio;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.Prizpusobeni
{
    public partial class CYVETOAplication
    {
        /// <summary>
        /// Tisk sestav rozhraní; ve WinForms je to CYVETO.WinControls.Report.ShowReport.
        /// </summary>
        public static class ShowReport
        {
            public static void TiskHistorie(PraAgenda agenda, string procName, string historicObjectTable, string popisObjektu, string uid, string nazevObjektu)
            {
                CYVETO.WinControls.Report.ShowReport.TiskHistorie(agenda, procName, historicObjectTable, popisObjektu, uid, nazevObjektu);
            }

            public static void ReportGrid(ISeznamSCudlySeVsemaVlastnostma seznam, PraAgenda agenda, string sReportFileName, bool bGeneralTemplate,
                bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti, DataTable dt, bool bgrid, string ceskyVyraz,
                string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, string[] summaryFields)
            {
                CYVETO.WinControls.Report.ShowReport.ReportGrid(seznam, agenda, sReportFileName, bGeneralTemplate, bZobrazitVsechnySloupce,
                    bOrientationPortrail, bZobrazitMoznosti, dt, bgrid, ceskyVyraz, jmenoSestavy, titulek, titulekPopis, poTisku, summaryFields);
            }
        }
    }
}
