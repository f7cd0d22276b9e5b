/*
 * Serializable holder that pairs two DBString values, DBServerName and DBName, behind plain get
 * and set access with no validation.
 */
using System;

namespace CYVETO.MileRio
{
    [Serializable]
    public class NH_DBString_DBString_ServerDBName
    {
        DBString dbServerName;
        DBString dbName;

        public DBString DBServerName
        {
            get { return dbServerName; }
            set { dbServerName = value; }
        }
        public DBString DBName
        {
            get { return dbName; }
            set { dbName = value; }
        }
    }
}
