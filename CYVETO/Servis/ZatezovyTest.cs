/*
 * Load and diagnostic tests that return their measurements as small DataTables. The network test
 * times repeated round calls to cPingPongSingl_Proxy.AJedem with a random buffer and derives rates
 * from the totals. The SQL test runs the TestSQL query and tags its first row with the inputs. The
 * CPU test times the same workloads locally through cTestProcesoru and on the server through its
 * proxy, and the connection test hands all measuring to the server. The methods share no state and
 * need no call order.
 */
using System;
using System.Collections;
using System.Data;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.MileRio.Exceptions;
using CYVETO.MileRio.Attribute;

namespace CYVETO.Servis
{
	/// <summary>
	/// Zatezovac je sada testovacich metodu pro klienta, aplikacni server a SQL server.
	/// </summary>
	public class ZatezovyTest
	{
		private ZatezovyTest()
		{
		}

        /// <summary>
        /// pocube assertuje to zastupovani
        /// </summary>
        public static void TestZastupovani()
        {
            // bc stays a null DBGuid when login fails, so finally logs out only a session that was
            // actually opened.
            DBGuid bc = (string)null; try
                              {
                                  bc = AutoLogin.Login("RDSpusteniSestav");

                                  //1) zastupuji
                                  DBGuid sId = "1539FC9F-0ECB-4CD8-8E77-CC53E1C35F96";
                                  // Nothing is read from the ZastupInfo objects, so the test
                                  // consists of constructing them for each fixed id without an
                                  // exception.
                                  InnerSession.ZastupInfo zastupInfo = new InnerSession.ZastupInfo(sId, null,
                                                                         InnerSession.TypZastupu.SpecificUser);

                                  //2) Jsem zastupovan
                                  sId = "41B552A1-FAC1-4AEE-81D6-A898A84656B3";
                                  zastupInfo = new InnerSession.ZastupInfo(sId, null, InnerSession.TypZastupu.SpecificUser);
                              }
                              catch (Exception ex)
                              {
                                  // Any exception is caught and its text kept only in a local, so
                                  // the caller sees no failure.
                                  string t = ex.ToString();
                              }
                              finally
                              {
                                  if (!bc.IsNull)
                                      AutoLogin.Logout(bc);
                              }
        }

		/// <summary>
		/// Mereni propustnosti site mezi klientem a aplikacnim serverem.
		/// </summary>
		public static DataTable PruchodClientAplikacniServer(DBGuid sId, int pocetBytu, int pocetPresunu, int pocetCyklu, int pocetMinut, bool naCas, string poznamka)
		{
			AvTrace.WriteToTrace("Begin test propustnosti site", null, sId.ToString());
			DataTable dtPruchod = new DataTable("PruchodClientAplikacniServer");
		    // Inputs are checked before any transfer; pocetMinut needs no check because it is
		    // raised to at least one minute below.
		    if (pocetBytu < 1)
		        throw new OnlyMessageBoxException("Počet bytu musí být větší než jedna.");
            if (pocetPresunu< 1)
            throw new OnlyMessageBoxException("Počet přenosů musí být větší než jedna.");
            if (pocetCyklu < 1)
            throw new OnlyMessageBoxException("Počet cyklů musí být větší než jedna.");

            // The random buffer is sent once per cycle, and each cycle sends whatever the previous
            // AJedem call returned.
            byte[] data2015 = new byte[pocetBytu];
            Random r = new Random();
            r.NextBytes(data2015);

            System.TimeSpan casPrenosu;
            System.TimeSpan celkovyCasZkousky = System.TimeSpan.FromMinutes(System.Math.Max(pocetMinut, 1));

            // Min starts at MaxValue and max at Zero so the first cycle sets both.
            System.TimeSpan casCykluMin = System.TimeSpan.MaxValue;
            System.TimeSpan casCykluMax = System.TimeSpan.Zero;
            System.TimeSpan casCelkovyCS = System.TimeSpan.Zero;
            System.TimeSpan casCelkovyVsechnyCyklyCS = System.TimeSpan.MaxValue;
            System.TimeSpan casCelkovySC = System.TimeSpan.Zero;
            System.TimeSpan casCelkovyVsechnyCyklySC = System.TimeSpan.Zero;

            System.DateTime tStart;

            string charakteristikaTestovaciMzy = "pocet cyklu = " + pocetCyklu;
            if (naCas)
                charakteristikaTestovaciMzy = "na cas: " + pocetMinut + " min";

            System.DateTime tStart2 = System.DateTime.Now;
            double odCisla = 0;
            // In counted mode odCisla climbs to pocetCyklu. In timed mode it falls from 0, so the
            // loop condition never ends it and only the time check does; its absolute value is the
            // cycle count either way, e.g. 3 timed cycles leave -3.
            while (odCisla < pocetCyklu)
            {
                // odesli
                tStart = System.DateTime.Now;
                data2015 = cPingPongSingl_Proxy.AJedem(data2015);
                casPrenosu = System.DateTime.Now - tStart;
                // Both totals add the same call time, so RychlCS and RychlSC come out equal.
                casCelkovyCS += casPrenosu;
                casCelkovySC += casPrenosu;

                if (casCykluMax < casPrenosu)
                    casCykluMax = casPrenosu;
                if (casCykluMin > casPrenosu)
                    casCykluMin = casPrenosu;
                // These copies of the running min and max are what MinCasCykluSC and MaxCasCykluSC
                // report.
                casCelkovyVsechnyCyklyCS = casCykluMin;
                casCelkovyVsechnyCyklySC = casCykluMax;

                //test podminek na odchod
                if (naCas)
                {
                    odCisla--;
                    if ((System.DateTime.Now - tStart2) >= celkovyCasZkousky)
                    {
                        break;
                    }
                }
                else
                    odCisla++;
            }
            // Wall-clock time for the whole loop, used for the overall rate; the CS and SC totals
            // sum only the calls themselves.
            System.TimeSpan casTestu = System.DateTime.Now - tStart2;

		    charakteristikaTestovaciMzy = "pocet cyklu = " + pocetCyklu;
            if (naCas)
                charakteristikaTestovaciMzy = "na cas: " + pocetMinut + " min";

            dtPruchod.Columns.Add("pocetBytuKPrenosu");
            dtPruchod.Columns.Add("pocetCyklu");
            dtPruchod.Columns.Add("casCelkem");
            dtPruchod.Columns.Add("casCelkemCS");
            dtPruchod.Columns.Add("casCelkemSC");
            dtPruchod.Columns.Add("CelkPrumRychl");
            dtPruchod.Columns.Add("RychlCS");
            dtPruchod.Columns.Add("RychlSC");
            dtPruchod.Columns.Add("MaxCasCykluCS");
            dtPruchod.Columns.Add("MinCasCykluCS");
            dtPruchod.Columns.Add("MaxCasCykluSC");
            dtPruchod.Columns.Add("MinCasCykluSC");
            dtPruchod.Columns.Add("poznamka");
            dtPruchod.Columns.Add("uzivatel");
            dtPruchod.Columns.Add("nastaveniSite");
            dtPruchod.Columns.Add("jak");
            DataRow drPruchod = dtPruchod.NewRow();
            // The row is added first and filled afterwards; values set later still land in the
            // table.
            dtPruchod.Rows.Add(drPruchod);
            drPruchod["pocetBytuKPrenosu"] = pocetBytu;
            drPruchod["pocetCyklu"] = pocetCyklu;
            drPruchod["jak"] = (charakteristikaTestovaciMzy);
            drPruchod["casCelkem"] = casTestu.ToString();
            drPruchod["casCelkemCS"] = (casCelkovyCS).ToString();
            drPruchod["casCelkemSC"] = (casCelkovySC).ToString();
            // The overall rate counts each cycle's bytes twice: 1000 bytes over 50 cycles in 10 s
            // gives 1000 * 50 * 2 / 10 = 10,000.00 bytes per second. A zero duration yields a
            // double infinity, not an exception.
            drPruchod["CelkPrumRychl"] = (((double)(pocetBytu * System.Math.Abs(odCisla) * 2) / casTestu.TotalSeconds)).ToString("N2");
            drPruchod["RychlCS"] = (((double)(pocetBytu * System.Math.Abs(odCisla)) / casCelkovyCS.TotalSeconds)).ToString("N2");
            drPruchod["RychlSC"] = (((double)(pocetBytu * System.Math.Abs(odCisla)) / (casCelkovySC).TotalSeconds)).ToString("N2");
            drPruchod["MaxCasCykluCS"] = casCykluMax.ToString();
            drPruchod["MinCasCykluCS"] = casCykluMin.ToString();
            drPruchod["MaxCasCykluSC"] = (casCelkovyVsechnyCyklySC).ToString();
            drPruchod["MinCasCykluSC"] = (casCelkovyVsechnyCyklyCS).ToString();
            drPruchod["poznamka"] = poznamka;
            drPruchod["uzivatel"] = System.Environment.MachineName + " - " + Session.Current.LoginName;
            // Records the AvTrace transport flags in force during the test.
            drPruchod["nastaveniSite"] = string.Format("Použít WCF: {0}, komprimace: {1}", AvTrace.OneProxyWCF, AvTrace.CompressSink);
		return dtPruchod;
        }


        public static DataTable TestSQLServeru(DBGuid sId,int pocetZaznamu,bool transaxe)
        {
            Hashtable ht = new Hashtable();
            ht.Add("transakce", transaxe);
            ht.Add("count", pocetZaznamu);

            // Server time is taken before the query runs.
            DateTime n = Enviroment.ServerInfo.Now;
            // The query gets its inputs through the Hashtable keys transakce and count.
            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("TestSQL", Session.Current.ID, null, ht);
            dt.Columns.Add("transakce", typeof(bool));
            dt.Columns.Add("datum", typeof(DateTime));
            dt.Columns.Add("count", typeof(int));
            dt.TableName = "TestSQLServeru";
            // The result must have at least one row; only the first row is tagged, and other rows
            // leave the new columns empty.
            DataRow dr = dt.Rows[0];
            dr["transakce"] = transaxe;
            dr["datum"] = n;
            dr["count"] = pocetZaznamu;

            return dt;
        }

        /// <summary>
        /// Metoda maji zatezovat CPU uzivatele i server.
        /// </summary>
        public static DataTable TestRychlostiServeruAKlienta(DBGuid sId, int pocetOpakovaniSQL)
        {
            DataTable dt = new DataTable();
            dt.TableName = "TestRychlostiServeruAKlienta";
            dt.Columns.AddRange(new DataColumn[]{ 
         new DataColumn("test")
        ,new DataColumn("casTrvaniKlient")
        ,new DataColumn("casTrvaniServer")
        ,new DataColumn("pocetOpakovaniSQL", typeof(int))});
            DataRow dr = dt.NewRow();
            dt.Rows.Add(dr);
            dr["test"] = "CYVETO_Generic";
            dr["pocetOpakovaniSQL"] = pocetOpakovaniSQL;
            // Each row times one workload locally through cTestProcesoru, then on the server
            // through the proxy.
            dr["casTrvaniKlient"] = cTestProcesoru.TestniKlienta(pocetOpakovaniSQL);
            dr["casTrvaniServer"] = cTestProcesoru.TestniServer(pocetOpakovaniSQL);

            dr = dt.NewRow();
            dt.Rows.Add(dr);
            dr["test"] = "CYVETO_Fibonacci";
            // Fibonacci and primes ignore pocetOpakovaniSQL, so 1 is recorded; the string converts
            // through the int column.
            dr["pocetOpakovaniSQL"] = "1";
            dr["casTrvaniKlient"] = cTestProcesoru.TestniKlientaFib();
            dr["casTrvaniServer"] = cTestProcesoru.TestniServerFib();

            dr = dt.NewRow();
            dt.Rows.Add(dr);
            dr["test"] = "CYVETO_Primes";
            dr["pocetOpakovaniSQL"] = "1";
            dr["casTrvaniKlient"] = cTestProcesoru.TestniKlientaPrimes();
            dr["casTrvaniServer"] = cTestProcesoru.TestniServerPrimes();

            return dt;
        }

        /// <summary>
        /// tahle metoda odmeri casy spojeni do SQL databaze i state serveru.
        /// </summary>
        public static DataTable TestSpojeniApSqlServeru(DBGuid sId, int pocetOpakovaniSQL,int pocetOpakovaniSS)
        {
            // All measuring runs in TestSpojeniDoDatabaze on the server; sId is passed through
            // unchanged.
            return Servis.cTestProcesoruSingl_Proxy.TestSpojeniDoDatabaze(sId, pocetOpakovaniSQL, pocetOpakovaniSS);
        }
    }
}
