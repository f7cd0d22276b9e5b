/*
 * Returns a database diagnostics table for a session and coordinates its regeneration among
 * concurrent callers. A static synchronized Hashtable, keyed by "server$database", marks databases
 * whose diagnostics are being regenerated. Callers wait while a mark exists, and only the caller
 * that placed the mark runs the regeneration. The public methods carrying MethodSinglAttribute
 * just delegate to private ones. vratTabulkuDBDiagnostiky reads the stored diagnostics, treats
 * data older than 24 hours as stale, then regenerates it or returns a notice. Any failure inside
 * its try block is turned into a message table instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using CYVETO.Sys;
using CYVETO.MileRio.Attribute;
using System.Threading;
using System.Data;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Singleton, ktery by mel zkontrolovat, zda se nahodou neproblikava diagnostika u dane DB
    /// 
    /// </summary>
    [ServerSide(ServerMode.SINGLETON)]
    class cDBDiagnostikaSingl : cBaseForSingltOn
    {
        //pomuze pred viceuzivatelskym prihlasenim z ruznych mist, aby se diagnostika nespoustela nekolikrat za sebou
        private static Hashtable coSePravePregenerovava = Hashtable.Synchronized(new Hashtable());

        public cDBDiagnostikaSingl()
        { }

        #region MethodSingl region
        [MethodSinglAttribute()]
        public bool ProbihaPregenerovani(DBGuid sId)
        {
            return this.probihaPregenerovani(sId);
        }
        /// <summary>
        /// A non-blocking look at the mark; it neither waits nor changes it.
        /// </summary>
        private bool probihaPregenerovani(DBGuid sId)
        {
            SessionConnectPublicInfo connInfo = CYVETODataProviderServerOnly.GetSessionConnectInfo(sId.ToGuid());
            return coSePravePregenerovava.ContainsKey(connInfo.DBServerName + "$" + connInfo.DBName);
        }
     

        [MethodSinglAttribute()]
        public System.Data.DataTable VratTabulkuDBDiagnostiky(DBGuid sId, bool pregenerovat, bool negenerAuto)
        {
            return this.vratTabulkuDBDiagnostiky(sId, pregenerovat, negenerAuto);
        }
        
        /// <summary>
        /// Returns a non-null table in every path that doesn't throw. GetSessionConnectInfo runs
        /// before the try block, so a failure there propagates to the caller instead of becoming a
        /// message row.
        /// </summary>
        private System.Data.DataTable vratTabulkuDBDiagnostiky(DBGuid sId, bool pregenerovat, bool negenerAuto)
        {
            AvTrace.WriteToTrace("Begin VratTabulkuDBDiagnostiky, pregenerovat = " + pregenerovat.ToString() + ", negener. autom.: " + negenerAuto.ToString(), null, sId.ToString());
            
            string chybovaHlaska = null;

            DataTable dt = null;

            SessionConnectPublicInfo connInfo = CYVETODataProviderServerOnly.GetSessionConnectInfo(sId.ToGuid());

                try
                {
                    CYVETODataCommunication.CYVETODataProviderParameters dataSet = new CYVETODataCommunication.CYVETODataProviderParameters();
                    // When regeneration isn't forced, the method first waits out any running
                    // regeneration, then reads the stored diagnostics and judges how old they are.
                    if (!pregenerovat)
                    {
                        //pokud uz jeho generovani probiha, tak jej jen vratim

                        dataSet.Add("pregenerovat", false);
                        if (coSePravePregenerovava.ContainsKey(connInfo.DBServerName + "$" + connInfo.DBName))
                        {
                            AvTrace.WriteToTrace("Begin VratTabulkuDBDiagnostiky, pred 1. zeptanim ceka, pregenerovava se" + pregenerovat.ToString() + ", negener. autom.: " + negenerAuto.ToString(), null, sId.ToString());
                            int pocetOpakovani = 0;
                            // Polls every 100 ms. After more than 12000 polls (about 20 minutes)
                            // it removes the mark itself and throws, so a mark left behind can't
                            // block callers forever; the outer catch turns that exception into a
                            // message row.
                            while (coSePravePregenerovava.ContainsKey(connInfo.DBServerName + "$" + connInfo.DBName))
                            {
                                if (pocetOpakovani > 12000)
                                {
                                    coSePravePregenerovava.Remove(connInfo.DBServerName + "$" + connInfo.DBName);
                                    throw new System.Exception("Databáze je nejspíše zaneprázdněná, opakujte akci později.");
                                }
                                System.Threading.Thread.Sleep(100);
                                pocetOpakovani++;
                            }
                        }


                        dt = CYVETODataCommunication.GetDataTableFromDataStore("cDBAVMEdiagnostika", /*viz$AVMEdiag*/sId, dataSet);
                        AvTrace.WriteToTrace("Begin VratTabulkuDBDiagnostiky, probehl 1. dotaz" + pregenerovat.ToString() + ", negener. autom.: " + negenerAuto.ToString(), null, sId.ToString());
                        if (dt == null)
                            pregenerovat = true;
                        else
                        {

                            // The loop overwrites this value with every row that has a non-empty
                            // posledniAktualizace, so the last such row decides. If no row has
                            // one, the start value makes the data look very old.
                            DBDateTime datumAktualizace = (DBDateTime)DateTime.MinValue.AddDays(1);
                            //hledam nejnovejsi datum v diagnostice - pokud je 
                            foreach (System.Data.DataRow dr in dt.Rows)
                                if ((dr["posledniAktualizace"].ToString() != null) && (dr["posledniAktualizace"].ToString() != ""))
                                    datumAktualizace = dr["posledniAktualizace"].ToString();
                            // 24 * 60 = 1440 minutes. For example, a last update 25 hours ago
                            // gives 1500 minutes, which is more than 1440, so the data is
                            // regenerated.
                            if ((DateTime.Now - datumAktualizace.ToDateTime()).TotalMinutes > 24 * 60)
                                pregenerovat = true;
                        }
                        if (pregenerovat)
                        {
                            if (negenerAuto)
                                AvTrace.WriteToTrace("Begin VratTabulkuDBDiagnostiky, diag. neni aktualni, ale nechci automaticky pregenerovavat" + pregenerovat.ToString() + ", negener. autom.: " + negenerAuto.ToString(), null, sId.ToString());
                            else
                                AvTrace.WriteToTrace("Begin VratTabulkuDBDiagnostiky, diag. neni aktualni, bude se pregenerovavat " + pregenerovat.ToString() + ", negener. autom.: " + negenerAuto.ToString(), null, sId.ToString());

                        }
                        else
                            AvTrace.WriteToTrace("Begin VratTabulkuDBDiagnostiky, diag. je akt." + pregenerovat.ToString() + ", negener. autom.: " + negenerAuto.ToString(), null, sId.ToString());

                        // With negenerAuto set, stale data isn't regenerated. Instead a
                        // three-column notice table with barvime "5" is returned, and pregenerovat
                        // is reset so the block below is skipped.
                        if ((pregenerovat) && (negenerAuto))
                        {
                            pregenerovat = false;
                            dt = new System.Data.DataTable();
                            dt.Columns.Add("message", typeof(string));
                            dt.Columns.Add("nurSo", typeof(string));
                            dt.Columns.Add("barvime", typeof(string));
                            dt.Rows.Add(new Object[] { "Výsledky diagnostiky databáze nejsou aktuální.", "", "5" });
                            dt.Rows.Add(new Object[] { "Diagnostiku databáze provedete klepnutím na tlačitko pod seznamem nebo novým přihlášením do aplikace.", "", "5" });

                        }
                    }
                    // Reached with a forced request, a null table or stale data when automatic
                    // regeneration is allowed.
                    if (pregenerovat)
                    {
                        bool generujeJiny;
                        // The check and the add happen under one lock, so of two simultaneous
                        // callers only one can place the mark and run the regeneration.
                        lock (coSePravePregenerovava.SyncRoot)
                        {
                            generujeJiny = coSePravePregenerovava.ContainsKey(connInfo.DBServerName + "$" + connInfo.DBName);
                            if (!generujeJiny)
                                coSePravePregenerovava.Add(connInfo.DBServerName + "$" + connInfo.DBName, true);
                        }
                        // Another caller holds the mark: wait for it to go away, then read the
                        // fresh data without asking for regeneration.
                        if (generujeJiny)
                        {
                            int pocetOpakovani = 0;
                            while (coSePravePregenerovava.ContainsKey(connInfo.DBServerName + "$" + connInfo.DBName))
                            {
                                if (pocetOpakovani > 12000)
                                {
                                    coSePravePregenerovava.Remove(connInfo.DBServerName + "$" + connInfo.DBName);
                                    throw new System.Exception("Databáze je nejspíše zaneprázdněná, opakujte akci později.");
                                }
                                System.Threading.Thread.Sleep(100);
                                pocetOpakovani++;
                            }
                            dataSet["pregenerovat"] = false;

                            dt = CYVETODataCommunication.GetDataTableFromDataStore("cDBAVMEdiagnostika", /*viz$AVMEdiag*/sId, dataSet);
                            AvTrace.WriteToTrace("Begin VratTabulkuDBDiagnostiky, melo se pregenerovavat, ale uz se mezitim gener., takze ted vratim akt. data" + pregenerovat.ToString() + ", negener. autom.: " + negenerAuto.ToString(), null, sId.ToString());
                        }
                        else
                        {
                            // The mark was added together with the check above, under the lock.

                            try
                            {
                                // The same parameter object now asks the data store to regenerate
                                // before returning the table.
                                dataSet["pregenerovat"] = true;

                                dt = CYVETODataCommunication.GetDataTableFromDataStore("cDBAVMEdiagnostika", /*viz$AVMEdiag*/sId, dataSet);
                                AvTrace.WriteToTrace("Begin VratTabulkuDBDiagnostiky, pregenerovano..." + pregenerovat.ToString() + ", negener. autom.: " + negenerAuto.ToString(), null, sId.ToString());
                                // The mark is removed both on success and in the catch below, so
                                // waiting callers can continue either way.
                                coSePravePregenerovava.Remove(connInfo.DBServerName + "$" + connInfo.DBName);
                            }
                            catch (System.Exception)
                            {
                                coSePravePregenerovava.Remove(connInfo.DBServerName + "$" + connInfo.DBName);
                                throw;
                            }

                        }



                    }
                    chybovaHlaska = null;
                }
                catch(System.Exception x)
                {
                    // The message is kept and shown as a row of the fallback table rather than
                    // thrown.
                    chybovaHlaska = x.Message;
                }

            // The fallback table has two columns. Its first row says results are unavailable; its
            // second row is either a generic initialization failure, when dt is null without an
            // error, or the captured exception message.
            if ((dt == null) || ((chybovaHlaska != null) && (chybovaHlaska != "")))
            {
                dt = new System.Data.DataTable();
                dt.Columns.Add("message", typeof(string));
                dt.Columns.Add("barvime", typeof(string));
                dt.Rows.Add(new Object[]{ "Výsledky diagnostiky databáze nejsou k dispozici." , "5"} );
                if ((chybovaHlaska == null) || (chybovaHlaska == ""))
                    dt.Rows.Add(new Object[]{ "Diagnostiku databáze se na serveru SQL nepodařilo inicializovat!" , "5"} );
                else
                    dt.Rows.Add(new Object[] { chybovaHlaska, "5" });

            }
            // Logs the final pregenerovat value, which may differ from the argument after the
            // staleness checks.
            AvTrace.WriteToTrace("End VratTabulkuDBDiagnostiky, pregenerovat = " + pregenerovat.ToString() + ", negener. autom.: " + negenerAuto.ToString(), null, sId.ToString());
            return dt;
        }
        #endregion


    }
}
