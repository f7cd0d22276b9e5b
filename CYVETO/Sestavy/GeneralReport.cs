using System;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Nastavení obecné sestavy z gridu agendy (DefiniceSestavy.GeneralReport): sloupce gridu, jejich šířky a formát
    /// čísel, třídění a filtr dat, součty a čáry/rámečky. ShowReport je plní, ReportUtility podle nich připraví sestavu.
    /// </summary>
    [Serializable()]
    public class GeneralReport
    {
        /// <summary>Sloupce sestavy: [0, i] jméno v datech, [1, i] titulek, [2..7, i] příznaky "0"/"1" (součet, ano/ne, ...).</summary>
        public string[,] GridColumnsDefinition { get; set; }

        /// <summary>Sloupce gridu, jak je vrací GetGridColumns: [0, i] jméno, [1, i] titulek, [2, i] pořadí (záporné = skrytý).</summary>
        public string[,] GridDataSetting { get; set; }

        public int[] GridColumnsWidth { get; set; }

        public int[] GridColumnsNumberDigits { get; set; }

        public int[] GridColumnsNumberZero { get; set; }

        public int GridMaxNumOfColumns { get; set; }

        public bool GridShowAllColumns { get; set; }

        public string GridDataSort { get; set; }

        public string GridDataFilter { get; set; }

        public string AgendaDataFilter { get; set; }

        public string[] SummaryFields { get; set; }

        public bool ShowReportFrames { get; set; }

        public bool ShowReportGrid { get; set; }
    }
}
