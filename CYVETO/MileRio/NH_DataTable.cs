using System;
using System.Data;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Návratová hodnota singlu s jednou tabulkou (RetDataTable může být null).
    /// </summary>
    [Serializable]
    public class NH_DataTable
    {
        private DataTable retDataTable;

        public DataTable RetDataTable
        {
            get { return retDataTable; }
            set { retDataTable = value; }
        }
    }
}
