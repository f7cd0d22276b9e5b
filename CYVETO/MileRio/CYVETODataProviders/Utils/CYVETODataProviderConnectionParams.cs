/*
 * Describes one database connection: server, database, credentials, provider type, timeouts, pool
 * limits and usage flags. ID is a key built from the normalised server and database names.
 * Passwords are ciphered with the UserNamePassword mode. The defaults are SQL Server, SQL
 * authentication, a 1200-second request timeout, a 60-second connection timeout and a pool of 0 to
 * 500.
 */
using System;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    [Serializable]
    public class CYVETODataProviderConnectionParams : CYVETODataProviderActionParamsBase
    {
        /// <summary>
        /// Builds a key that ignores case and surrounding spaces, so " SRV1 " and "Sales" give
        /// "srv1/sales". It throws a plain Exception when either part is null or empty, and ID
        /// therefore throws for an incomplete object.
        /// </summary>
        public static string GetCYVETOProviderIdentifier(string dbServerName, string dbName)
        {
            if (string.IsNullOrEmpty(dbServerName))
                throw new Exception("dbServerName cannot be empty");
            if (string.IsNullOrEmpty(dbName))
                throw new Exception("dbName cannot be empty");
            return dbServerName.Trim().ToLower() + "/" + dbName.Trim().ToLower();
        }

        /// <summary>
        /// Kept out of XML because it is computed from DBServerName and DBName.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override string ID
        {
            get { return GetCYVETOProviderIdentifier(DBServerName, DBName); }
        }

        /// <summary>
        /// Display text only. Unlike ID, it does not throw on null names and keeps their original
        /// case.
        /// </summary>
        public override string Description
        {
            get { return "DBServerName=" + DBServerName + " and DBName=" + DBName; }
        }


        CYVETODataProviderTypeEnum cyvetoDataProviderType = CYVETODataProviderTypeEnum.MSSQLServer;
        public CYVETODataProviderTypeEnum CYVETODataProviderType
        {
            get { return cyvetoDataProviderType; }
            set { cyvetoDataProviderType = value; }
        }

        bool useWindowsAuthentication = false;
        public bool UseWindowsAuthentication
        {
            get { return useWindowsAuthentication; }
            set { useWindowsAuthentication = value; }
        }

        

        int requestTimeoutInSec = 1200;
        public int RequestTimeoutInSec
        {
            get { return requestTimeoutInSec; }
            set { requestTimeoutInSec = value; }
        }

        int connectionTimeoutInSec = 60;
        public int ConnectionTimeoutInSec
        {
            get { return connectionTimeoutInSec; }
            set { connectionTimeoutInSec = value; }
        }

        int connectionLifeTimeInSec = 0;
        public int ConnectionLifeTimeInSec
        {
            get { return connectionLifeTimeInSec; }
            set { connectionLifeTimeInSec = value; }
        }

        int minSqlConnPoolSize = 0;
        public int MinSqlConnPoolSize
        {
            get { return minSqlConnPoolSize; }
            set { minSqlConnPoolSize = value; }
        }

        int maxSqlConnPoolSize = 500;
        public int MaxSqlConnPoolSize
        {
            get { return maxSqlConnPoolSize; }
            set { maxSqlConnPoolSize = value; }
        }

        bool connectionReset = true;
        public bool ConnectionReset
        {
            get { return connectionReset; }
            set { connectionReset = value; }
        }

        string dbDataProviderName = "CYVETODataProvider";
        public string DBDataProviderName
        {
            get { return dbDataProviderName; }
            set { dbDataProviderName = value; }
        }

        bool stateServer = false;
        public bool StateServer
        {
            get { return stateServer; }
            set { stateServer = value; }
        }

        bool useForNonLoggedUsers = false;
        public bool UseForNonLoggedUsers
        {
            get { return useForNonLoggedUsers; }
            set { useForNonLoggedUsers = value; }
        }


        /// <summary>
        /// Connection passwords use the UserNamePassword mode, unlike the UserName mode of the
        /// auto-login parameters.
        /// </summary>
        protected override CYVETO.MileRio.Security.Cipher.DeCryptQueryTypeEnum deCryptQueryType
        {
            get { return CYVETO.MileRio.Security.Cipher.DeCryptQueryTypeEnum.UserNamePassword; }
        }

        /// <summary>
        /// The named values are the distinct bits 1, 2 and 4.
        /// </summary>
        public enum CYVETODataProviderTypeEnum
        {
            MSSQLServer = 1,
            Oracle = 2,
            XMLFile = 4,
            // The type the old configuration files give a connection (.NET provider of SQL Server).
            dotNet = MSSQLServer,
        }
    }
}
