/*
 * Serializable holder of two int worksheet indexes that both start at -1 until assigned. The
 * setters accept any value without a range check.
 */
using System;

namespace CYVETO.MileRio
{
    [Serializable]
    public class WorksheetIndex
    {
        int indexHromadnyPredpisZavazku = -1;  //Záložní index
        int indexKrajeProRC = -1;  //Záložní index

        public int IndexHromadnyPredpisZavazku
        {
            get { return indexHromadnyPredpisZavazku; }
            set { indexHromadnyPredpisZavazku = value; }
        }
        public int IndexKrajeProRC
        {
            get { return indexKrajeProRC; }
            set { indexKrajeProRC = value; }
        }
    }
}
