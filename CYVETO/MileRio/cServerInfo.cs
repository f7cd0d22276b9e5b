using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using CYVETO.MileRio.CYVETODataProviders;
using CYVETO.MileRio.CYVETODataProviders.Utils;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Information about the application server (its time, paths, databases, memory, processor, counters), the
    /// server side of cServerInfo_Proxy; without remoting the proxy runs it in the process. The machine values
    /// come from the same counters cServerInfoC reads on the client.
    /// </summary>
    [CYVETO.MileRio.Attribute.ServerSide(CYVETO.MileRio.Attribute.ServerMode.SingleCall)]
    public class cServerInfo : cBaseForSingl
    {
        [MethodSingl]
        public DateTime GetNow()
        {
            return DateTime.Now;
        }

        [MethodSingl]
        public string GetServerPath()
        {
            return Enviroment.GetAppPath();
        }

        [MethodSingl]
        public string GetServerAppPathAdresarKterySeNemaze()
        {
            return Enviroment.GetAppPathAdresarKterySeNemaze();
        }

        /// <summary>The databases the server is configured with, by alias.</summary>
        [MethodSingl]
        public SessionConnectInfoCollection GetDbCollection()
        {
            return CYVETODataProviderServerOnlyCache.Instance.DefinedCYVETODataProvidersConnectionParamsCollection.GetDBNames();
        }

        /// <summary>The database server and database of the session.</summary>
        [MethodSingl]
        public NH_DBString_DBString_ServerDBName GetUserDbInfo(DBGuid sessionid)
        {
            SessionConnectPublicInfo info = CYVETODataProviderServerOnly.GetSessionConnectInfo(sessionid.ToGuid());
            NH_DBString_DBString_ServerDBName ret = new NH_DBString_DBString_ServerDBName();
            if (info != null)
            {
                ret.DBServerName = info.DBServerName;
                ret.DBName = info.DBName;
            }
            return ret;
        }

        /// <summary>The database for users not yet logged in (the default one); RetValue is its server and name as one text.</summary>
        [MethodSingl]
        public NH_String_String_String_ServerDBName GetDefaultDbInfo()
        {
            CYVETODataProviderConnectionParams pars = CYVETODataProviderServerOnlyCache.Instance.DefinedCYVETODataProvidersConnectionParamsCollection.GetNonLoggedUsersSettings();
            NH_String_String_String_ServerDBName ret = new NH_String_String_String_ServerDBName();
            if (pars != null)
            {
                ret.DBServerName = pars.DBServerName;
                ret.DBName = pars.DBName;
                ret.RetValue = pars.DBServerName + "/" + pars.DBName;
            }
            return ret;
        }

        [MethodSingl]
        public string GetMemoryAvailableRAMServer()
        {
            return cServerInfoC.GetMemoryRAMStatic();
        }

        [MethodSingl]
        public string GetMemoryGCGetTotalMemory()
        {
            return cServerInfoC.GetMemoryGCGetTotalMemoryStatic();
        }

        [MethodSingl]
        public string GetMemoryRAMStatic(string compName)
        {
            return citac(compName, "Memory", "Available MBytes", null, " MB");
        }

        [MethodSingl]
        public string GetCPUStatic()
        {
            return cServerInfoC.getCPUStatic();
        }

        /// <summary>Memory the SQL Server of that computer uses.</summary>
        [MethodSingl]
        public string GetMemorySQLUsedRAMStatic(string compName)
        {
            return citac(compName, "SQLServer:Memory Manager", "Total Server Memory (KB)", null, " KB");
        }

        [MethodSingl]
        public string GetProcessorTotalTimeStatic(string compName)
        {
            return citac(compName, "Processor", "% Processor Time", "_Total", " %");
        }

        /// <summary>A performance counter of the computer as text (the error text when it cannot be read).</summary>
        private static string citac(string compName, string kategorie, string nazev, string instance, string jednotka)
        {
            try
            {
                using (PerformanceCounter pc = new PerformanceCounter(kategorie, nazev, instance ?? "", string.IsNullOrEmpty(compName) ? "." : compName))
                {
                    pc.NextValue();
                    return pc.NextValue().ToString("0") + jednotka;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        [MethodSingl]
        public DataTable GetSystemInfoServer()
        {
            return cServerInfoC.GetSystemInfo("S");
        }

        /// <summary>The system information with the database server and database of the session.</summary>
        [MethodSingl]
        public DataTable GetSystemInfoSQLServer(DBGuid sId)
        {
            DataTable ret = cServerInfoC.GetSystemInfo("S");
            NH_DBString_DBString_ServerDBName db = GetUserDbInfo(sId);
            DataRow row = ret.NewRow();
            row["Computer"] = "S";
            row["Name"] = "SQL Server";
            row["Value"] = db.DBServerName.ToString() + "/" + db.DBName.ToString();
            ret.Rows.Add(row);
            return ret;
        }

        [MethodSingl]
        public AvPerformanceCounter GetAvPerformanceCounter(int index)
        {
            return AvPerformanceCounterCategory.GetAvPerformanceCounter(index);
        }

        [MethodSingl]
        public int GetAvPerformanceCounterLength()
        {
            return AvPerformanceCounterCategory.GetAvPerformanceCounterLength();
        }

        [MethodSingl]
        public KumulativniServerInfo VratServerInfo()
        {
            return new KumulativniServerInfo { HostName = Dns.GetHostName(), Port = UserFunction.GetApplicationPort(), ServerTime = GetNow() };
        }

        /// <summary>The server classes of the program with their [MethodSingl] methods (what a stress test may call).</summary>
        [MethodSingl]
        public List<StressTestSinglMethodTreeItem> GetStressTestSinglMethodsTree()
        {
            Assembly assembly = typeof(cServerInfo).Assembly;
            string nazevAssembly = assembly.GetName().Name;
            return assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && typeof(cBaseForSingl).IsAssignableFrom(t))
                .OrderBy(t => t.FullName)
                .Select(t => new StressTestSinglMethodTreeItem(t.FullName, nazevAssembly, null,
                    t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .Where(m => m.IsDefined(typeof(MethodSinglAttribute), false))
                        .Select(m => new StressTestSinglMethodTreeItem(m.Name, nazevAssembly)).ToList()))
                .Where(i => i.Items.Count > 0)
                .ToList();
        }
    }
}
