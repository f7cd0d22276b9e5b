/*
 * Holds the editable definition of a report: name and title, page orientation and size, layout,
 * header visibility flags, the duplicate-suppression switch, owner, style, data source, and three
 * collections of groups, columns and filter columns. Most scalar setters raise PropertyChanged
 * only when the value differs; RDDatovyZdroj raises it on every assignment. Item edits and
 * membership changes in all three collections are forwarded through the ColumnPropertyChanged and
 * CollectionChanged events, so a listener that subscribes once to this object hears about changes
 * in any of them. Replacing a collection through its setter detaches the old instance, builds and
 * wires a new one, then fills it through SetItemsCopy using the column factory.
 */
using System;
using System.Xaml;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Collections.Specialized;
using System.ComponentModel;
using CYVETO.MileRio;
using CYVETO.MileRio.Interfaces;
using CYVETO.SpolCiselniky;
using CYVETO.SpolCiselniky.RD;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.MileRio.RDReports;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.XAMLControls.Reports.Designer {
    public class ReportDesign : IReportDesign, IPropertyEditorFocusable, INotifyPropertyChanged {
        /// <summary>
        /// The factory is stored last, but it is read only inside the collection setters' lambdas,
        /// so it is in place before any setter can run.
        /// </summary>
        public ReportDesign(ColumnFactory columnFactory) {
            // Goes through the Owner property, so PropertyChanged is raised, but nothing can have
            // subscribed yet at this point.
            this.Owner = Session.Current.CUzivatel_id.ToGuid();
            // The same two handlers serve all three collections, so forwarded events can only be
            // told apart by their sender.
            this.filterColumns.ItemChanged += new PropertyChangedEventHandler(columns_ItemChanged);
            this.filterColumns.CollectionChanged += new NotifyCollectionChangedEventHandler(onCollectionChanged);
            this.columns.ItemChanged += new PropertyChangedEventHandler(columns_ItemChanged);
            this.columns.CollectionChanged += new NotifyCollectionChangedEventHandler(onCollectionChanged);
            this.groups.ItemChanged += new PropertyChangedEventHandler(columns_ItemChanged);
            this.groups.CollectionChanged += new NotifyCollectionChangedEventHandler(onCollectionChanged);
            this.columnFactory = columnFactory;
        }
        [IgnorePropertyListBoxAttribute]
        public string ID { get; set; }

        /// <summary>
        /// The generic argument limits the copier to IReportDesign, and the method returns true
        /// unconditionally, so a failing copy can surface only as an exception thrown by the
        /// copier.
        /// </summary>
        public bool Copy(IReportDesign reportDefinition) {
            MileRio.PropertiesCopier.Copy<IReportDesign>(this, reportDefinition);
            return true;
        }

        private string jmeno = "";
        private string nadpis = "";
        private bool portrait = true;
        /// <summary>
        /// Supplies the item factories that the collection setters pass to SetItemsCopy; it is not
        /// used anywhere else here.
        /// </summary>
        private ColumnFactory columnFactory;
        private IRDDatovyZdroj rDDatovyZdroj;
        private bool isOrganizaceVisble;
        private bool showUcelVznikuOrganizace;
        private bool isICVisble;
        private bool isPrintDateVisble;
        private bool isSortDescriptionVisble;
        private bool isWhereDescriptionVisble;
        private DispositionEnum disposition;
        private Guid owner;
        private PageSizeEnum pageSize;
        private bool isDistinct;
        /// <summary>
        /// Null means no style has been chosen; the editor control picks the Guid from a style
        /// list.
        /// </summary>
        private Guid? styl;

        [ValidateProperty(ValidatePropertyAttribute.ValidateCondition.NotNullOrEmpty)]
        [IgnorePropertyListBoxAttribute]
        public IRDDatovyZdroj RDDatovyZdroj {
            get { return this.rDDatovyZdroj; }
            // Unlike the other setters there is no equality check, so assigning the same source
            // again still raises PropertyChanged.
            set {
                this.rDDatovyZdroj = value;
                this.onPropertyChanged("RDDatovyZdroj");
            }
        }

        [ValidateProperty(ValidatePropertyAttribute.ValidateCondition.NotNullOrEmpty)]
        [CaptionPropertyListBox("Jméno")]
        public string Jmeno {
            get { return jmeno; }
            set {
                if (jmeno != value) {
                    jmeno = value;
                    this.onPropertyChanged("Jmeno");
                }
            }
        }

        [ValidateProperty(ValidatePropertyAttribute.ValidateCondition.NotNullOrEmpty)]
        public string Nadpis {
            get { return nadpis; }
            set {
                if (nadpis != value) {
                    nadpis = value;
                    this.onPropertyChanged("Nadpis");
                }
            }
        }

        [CaptionPropertyListBox("Orientace na výšku")]
        public bool Portrait {
            get { return portrait; }
            set {
                if (portrait != value) {
                    portrait = value;
                    this.onPropertyChanged("Portrait");
                }
            }
        }
        /// <summary>
        /// Replaced wholesale by the Groups setter, so callers that held the old list instance stop
        /// seeing later changes.
        /// </summary>
        NotifiableCollection<IGroup> groups = new NotifiableCollection<IGroup>();
        [ValidateCollection("seskupení", "SqlName")]
        [IgnorePropertyListBoxAttribute]
        public IList<IGroup> Groups {
            get { return groups; }
            // No equality check: assigning even the current list rebuilds the collection. Because
            // value still refers to the old instance, SetItemsCopy reads the old items into the
            // new one.
            set {
                // Unsubscribing with a new delegate works because delegates compare equal on
                // target and method. Without it the discarded collection would keep forwarding
                // events.
                groups.CollectionChanged -= new NotifyCollectionChangedEventHandler(onCollectionChanged);
                groups.ItemChanged -= new PropertyChangedEventHandler(columns_ItemChanged);
                groups = new NotifiableCollection<IGroup>();
                groups.ItemChanged += new PropertyChangedEventHandler(columns_ItemChanged);
                groups.CollectionChanged += new NotifyCollectionChangedEventHandler(onCollectionChanged);
                // SetItemsCopy receives the incoming items together with a delegate that asks the
                // factory for a fresh group, with Group as its type argument.
                groups.SetItemsCopy<Group>(value, () => columnFactory.CreateGroup());
                onPropertyChanged("Groups");
            }
        }
        NotifiableCollection<IColumn> columns = new NotifiableCollection<IColumn>();
        [IgnorePropertyListBoxAttribute]
        [ValidateCollection("sloupce", "SqlName")]
        public IList<IColumn> Columns {
            get { return columns; }
            // Follows the same detach, rebuild, rewire and fill sequence as Groups, again with no
            // equality check.
            set {
                columns.CollectionChanged -= new NotifyCollectionChangedEventHandler(onCollectionChanged);
                columns.ItemChanged -= new PropertyChangedEventHandler(columns_ItemChanged);
                columns = new NotifiableCollection<IColumn>();
                columns.ItemChanged += new PropertyChangedEventHandler(columns_ItemChanged);
                columns.CollectionChanged += new NotifyCollectionChangedEventHandler(onCollectionChanged);
                // The factory is called with null for both the filter column and the string
                // argument, so new columns start with no filter link.
                columns.SetItemsCopy<Column>(value, () => columnFactory.CreateColumn((IFilterColumn)null, (string)null));
                onPropertyChanged("Columns");
            }
        }

        NotifiableCollection<IFilterColumn> filterColumns = new NotifiableCollection<IFilterColumn>();
        [ValidateCollection("filtrovacího sloupce", "SqlName")]
        [IgnorePropertyListBoxAttribute]
        public IList<IFilterColumn> FilterColumns {
            get { return filterColumns; }
            set {
                // This is a reference comparison with the current collection. Assigning the very
                // list the getter returned is a no-op here, unlike the Groups and Columns setters.
                if (filterColumns != value) {
                    filterColumns.CollectionChanged -= new NotifyCollectionChangedEventHandler(onCollectionChanged);
                    filterColumns.ItemChanged -= new PropertyChangedEventHandler(columns_ItemChanged);
                    filterColumns = new NotifiableCollection<IFilterColumn>();
                    filterColumns.ItemChanged += new PropertyChangedEventHandler(columns_ItemChanged);
                    filterColumns.CollectionChanged += new NotifyCollectionChangedEventHandler(onCollectionChanged);
                    // default(DataTypeEnum) is the enum's zero value; SetItemsCopy is instantiated
                    // with ColumnBase rather than a filter-specific type.
                    filterColumns.SetItemsCopy<ColumnBase>(value, () => columnFactory.CreateFilterColumn(null, default(DataTypeEnum)));
                    onPropertyChanged("FilterColumns");
                }
            }
        }
        /// <summary>
        /// These public name constants are passed to onPropertyChanged, so listeners can compare
        /// PropertyChangedEventArgs.PropertyName against them instead of literals.
        /// </summary>
        public const string IsOrganizaceVisblePropertyName = "IsOrganizaceVisble";
        [CaptionPropertyListBox("Zobrazovat organizaci")]
        public bool IsOrganizaceVisble {
            get { return this.isOrganizaceVisble; }
            set {
                if (isOrganizaceVisble != value) {
                    isOrganizaceVisble = value;
                    onPropertyChanged(IsOrganizaceVisblePropertyName);
                }
            }
        }
        public const string ShowUcelVznikuOrganizacePropertyName = "ShowUcelVznikuOrganizace";
        [CaptionPropertyListBox("Zobrazovat účel vzniku organizace")]
        public bool ShowUcelVznikuOrganizace {
            get { return this.showUcelVznikuOrganizace; }
            set {
                if (showUcelVznikuOrganizace != value) {
                    showUcelVznikuOrganizace = value;
                    onPropertyChanged(ShowUcelVznikuOrganizacePropertyName);
                }
            }
        }

        public const string IsICVisblePropertyName = "IsICVisble";
        [CaptionPropertyListBox("Zobrazovat IC")]
        public bool IsICVisble {
            get { return this.isICVisble; }
            set {
                if (isICVisble != value) {
                    isICVisble = value;
                    onPropertyChanged(IsICVisblePropertyName);
                }
            }
        }

        public const string IsPrintDateVisblePropertyName = "IsPrintDateVisble";
        [CaptionPropertyListBox("Zobrazovat datum tisku")]
        public bool IsPrintDateVisble {
            get { return this.isPrintDateVisble; }
            set {
                if (isPrintDateVisble != value) {
                    isPrintDateVisble = value;
                    onPropertyChanged(IsPrintDateVisblePropertyName);
                }
            }
        }

        public const string IsSortDescriptionVisblePropertyName = "IsSortDescriptionVisble";
        [CaptionPropertyListBox("Zobrazovat řadící kriteria")]
        public bool IsSortDescriptionVisble {
            get { return this.isSortDescriptionVisble; }
            set {
                if (isSortDescriptionVisble != value) {
                    isSortDescriptionVisble = value;
                    onPropertyChanged(IsSortDescriptionVisblePropertyName);
                }
            }
        }

        public const string IsWhereDescriptionVisblePropertyName = "IsWhereDescriptionVisble";
        [CaptionPropertyListBox("Zobrazovat výběrová kriteria")]
        public bool IsWhereDescriptionVisble {
            get { return this.isWhereDescriptionVisble; }
            set {
                if (isWhereDescriptionVisble != value) {
                    isWhereDescriptionVisble = value;
                    onPropertyChanged(IsWhereDescriptionVisblePropertyName);
                }
            }
        }

        public const string DispositionPropertyName = "Disposition";
        [CaptionPropertyListBox("Dispozice")]
        public DispositionEnum Disposition {
            get { return this.disposition; }
            set {
                if (disposition != value) {
                    disposition = value;
                    onPropertyChanged(DispositionPropertyName);
                }
            }
        }

        public const string OwnerPropertyName = "Owner";
        /// <summary>
        /// Its read-only state in the property list is linked by name to IsCurrentUserRDAdmin, and
        /// it is edited with a user list control.
        /// </summary>
        [CaptionPropertyListBox("Vlastník definice sestavy")]
        [ReadOnlyPropertyListBox(IsCurrentUserRDAdminPropertyName)]
        [EditControlPropertyListBoxAttribute(typeof(CYVETOBindableCiselnik<CiselnikUzivatelWpf>))]
        public Guid Owner {
            get { return this.owner; }
            set {
                if (owner != value) {
                    owner = value;
                    onPropertyChanged(OwnerPropertyName);
                }
            }
        }

        /// <summary>
        /// Private, but the Owner and Styl attributes refer to it, so renaming IsCurrentUserRDAdmin
        /// requires updating this string too.
        /// </summary>
        private const string IsCurrentUserRDAdminPropertyName = "IsCurrentUserRDAdmin";
        [IgnorePropertyListBoxAttribute]
        public bool IsCurrentUserRDAdmin {
            // Queried from the session rights on every read and never cached. No PropertyChanged
            // is raised, so a binding does not refresh if rights change while the designer is
            // open.
            get { return Session.Current.Rights.IsAccessExecute("cRDReportDefinition_AdministratorSestav"); }
        }

        public const string PageSizePropertyName = "PageSize";
        [CaptionPropertyListBox("Velikost stránky")]
        public PageSizeEnum PageSize {
            get { return this.pageSize; }
            set {
                if (pageSize != value) {
                    pageSize = value;
                    onPropertyChanged(PageSizePropertyName);
                }
            }
        }

        public const string IsDistinctPropertyName = "IsDistinct";
        [CaptionPropertyListBox("Potlačit duplicity")]
        public bool IsDistinct {
            get { return this.isDistinct; }
            set {
                if (isDistinct != value) {
                    isDistinct = value;
                    onPropertyChanged(IsDistinctPropertyName);
                }
            }
        }

        public const string StylPropertyName = "Styl";
        [CaptionPropertyListBox("Nastavení stylu sestavy")]
        [ReadOnlyPropertyListBox(IsCurrentUserRDAdminPropertyName)]
        [EditControlPropertyListBoxAttribute(typeof(CYVETOBindableCiselnik<CiselnikRDReportDefinitionStyleDesigner>))]
        public Guid? Styl {
            get { return this.styl; }
            set {
                if (styl != value) {
                    styl = value;
                    onPropertyChanged(StylPropertyName);
                }
            }
        }


        /// <summary>
        /// The sender passed on is the changed item, not this ReportDesign.
        /// </summary>
        public event PropertyChangedEventHandler ColumnPropertyChanged;
        /// <summary>
        /// Shared by all three collections. A subscriber that needs to know where an item lives
        /// must inspect sender.
        /// </summary>
        private void columns_ItemChanged(object sender, PropertyChangedEventArgs e) {
            if (ColumnPropertyChanged != null) {
                ColumnPropertyChanged(sender, e);
            }
        }

        /// <summary>
        /// This is a separate event from PropertyChanged. Its sender is the collection that
        /// changed, so a subscriber can compare it with Groups, Columns or FilterColumns.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        private void onCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if (CollectionChanged != null) {
                CollectionChanged(sender, e);
            }
        }


        /// <summary>
        /// A plain flag for the focus interface. Its setter raises no notification, so bindings to
        /// it are not refreshed.
        /// </summary>
        bool isPropertyEditorFocused;
        [IgnorePropertyListBoxAttribute]
        public bool IsPropertyEditorFocused {
            get { return this.isPropertyEditorFocused; }
            set { this.isPropertyEditorFocused = value; }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every notification from this class uses this object as sender. Forwarded item and
        /// collection events go through the two handlers above instead.
        /// </summary>
        private void onPropertyChanged(string propertyName) {
            if (this.PropertyChanged != null) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion


    }
}
