/*
 * Serializable result bundle that holds a found flag, a DataTable, a message string, a success
 * count and an ExceptionCollection. Whoever fills it sets each field separately.
 */
using System;
using System.Data;

namespace CYVETO.MileRio.TransparentProxy
{
    [Serializable]
    public class NH_Bool_DataTable_String_Int_ExceptionCollection
    {
        bool nalezeno;
        DataTable dtResult;
        string hlaska;
        /// <summary>
        /// Defaults to 0 and is not computed from DtResult or ExCollection; the reference fields
        /// default to null and nalezeno defaults to false.
        /// </summary>
        int pocetUspesnych;
        ExceptionCollection exCollection;

        public bool Nalezeno
        {
            get { return nalezeno; }
            set { nalezeno = value; }
        }
        public DataTable DtResult
        {
            get { return dtResult; }
            set { dtResult = value; }
        }
        public string Hlaska
        {
            get { return hlaska; }
            set { hlaska = value; }
        }
        public int PocetUspesnych
        {
            get { return pocetUspesnych; }
            set { pocetUspesnych = value; }
        }
        public ExceptionCollection ExCollection
        {
            get { return exCollection; }
            set { exCollection = value; }
        }
    }
}
