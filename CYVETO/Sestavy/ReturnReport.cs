/*
 * Builds a report object for a report definition, hiding whether it is produced on the client or
 * through the server proxy. Each request is first logged and passed to the definition's
 * BeforePrint step, then a branch chooses the producer. The paper size, filter flag and, on client
 * paths, the data source from the last call are kept in fields and exposed through properties, so
 * callers should read them after ReturnReportObject. On the server path the current paper size and
 * filter flag are sent to the proxy as inputs and replaced by the values it returns.
 */
using System;
using System.Data;

using Microsoft.Win32;

using CYVETO.MileRio;
using CYVETO.Servis;
using CYVETO.AvisME;
using CYVETO.AvisME.Servis;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Agendy;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Class used for returning report object. It hides the selection method (server or client).
    /// </summary>
    public class ReturnReport
    {
        /// <summary>
        /// Set only on client-side paths; a server-side call leaves the value from any earlier call
        /// in place.
        /// </summary>
        private DataSet reportDataSource = null;
        /// <summary>
        /// Stays "A4" until a call replaces it, and is sent to the server proxy as the starting
        /// value.
        /// </summary>
        private String paperSize = "A4";
        private bool isFilterOnReport = false;

        /// <summary>
        /// Constructor for ReturnReport class.
        /// </summary>
        public ReturnReport()
        {
        }

        ~ReturnReport()
        {
        }


        /// <summary>
        /// Return report object (ActiveReport, Crystal Report)
        /// </summary>
        /// <param name="definiceSestavy"></param>
        /// <returns></returns>
        public object ReturnReportObject(DefiniceSestavy definiceSestavy)
        {
            return ReturnReportObject(definiceSestavy, null);
        }

        /// <summary>
        /// Return report object (ActiveReport, Crystal Report) with specified data source
        /// </summary>
        /// <param name="definiceSestavy"></param>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        public object ReturnReportObject(DefiniceSestavy definiceSestavy, DataSet dataSource)
        {
            #region Logging report activity
            // Builds the activity log label: Text overrides CisloSestavy when both are set, and
            // PathRpt is used only when neither is. For example, CisloSestavy 12 with Text null
            // gives "S - 12 ".
            String definicni = "";
            if (!definiceSestavy.CisloSestavy.IsNull)
                definicni = "S - " + definiceSestavy.CisloSestavy.ToString() + " ";
            if (!definiceSestavy.Text.IsNull)
                definicni = "S - " + definiceSestavy.Text.ToString() + " ";
            if (definicni == "" && !definiceSestavy.PathRpt.IsNull)
                definicni = definiceSestavy.PathRpt.ToString();
            cUserActivity.ZalogujAkci(Session.Current.ID, definicni, null, null);
            #endregion

            object returnedObject = null;

            // Runs before SideProcessing is read, so any change it makes to the definition affects
            // the branch chosen below.
            DefiniceSestavy.BeforePrint(definiceSestavy);

            if (definiceSestavy.SideProcessing.Equals(ReportUtility.SideProcessings.ClientActivated))
            {
                #region Client
                cReturnReportFromClient rrc = new cReturnReportFromClient();

                if (dataSource == null)
                {
                    returnedObject = rrc.ReturnReportObject(definiceSestavy);
                    // Without a caller-supplied DataSet, the data source is whatever the client
                    // builder loaded itself.
                    reportDataSource = rrc.ReportDataSource;
                }
                else
                {
                    returnedObject = rrc.ReturnReportObject(definiceSestavy, dataSource);
                    reportDataSource = dataSource;
                }
                paperSize = rrc.PaperSize;
                isFilterOnReport = rrc.IsFilterOnReport;
                #endregion
            }
            else
            {
                #region Server

                // A server-activated Crystal Reports definition with caller-supplied data is built
                // locally instead of through the proxy, unless the application runs with the
                // Remote interface.
                if (CYVETOAplication.Instance.CYVETORozhrani != (CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.Remote) && dataSource != null && definiceSestavy.SideProcessing.Equals(ReportUtility.SideProcessings.ServerActivated) && ReportUtility.IsCrystalReports())
                {
                    cReturnReportFromClient rrc = new cReturnReportFromClient();
                    // This change remains on the caller's definition object after the call
                    // returns.
                    definiceSestavy.SideProcessing = ReportUtility.SideProcessings.ClientActivated;

                    returnedObject = rrc.ReturnReportObject(definiceSestavy, dataSource);
                    reportDataSource = dataSource;
                    this.paperSize = rrc.PaperSize;
                    this.isFilterOnReport = rrc.IsFilterOnReport;
                }
                else
                {
                    if (dataSource == null)
                    {
                        // The proxy returns the report, paper size and filter flag together in one
                        // result object.
                        NH_Object_String_Bool nh = cReturnReportFromServer_Proxy.ReturnReportObject(definiceSestavy, paperSize, isFilterOnReport);
                        returnedObject = nh.Sestava;
                        paperSize = nh.PaperSize;
                        isFilterOnReport = nh.IsFilterOnReport;
                    }
                    else
                    {
                        NH_Object_String_Bool nh = cReturnReportFromServer_Proxy.ReturnReportObject(definiceSestavy, paperSize, isFilterOnReport, dataSource);
                        returnedObject = nh.Sestava;
                        paperSize = nh.PaperSize;
                        isFilterOnReport = nh.IsFilterOnReport;
                    }
                }
                #endregion
            }

            return returnedObject;
        }

        /// <summary>
        /// Report data source.
        /// </summary>
        public DataSet ReportDataSource
        {
            get { return reportDataSource; }
            // The setter is public, so callers can replace the data source, but the next
            // client-side call overwrites it.
            set { reportDataSource = value; }
        }

        /// <summary>
        /// Size of paper defined in report.
        /// </summary>
        public String PaperSize
        {
            get { return paperSize; }
            private set { paperSize = value; }
        }

        /// <summary>
        /// Return flag describes if report contains filter.
        /// </summary>
        public bool IsFilterOnReport
        {
            get { return isFilterOnReport; }
            private set { isFilterOnReport = value; }
        }
    }
}
