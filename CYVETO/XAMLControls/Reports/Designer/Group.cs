/*
 * Holds one grouping level of the report design on top of ColumnBase: aggregate, sort direction, a
 * hidden sort order and an expression. Each setter raises PropertyChanged through the inherited
 * onPropertyChanged only when the value actually changes.
 */
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.RDReports;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.XAMLControls.Reports.Designer
{
    /// <summary>
    /// Seskupení návrhu sestavy: sloupec (nebo výraz), podle kterého se řádky seskupují, s řazením a agregací.
    /// </summary>
    public class Group : ColumnBase, IGroup
    {
        AggregateEnum aggregate;
        SortDirectionEnum sortDirection;
        int sortOrder;
        string expression;

        [CaptionPropertyListBox("Agregace")]
        public AggregateEnum Aggregate
        {
            get { return aggregate; }
            set { if (aggregate != value) { aggregate = value; onPropertyChanged("Aggregate"); } }
        }

        [CaptionPropertyListBox("Řazení")]
        public SortDirectionEnum SortDirection
        {
            get { return sortDirection; }
            set { if (sortDirection != value) { sortDirection = value; onPropertyChanged("SortDirection"); } }
        }

        /// <summary>
        /// Hidden from the list box like Column.SortOrder, so only code sets it.
        /// </summary>
        [IgnorePropertyListBox]
        public int SortOrder
        {
            get { return sortOrder; }
            set { if (sortOrder != value) { sortOrder = value; onPropertyChanged("SortOrder"); } }
        }

        [CaptionPropertyListBox("Výraz")]
        public string Expression
        {
            get { return expression; }
            // Expression is compared by string content, so entering the same text again fires no
            // PropertyChanged.
            set { if (expression != value) { expression = value; onPropertyChanged("Expression"); } }
        }
    }
}
