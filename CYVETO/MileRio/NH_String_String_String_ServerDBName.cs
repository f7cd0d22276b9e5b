/*
 * Serializable holder of three strings: a server name, a database name and RetValue, which is set
 * and read apart from the other two.
 */
using System;

namespace CYVETO.MileRio
{
    [Serializable]
    public class NH_String_String_String_ServerDBName
    {
        string dbServerName;
        string dbName;
        string retValue;

        public string DBServerName
        {
            get { return dbServerName; }
            set { dbServerName = value; }
        }
        public string DBName
        {
            get { return dbName; }
            set { dbName = value; }
        }

        public string RetValue
        {
            get { return retValue; }
            set { retValue = value; }
        }
    }
}
