/*
 * Builds a report on the client through cPrepareReportObject. Beside returning the report object,
 * it stores the data source, paper size and filter flag from that build in fields, and the caller
 * reads them through the properties afterwards. Until the first call they hold null, "A4" and
 * false.
 */
using System;
using System.Data;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.Sys;

namespace CYVETO.Sestavy
{
    public class cReturnReportFromClient
    {
        private DataSet reportDataSource = null;
        private string paperSize = "A4";
        private bool isFilterOnReport = false;


        public cReturnReportFromClient() {}


        public Object ReturnReportObject(DefiniceSestavy definiceSestavy)
        {
            return ReturnReportObject(definiceSestavy, null);
        }

        public Object ReturnReportObject(DefiniceSestavy definiceSestavy, DataSet dataSource)
        {
            AvTrace.WriteToTrace("Begin ReturnReportObjectClient", this, definiceSestavy.SessionId.ToString());

            cPrepareReportObject cReportObject = new cPrepareReportObject();
            Object returnReport = null;

            // Without a dataset, the preparer loads the data itself, and its ReportDataSource is
            // kept. Otherwise the dataset the caller passed is kept.
            if (dataSource == null)
            {
                returnReport = cReportObject.ReturnReportFromDefiniceSestavy(definiceSestavy);
                reportDataSource = cReportObject.ReportDataSource;
            }
            else
            {
                returnReport = cReportObject.ReturnReportFromDefiniceSestavy(definiceSestavy, dataSource);
                reportDataSource = dataSource;
            }
              
            paperSize = cReportObject.PaperSize;
            isFilterOnReport = cReportObject.IsFilterOnReport;


            AvTrace.WriteToTrace("End ReturnReportObjectClient", this, definiceSestavy.SessionId.ToString());

            return returnReport;
        }


        public DataSet ReportDataSource
        {
            get { return reportDataSource; }
            set { reportDataSource = value; }
        }


        /// <summary>
        /// PaperSize and IsFilterOnReport change only through ReturnReportObject, while
        /// ReportDataSource can also be set by the caller.
        /// </summary>
        public string PaperSize
        {
            get { return paperSize; }
            private set { paperSize = value; }
        }


        public bool IsFilterOnReport
        {
            get { return isFilterOnReport; }
            private set { isFilterOnReport = value; }
        }
    }
}
