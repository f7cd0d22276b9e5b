/*
 * Holds the settings of one report column in mutable fields, which callers read and write through
 * the column, group, visible-column and filter interfaces it implements. Every property simply
 * returns or stores its own private field, with no checks, defaults or side effects. Any value is
 * therefore kept as given, including null strings and negative numbers. Until set, integers are 0,
 * flags are false, strings are null and enums hold their zero value.
 */
using CYVETO.MileRio.Interfaces;
using CYVETO.MileRio.Interfaces.Reports;
using System;

// This object is used for the construction and recording of a single Data Column.

namespace CYVETO.MileRio.RDReports
{
    /// <summary>
    /// Serializers that honour this attribute copy the private fields rather than the properties,
    /// so renaming or retyping a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class RDReportsColumnData : MileRio.Interfaces.Reports.IColumn, MileRio.Interfaces.Reports.IGroup, MileRio.Interfaces.Reports.IVisibleColumn, MileRio.Interfaces.Reports.IFilterColumn, MileRio.Interfaces.Reports.IColumnBase
    {
        /// <summary>
        /// Holds whatever integer is assigned, because no minimum is enforced here.
        /// </summary>
        private int columnWidth;
        public int ColumnWidth {
            get {
                return this.columnWidth;
            }
            set {
                this.columnWidth = value;
            }
        }
        private bool canGrow;
        public bool CanGrow {
            get {
                return this.canGrow;
            }
            set {
                this.canGrow = value;
            }
        }        
        private AggregateEnum aggregate;
        public AggregateEnum Aggregate {
            get {
                return this.aggregate;
            }
            set {
                this.aggregate = value;
            }
        }
        /// <summary>
        /// Sort direction and sort order are separate fields, and setting one leaves the other
        /// unchanged.
        /// </summary>
        private SortDirectionEnum sortDirection;
        public SortDirectionEnum SortDirection {
            get {
                return this.sortDirection;
            }
            set {
                this.sortDirection = value;
            }
        }
        private int sortOrder;
        public int SortOrder {
            get {
                return this.sortOrder;
            }
            set {
                this.sortOrder = value;
            }
        }
        /// <summary>
        /// The two filter flags and FilterOrder are independent, and nothing here makes
        /// IsFilterUseRequired depend on IsFilter.
        /// </summary>
        private bool isFilter;
        public bool IsFilter {
            get {
                return this.isFilter;
            }
            set {
                this.isFilter = value;
            }
        }
        private bool isFilterUseRequired;
        public bool IsFilterUseRequired {
            get {
                return this.isFilterUseRequired;
            }
            set {
                this.isFilterUseRequired = value;
            }
        }
        private string caption;
        public string Caption {
            get {
                return this.caption;
            }
            set {
                this.caption = value;
            }
        }
        private int filterOrder;
        public int FilterOrder {
            get {
                return this.filterOrder;
            }
            set {
                this.filterOrder = value;
            }
        }
        /// <summary>
        /// AssemblyName and ClassName are plain strings stored as given, and nothing here loads or
        /// checks the named type.
        /// </summary>
        private string assemblyName;
        public string AssemblyName {
            get {
                return this.assemblyName;
            }
            set {
                this.assemblyName = value;
            }
        }
        private string className;
        public string ClassName {
            get {
                return this.className;
            }
            set {
                this.className = value;
            }
        }
        /// <summary>
        /// Stored as given, with no quoting or validation.
        /// </summary>
        private string sqlName;
        public string SqlName {
            get {
                return this.sqlName;
            }
            set {
                this.sqlName = value;
            }
        }
        private DataTypeEnum dataType;
        public DataTypeEnum DataType {
            get {
                return this.dataType;
            }
            set {
                this.dataType = value;
            }
        }
        /// <summary>
        /// Kept as raw text, and nothing in this class parses or evaluates it.
        /// </summary>
        private string expression;
        public string Expression {
            get {
                return this.expression;
            }
            set {
                this.expression = value;
            }
        }
        /// <summary>
        /// Like the other settings, changing it raises no change notification.
        /// </summary>
        private TextAlignmentEnum textAlignment;
        public TextAlignmentEnum TextAlignment {
            get {
                return this.textAlignment;
            }
            set {
                this.textAlignment = value;
            }
        }
    }
}
