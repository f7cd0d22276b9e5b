/*
 * Client-side timing helpers: each test runs a fixed workload and returns its elapsed DateTime.Now
 * span as TimeSpan text, while the Server variants ask cTestProcesoruSingl_Proxy for the same
 * measurement taken on the server. The workload's own result is discarded; only the duration is
 * returned.
 */
using System;
using System.ServiceModel;
using CYVETO.MileRio;
using System.Data;
using CYVETO.Sys;

namespace CYVETO.Servis
{
    public class cTestProcesoru
    {
        public static string TestniKlienta(int pocetOpakovaniSQL)
        {
            return provedNarocnouAkciS(pocetOpakovaniSQL);
        }

        public static string TestniKlientaFib()
        {
            return doCyvetoFibonacci(39);
        }

        public static string TestniKlientaPrimes()
        {
            return doCyvetoPrimes(2000000);
        }

        public static string TestniServer(int pocetOpakovaniSQL)
        {
            return cTestProcesoruSingl_Proxy.provedNarocnouAkci(pocetOpakovaniSQL);
        }

        public static string TestniServerFib()
        {
            return cTestProcesoruSingl_Proxy.provedCyvetoFibonacci();
        }

        public static string TestniServerPrimes()
        {
            return cTestProcesoruSingl_Proxy.provedCyvetoPrimes();
        }

        public static string provedNarocnouAkciS(int pocetOpakovaniSQL)
        {
            DateTime n;
            TimeSpan casTrvani;
            n = DateTime.Now;
            // Each repetition builds a three-column table and ten rows of generated Guid and name
            // text, concatenated into a string; zero repetitions time an empty loop.
            for (int i = 0; i < pocetOpakovaniSQL; i++)
            {
                DataTable dt = new DataTable();
                dt.Columns.AddRange(new DataColumn[]{new DataColumn("id",typeof(Guid)),
                        new DataColumn("jmeno"),
                        new DataColumn("prijmeni") });
                string s = "";
                for (int j = 0; j < 10; j++)
                {
                    DataRow dr = dt.NewRow();
                    dr["id"] = Guid.NewGuid();
                    dr["jmeno"] = "Karel " + j;
                    dr["prijmeni"] = "Barel " + j;
                    s += dr["id"].ToString() + dr["jmeno"].ToString() + dr["prijmeni"].ToString();
                }
            }

            casTrvani = DateTime.Now - n;
            return casTrvani.ToString();
        }

        public static string doCyvetoFibonacci(int n)
        {
            DateTime n2;
            TimeSpan casTrvani;
            n2 = DateTime.Now;
            // Fibonacci of 39 is 63,245,986, reached by plain recursion in about 126 million
            // calls; that call count is the workload.
            cTestProcesoru.CyvetoFibonacci(n);
            casTrvani = DateTime.Now - n2;
            return casTrvani.ToString();
        }

        public static string doCyvetoPrimes(int n)
        {
            DateTime n2;
            TimeSpan casTrvani;
            n2 = DateTime.Now;
            cTestProcesoru.CyvetoPrimes(n);
            casTrvani = DateTime.Now - n2;
            return casTrvani.ToString();
        }

        public static int CyvetoFibonacci(int n)
        {
            // n of 2 or less returns 1, so the sequence runs 1, 1, 2, 3, 5.
            if (n <= 2) return 1;
            return CyvetoFibonacci(n - 1) + CyvetoFibonacci(n - 2);
        }

        public static int[] CyvetoPrimes(int n)
        {
            return Servis.Sieve.GetPrimes(n);
        }
    }
}
