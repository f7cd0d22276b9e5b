/*
 * Server-side singleton that builds a report with cPrepareReportObject and counts each build in a
 * performance counter. The class has no fields, so the report, paper size and filter flag all go
 * back together in one NH_Object_String_Bool.
 */
using System;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.Sys;

namespace CYVETO.Sestavy
{
    [ServerSideAttribute(ServerMode.Singl)]
    internal class cReturnReportFromServer : cBaseForSingl
    {
        public cReturnReportFromServer() {}


        [MethodSingl]
        public NH_Object_String_Bool ReturnReportObject(DefiniceSestavy definiceSestavy, string paperSize, bool isFilterOnReport)
        {
            return ReturnReportObject(definiceSestavy, paperSize, isFilterOnReport, null); 
        }


        [MethodSingl]
        public NH_Object_String_Bool ReturnReportObject(DefiniceSestavy definiceSestavy, string paperSize, bool isFilterOnReport, DataSet dataSource)
        {
            AvTrace.WriteToTrace("Begin ReturnReportObjectServer", this, definiceSestavy.SessionId.ToString());

            // The counter is incremented before building, so a build that throws is still counted.
            pc_pocetSestav_Increment();

            cPrepareReportObject cReportObject = new cPrepareReportObject();
            Object returnReport = null;

            if (dataSource == null)
                returnReport = cReportObject.ReturnReportFromDefiniceSestavy(definiceSestavy);
            else
                returnReport = cReportObject.ReturnReportFromDefiniceSestavy(definiceSestavy, dataSource);
              
            // The paperSize and isFilterOnReport passed in are overwritten by the preparer's
            // values, so the caller's values never reach the result.
            paperSize = cReportObject.PaperSize;
            isFilterOnReport = cReportObject.IsFilterOnReport;


            AvTrace.WriteToTrace("End ReturnReportObjectServer", this, definiceSestavy.SessionId.ToString());

            return new NH_Object_String_Bool() { Sestava = returnReport, PaperSize = paperSize, IsFilterOnReport = isFilterOnReport };
        }


        private static void pc_pocetSestav_Increment()
        {
            // The increment is skipped when the counter is null.
            if (MileRio.AvPerformanceCounterCategory.Pc_pocetSestav != null)
                MileRio.AvPerformanceCounterCategory.Pc_pocetSestav.Increment();
        }
    }
}
