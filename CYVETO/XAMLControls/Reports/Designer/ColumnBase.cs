/*
 * Holds the filter settings of one report column and reports each change through
 * INotifyPropertyChanged. Every setter compares the stored value with the new one and calls
 * onPropertyChanged only on a real change; Column and Group reuse that method for their own
 * properties. Within this class, the list box attributes hide the type, order and class members
 * and keep SqlName read-only, so the user edits only Caption and the two filter flags.
 */
using System.ComponentModel;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.RDReports;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.XAMLControls.Reports.Designer
{
    /// <summary>
    /// Sloupec návrhu sestavy použitelný jako filtr; každá změna vlastnosti se hlásí přes PropertyChanged.
    /// </summary>
    public class ColumnBase : IFilterColumn, INotifyPropertyChanged
    {
        string sqlName;
        DataTypeEnum dataType;
        bool isFilter;
        bool isFilterUseRequired;
        string caption;
        int filterOrder;
        string assemblyName;
        string className;

        /// <summary>
        /// ReadOnlyPropertyListBox without a condition name makes SqlName read-only in the list box
        /// in every case; code can still set it, as ColumnFactory does.
        /// </summary>
        [ReadOnlyPropertyListBox]
        public string SqlName
        {
            get { return sqlName; }
            // For strings != compares contents, so setting an equal but separate string instance
            // raises no event; null to null is likewise no change.
            set { if (sqlName != value) { sqlName = value; onPropertyChanged("SqlName"); } }
        }

        [IgnorePropertyListBox]
        public DataTypeEnum DataType
        {
            get { return dataType; }
            set { if (dataType != value) { dataType = value; onPropertyChanged("DataType"); } }
        }

        [CaptionPropertyListBox("Filtr")]
        public bool IsFilter
        {
            get { return isFilter; }
            set { if (isFilter != value) { isFilter = value; onPropertyChanged("IsFilter"); } }
        }

        [CaptionPropertyListBox("Filtr povinný")]
        public bool IsFilterUseRequired
        {
            get { return isFilterUseRequired; }
            set { if (isFilterUseRequired != value) { isFilterUseRequired = value; onPropertyChanged("IsFilterUseRequired"); } }
        }

        [CaptionPropertyListBox("Nadpis")]
        public string Caption
        {
            get { return caption; }
            set { if (caption != value) { caption = value; onPropertyChanged("Caption"); } }
        }

        [IgnorePropertyListBox]
        public int FilterOrder
        {
            get { return filterOrder; }
            set { if (filterOrder != value) { filterOrder = value; onPropertyChanged("FilterOrder"); } }
        }

        [IgnorePropertyListBox]
        public string AssemblyName
        {
            get { return assemblyName; }
            set { if (assemblyName != value) { assemblyName = value; onPropertyChanged("AssemblyName"); } }
        }

        [IgnorePropertyListBox]
        public string ClassName
        {
            get { return className; }
            set { if (className != value) { className = value; onPropertyChanged("ClassName"); } }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached, for example while ColumnFactory fills a new
        /// object in its initializer.
        /// </summary>
        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
