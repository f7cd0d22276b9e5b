/*
 * Serializable bundle of an untyped Sestava object, a paper size kept as a string, and the flag
 * IsFilterOnReport.
 */
using System;

namespace CYVETO.Sestavy
{
    [Serializable]
    public class NH_Object_String_Bool
    {
        /// <summary>
        /// Typed as object, so callers must cast it back to its concrete type.
        /// </summary>
        private object sestava;
        private string paperSize;
        private bool isFilterOnReport;

        public object Sestava
        {
            get { return sestava; }
            set { sestava = value; }
        }
        public string PaperSize
        {
            get { return paperSize; }
            set { paperSize = value; }
        }
        public bool IsFilterOnReport
        {
            get { return isFilterOnReport; }
            set { isFilterOnReport = value; }
        }
    }
}
