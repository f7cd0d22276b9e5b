/*
 * Gives client code a view of the server: the current time corrected to the server's clock, server
 * paths, memory, CPU, database and performance-counter data, mostly by forwarding calls to
 * cServerInfo_Proxy. Time is kept as a cached offset between the local and the server clock, so
 * that after the first measurement Now needs no server call. The offset is measured on the first
 * client read of Now or on an explicit sync, and is measured again whenever the local system clock
 * changes. The static members collect the same kind of data on the machine they run on: allocated
 * memory, available RAM, CPU name, and environment and culture rows in a DataTable.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Principal;
using System.Security.Permissions;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.CYVETODataProviders.Utils;
using Microsoft.Win32;

namespace CYVETO.MileRio
{
    #region Info o Serveru

    /// <summary>
    /// Informace ohledne serveru. Toto je typicky proxy, to dava tridu na server
    /// </summary>
    public class cServerInfoC
    {
        /// <summary>
        /// Starts true and is cleared the first time Now subscribes to SystemEvents.TimeChanged, so
        /// each instance subscribes at most once.
        /// </summary>
        private bool eventPanna = true;
        /// <summary>
        /// TimeSpan.MinValue means the offset has not been measured yet. The offset is local time
        /// minus server time: with a local clock at 10:00:05 and a server clock at 10:00:00 it is 5
        /// s, and Now then returns local time minus 5 s.
        /// </summary>
        private TimeSpan rozdilCasuClientServer = TimeSpan.MinValue;

        public cServerInfoC()
        {
        }

        ~cServerInfoC()
        {
        }

        /// <summary>
        /// Sesynchronizse cas se serverem
        /// </summary>
        public void SesynchronizujCasSeServerem()
        {
            // DateTime.MinValue tells the overload to ask the server for its time.
            SesynchronizujCasSeServerem(DateTime.MinValue);
        }

        public void SesynchronizujCasSeServerem(DateTime casServeru)
        {
            // A server time passed by the caller is used as given, with no server call, and is
            // compared to the local clock as read at this moment.
            if (casServeru == DateTime.MinValue)
                rozdilCasuClientServer = DateTime.Now - cServerInfo_Proxy.GetNow();
            else
                rozdilCasuClientServer = DateTime.Now - casServeru;
        }

        /// <summary>
        /// Runs after the local system clock is changed; measuring the offset again keeps Now from
        /// drifting by the size of that change.
        /// </summary>
        private void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            SesynchronizujCasSeServerem();
        }

        /// <summary>
        /// Vrati aktualni cas 
        /// </summary>
        public DateTime Now
        {
            get
            {
                DateTime ret;
                // When the code is not a client, or client-server mode is off, the local clock is
                // returned as is, with no offset and no event subscription.
                if (!Session.IsClient || !Enviroment.BezimClientServer)
                    ret = DateTime.Now;
                else
                {
                    if (eventPanna)
                    {
                        // Subscribed lazily on the first client read, so instances that never read
                        // Now are not attached to the static system event.
                        SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);
                        eventPanna = false;
                    }
                    // The first read returns the server's time directly and stores the offset for
                    // later reads.
                    if (rozdilCasuClientServer == TimeSpan.MinValue)
                    {
                        ret = cServerInfo_Proxy.GetNow();
                        rozdilCasuClientServer = DateTime.Now - ret;
                    }
                    else
                        ret = DateTime.Now - rozdilCasuClientServer;

                }
                return ret;
            }
        }

        /// <summary>
        /// server Application path
        /// </summary>
        public string GetServerPath
        {
            get { return cServerInfo_Proxy.GetServerPath(); }
        }

        /// <summary>
        /// server Application path, tusne se, kde bydli dll, ktere se zpristupni 
        /// a tim padem adresar obsahujici dll nema smycku na vlastni podadresare 
        /// </summary>
        public string GetServerAppPathAdresarKterySeNemaze
        {
            get { return cServerInfo_Proxy.GetServerAppPathAdresarKterySeNemaze(); }
        }

        /// <summary>
        /// Dostupna RAM
        /// </summary>
        public string GetMemoryAvailableRAMServer()
        {
            return cServerInfo_Proxy.GetMemoryAvailableRAMServer();
        }

        /// <summary>
        /// Pouzita Ram aplikaci
        /// </summary>
        /// <returns></returns>
        public string GetMemoryGCGetTotalMemory()
        {
            return cServerInfo_Proxy.GetMemoryGCGetTotalMemory();
        }

        /// <summary>
        /// Celkova RAM na Windows
        /// </summary>
        public string GetMemoryRAMStatic(string compName)
        {
            string ret = cServerInfo_Proxy.GetMemoryRAMStatic(compName);
            return ret;
        }

        /// <summary>
        /// Pouzita Ram SQLkem
        /// </summary>
        public string GetMemorySQLUsedRAMStatic(string compName)
        {
            string ret = cServerInfo_Proxy.GetMemorySQLUsedRAMStatic(compName);
            return ret;
        }

        /// <summary>
        /// % processoru
        /// </summary>
        public string GetProcessorTotalTimeStatic(string compName)
        {
            string ret = cServerInfo_Proxy.GetProcessorTotalTimeStatic(compName);
            return ret;
        }

        /// <summary>
        /// DbCollection
        /// </summary>
        public SessionConnectInfoCollection GetDbCollection()
        {
            return cServerInfo_Proxy.GetDbCollection();
        }

        /// <summary>
        /// Dbname, ktera je pouzita v dane session
        /// </summary>
        public void GetUserDbInfo(DBGuid sessionid, ref DBString dbServerName, ref DBString dbName)
        {
            // The session id is sent as a string, and both names are passed back through the ref
            // parameters.
            NH_DBString_DBString_ServerDBName ret = cServerInfo_Proxy.GetUserDbInfo(sessionid.ToString());
            dbServerName = ret.DBServerName;
            dbName = ret.DBName;
        }

        /// <summary>
        /// Fills both ref parameters with the default database's server and name, and returns the
        /// extra RetValue string that comes with them.
        /// </summary>
        public string GetDefaultDbInfo(ref DBString dbServerName, ref DBString dbName)
        {
            NH_String_String_String_ServerDBName ret = cServerInfo_Proxy.GetDefaultDbInfo();
            dbServerName = ret.DBServerName;
            dbName = ret.DBName;
            return ret.RetValue;
        }

        public DataTable GetSystemInfoKlient()
        {
            // Builds the table locally, so its rows describe this machine; "K" goes into each
            // row's Computer column.
            return GetSystemInfo("K");
        }

        /// <summary>
        /// precte persormance counter
        /// </summary>
        public AvPerformanceCounter GetAvPerformanceCounter(int index)
        {
            // Valid indexes are bounded by the count from GetAvPerformanceCounterLength.
            return cServerInfo_Proxy.GetAvPerformanceCounter(index);
        }

        /// <summary>
        /// precte kolik je prvku v AvPerformanceCounter
        /// </summary>
        /// <returns></returns>
        public int GetAvPerformanceCounterLength()
        {
            return cServerInfo_Proxy.GetAvPerformanceCounterLength();
        }
        #endregion

        #region Statci

        static public string GetMemoryGCGetTotalMemoryStatic()
        {
            long ret = KontrolaPameti.GetAlocatedMemorySize();
            // Integer division from bytes to whole megabytes, so 3,145,728 bytes gives 3 and any
            // remainder is dropped.
            ret /= 1048576;
            return ret.ToString() + " MB"; //divide by 1048576
        }

        static public string GetMemoryRAMStatic()
        {
            string ret = "---";
            try
            {
                // Reads the counter on the local machine. If it fails, the exception message is
                // returned in place of the value, so callers always get a string and the "---"
                // default never reaches them.
                PerformanceCounter pcram = new PerformanceCounter("Memory", "Available MBytes");
                ret = pcram.NextValue() + "MB";
            }
            catch (Exception exc)
            {
                ret = exc.Message;
            }
            return ret;

        }

        public string GetCPUStatic()
        {
            string ret = cServerInfo_Proxy.GetCPUStatic();
            return ret;
        }

        /// <summary>
        /// Differs from GetCPUStatic only by the case of its first letter. This static version runs
        /// a WMI query on the local machine instead of calling the proxy.
        /// </summary>
        static public string getCPUStatic()
        {
            string ret = "";
            try
            {
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");
                // With several processor entries the last Name wins; with none the result stays an
                // empty string. Errors come back as the exception message.
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    ret = queryObj["Name"].ToString();
                }
            }
            catch (Exception exc)
            {
                ret = exc.Message;
            }
            return ret;
        }
       
        /// <summary>
        /// Builds a three-column table of name and value pairs, and puts odkud in the Computer
        /// column of every data row so that rows from different machines can be told apart.
        /// </summary>
        static public DataTable GetSystemInfo(string odkud)
        {
            DataTable ret = new DataTable();
            ret.Columns.Add("Computer");
            ret.Columns.Add("Name");
            ret.Columns.Add("Value");

            // The culture rows describe the calling thread's culture, so their values depend on
            // the thread that calls this method.
            System.Globalization.CultureInfo CurrentCulture1 = System.Threading.Thread.CurrentThread.CurrentCulture;

            DataRow dr = ret.NewRow();
            dr = ret.NewRow();
            dr["Name"] = "Environment - MachineName";
            dr["Value"] = Environment.MachineName;
            dr["Computer"] = odkud;
            ret.Rows.Add(dr);
            dr = ret.NewRow();
            dr["Name"] = "Environment - OSVersion";
            dr["Value"] = Environment.OSVersion.ToString();
            dr["Computer"] = odkud;
            ret.Rows.Add(dr);
            dr = ret.NewRow();
            dr["Name"] = "Environment - UserName";
            dr["Value"] = Environment.UserName;
            dr["Computer"] = odkud;
            ret.Rows.Add(dr);
            dr = ret.NewRow();
            dr["Name"] = "Environment - Framework Version";
            dr["Value"] = Environment.Version;
            dr["Computer"] = odkud;
            ret.Rows.Add(dr);

            dr = ret.NewRow();
            dr["Name"] = "CultureInfo - FullDateTimePattern";
            dr["Value"] = CurrentCulture1.DateTimeFormat.FullDateTimePattern;
            dr["Computer"] = odkud;
            ret.Rows.Add(dr);

            dr = ret.NewRow();
            dr["Name"] = "CultureInfo - DisplayName";
            dr["Value"] = CurrentCulture1.DisplayName;
            dr["Computer"] = odkud;
            ret.Rows.Add(dr);

            dr = ret.NewRow();
            dr["Name"] = "CultureInfo - NumberDecimalSeparator";
            dr["Value"] = CurrentCulture1.NumberFormat.NumberDecimalSeparator;
            dr["Computer"] = odkud;
            ret.Rows.Add(dr);

            dr = ret.NewRow();
            dr["Name"] = "CultureInfo - UseUserOverride";
            dr["Value"] = CurrentCulture1.UseUserOverride.ToString();
            dr["Computer"] = odkud;
            ret.Rows.Add(dr);


            // Ends the table with a separator row that has only Name set, leaving Computer and
            // Value empty.
            dr = ret.NewRow();
            dr["Name"] = "--------------------------";
            ret.Rows.Add(dr);

            return ret;
        }



    }

    #endregion
}
