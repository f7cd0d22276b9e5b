/*
 * Holds the settings of one visible report column on top of the filter settings it inherits from
 * ColumnBase. Each setter stores the new value and calls the inherited onPropertyChanged only when
 * the value differs, so assigning the current value again notifies nobody. The attributes give the
 * property list box its labels and hide SortOrder from it.
 */
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.RDReports;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.XAMLControls.Reports.Designer
{
    /// <summary>
    /// Viditelný sloupec návrhu sestavy: řazení, agregace, šířka, zalomení a zarovnání.
    /// </summary>
    public class Column : ColumnBase, IColumn
    {
        AggregateEnum aggregate;
        SortDirectionEnum sortDirection;
        int sortOrder;
        int columnWidth;
        bool canGrow;
        TextAlignmentEnum textAlignment;

        [CaptionPropertyListBox("Agregace")]
        public AggregateEnum Aggregate
        {
            get { return aggregate; }
            // The string passed to onPropertyChanged must match the property name exactly; a
            // listener that looks for the name would otherwise miss the change.
            set { if (aggregate != value) { aggregate = value; onPropertyChanged("Aggregate"); } }
        }

        [CaptionPropertyListBox("Řazení")]
        public SortDirectionEnum SortDirection
        {
            get { return sortDirection; }
            set { if (sortDirection != value) { sortDirection = value; onPropertyChanged("SortDirection"); } }
        }

        /// <summary>
        /// SortOrder stays out of the property list box, so only code changes it; its setter still
        /// raises PropertyChanged like the others.
        /// </summary>
        [IgnorePropertyListBox]
        public int SortOrder
        {
            get { return sortOrder; }
            set { if (sortOrder != value) { sortOrder = value; onPropertyChanged("SortOrder"); } }
        }

        [CaptionPropertyListBox("Šířka sloupce")]
        public int ColumnWidth
        {
            get { return columnWidth; }
            set { if (columnWidth != value) { columnWidth = value; onPropertyChanged("ColumnWidth"); } }
        }

        [CaptionPropertyListBox("Zalamovat text")]
        public bool CanGrow
        {
            get { return canGrow; }
            set { if (canGrow != value) { canGrow = value; onPropertyChanged("CanGrow"); } }
        }

        [CaptionPropertyListBox("Zarovnání")]
        public TextAlignmentEnum TextAlignment
        {
            get { return textAlignment; }
            set { if (textAlignment != value) { textAlignment = value; onPropertyChanged("TextAlignment"); } }
        }
    }
}
