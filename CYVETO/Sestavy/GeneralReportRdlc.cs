/*
 * Holds every setting needed to describe one generated report as a serializable object graph:
 * paper size and orientation, the DataSet to print, header texts and visibility flags, per-column
 * and per-group definitions, and the styling of each report band. The outer class owns a Sections
 * object with five bands, plus dictionaries of column and group definitions keyed by string. Its
 * constructor creates all of them, so a fresh instance has no null collections. Each band class
 * derives from Section, whose constructor first lays down a common style that each subclass
 * constructor then partly overrides. The file contains only state, constructors and pass-through
 * properties, with no rendering logic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// [Serializable] lets the runtime serializer copy the whole settings graph, but that only
    /// succeeds if every object reachable from its fields can be serialized too. Each nested class
    /// carries the same attribute, and any new field type would need it as well.
    /// </summary>
    [Serializable]
    public class GeneralReportRdlc
    {

        #region Enums

        /// <summary>
        /// Shared by ColumnDefinition and GroupDefinition. None is the first member with value 0,
        /// so it matches both the constructors' defaults and a zero-initialized field.
        /// </summary>
        public enum Aggregate
        {
            None,
            Count,
            Sum
        }

        /// <summary>
        /// Default is the last member, with value 3. ColumnDefinition's parameterless constructor
        /// picks it, so a new column carries no explicit left, right or center choice.
        /// </summary>
        public enum Alignment
        {
            Left,
            Right,
            Center,
            Default
        }

        /// <summary>
        /// Used by Border.Style. A Border built with its parameterless constructor starts as None,
        /// and Section's constructor then switches all five borders of a band to Solid.
        /// </summary>
        public enum BorderStyle
        {
            None,
            Solid,
            Dotted,
            Dashed,
            Double
        }

        /// <summary>
        /// Only two sizes exist; the report defaults to A4 through the _reportPaperSize
        /// initializer.
        /// </summary>
        public enum PaperSize
        {
            A3,
            A4

        }

        /// <summary>
        /// Shared by ColumnsToSort, GroupDefinition and ColumnDefinition. Because NoSort and None
        /// are the same value 0, comparisons against either give the same result, but converting
        /// that value to text may yield either name, so compare values rather than names.
        /// </summary>
        public enum SortDirection
        {
            None,
            Ascending,
            Descending,
            /// <summary>
            /// Totéž co None (tak jej píše ShowReport).
            /// </summary>
            NoSort = None
        }

        #endregion

        #region Variables

        bool _hideDuplicate = false;
        PaperSize _reportPaperSize = PaperSize.A4;
        /// <summary>
        /// _sections, _columnsToSort and _columnsMapping have no initializer; they are non-null
        /// only because the constructor assigns them.
        /// </summary>
        Sections _sections;
        /// <summary>
        /// Stays null until a caller sets CRDReportDefinition_id.
        /// </summary>
        private String cRDReportDefinition_id = null;
        Dictionary<String, SortDirection> _columnsToSort;
        /// <summary>
        /// The constructor replaces this instance with another empty dictionary, so the net start
        /// state is simply one empty dictionary; the same holds for _reportGroupDefinition and
        /// _groupDefinitionStyle below.
        /// </summary>
        Dictionary<String, GeneralReportRdlc.ColumnDefinition> _reportColumnDefinition = new Dictionary<string, GeneralReportRdlc.ColumnDefinition>();
        /// <summary>
        /// Portrait is set both here and again in the constructor.
        /// </summary>
        CYVETO.MileRio.ReportUtility.ReportPaperOrientations reportPaperOrientation = CYVETO.MileRio.ReportUtility.ReportPaperOrientations.Portrait;
        Dictionary<string, GeneralReportRdlc.GroupDefinition> _reportGroupDefinition = new Dictionary<string, GroupDefinition>();
        /// <summary>
        /// Holds default group header and footer styles in a GroupDefinition that is a separate
        /// object from every entry of ReportGroupDefinition, so editing it does not alter those
        /// entries.
        /// </summary>
        GeneralReportRdlc.GroupDefinition _groupDefinitionStyle = new GroupDefinition();
        Dictionary<String, String> _columnsMapping;
        /// <summary>
        /// Null until a caller assigns a DataSet; the DataSet is stored by reference, not copied.
        /// </summary>
        DataSet _reportSource = null;
        String _jmenoSestavy = null;
        /// <summary>
        /// Organizace, UcelVznikuOrganizace and Ic return these literal strings until a caller
        /// assigns other text.
        /// </summary>
        String _organizace = "????ORGANIZACE";
        String _ucelVznikuOrganizace = "????UCEL_VZNIKU_ORGANIZACE";
        String _ic = "????ICO";
        /// <summary>
        /// The sort and filter criteria each have a Show… flag and a …Visible… flag. These are four
        /// independent fields, all true by default, and setting one of a pair leaves the other
        /// unchanged.
        /// </summary>
        Boolean _showSortKriteriaOnReport = true;
        Boolean _sortKriteriaVisibleOnReport = true;
        Boolean _showFilterKriteriaOnReport = true;
        Boolean _filterKriteriaVisibleOnReport = true;
        Boolean _organizaceVisibleOnReport = true;
        Boolean _ICVisibleOnReport = true;
        /// <summary>
        /// This is the only header visibility flag that starts false.
        /// </summary>
        Boolean _UcelVznikuOrganizaceVisibleOnReport = false;
        Boolean _dateOfPrintVisibleOnReport = true;
        /// <summary>
        /// IsTree, IsGrid and IsForm are independent booleans, so more than one can be true at
        /// once; this class enforces no single choice among them.
        /// </summary>
        bool isTree = false;
        bool isGrid = false;
        bool isFrom = false;
        bool _isHistoryPrint = false;
        /// <summary>
        /// SortKriteriaOnReport and FilterOnReport start with this same literal text and keep it
        /// until set.
        /// </summary>
        String _sortKriteriaOnReport = "žádná";
        String _filterOnReport = "žádná";
        bool _showNumberOfRecords = false;
        bool _fixedColumnWidth = false;
        /// <summary>
        /// SumPrefix and CountPrefix are equal by default: an equals sign followed by two spaces.
        /// They are separate fields, so either can be changed alone.
        /// </summary>
        String _sumPrefix = "=  ";
        String _countPrefix = "=  ";

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the Sections object and every collection. After construction, ReportSections,
        /// ColumnsMapping, ColumnsToSort, ReportColumnDefinition, ReportGroupDefinition and
        /// GroupDefinitionStyle are all non-null, although their setters later store whatever they
        /// are given, including null.
        /// </summary>
        public GeneralReportRdlc()
        {
            // new Sections() builds all five band objects, each with its own default style.
            _sections = new Sections();
            ColumnsMapping = new Dictionary<string, string>();
            ColumnsToSort = new Dictionary<string, SortDirection>();
            reportPaperOrientation = CYVETO.MileRio.ReportUtility.ReportPaperOrientations.Portrait;
            ReportColumnDefinition = new Dictionary<string, ColumnDefinition>();
            _groupDefinitionStyle = new GroupDefinition();
            ReportGroupDefinition = new Dictionary<string, GroupDefinition>();
            _hideDuplicate = false;
        }

        #endregion

        #region Properties

        public Boolean HideDuplicate
        {
            get { return _hideDuplicate; }
            set { _hideDuplicate = value; }
        }

        public GeneralReportRdlc.PaperSize ReportPaperSize
        {
            get { return _reportPaperSize; }
            set { _reportPaperSize = value; }
        }

        public String CRDReportDefinition_id
        {
            get { return cRDReportDefinition_id; }
            set { cRDReportDefinition_id = value; }
        }

        public CYVETO.MileRio.ReportUtility.ReportPaperOrientations ReportPaperOrientation
        {
            get { return reportPaperOrientation; }
            set { reportPaperOrientation = value; }
        }

        /// <summary>
        /// Stored by reference; assigning the same DataSet to two reports makes them share it.
        /// </summary>
        public DataSet ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; }
        }

        public String JmenoSestavy
        {
            get { return _jmenoSestavy; }
            set { _jmenoSestavy = value; }
        }

        public String Organizace
        {
            get { return _organizace; }
            set { _organizace = value; }
        }

        public String UcelVznikuOrganizace
        {
            get { return _ucelVznikuOrganizace; }
            set { _ucelVznikuOrganizace = value; }
        }

        public String Ic
        {
            get { return _ic; }
            set { _ic = value; }
        }

        public bool ShowSortKriteriaOnReport
        {
            get { return _showSortKriteriaOnReport; }
            set { _showSortKriteriaOnReport = value; }
        }

        public bool SortKriteriaVisibleOnReport
        {
            get { return _sortKriteriaVisibleOnReport; }
            set { _sortKriteriaVisibleOnReport = value; }
        }

        public bool ShowFilterKriteriaOnReport
        {
            get { return _showFilterKriteriaOnReport; }
            set { _showFilterKriteriaOnReport = value; }
        }

        public bool FilterKriteriaVisibleOnReport
        {
            get { return _filterKriteriaVisibleOnReport; }
            set { _filterKriteriaVisibleOnReport = value; }
        }

        public bool OrganizaceVisibleOnReport
        {
            get { return _organizaceVisibleOnReport; }
            set { _organizaceVisibleOnReport = value; }
        }

        public bool ICVisibleOnReport
        {
            get { return _ICVisibleOnReport; }
            set { _ICVisibleOnReport = value; }
        }

        public bool UcelVznikuOrganizaceVisibleOnReport
        {
            get { return _UcelVznikuOrganizaceVisibleOnReport; }
            set { _UcelVznikuOrganizaceVisibleOnReport = value; }
        }

        public bool DateOfPrintVisibleOnReport
        {
            get { return _dateOfPrintVisibleOnReport; }
            set { _dateOfPrintVisibleOnReport = value; }
        }

        public bool IsTree
        {
            get { return isTree; }
            set { isTree = value; }
        }

        public bool IsGrid
        {
            get { return isGrid; }
            set { isGrid = value; }
        }

        public bool IsForm
        {
            get { return isFrom; }
            set { isFrom = value; }
        }

        public bool IsHistoryPrint
        {
            get { return _isHistoryPrint; }
            set { _isHistoryPrint = value; }
        }

        public String SortKriteriaOnReport
        {
            get { return _sortKriteriaOnReport; }
            set { _sortKriteriaOnReport = value; }
        }

        public String FilterOnReport
        {
            get { return _filterOnReport; }
            set { _filterOnReport = value; }
        }

        public bool ShowNumberOfRecords
        {
            get { return _showNumberOfRecords; }
            set { _showNumberOfRecords = value; }
        }

        public bool FixedColumnWidth
        {
            get { return _fixedColumnWidth; }
            set { _fixedColumnWidth = value; }
        }

        public String SumPrefix
        {
            get { return _sumPrefix; }
            set { _sumPrefix = value; }
        }

        public String CountPrefix
        {
            get { return _countPrefix; }
            set { _countPrefix = value; }
        }
        /// <summary>
        /// Setting this replaces the whole band set at once; the previous Sections object is no
        /// longer referenced by this report.
        /// </summary>
        public Sections ReportSections
        {
            get { return _sections; }
            set { _sections = value; }
        }

        /// <summary>
        /// The getter returns the live dictionary, so callers add or change column definitions in
        /// place rather than through the setter.
        /// </summary>
        public Dictionary<String, GeneralReportRdlc.ColumnDefinition> ReportColumnDefinition
        {
            get { return _reportColumnDefinition; }
            set { _reportColumnDefinition = value; }
        }

        /// <summary>
        /// Maps a string key to a direction and is returned by reference, so edits made through the
        /// getter change this report directly.
        /// </summary>
        public Dictionary<String, SortDirection> ColumnsToSort
        {
            get { return _columnsToSort; }
            set { _columnsToSort = value; }
        }

        public Dictionary<String, String> ColumnsMapping
        {
            get { return _columnsMapping; }
            set { _columnsMapping = value; }
        }

        /// <summary>
        /// Each value carries its own header and footer Section objects. An entry made with new
        /// GroupDefinition() starts with the default group styles, not with whatever
        /// GroupDefinitionStyle currently holds.
        /// </summary>
        public Dictionary<string, GeneralReportRdlc.GroupDefinition> ReportGroupDefinition
        {
            get { return _reportGroupDefinition; }
            set { _reportGroupDefinition = value; }
        }

        public GeneralReportRdlc.GroupDefinition GroupDefinitionStyle
        {
            get { return _groupDefinitionStyle; }
            set { _groupDefinitionStyle = value; }
        }
        #endregion

        #region Classes

        /// <summary>
        /// Groups the five bands of a page. Each property holds a distinct Section subclass, so
        /// every band starts with its own default style.
        /// </summary>
        [Serializable]
        public class Sections
        {
            private SectionPageHeader _pageHeader;
            private SectionTableHeader _tableHeader;
            private SectionTableDetail _tableDetail;
            private SectionTableFooter _tableFooter;
            private SectionPageFooter _Pagefooter;


            /// <summary>
            /// All five bands are created eagerly, so each property is non-null until a setter
            /// stores null.
            /// </summary>
            public Sections()
            {
                _pageHeader = new SectionPageHeader();
                _tableHeader = new SectionTableHeader();
                _tableDetail = new SectionTableDetail();
                _tableFooter = new SectionTableFooter();
                _Pagefooter = new SectionPageFooter();
            }

            #region Properties
            public SectionPageHeader PageHeader
            {
                get { return _pageHeader; }
                set { _pageHeader = value; }
            }

            public SectionTableHeader TableHeader
            {
                get { return _tableHeader; }
                set { _tableHeader = value; }
            }

            public SectionTableDetail TableDetail
            {
                get { return _tableDetail; }
                set { _tableDetail = value; }
            }

            public SectionTableFooter TableFooter
            {
                get { return _tableFooter; }
                set { _tableFooter = value; }
            }

            public SectionPageFooter PageFooter
            {
                get { return _Pagefooter; }
                set { _Pagefooter = value; }
            }
            #endregion

        }

        /// <summary>
        /// Base style for every band: a font, plain and alternate background colors, plain and
        /// alternate text colors, the Borders set, a height and the Supress flag. Subclass
        /// constructors run after this one and overwrite only some values; anything a subclass
        /// leaves untouched keeps the default set here.
        /// </summary>
        [Serializable]
        public class Section
        {
            private Font _font;
            private Color _backgroundColor;
            private Color _backgroundColorAlternate;
            private Color _textColor;
            private Color _textColorAlternate;
            private Borders _borders;
            private int _height;
            private bool _supress;

            /// <summary>
            /// Sets the common defaults: Arial 8 regular, white background, light grey
            /// (240,240,240) alternate background, black text, height 5, and all five borders grey
            /// (192,192,192), width 1, Solid. For example, SectionTableDetail later sets left and
            /// right to Dotted and top and bottom to None, but each side keeps the grey color set
            /// here.
            /// </summary>
            public Section()
            {
                Font = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
                BackgroundColor = Color.FromArgb(255, 255, 255);
                BackgroundColorAlternate = Color.FromArgb(240, 240, 240);
                TextColor = Color.FromArgb(0, 0, 0);
                TextColorAlternate = Color.FromArgb(0, 0, 0);
                Height = 5;
                Supress = false;

                // Borders must exist before the lines below, which write through Borders.Border
                // and the four side objects. The Borders constructor creates all five, each
                // starting black, width 1, None.
                Borders = new Borders();

                // The general Border and the four sides are separate objects, so each is set on
                // its own; changing Border never changes TopBorder or the other sides.
                Borders.Border.Color = Color.FromArgb(192, 192, 192);
                Borders.Border.Width = 1;
                Borders.Border.Style = BorderStyle.Solid;

                Borders.TopBorder.Color = Color.FromArgb(192, 192, 192);
                Borders.TopBorder.Width = 1;
                Borders.TopBorder.Style = BorderStyle.Solid;

                Borders.BottomBorder.Color = Color.FromArgb(192, 192, 192);
                Borders.BottomBorder.Width = 1;
                Borders.BottomBorder.Style = BorderStyle.Solid;

                Borders.LeftBorder.Color = Color.FromArgb(192, 192, 192);
                Borders.LeftBorder.Width = 1;
                Borders.LeftBorder.Style = BorderStyle.Solid;

                Borders.RightBorder.Color = Color.FromArgb(192, 192, 192);
                Borders.RightBorder.Width = 1;
                Borders.RightBorder.Style = BorderStyle.Solid;

            }

            #region Properties

            /// <summary>
            /// Shares the assigned Font object rather than copying it, so disposing that Font
            /// elsewhere leaves this band holding a disposed font.
            /// </summary>
            public Font Font
            {
                get { return _font; }
                set { _font = value; }
            }

            /// <summary>
            /// Rebuilding the color from its ToArgb value keeps the alpha, red, green and blue
            /// channels but drops any known-color name. Color.White assigned here therefore reads
            /// back as an unnamed color: comparing it with == to Color.White gives false, while
            /// comparing ToArgb values gives true.
            /// </summary>
            public Color BackgroundColor
            {
                get { return _backgroundColor; }
                set
                {
                    Color c = value;
                    _backgroundColor = Color.FromArgb(c.ToArgb());
                }
            }

            /// <summary>
            /// Uses the same ARGB rebuild as BackgroundColor.
            /// </summary>
            public Color BackgroundColorAlternate
            {
                get { return _backgroundColorAlternate; }
                set
                {
                    Color c = value;
                    _backgroundColorAlternate = Color.FromArgb(c.ToArgb());
                }
            }

            /// <summary>
            /// Uses the same ARGB rebuild as BackgroundColor.
            /// </summary>
            public Color TextColor
            {
                get { return _textColor; }
                set
                {
                    Color c = value;
                    _textColor = Color.FromArgb(c.ToArgb());
                }
            }

            /// <summary>
            /// Uses the same ARGB rebuild as BackgroundColor.
            /// </summary>
            public Color TextColorAlternate
            {
                get { return _textColorAlternate; }
                set
                {
                    Color c = value;
                    _textColorAlternate = Color.FromArgb(c.ToArgb());
                }
            }

            public Borders Borders
            {
                get { return _borders; }
                set { _borders = value; }
            }

            /// <summary>
            /// A plain int with no range check; the band defaults in this file set 5, 6 or 10.
            /// </summary>
            public int Height
            {
                get { return _height; }
                set { _height = value; }
            }

            /// <summary>
            /// False in every band's default, and no subclass constructor changes it.
            /// </summary>
            public bool Supress
            {
                get { return _supress; }
                set { _supress = value; }
            }

            #endregion
        }

        /// <summary>
        /// Page header band: bold font, height 10 and a green (10,200,10) alternate background.
        /// Text color and all borders keep the Section defaults of black text and grey solid
        /// borders.
        /// </summary>
        [Serializable]
        public class SectionPageHeader : Section
        {
            private String _nadpis;
            public SectionPageHeader()
            {
                // Nadpis starts as an empty string rather than null.
                _nadpis = "";
                Font = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
                BackgroundColor = Color.FromArgb(255, 255, 255);
                BackgroundColorAlternate = Color.FromArgb(10, 200, 10);
                Height = 10;
            }

            public String Nadpis
            {
                get { return _nadpis; }
                set { _nadpis = value; }
            }
        }

        /// <summary>
        /// Column header band. Tracing both constructors: the general Border turns black, TopBorder
        /// and BottomBorder stay Solid but keep their grey (192,192,192) color from Section, and
        /// LeftBorder and RightBorder become None.
        /// </summary>
        [Serializable]
        public class SectionTableHeader : Section
        {
            public SectionTableHeader()
            {
                Font = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
                TextColor = Color.FromArgb(0, 0, 0);
                BackgroundColor = Color.FromArgb(255, 255, 255);
                BackgroundColorAlternate = Color.FromArgb(10, 200, 10);

                Borders.Border.Width = 1;
                Borders.Border.Color = Color.FromArgb(0, 0, 0);
                Borders.LeftBorder.Style = BorderStyle.None;
                Borders.RightBorder.Style = BorderStyle.None;
                Borders.TopBorder.Style = BorderStyle.Solid;
                Borders.BottomBorder.Style = BorderStyle.Solid;
                Height = 5;
            }
        }

        /// <summary>
        /// Detail band: keeps the Section font and its white and light grey backgrounds, with
        /// height 5, dotted left and right sides, and no top or bottom. The lighter (230,230,230)
        /// color is applied to the general Border only.
        /// </summary>
        [Serializable]
        public class SectionTableDetail : Section
        {
            /// <summary>
            /// Null unless set. It is stored as text next to the fixed BackgroundColor, and this
            /// class neither parses nor checks it.
            /// </summary>
            private string _backgroundColorExpression = null;
            public SectionTableDetail()
            {
                Borders.Border.Width = 1;
                Borders.Border.Color = Color.FromArgb(230, 230, 230);
                Borders.LeftBorder.Style = BorderStyle.Dotted;
                Borders.RightBorder.Style = BorderStyle.Dotted;
                Borders.TopBorder.Style = BorderStyle.None;
                Borders.BottomBorder.Style = BorderStyle.None;
                Height = 5;
            }

            public string BackgroundColorExpression
            {
                get { return _backgroundColorExpression; }
                set { _backgroundColorExpression = value; }
            }

        }

        /// <summary>
        /// Table footer band: bold font, height 6, a Solid top side with the other three sides
        /// None, and black on the general Border.
        /// </summary>
        [Serializable]
        public class SectionTableFooter : Section
        {
            /// <summary>
            /// Created empty in the constructor. The getter returns the live list, so fields can be
            /// appended through CustomFooterFields directly; the setter accepts any list, including
            /// null.
            /// </summary>
            private List<CustomField> _customFooterFields;

            public SectionTableFooter()
            {
                _customFooterFields = new List<CustomField>();

                Font = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
                TextColor = Color.FromArgb(0, 0, 0);
                BackgroundColor = Color.FromArgb(255, 255, 255);
                BackgroundColorAlternate = Color.FromArgb(10, 200, 10);

                Borders.Border.Width = 1;
                Borders.Border.Color = Color.FromArgb(0, 0, 0);
                Borders.LeftBorder.Style = BorderStyle.None;
                Borders.RightBorder.Style = BorderStyle.None;
                Borders.TopBorder.Style = BorderStyle.Solid;
                Borders.BottomBorder.Style = BorderStyle.None;
                Height = 6;
            }

            public List<CustomField> CustomFooterFields
            {
                get { return _customFooterFields; }
                set { _customFooterFields = value; }
            }
        }

        /// <summary>
        /// Group header band held by each GroupDefinition: Arial 9 bold on a (210,210,210)
        /// background, every border None, height 6 and a GroupPadding of 10.
        /// </summary>
        [Serializable]
        public class SectionGroupHeader : Section
        {
            private int _groupPadding;

            public SectionGroupHeader()
            {
                Font = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
                TextColor = Color.FromArgb(0, 0, 0);
                BackgroundColor = Color.FromArgb(210, 210, 210);
                BackgroundColorAlternate = Color.FromArgb(10, 200, 10);

                // All five borders are switched off here, including the general Border that
                // Section made Solid.
                Borders.Border.Style = BorderStyle.None;
                Borders.Border.Width = 1;
                Borders.Border.Color = Color.FromArgb(220, 220, 220);
                Borders.LeftBorder.Style = BorderStyle.None;
                Borders.RightBorder.Style = BorderStyle.None;
                Borders.TopBorder.Style = BorderStyle.None;
                Borders.BottomBorder.Style = BorderStyle.None;
                Height = 6;
                GroupPadding = 10;
            }

            public int GroupPadding
            {
                get { return _groupPadding; }
                set { _groupPadding = value; }
            }

        }

        /// <summary>
        /// Group footer band: same font and background as the group header, but with a Dashed top
        /// side. The general Border is None, black, width 1.
        /// </summary>
        [Serializable]
        public class SectionGroupFooter : Section
        {
            public SectionGroupFooter()
            {
                Font = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
                TextColor = Color.FromArgb(0, 0, 0);
                BackgroundColor = Color.FromArgb(210, 210, 210);
                BackgroundColorAlternate = Color.FromArgb(10, 200, 10);

                Borders.Border.Style = BorderStyle.None;
                Borders.Border.Width = 1;
                Borders.Border.Color = Color.FromArgb(0, 0, 0);
                Borders.LeftBorder.Style = BorderStyle.None;
                Borders.RightBorder.Style = BorderStyle.None;
                Borders.TopBorder.Style = BorderStyle.Dashed;
                Borders.BottomBorder.Style = BorderStyle.None;
                Height = 6;
            }

        }

        /// <summary>
        /// Page footer band: keeps Section's regular Arial 8 font and its grey solid borders, with
        /// height 6.
        /// </summary>
        [Serializable]
        public class SectionPageFooter : Section
        {
            /// <summary>
            /// The initializer sets false, but the constructor then sets true, so ShowPageNumber
            /// reads true on a new footer.
            /// </summary>
            private bool _showPageNumber = false;

            public SectionPageFooter()
            {
                BackgroundColor = Color.FromArgb(255, 255, 255);
                _showPageNumber = true;
                Height = 6;
            }

            public bool ShowPageNumber
            {
                get { return _showPageNumber; }
                set { _showPageNumber = value; }
            }
        }

        /// <summary>
        /// Five independent border objects for one band: a general Border plus one per side, each
        /// typed by its own subclass.
        /// </summary>
        [Serializable]
        public class Borders
        {
            private Border _border;
            private TopBorder _topBorder;
            private BottomBorder _bottomBorder;
            private LeftBorder _leftBorder;
            private RightBorder _rightBorder;

            /// <summary>
            /// Each part is created with its type's defaults: black, width 1, None.
            /// </summary>
            public Borders()
            {
                _border = new Border();
                _leftBorder = new LeftBorder();
                _rightBorder = new RightBorder();
                _topBorder = new TopBorder();
                _bottomBorder = new BottomBorder();
            }

            /// <summary>
            /// Stores the five references as given, with no copying or null check, so two Borders
            /// built from the same objects share them.
            /// </summary>
            public Borders(Border _border, TopBorder _topBorder, BottomBorder _bottomBorder, LeftBorder _leftBorder, RightBorder _rightBorder)
            {
                this._border = _border;
                this._topBorder = _topBorder;
                this._bottomBorder = _bottomBorder;
                this._leftBorder = _leftBorder;
                this._rightBorder = _rightBorder;
            }

            public Border Border
            {
                get { return _border; }
                set { _border = value; }
            }

            public TopBorder TopBorder
            {
                get { return _topBorder; }
                set { _topBorder = value; }
            }

            public BottomBorder BottomBorder
            {
                get { return _bottomBorder; }
                set { _bottomBorder = value; }
            }

            public LeftBorder LeftBorder
            {
                get { return _leftBorder; }
                set { _leftBorder = value; }
            }

            public RightBorder RightBorder
            {
                get { return _rightBorder; }
                set { _rightBorder = value; }
            }
        }
        /// <summary>
        /// A label and text pair, kept in SectionTableFooter.CustomFooterFields.
        /// </summary>
        [Serializable]
        public class CustomField
        {
            private String _label;
            private String _text;

            /// <summary>
            /// Both values start as empty strings, never null.
            /// </summary>
            public CustomField()
            {
                _label = "";
                Text = "";
            }

            /// <summary>
            /// Stores the arguments as given, so null is kept if it is passed.
            /// </summary>
            public CustomField(String _label, String _text)
            {
                this._label = _label;
                Text = _text;
            }

            public String Label
            {
                get { return _label; }
                set { _label = value; }
            }

            public String Text
            {
                get { return _text; }
                set { _text = value; }
            }

        }
        /// <summary>
        /// One border edge: color, width and style. The four subclasses add no members; their types
        /// only mark which edge an object belongs to.
        /// </summary>
        [Serializable]
        public class Border
        {
            private Color _color;
            private int _width;
            private BorderStyle _style;

            /// <summary>
            /// Defaults are black, width 1, None, with the color passing through the normalizing
            /// Color setter.
            /// </summary>
            public Border()
            {
                Color = Color.FromArgb(0, 0, 0);
                Width = 1;
                Style = BorderStyle.None;
            }

            /// <summary>
            /// Writes the fields directly, bypassing the Color setter, so a named color passed here
            /// keeps its name, unlike one set through Color. Width is stored without a range check.
            /// </summary>
            public Border(Color _color, int _width, BorderStyle _style)
            {
                this._color = _color;
                this._width = _width;
                this._style = _style;
            }

            /// <summary>
            /// Uses the same ToArgb rebuild as Section's colors, so only the ARGB channels are
            /// kept.
            /// </summary>
            public Color Color
            {
                get { return _color; }
                set
                {
                    Color c = value;
                    _color = Color.FromArgb(c.ToArgb());
                }
            }

            public int Width
            {
                get { return _width; }
                set { _width = value; }
            }

            public BorderStyle Style
            {
                get { return _style; }
                set { _style = value; }
            }
        }
        /// <summary>
        /// Runs Border() first, which already sets black, width 1, None, then sets the same values
        /// again, so the net result equals the base default.
        /// </summary>
        [Serializable]
        public class TopBorder : Border
        {
            public TopBorder()
            {
                Color = Color.FromArgb(0, 0, 0);
                Width = 1;
                Style = BorderStyle.None;
            }
        }

        /// <summary>
        /// Same defaults as TopBorder, reached by the same two steps.
        /// </summary>
        [Serializable]
        public class BottomBorder : Border
        {
            public BottomBorder()
            {
                Color = Color.FromArgb(0, 0, 0);
                Width = 1;
                Style = BorderStyle.None;
            }
        }

        /// <summary>
        /// Same defaults as TopBorder, reached by the same two steps.
        /// </summary>
        [Serializable]
        public class LeftBorder : Border
        {
            public LeftBorder()
            {
                Color = Color.FromArgb(0, 0, 0);
                Width = 1;
                Style = BorderStyle.None;
            }
        }

        /// <summary>
        /// Same defaults as TopBorder, reached by the same two steps.
        /// </summary>
        [Serializable]
        public class RightBorder : Border
        {
            public RightBorder()
            {
                Color = Color.FromArgb(0, 0, 0);
                Width = 1;
                Style = BorderStyle.None;
            }
        }

        /// <summary>
        /// Describes one report group: a grouping expression, its own header and footer band
        /// objects, an aggregate, a sort direction and the ShowDocumentMap flag.
        /// </summary>
        [Serializable]
        public class GroupDefinition
        {
            string _expression;

            SectionGroupFooter _groupFooter;

            SectionGroupHeader _groupHeader;

            Aggregate _aggregate;

            SortDirection _sortDirection;

            /// <summary>
            /// True from both this initializer and the parameterless constructor; only the
            /// six-argument constructor can start it false.
            /// </summary>
            bool _showDocumentMap = true;

            /// <summary>
            /// Expression starts null, so a group made this way has no expression until one is set.
            /// Header and footer are fresh default bands, not copies of GroupDefinitionStyle.
            /// </summary>
            public GroupDefinition()
            {
                _expression = null;
                _groupFooter = new SectionGroupFooter();
                _groupHeader = new SectionGroupHeader();
                _aggregate = Aggregate.None;
                _sortDirection = SortDirection.None;
                _showDocumentMap = true;
            }

            /// <summary>
            /// Stores all arguments directly. The header and footer objects passed here are shared
            /// with the caller, so later style changes on them also show in this group.
            /// </summary>
            public GroupDefinition(SectionGroupFooter _groupFooter, SectionGroupHeader _groupHeader, Aggregate _aggregate, SortDirection _sortDirection, String _expression, Boolean _showDocumentMap)
            {
                this._groupFooter = _groupFooter;
                this._groupHeader = _groupHeader;
                this._aggregate = _aggregate;
                this._sortDirection = _sortDirection;
                this._expression = _expression;
                this._showDocumentMap = _showDocumentMap;
            }

            public string Expression
            {
                get { return _expression; }
                set { _expression = value; }
            }

            public SectionGroupFooter GroupFooter
            {
                get { return _groupFooter; }
                set { _groupFooter = value; }
            }

            public SectionGroupHeader GroupHeader
            {
                get { return _groupHeader; }
                set { _groupHeader = value; }
            }

            public Aggregate Aggregate
            {
                get { return _aggregate; }
                set { _aggregate = value; }
            }

            public SortDirection SortDirection
            {
                get { return _sortDirection; }
                set { _sortDirection = value; }
            }

            public bool ShowDocumentMap
            {
                get { return _showDocumentMap; }
                set { _showDocumentMap = value; }
            }
        }
        /// <summary>
        /// Settings for one report column: its own string-to-string mapping, width, aggregate,
        /// alignment, sort direction, visibility flags and the Type of its values.
        /// </summary>
        [Serializable]
        public class ColumnDefinition
        {
            Dictionary<String, String> _columnMapping;

            int _width;

            Aggregate _aggregate;

            Alignment _alignment;

            SortDirection _sortDirection;

            /// <summary>
            /// _showInReport and _canGrow start true here, but the parameterless constructor then
            /// sets _canGrow to false. A column built with new ColumnDefinition() therefore has
            /// CanGrow false, while the eight-argument constructor uses its canGrow argument.
            /// </summary>
            Boolean _showInReport = true;

            Boolean _canGrow = true;

            /// <summary>
            /// Neither constructor takes a value for this, so it is false after either one until
            /// HideByShrinkReport is assigned.
            /// </summary>
            Boolean _hideByShrinkReport = false;

            Type _type = typeof(string);

            /// <summary>
            /// Defaults: width 100, an empty mapping dictionary, shown, no aggregate, Default
            /// alignment, no sort, string type and CanGrow false.
            /// </summary>
            public ColumnDefinition()
            {
                _width = 100;
                _columnMapping = new Dictionary<string, string>();
                _showInReport = true;
                _hideByShrinkReport = false;
                _aggregate = Aggregate.None;
                _alignment = Alignment.Default;
                _sortDirection = SortDirection.None;
                _type = typeof(string);
                _canGrow = false;
            }

            /// <summary>
            /// Stores columnMapping by reference without a null check, so the column and the caller
            /// share one dictionary; a null argument leaves ColumnMapping null.
            /// </summary>
            public ColumnDefinition(int width, Dictionary<String, String> columnMapping, Boolean showInReport, Aggregate aggregate, SortDirection sortDirection, Type type, Boolean canGrow, Alignment alignment)
            {
                _width = width;
                _columnMapping = columnMapping;
                _showInReport = showInReport;
                _aggregate = aggregate;
                _sortDirection = sortDirection;
                _alignment = alignment;
                _type = type;
                _canGrow = canGrow;
            }

            public Dictionary<String, String> ColumnMapping
            {
                get { return _columnMapping; }
                set { _columnMapping = value; }
            }

            public int Width
            {
                get { return _width; }
                set { _width = value; }
            }

            public Aggregate Aggregate
            {
                get { return _aggregate; }
                set { _aggregate = value; }
            }

            public Alignment Alignment
            {
                get { return _alignment; }
                set { _alignment = value; }
            }

            public SortDirection SortDirection
            {
                get { return _sortDirection; }
                set { _sortDirection = value; }
            }

            public Boolean ShowInReport
            {
                get { return _showInReport; }
                set { _showInReport = value; }
            }

            public Boolean CanGrow
            {
                get { return _canGrow; }
                set { _canGrow = value; }
            }

            public Boolean HideByShrinkReport
            {
                get { return _hideByShrinkReport; }
                set { _hideByShrinkReport = value; }
            }

            /// <summary>
            /// Defaults to typeof(string); the setter accepts any Type, including null.
            /// </summary>
            public Type Type
            {
                get { return _type; }
                set { _type = value; }
            }
        }
        #endregion

    }
}
