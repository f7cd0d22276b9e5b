/*
 * Holds the diagram-side model of one data source's query: selected columns, custom expression
 * columns, joined tables, alias and table name, with change notifications when these are replaced.
 * Custom columns added through the setter or through the collection get a PropertyChanged
 * subscription that sends Expression changes to ProcObjectBusiness.CheckPropertyExpression. They
 * are also stamped with the data source's ID and SqlName. FillBy fills the object from a business
 * object and a data source. The explicit IProcObjectBusiness members convert between diagram and
 * business objects using PropertiesCopier and the factory stored by FillBy. RDDatovyZdroj must be
 * set before custom columns are assigned or added.
 */
using CYVETO.CYVETODiagramFramework;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.MileRio.Interfaces;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.XAMLControls.Reports.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Serialization;


namespace CYVETO.MileRio.RD.Data
{
    public class ProcObject : BaseObject, IDiagramProcObject, IProcObjectBusiness
    {
        /// <summary>
        /// These names are passed to onPropertyChanged; TableAliasPropertyName is the one raised
        /// for SourceTableAlias.
        /// </summary>
        public const string CustomSelectColumnsPropertyName = "CustomSelectColumns";
        public const string JoinedTablesPropertyName = "JoinedTables";
        public const string ColumnsToSelectPropertyName = "ColumnsToSelect";
        public const string TableAliasPropertyName = "TableAlias";
        public const string TableNamePropertyName = "TableName";

        IList<IDiagramCustomDataProperty> customSelectColumns = new ObservableCollection<IDiagramCustomDataProperty>();
        [XmlIgnore]
        public IList<IDiagramCustomDataProperty> CustomSelectColumns
        {
            get
            {
                return customSelectColumns;
            }
            set
            {
                // Replacing the list first detaches the old collection's CollectionChanged
                // handler. It then initializes and subscribes every new item, attaches to the new
                // collection and notifies. Each item must be an ExpressionProperty and the list an
                // ObservableCollection, or the casts throw.
                if (customSelectColumns != value)
                {
                    if (this.CustomSelectColumns != null)
                        ((ObservableCollection<IDiagramCustomDataProperty>)this.CustomSelectColumns).CollectionChanged -= customColumns_CollectionChanged;

                    customSelectColumns = value;

                    foreach (ExpressionProperty col in customSelectColumns)
                        initializeCustomColumn(col);

                    this.assignPropertyChanged(this.CustomSelectColumns);

                    ((ObservableCollection<IDiagramCustomDataProperty>)this.CustomSelectColumns).CollectionChanged += customColumns_CollectionChanged;

                    onPropertyChanged(CustomSelectColumnsPropertyName);
                }
            }
        }

        void assignPropertyChanged(IEnumerable<INotifyPropertyChanged> objects)
        {
            foreach (INotifyPropertyChanged obj in objects)
                obj.PropertyChanged += column_PropertyChanged;
        }
        void unsignPropertyChanged(IEnumerable<INotifyPropertyChanged> objects)
        {
            foreach (INotifyPropertyChanged obj in objects)
                obj.PropertyChanged -= column_PropertyChanged;
        }

        /// <summary>
        /// Only Expression changes trigger the check. The sender is passed as IRDDataSourceColumn,
        /// so a sender that does not implement it arrives as null.
        /// </summary>
        void column_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Expression")
            {
                ProcObjectBusiness.CheckPropertyExpression(this, sender as IRDDataSourceColumn);
            }
        }

        /// <summary>
        /// Removed items lose the Expression subscription. Added items gain it, get
        /// cRDDatovyZdrojId from the current data source and are initialized; new Guid throws if
        /// RDDatovyZdroj.ID is not a GUID string.
        /// </summary>
        void customColumns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                unsignPropertyChanged(e.OldItems.Cast<INotifyPropertyChanged>());

            if (e.NewItems != null)
            {
                assignPropertyChanged(e.NewItems.Cast<INotifyPropertyChanged>());

                foreach (ExpressionProperty col in e.NewItems)
                {
                    col.cRDDatovyZdrojId = new Guid(RDDatovyZdroj.ID);
                    initializeCustomColumn(col);
                }
            }
        }

        /// <summary>
        /// Stamps a custom column with the owning data source's ID and SqlName; it throws if
        /// RDDatovyZdroj is null.
        /// </summary>
        void initializeCustomColumn(ExpressionProperty nonInitilizedCustomColumn)
        {
            nonInitilizedCustomColumn.CRDDatovyZdrojIdCurrent = new Guid(RDDatovyZdroj.ID);
            nonInitilizedCustomColumn.CRDDatovyZdrojInterniNazev = RDDatovyZdroj.SqlName;
        }

        [XmlIgnore]
        public IList<Guid> FromTableColumnsIds
        {
            // Each read returns a new empty list and writes are discarded, so nothing is stored
            // here.
            get { return new List<Guid>(); }
            set { }
        }

        /// <summary>
        /// Returns the aliases used more than once across selected and custom columns, joined with
        /// commas, or null when all are distinct. For example, aliases {A, B} and custom {A, C}
        /// give "A".
        /// </summary>
        public string HasUniqueAliases()
        {
            IEnumerable<IGrouping<string, string>> groups = this.ColumnsToSelect.Select(c => c.ColumnAlias).Concat(
                                                            this.CustomSelectColumns.Select(c => c.ColumnAlias))
                                                                .GroupBy(alias => alias)
                                                                .Where(grupa => grupa.Count() > 1);
            string result = null;

            if (groups.Any())
                result = string.Join(", ", groups.Select(grupa => grupa.First()));

            return result;
        }

        

        IList<IDiagramJoinObject> joinedTables = new ObservableCollection<IDiagramJoinObject>();
        [PropertiesCopierItems(typeof(ObservableCollection<IDiagramJoinObject>), typeof(IDiagramJoinObject), typeof(JoinObject))]
        [XmlIgnore]
        public IList<IDiagramJoinObject> JoinedTables
        {
            get
            {
                return joinedTables;
            }
            // Replacing the list only notifies; unlike CustomSelectColumns, no handlers are
            // attached to the items.
            set
            {
                if (joinedTables != value)
                {
                    joinedTables = value;
                    onPropertyChanged(JoinedTablesPropertyName);
                }
            }
        }

        ObservableCollection<IDiagramDataProperty> columnsToSelect = new ObservableCollection<IDiagramDataProperty>();
        [XmlIgnore]
        public IList<IDiagramDataProperty> ColumnsToSelect
        {
            get
            {
                return columnsToSelect;
            }
            set
            {
                //ColumnsToSelect are private to this object and cannot be "manually" changed - we need only be informed when the colums change, not to change them manualy
            }
        }

        string sourceTableAlias;
        public string SourceTableAlias
        {
            get
            {
                return sourceTableAlias;
            }
            set
            {
                if (sourceTableAlias != value)
                {
                    sourceTableAlias = value;
                    onPropertyChanged(TableAliasPropertyName);
                }
            }
        }

        string tableName;
        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                if (tableName != value)
                {
                    tableName = value;
                    onPropertyChanged(TableNamePropertyName);
                }
            }
        }

        [XmlIgnore]
        public string SourceTableName
        {
            get { return rDDatovyZdroj == null ? null : rDDatovyZdroj.SqlName; }
            set {}
        }

        [XmlIgnore]
        public string SqlName
        {
            // Reads always give an empty string and writes are ignored.
            get { return ""; }
            set {}
        }

        IRDDatovyZdroj rDDatovyZdroj;
        [XmlIgnore]
        public cRDDatovyZdroj RDDatovyZdroj
        {
            // The field holds an IRDDatovyZdroj, but the getter returns null unless it is a
            // cRDDatovyZdroj.
            get { return rDDatovyZdroj as cRDDatovyZdroj; }
            set { rDDatovyZdroj = value; }
        }

        DiagramObjectFactory objectFactory;
        /// <summary>
        /// Stores the factory that the explicit interface setters use later and resets
        /// JoinedTables. It then builds one ExpressionProperty per data source column whose
        /// Expression is not blank or whitespace. Each business join becomes a JoinObject filled
        /// from the same data source. RDDatovyZdroj is not set here, so it must already be set for
        /// the CustomSelectColumns setter to initialize the new columns.
        /// </summary>
        public void FillBy(IProcObjectBusiness proObject, DiagramObjectFactory objectFactory, IRDDatovyZdroj datovyZdroj)
        {
            this.objectFactory = objectFactory;
            this.JoinedTables = new ObservableCollection<IDiagramJoinObject>();
            this.CustomSelectColumns = new ObservableCollection<IDiagramCustomDataProperty>(datovyZdroj.Columns.Where(col => !String.IsNullOrWhiteSpace(col.Expression)).Select(col => {var prop = objectFactory.CreateCustomCollumn() as ExpressionProperty;prop.RDDataSourceColumn = col;return prop;}));
            foreach (IJoinObjectBusiness joinedTable in proObject.JoinedTables)
            {
                JoinObject joinObject = objectFactory.CreateJoinTable() as JoinObject;
                joinObject.FillBy(joinedTable, datovyZdroj);
                JoinedTables.Add(joinObject);
            }
        }

        #region IProcObjectBusiness
        /// <summary>
        /// The business view of ColumnsToSelect always reads null and ignores writes.
        /// </summary>
        IList<IRDDataSourceColumn> IProcObjectBusiness.ColumnsToSelect
        {
            get { return null;}
            set {}
        }

        IList<IRDDataSourceColumn> IProcObjectBusiness.CustomSelectColumns
        {
            // Each read builds a new list, so changes to it do not reach CustomSelectColumns;
            // every item must implement IRDDataSourceColumn.
            get { return this.CustomSelectColumns.Cast<IRDDataSourceColumn>().ToList(); }
            // Each incoming column is copied into a fresh column from the factory, so FillBy must
            // have run first. The new collection then goes through the public setter and gets its
            // wiring.
            set { this.CustomSelectColumns = new ObservableCollection<IDiagramCustomDataProperty>(value.Select(col => PropertiesCopier.Copy(col, objectFactory.CreateCustomCollumn() as IRDDataSourceColumn)).Cast<IDiagramCustomDataProperty>()); }
        }

        IList<IJoinObjectBusiness> IProcObjectBusiness.JoinedTables
        {
            get
            {
                // Each JoinObject is copied into a new JoinObjectBusiness; the cast throws if the
                // list holds a join of another type.
                return this.JoinedTables.Cast<JoinObject>().Select(joinedTable => PropertiesCopier.Copy<IJoinObjectBusiness>(joinedTable, new JoinObjectBusiness())).ToList();
            }
            set
            {
                // Builds fresh diagram joins from the factory and copies each business join into
                // one; this needs the factory stored by FillBy.
                JoinedTables = new ObservableCollection<IDiagramJoinObject>(value.Select(joinedTableBusiness => PropertiesCopier.Copy(joinedTableBusiness, objectFactory.CreateJoinTable() as IJoinObjectBusiness)).Cast<IDiagramJoinObject>());
            }
        }

        /// <summary>
        /// A plain stored value with no change notification, unlike TableName.
        /// </summary>
        string whereCondition;
        public string WhereCondition
        {
            get => whereCondition;
            set => whereCondition = value;
        }
        #endregion

    }
}
