/*
 * Serializable pair of a DataSet and an int PocetRadek, which starts at 0 and is never computed
 * from the tables the DataSet holds.
 */
using System;
using System.Data;

namespace CYVETO.MileRio
{
    [Serializable]
    public class NH_DataSet_Int
    {
        private DataSet data;
        private int pocetRadek = 0;

        public DataSet Data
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
