/*
 * Defines the enumerations used in report design: aggregation, data type, data source and report
 * disposition, page size, report section, sort direction and text alignment. Six of the eight
 * enums put a CaptionPropertyListBox attribute on each member, giving the Czech caption shown in
 * list boxes. DataTypeEnum and ReportSectionType have no captions.
 */
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.MileRio.RDReports
{
    public enum AggregateEnum
    {
        [CaptionPropertyListBox("Žádná")]
        None = 0,
        [CaptionPropertyListBox("Počet")]
        Count = 1,
        [CaptionPropertyListBox("Suma")]
        Sum = 2
    }

    /// <summary>
    /// None = 0 is the value that an unset field of this type holds.
    /// </summary>
    public enum DataTypeEnum
    {
        None = 0,
        String = 1,
        Int = 2,
        Double = 3,
        DateTime = 4,
        Guid = 5,
        Boolean = 6
    }

    /// <summary>
    /// Values 1 and 2 match PublicEdit and Private in DispositionEnum; only value 0 differs,
    /// meaning copying here and printing there.
    /// </summary>
    public enum DispositionDatovyZdrojEnum
    {
        [CaptionPropertyListBox("Veřejná - pro kopírování")]
        PublicCopy = 0,
        [CaptionPropertyListBox("Veřejná - pro editaci")]
        PublicEdit = 1,
        [CaptionPropertyListBox("Soukromá")]
        Private = 2
    }

    public enum DispositionEnum
    {
        [CaptionPropertyListBox("Veřejná - pro tisk")]
        PublicPrint = 0,
        [CaptionPropertyListBox("Veřejná - pro editaci")]
        PublicEdit = 1,
        [CaptionPropertyListBox("Soukromá")]
        Private = 2
    }

    public enum PageSizeEnum
    {
        [CaptionPropertyListBox("A4 (210 mm x 297 mm)")]
        A4 = 0,
        [CaptionPropertyListBox("A3 (297 mm x 420 mm)")]
        A3 = 1
    }

    public enum ReportSectionType
    {
        PageHeader = 0,
        GroupHeader = 1,
        TableHeader = 2,
        TableDetail = 3,
        /// <summary>
        /// ReportFooter below shares the value 4 with TableFooter. Converting 4 back to a name
        /// yields only one of the two, and a switch cannot list both as separate cases.
        /// </summary>
        TableFooter = 4,
        /// <summary>Patička sestavy: název formuláře stylu sestavy pro TableFooter.</summary>
        ReportFooter = TableFooter,
        GroupFooter = 5,
        PageFooter = 6
    }

    public enum SortDirectionEnum
    {
        [CaptionPropertyListBox("Neřadit")]
        None = 0,
        [CaptionPropertyListBox("Vzestupně")]
        Ascending = 1,
        [CaptionPropertyListBox("Sestupně")]
        Descending = 2
    }

    public enum TextAlignmentEnum
    {
        /// <summary>
        /// None means alignment follows the data type, as its caption says.
        /// </summary>
        [CaptionPropertyListBox("Podle typu dat")]
        None = 0,
        [CaptionPropertyListBox("Vlevo")]
        Left = 1,
        [CaptionPropertyListBox("Na střed")]
        Center = 2,
        [CaptionPropertyListBox("Vpravo")]
        Right = 3
    }
}
