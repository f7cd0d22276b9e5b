using System;

namespace CYVETO.MileRio.Excel
{
    /// <summary>
    /// Číselný formát buňky: Nenastavovat ponechá formát Excelu, Vlastni zapíše FormatString (formát Excelu).
    /// </summary>
    [Serializable]
    public class CYVETOFormat
    {
        public enum NumberFormats
        {
            Nenastavovat,
            Vlastni
        }

        private NumberFormats numberFormat = NumberFormats.Nenastavovat;
        public NumberFormats NumberFormat
        {
            get { return numberFormat; }
            set { numberFormat = value; }
        }

        public string FormatString { get; set; }

        /// <summary>
        /// Formát přečtený z Excelu: obecný ("General") se nenastavuje, každý jiný je vlastní.
        /// </summary>
        public static NumberFormats GetNumberFormat(string excelFormat)
        {
            if (string.IsNullOrEmpty(excelFormat) || excelFormat == "General")
                return NumberFormats.Nenastavovat;
            return NumberFormats.Vlastni;
        }

        /// <summary>
        /// Formát Excelu pro pojmenovaný formát; vlastní formát nese FormatString.
        /// </summary>
        public static string GetStringNumberFormat(NumberFormats format)
        {
            return "General";
        }
    }
}
