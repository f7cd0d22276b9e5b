// RDL 2008/01 report definition schema (http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition) as XmlSerializer classes, in the form the
// xsd-generated classes take (Items arrays, ItemsChoiceTypeNN element names), written from the report generators
// that build them (013 Report/RdlGenerator, TablixRdlGenerator): only the elements those generators write. No served package ships these classes.
using System.Xml.Serialization;

namespace Rdl2008
{
    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    [XmlRoot(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IsNullable = false)]
    public partial class Report
    {
        /// <summary>
        /// Report children sit in one Items array in any mix. Language and Width are both string,
        /// so the runtime type alone cannot pick the element name; XmlChoiceIdentifier makes the
        /// serializer take the name for Items[i] from ItemsElementName[i]. Example: Items = {
        /// "6.5in", body } with ItemsElementName = { Width, Body } writes Width, then Body; the
        /// same string paired with Language is written as Language.
        /// </summary>
        [XmlElement("Body", typeof(BodyType))]
        [XmlElement("ConsumeContainerWhitespace", typeof(bool))]
        [XmlElement("DataSets", typeof(DataSetsType))]
        [XmlElement("DataSources", typeof(DataSourcesType))]
        [XmlElement("Language", typeof(string))]
        [XmlElement("Page", typeof(PageType))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        /// <summary>
        /// Parallel to Items: both arrays must have the same length and order, and each enum value
        /// must name an element declared for that entry's runtime type, or serialization fails.
        /// XmlIgnore keeps this array itself out of the XML, so the XmlElement attribute on it has
        /// no effect on output.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType80[] ItemsElementName;
    }

    /// <summary>
    /// The serializer maps each member by name to the element of the same name on Report.Items, so
    /// renaming a member breaks the mapping; IncludeInSchema = false keeps this helper enum out of
    /// exported schemas.
    /// </summary>
    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType80
    {
        Body,
        ConsumeContainerWhitespace,
        DataSets,
        DataSources,
        Language,
        Page,
        Width
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class PageType
    {
        /// <summary>
        /// Every size and margin element is a string, and PageHeader and PageFooter share
        /// PageSectionType, so only the choice identifier tells these elements apart when writing.
        /// </summary>
        [XmlElement("BottomMargin", typeof(string))]
        [XmlElement("ColumnSpacing", typeof(string))]
        [XmlElement("LeftMargin", typeof(string))]
        [XmlElement("PageFooter", typeof(PageSectionType))]
        [XmlElement("PageHeader", typeof(PageSectionType))]
        [XmlElement("PageHeight", typeof(string))]
        [XmlElement("PageWidth", typeof(string))]
        [XmlElement("RightMargin", typeof(string))]
        [XmlElement("TopMargin", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        /// <summary>
        /// Must stay index-aligned with Items; a PageSectionType entry paired with PageHeader is
        /// written as the header, paired with PageFooter as the footer.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType77[] ItemsElementName;
    }

    /// <summary>
    /// Member names must equal the element names above, one member for each XmlElement on
    /// PageType.Items.
    /// </summary>
    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType77
    {
        BottomMargin,
        ColumnSpacing,
        LeftMargin,
        PageFooter,
        PageHeader,
        PageHeight,
        PageWidth,
        RightMargin,
        TopMargin
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class PageSectionType
    {
        /// <summary>
        /// PrintOnFirstPage and PrintOnLastPage are both bool, so a true value needs its
        /// ItemsElementName entry to say which of the two it is.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("PrintOnFirstPage", typeof(bool))]
        [XmlElement("PrintOnLastPage", typeof(bool))]
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        /// <summary>
        /// Same length and order as Items, as in every class here that uses ItemsElementName.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType76[] ItemsElementName;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType76
    {
        Height,
        PrintOnFirstPage,
        PrintOnLastPage,
        ReportItems,
        Style
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixType
    {
        /// <summary>
        /// Row and column hierarchies share TablixHierarchyType, so which one an entry is depends
        /// only on its ItemsChoiceType73 value.
        /// </summary>
        [XmlElement("RepeatRowHeaders", typeof(bool))]
        [XmlElement("TablixBody", typeof(TablixBodyType))]
        [XmlElement("TablixColumnHierarchy", typeof(TablixHierarchyType))]
        [XmlElement("TablixRowHierarchy", typeof(TablixHierarchyType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType73[] ItemsElementName;

        /// <summary>
        /// Written as the Name attribute of the Tablix element, not as a child; a null Name leaves
        /// the attribute out.
        /// </summary>
        [XmlAttribute(DataType = "normalizedString")]
        public string Name;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType73
    {
        RepeatRowHeaders,
        TablixBody,
        TablixColumnHierarchy,
        TablixRowHierarchy
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixMemberType
    {
        /// <summary>
        /// Every type here is distinct, yet because of XmlChoiceIdentifier the ItemsElementName
        /// array must still be filled in step with Items.
        /// </summary>
        [XmlElement("Group", typeof(GroupType))]
        [XmlElement("KeepWithGroup", typeof(TablixMemberTypeKeepWithGroup))]
        [XmlElement("RepeatOnNewPage", typeof(bool))]
        [XmlElement("SortExpressions", typeof(SortExpressionsType))]
        [XmlElement("TablixMembers", typeof(TablixMembersType))]
        [XmlElement("Visibility", typeof(VisibilityType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType72[] ItemsElementName;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType72
    {
        Group,
        KeepWithGroup,
        RepeatOnNewPage,
        SortExpressions,
        TablixMembers,
        Visibility
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class CellContentsType
    {
        /// <summary>
        /// ColSpan is declared as uint, so the entry must be a boxed uint: an int such as 2 matches
        /// no declared type and serialization throws.
        /// </summary>
        [XmlElement("ColSpan", typeof(uint))]
        [XmlElement("Textbox", typeof(TextboxType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType71[] ItemsElementName;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType71
    {
        ColSpan,
        Textbox
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class GroupType
    {
        /// <summary>
        /// DocumentMapLabel entries are StringLocIDType objects, not plain strings; their text
        /// becomes the element content.
        /// </summary>
        [XmlElement("DocumentMapLabel", typeof(StringLocIDType))]
        [XmlElement("GroupExpressions", typeof(GroupExpressionsType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType17[] ItemsElementName;

        [XmlAttribute(DataType = "normalizedString")]
        public string Name;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType17
    {
        DocumentMapLabel,
        GroupExpressions
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TextboxType
    {
        /// <summary>
        /// Height, Left, Top and Width are all string, and CanGrow and KeepTogether are both bool,
        /// so the textbox layout relies on ItemsElementName to name each value; ZIndex, like
        /// ColSpan, must be a boxed uint.
        /// </summary>
        [XmlElement("CanGrow", typeof(bool))]
        [XmlElement("Height", typeof(string))]
        [XmlElement("KeepTogether", typeof(bool))]
        [XmlElement("Left", typeof(string))]
        [XmlElement("Paragraphs", typeof(ParagraphsType))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("Visibility", typeof(VisibilityType))]
        [XmlElement("Width", typeof(string))]
        [XmlElement("ZIndex", typeof(uint))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType14[] ItemsElementName;

        /// <summary>
        /// Written as the Name attribute of the Textbox element.
        /// </summary>
        [XmlAttribute(DataType = "normalizedString")]
        public string Name;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType14
    {
        CanGrow,
        Height,
        KeepTogether,
        Left,
        Paragraphs,
        Style,
        Top,
        Visibility,
        Width,
        ZIndex
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class ParagraphType
    {
        /// <summary>
        /// Paragraph content is a Style and a TextRuns wrapper whose TextRun array holds the runs.
        /// </summary>
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("TextRuns", typeof(TextRunsType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType12[] ItemsElementName;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType12
    {
        Style,
        TextRuns
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TextRunType
    {
        /// <summary>
        /// The run's text is a LocIDStringWithDataTypeAttribute, whose attributes and text content
        /// are written on the Value element.
        /// </summary>
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("Value", typeof(LocIDStringWithDataTypeAttribute))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType11[] ItemsElementName;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType11
    {
        Style,
        Value
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class VisibilityType
    {
        /// <summary>
        /// Hidden is typed string, so whatever text the entry holds is written verbatim as the
        /// element content.
        /// </summary>
        [XmlElement("Hidden", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType7[] ItemsElementName;
    }

    /// <summary>
    /// This single-member enum still has to be supplied for each Hidden entry, because
    /// VisibilityType.Items uses a choice identifier.
    /// </summary>
    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType7
    {
        Hidden
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class StyleType
    {
        /// <summary>
        /// All colour, font, padding, format and alignment values are strings and the five border
        /// elements share BorderType, so every style entry needs its ItemsChoiceType4 value; a
        /// BorderType paired with LeftBorder is written as LeftBorder.
        /// </summary>
        [XmlElement("BackgroundColor", typeof(string))]
        [XmlElement("Border", typeof(BorderType))]
        [XmlElement("BottomBorder", typeof(BorderType))]
        [XmlElement("Color", typeof(string))]
        [XmlElement("FontFamily", typeof(string))]
        [XmlElement("FontSize", typeof(string))]
        [XmlElement("FontStyle", typeof(string))]
        [XmlElement("FontWeight", typeof(string))]
        [XmlElement("Format", typeof(string))]
        [XmlElement("LeftBorder", typeof(BorderType))]
        [XmlElement("PaddingBottom", typeof(string))]
        [XmlElement("PaddingLeft", typeof(string))]
        [XmlElement("PaddingRight", typeof(string))]
        [XmlElement("PaddingTop", typeof(string))]
        [XmlElement("RightBorder", typeof(BorderType))]
        [XmlElement("TextAlign", typeof(string))]
        [XmlElement("TopBorder", typeof(BorderType))]
        [XmlElement("VerticalAlign", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType4[] ItemsElementName;
    }

    /// <summary>
    /// Eighteen members, one per StyleType element; the serializer matches them by name, not by
    /// position, so for the XML reordering them changes nothing but renaming one breaks the
    /// mapping.
    /// </summary>
    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType4
    {
        BackgroundColor,
        Border,
        BottomBorder,
        Color,
        FontFamily,
        FontSize,
        FontStyle,
        FontWeight,
        Format,
        LeftBorder,
        PaddingBottom,
        PaddingLeft,
        PaddingRight,
        PaddingTop,
        RightBorder,
        TextAlign,
        TopBorder,
        VerticalAlign
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class BorderType
    {
        /// <summary>
        /// Color, Style and Width are all strings, so each border value is named only by its
        /// ItemsChoiceType2 entry.
        /// </summary>
        [XmlElement("Color", typeof(string))]
        [XmlElement("Style", typeof(string))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType2
    {
        Color,
        Style,
        Width
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class QueryType
    {
        /// <summary>
        /// CommandText and DataSourceName are both strings; CommandType takes QueryTypeCommandType,
        /// written by member name, for example Text or StoredProcedure.
        /// </summary>
        [XmlElement("CommandText", typeof(string))]
        [XmlElement("CommandType", typeof(QueryTypeCommandType))]
        [XmlElement("DataSourceName", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType1
    {
        CommandText,
        CommandType,
        DataSourceName
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class ConnectionPropertiesType
    {
        /// <summary>
        /// ConnectString and DataProvider are both strings and IntegratedSecurity is a bool, which
        /// the serializer writes as true or false.
        /// </summary>
        [XmlElement("ConnectString", typeof(string))]
        [XmlElement("DataProvider", typeof(string))]
        [XmlElement("IntegratedSecurity", typeof(bool))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;

        /// <summary>
        /// The enum is named ItemsChoiceType without a number but plays the same role as the
        /// numbered ones.
        /// </summary>
        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        ConnectString,
        DataProvider,
        IntegratedSecurity
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class BodyType
    {
        /// <summary>
        /// No choice identifier here: Height, ReportItems and Style each have their own runtime
        /// type, so the serializer picks the element name from the entry's type. Adding a second
        /// string element would need ItemsElementName like the classes above.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        [XmlElement("Style", typeof(StyleType))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class ReportItemsType
    {
        /// <summary>
        /// A report item list is any mix of Tablix and Textbox entries, each written under the name
        /// its type maps to, in array order.
        /// </summary>
        [XmlElement("Tablix", typeof(TablixType))]
        [XmlElement("Textbox", typeof(TextboxType))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class DataSourceType
    {
        /// <summary>
        /// Only ConnectionProperties is declared, so an entry of any other type makes serialization
        /// throw.
        /// </summary>
        [XmlElement("ConnectionProperties", typeof(ConnectionPropertiesType))]
        public object[] Items;

        [XmlAttribute(DataType = "normalizedString")]
        public string Name;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class DataSetType
    {
        /// <summary>
        /// Fields and Query have distinct types, so names and order follow the Items array without
        /// an identifier.
        /// </summary>
        [XmlElement("Fields", typeof(FieldsType))]
        [XmlElement("Query", typeof(QueryType))]
        public object[] Items;

        [XmlAttribute(DataType = "normalizedString")]
        public string Name;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class FieldType
    {
        /// <summary>
        /// DataField is the only child, a string named from its type; the field's own name goes in
        /// the Name attribute.
        /// </summary>
        [XmlElement("DataField", typeof(string))]
        public object[] Items;

        [XmlAttribute(DataType = "normalizedString")]
        public string Name;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class SortExpressionType
    {
        /// <summary>
        /// Direction is the enum, written by member name such as Descending, and Value is the
        /// string expression, so the two are told apart by type.
        /// </summary>
        [XmlElement("Direction", typeof(SortExpressionTypeDirection))]
        [XmlElement("Value", typeof(string))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixBodyType
    {
        /// <summary>
        /// TablixColumns and TablixRows differ in type, so each entry is named from its runtime
        /// type without an identifier.
        /// </summary>
        [XmlElement("TablixColumns", typeof(TablixColumnsType))]
        [XmlElement("TablixRows", typeof(TablixRowsType))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixColumnsType
    {
        [XmlElement("TablixColumn", typeof(TablixColumnType))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixColumnType
    {
        /// <summary>
        /// Width is the only child, a string; column widths come out in the order of
        /// TablixColumnsType.Items.
        /// </summary>
        [XmlElement("Width", typeof(string))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixRowsType
    {
        [XmlElement("TablixRow", typeof(TablixRowType))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixRowType
    {
        /// <summary>
        /// Height is the string row height and TablixCells the cell list; the types differ, so no
        /// identifier is needed.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("TablixCells", typeof(TablixCellsType))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixCellsType
    {
        [XmlElement("TablixCell", typeof(TablixCellType))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixCellType
    {
        /// <summary>
        /// Each cell wraps one CellContents element, which holds the Textbox and an optional
        /// ColSpan.
        /// </summary>
        [XmlElement("CellContents", typeof(CellContentsType))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixHierarchyType
    {
        [XmlElement("TablixMembers", typeof(TablixMembersType))]
        public object[] Items;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class DataSourcesType
    {
        /// <summary>
        /// XmlElement on an array writes one DataSource element per entry directly inside
        /// DataSources, with no extra wrapper; a null array writes none.
        /// </summary>
        [XmlElement("DataSource")]
        public DataSourceType[] DataSource;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class DataSetsType
    {
        [XmlElement("DataSet")]
        public DataSetType[] DataSet;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class FieldsType
    {
        [XmlElement("Field")]
        public FieldType[] Field;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class GroupExpressionsType
    {
        /// <summary>
        /// Each string becomes one GroupExpression element holding that expression text.
        /// </summary>
        [XmlElement("GroupExpression")]
        public string[] GroupExpression;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class ParagraphsType
    {
        [XmlElement("Paragraph")]
        public ParagraphType[] Paragraph;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TextRunsType
    {
        /// <summary>
        /// Each TextRunType entry becomes one TextRun element, in array order.
        /// </summary>
        [XmlElement("TextRun")]
        public TextRunType[] TextRun;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class SortExpressionsType
    {
        [XmlElement("SortExpression")]
        public SortExpressionType[] SortExpression;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class TablixMembersType
    {
        /// <summary>
        /// TablixMember entries nest through TablixMemberType.Items, which may hold another
        /// TablixMembers, so hierarchies of any depth serialize recursively.
        /// </summary>
        [XmlElement("TablixMember")]
        public TablixMemberType[] TablixMember;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class StringLocIDType
    {
        /// <summary>
        /// XmlText makes Value the element's text content rather than a child element.
        /// </summary>
        [XmlText]
        public string Value;
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public partial class LocIDStringWithDataTypeAttribute
    {
        /// <summary>
        /// DataType is written as an attribute only while DataTypeSpecified is true. A new instance
        /// has DataType Boolean, the first member, and without the flag set carries no DataType
        /// attribute at all.
        /// </summary>
        [XmlAttribute]
        public StringWithDataTypeAttributeDataType DataType;

        /// <summary>
        /// The serializer's Specified convention: on reading it is set true when the attribute is
        /// present; on writing, false suppresses DataType whatever its value.
        /// </summary>
        [XmlIgnore]
        public bool DataTypeSpecified;

        /// <summary>
        /// No Specified partner, so EvaluationMode is always written; left unset it appears as
        /// EvaluationMode="Auto".
        /// </summary>
        [XmlAttribute]
        public EvaluationModeType EvaluationMode;

        /// <summary>
        /// The expression or literal text of the value, written as the element content.
        /// </summary>
        [XmlText]
        public string Value;
    }

    /// <summary>
    /// Written by member name, so Integer becomes DataType="Integer"; the member names must match
    /// the schema's values exactly.
    /// </summary>
    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum StringWithDataTypeAttributeDataType
    {
        Boolean,
        DateTime,
        Integer,
        Float,
        String
    }

    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum EvaluationModeType
    {
        Auto,
        Constant
    }

    /// <summary>
    /// Written by member name inside Direction: Ascending or Descending.
    /// </summary>
    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum SortExpressionTypeDirection
    {
        Ascending,
        Descending
    }

    /// <summary>
    /// KeepWithGroup values are written by member name: None, Before or After.
    /// </summary>
    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum TablixMemberTypeKeepWithGroup
    {
        None,
        Before,
        After
    }

    /// <summary>
    /// Written by member name inside CommandType, for example StoredProcedure.
    /// </summary>
    [XmlType(Namespace = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition")]
    public enum QueryTypeCommandType
    {
        Text,
        StoredProcedure,
        TableDirect
    }
}
