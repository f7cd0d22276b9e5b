/*
 * Server-side counterpart of the test helpers, marked for server execution in single-streaming
 * mode, with each MethodSingl method matching a call made on cTestProcesoruSingl_Proxy. Three
 * methods rerun cTestProcesoru workloads on the server and return their duration text;
 * TestSpojeniDoDatabaze times repeated SQL and state-server calls and returns one result row.
 */
using System;
using System.ServiceModel;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using System.Data;
using CYVETO.Sys;

namespace CYVETO.Servis
{
    [ServerSide(ServerMode.SingleStreaming)]
    class cTestProcesoruSingl : cBaseForSingl
    {
        #region strankove vlasnosti a metody

        public cTestProcesoruSingl()
        { }

        #endregion strankove vlasnosti a metody

        [MethodSingl]
        public string provedNarocnouAkci(int pocetOpakovaniSQL)
        {
            return cTestProcesoru.provedNarocnouAkciS(pocetOpakovaniSQL);
        }

        [MethodSingl]
        public string provedCyvetoFibonacci()
        {
            return cTestProcesoru.doCyvetoFibonacci(39);
        }

        [MethodSingl]
        public string provedCyvetoPrimes()
        {
            // The server prime run goes to 20,000,000, ten times the client's 2,000,000, so the
            // two durations cover different amounts of work.
            return cTestProcesoru.doCyvetoPrimes(20000000);
        }

        [MethodSingl]
        public DataTable TestSpojeniDoDatabaze(DBGuid sId, int pocetOpakovaniSQL, int pocetOpakovaniSS)
        {
            DataTable dt = new DataTable();
            dt.TableName = "TestSpojeniApSqlServeru";
            dt.Columns.AddRange(new DataColumn[]{
              new DataColumn("casTrvaniSQL")                              
              ,new DataColumn("pocetZaSecSQL",typeof(int))       
              ,new DataColumn("pocetOpakovaniSQL",typeof(int))  
              ,new DataColumn("casTrvaniSS")                              
              ,new DataColumn("pocetZaSecSS",typeof(int))        
              ,new DataColumn("pocetOpakovaniSS",typeof(int))});
            DataRow dr = dt.NewRow();
            dt.Rows.Add(dr);

            // sql
            DateTime n = DateTime.Now;
            DataTable d2 = null;
            // Only the elapsed time matters; each call's table replaces the previous one.
            for (int i = 0; i < pocetOpakovaniSQL; i++)
            {
                d2 = cBaseDataCommunication.VratTabulkuZSQL("adm_version_number", sId, null, null);
            }

            TimeSpan casTrvaniSQL = DateTime.Now - n;
            dr["pocetOpakovaniSQL"] = pocetOpakovaniSQL;
            // -1 marks a zero measured duration and avoids dividing by zero; otherwise the rate is
            // repetitions per second, e.g. 100 calls in 0.8 s give 125, converted into the int
            // column.
            dr["pocetZaSecSQL"] = -1;
            if (casTrvaniSQL.TotalSeconds != 0)
                dr["pocetZaSecSQL"] = pocetOpakovaniSQL / casTrvaniSQL.TotalSeconds;
            dr["casTrvaniSQL"] = casTrvaniSQL.ToString();

            n = DateTime.Now;
            string br = "";
            for (int i = 0; i < pocetOpakovaniSS; i++)
            {
                // Each call passes today's date as short date text; the returned string is
                // overwritten every time.
                br = StateServer.TestRychlosti(DateTime.Now.CYVETOToShortDateString(true));
            }

            TimeSpan casTrvaniSS = DateTime.Now - n;
            dr["pocetOpakovaniSS"] = pocetOpakovaniSS;
            dr["pocetZaSecSS"] = -1;
            if (casTrvaniSS.TotalSeconds != 0)
                dr["pocetZaSecSS"] = pocetOpakovaniSS / casTrvaniSS.TotalSeconds;
            dr["casTrvaniSS"] = casTrvaniSS.ToString();

            return dt;
        }
    }
}
