/*
 * Wraps calls to the FormSync web service client. Each public call builds a new client through
 * DejKlienta, invokes one operation and returns its text. The test and status calls also append
 * the elapsed time in seconds. Credentials and proxy settings come from the fields below, and each
 * DejKlienta call sets the client's timeout from the timeout field.
 */
using System;
using CYVETO.EDS.Base.EDSWebForm;
using System.Data;
using System.Net;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    class cCallWebService
    {
        private string user = "";
        private string password = null;
        private string proxy = null;
        /// <summary>
        /// Copied as-is to the client's Timeout on every DejKlienta call.
        /// </summary>
        int timeout = -1;

        public string TestSpojeni()
        {            
            string test = "Spojení";
            FormSync webSluzbyKlient = DejKlienta();
            // The clock starts after the client is built, and the service call is evaluated before
            // the subtraction, so the figure covers the call itself. A 1.5-second reply is
            // reported as 1.5 seconds.
            DateTime start = DateTime.Now;

            return webSluzbyKlient.TestSpojeni(test) + " Odezva v čase " + (DateTime.Now - start).TotalSeconds + " vteřin.";
        }

        public string DejStav(string ID)
        {
            FormSync webSluzbyKlient = DejKlienta();
            DateTime start = DateTime.Now;

            // The status text and the timing note are separated by two line-break pairs.
            return webSluzbyKlient.DejStav(ID) + "\n\r\n\rOdezva v čase " + (DateTime.Now - start).TotalSeconds + " vteřin.";
        }

       

        /// <summary>
        /// Returns the service's reply unchanged, with no timing note appended.
        /// </summary>
        public string UlozData(CYVETO.MileRio.DBGuid eProjekt_ID, cProjekt projekt, cProjektUcastnik ucastnik, DataTable investTable, DataTable neinvestTable, int ai_minRokI, int ai_maxRokI, int ai_minRokN, int ai_maxRokN, DataTable harmonogramTable, DataTable parametryTable, DataTable cileTable, DataTable indikatoryTable, DataTable poznamkyTable)
        {
            FormSync webSluzbyKlient = DejKlienta();
            DateTime start = DateTime.Now;

          
            return webSluzbyKlient.UlozData((CYVETO.EDS.Base.EDSWebForm.DBGuid)null, (DataTable)null, (DataTable)null, investTable, neinvestTable, ai_minRokI, ai_maxRokI, ai_minRokN, ai_maxRokN, harmonogramTable, parametryTable, cileTable, indikatoryTable, poznamkyTable);
        }

        /// <summary>
        /// Returns a new client on each call. Credentials are attached only when user is non-empty,
        /// and a proxy only when proxy is non-empty; otherwise the client keeps its own defaults.
        /// </summary>
        public FormSync DejKlienta()
        {
            FormSync webSluzbyKlient = new FormSync();

            if (!String.IsNullOrEmpty(user))
            {
                NetworkCredential myCred = new NetworkCredential(user, password);
                webSluzbyKlient.Credentials = myCred;
            }
            if (!String.IsNullOrEmpty(proxy))
            {
                WebProxy myProxy = new WebProxy(proxy);
                webSluzbyKlient.Proxy = myProxy;
            }
            webSluzbyKlient.Timeout = timeout;
            return webSluzbyKlient;
        }
    }
}
