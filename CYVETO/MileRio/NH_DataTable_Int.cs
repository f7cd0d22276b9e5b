/*
 * Serializable pair of a DataTable and an int PocetRadek; PocetRadek starts at 0 and is not read
 * from the table's Rows.
 */
using System;
using System.Data;

namespace CYVETO.MileRio
{
    [Serializable]
    public class NH_DataTable_Int
    {
        private DataTable data;
        private int pocetRadek = 0;

        public DataTable Data
        {
            get { return data; }
            set { data = value; }
        }
        public int PocetRadek
        {
            get { return pocetRadek; }
            set { pocetRadek = value; }
        }
    }
}
