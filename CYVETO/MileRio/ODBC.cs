/*
 * Static wrappers that add, edit or delete an ODBC system data source for the "SQL Server" driver
 * through SQLConfigDataSource. Each one returns the native Boolean result instead of throwing.
 * Passing IntPtr.Zero as the parent means no dialog is shown.
 */
using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace CYVETO.MileRio
{
    public class ODBC
    {
        // ref: http://support.microsoft.com/kb/169477/EN-US
        [DllImport("ODBCCP32.dll")]
        private static extern Boolean SQLConfigDataSource(IntPtr parent, Int32 request, String driver, String attributes);

        // public methods

        public static Boolean AddSystemDSN_SQLServer(string DSName, string description, string serverName, string dbName, bool trustedConn)
        {
            // Request 4 adds a system DSN. The attributes are key=value pairs separated by \0, and
            // the trailing \0 plus the marshaled string terminator end the list with a double
            // null.
            return SQLConfigDataSource(IntPtr.Zero, 4, "SQL Server", "DSN=" + DSName + "\0Description=" + description + "\0Trusted_Connection=" + (trustedConn ? "yes" : "no") + "\0Server=" + serverName + "\0Database=" + dbName + "\0");
        }
        public static Boolean EditSystemDSN_SQLServer(string DSName, string description, string serverName, string dbName, bool trustedConn)
        {
            // Request 5 reconfigures an existing system DSN with the same attribute list.
            return SQLConfigDataSource(IntPtr.Zero, 5, "SQL Server", "DSN=" + DSName + "\0Description=" + description + "\0Trusted_Connection=" + (trustedConn ? "yes" : "no") + "\0Server=" + serverName + "\0Database=" + dbName + "\0");
        }
        public static Boolean RemoveSystemDSN_SQLServer(string DSName)
        {
            // Request 6 removes a system DSN, for which only the DSN key is needed.
            return SQLConfigDataSource(IntPtr.Zero, 6, "SQL Server", "DSN=" + DSName + "\0");
        }
    }
}
