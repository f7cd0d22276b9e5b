/*
 * Keeps client-side copies of settings rows in two DataViews sorted by kod: one for the Guid.Empty
 * key and one for the most recently requested user. GetDV fills a slot lazily, from
 * cBaseDataCommunication or, without a database, as an empty table with the same columns.
 * SetProperty and GetProperty look rows up by kod under setget_lock. Edits stay as pending
 * DataTable changes until UlozNastaveni sends the Added and Modified rows and accepts them.
 * Requesting a different user, or calling SmazCache, discards both views together with any unsent
 * edits.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Data;
using CYVETO.MileRio.Exceptions;
using CYVETO.Sys;
using System.ServiceModel;

namespace CYVETO.MileRio.TransparentProxy
{
    /// <summary>
    /// Nově napsaná verze, dlouhodobě pro cXmlConfig
    /// Implementuje cachovou vrstvu chvrstvu nad cXmlConfig_NewSingl_Proxy
    /// </summary>
    public class cXmlConfigClientCache
    {
        /// <summary>
        /// A fresh random value never equals a real user id, so the first non-default GetDV always
        /// goes through SmazCache.
        /// </summary>
        static private string lastCUzivatel_id = Guid.NewGuid().ToString();
        static private DataView dataProDefaultUsera;
        static private DataView dataProUsera;
        static private object dv_lock = new object();
        static internal object setget_lock = new object();

        /// <summary>
        /// The default view is dropped too, and the random id makes the next request for any user
        /// reload from the source.
        /// </summary>
        public static void SmazCache()
        {
            dataProDefaultUsera = null;
            dataProUsera = null;
            lastCUzivatel_id = Guid.NewGuid().ToString();
        }

        public static void SmazKonkretniNastaveniZCache(DataTable dtSmaz)
        {
            if ((dtSmaz != null) && (dtSmaz.Rows.Count > 0))
            {
                DataTable dtNactenaCacheUser = null;
                // With no session or no user, rows are removed from the default view; otherwise
                // from the current user's view, when it is loaded.
                if ((dataProDefaultUsera != null) && ((Session.Current == null) || Session.Current.CUzivatel_id.IsNull))
                    dtNactenaCacheUser = dataProDefaultUsera.Table;
                if ((dataProUsera != null) && (Session.Current != null) && (!Session.Current.CUzivatel_id.IsNull))
                    dtNactenaCacheUser = dataProUsera.Table;
                if ((dtNactenaCacheUser != null) && (dtNactenaCacheUser.Rows.Count > 0))
                {
                    DataRow[] drsSmaz;
                    foreach (DataRow rowSmaz in dtSmaz.Rows)
                    {
                        // Rows match on id, and only the first hit is removed. Rows.Remove takes
                        // the row out entirely, so it is not sent as a change later.
                        drsSmaz = dtNactenaCacheUser.Select("id='" + rowSmaz["id"] + "'");
                        if ((drsSmaz != null) && (drsSmaz.Length > 0))
                            dtNactenaCacheUser.Rows.Remove(drsSmaz[0]);
                    }
                }
            }
       }

        public static DataTable GetSettingsTableSchema()
        {
            // Clone copies the columns without rows; this may first load the default view.
            return GetDV(Guid.Empty.ToString()).Table.Clone();
        }

        public static DataView GetDV(string cUzivatel_id)
        {
            DataView dv = null;

            if (cUzivatel_id.ToLower() == Guid.Empty.ToString())
            {
                dv = dataProDefaultUsera;
            }
            else
            {
                // Compared without lowercasing, so ids differing only in case count as a switch.
                // GetDV("a"), GetDV("b"), GetDV("a") reloads three times.
                if (lastCUzivatel_id != cUzivatel_id)
                    SmazCache();
                lastCUzivatel_id = cUzivatel_id;
                dv = dataProUsera;
            }

            if (dv == null)
            {
                DataTable dt;
                if (AvTrace.BezimBezDatabaze)
                {
                    dt = new DataTable();
                    dt.Columns.Add("id", typeof(Guid));
                    dt.Columns.Add("cUzivatel_id", typeof(Guid));
                    dt.Columns.Add("pcname");
                    dt.Columns.Add("kod");
                    dt.Columns.Add("hodnota");
                    dt.Columns.Add("lastVersion", typeof(int));
                    dv = new DataView(dt);
                    // Sorting on kod is what lets FindRows(kod) locate a setting.
                    dv.Sort = "kod";
                }
                else
                {
                    // Single quotes are doubled so the id stays one literal inside the filter.
                    string temp = string.Format(" cUzivatel_id='{0}' ", cUzivatel_id.Replace("'", "''"));
                    dt = cBaseDataCommunication.VratTabulkuZSQL("cXmlConfig", Session.Current.ID, temp);
                    dv = new DataView(dt);
                    dv.Sort = "kod";
                }

                if (cUzivatel_id.ToLower() == Guid.Empty.ToString())
                    dataProDefaultUsera = dv;
                else
                    dataProUsera = dv;
            }
            return dv;
        }

        private static void zalozRadek(DataTable kam, string cUzivatel_id, string kod, string NewText, string pcName)
        {
            DataRow dr;
            lock (setget_lock)
            {
                // The row is added before its fields are set; id and lastVersion are left
                // unassigned. The lock is reentrant, so SetProperty can call this while holding
                // it.
                dr = kam.NewRow();
                kam.Rows.Add(dr);
                dr["cUzivatel_id"] = cUzivatel_id;
                dr["kod"] = kod;
                dr["hodnota"] = NewText;
                dr["pcname"] = pcName;
            }
        }

        public static void SetProperty(string cUzivatel_id, string kod, string NewText, string machineName)
        {
            // The length check runs before the cache is touched.
            CYVETO.MileRio.XMLConfig.cXmlConfig_New.ZkontrolujDelkuUkladanehoRetezce(NewText, kod);
            DataRowView[] drs;
            lock (setget_lock)
            {
                drs = GetDV(cUzivatel_id).FindRows(kod);
                if (drs.Length > 0)
                {
                    // Writing only on a real difference leaves an unchanged row out of the
                    // Modified set that UlozNastaveni sends.
                    if (drs[0]["hodnota"].ToString() != NewText)
                        drs[0]["hodnota"] = NewText;
                }
                else
                    zalozRadek(GetDV(cUzivatel_id).Table, cUzivatel_id, kod, NewText, null);
            }
        }

        public static string GetProperty(string cUzivatel_id, string FullNodePath, string DefaultText, string machineName)
        {
            string temp = DefaultText;
            lock (setget_lock)
            {
                // Only the first row for the kod is read; DefaultText is returned when none
                // exists.
                DataRowView[] drs = GetDV(cUzivatel_id).FindRows(FullNodePath);
                if (drs.Length > 0)
                    temp = drs[0]["hodnota"].ToString();
            }
            return temp;
        }

        public static void UlozNastaveni()
        {
            // Runs on the calling thread and takes setget_lock, so it waits for any GetProperty or
            // SetProperty in progress.
            zapisNastaveniVThreadu vlakNaUlozeniNastaveni = new zapisNastaveniVThreadu();
            vlakNaUlozeniNastaveni.VrazTamNastaveni();
        }
    }
}
