/*
 * Keeps a diagram shape in step with one joined table. Setting SqlJoinProperty moves the change
 * subscription to the new table, drops the cached column rows and raises change notices, so bound
 * views read the heading and rows again. The column rows and their row template are built on first
 * read and then cached. createJoin adds a new joined table to the document's procedure and a new
 * shape of the same runtime type, wired to the same factory and document.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Xml.Serialization;
using CYVETO.CYVETODiagramFramework.Interfaces;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Tvar připojené tabulky v diagramu: nadpis (TextContent) a řádky jejích sloupců (ContextMenuDataSource),
    /// každý zobrazený šablonou z AfterCreateContextMenuRow. Z řádku sloupce lze vytvořit vazbu na další tabulku
    /// (createJoin).
    /// </summary>
    public abstract class BaseDataShapeTableJoin : INotifyPropertyChanged
    {
        IDiagramJoinObject sqlJoinProperty;
        /// <summary>
        /// Cached column rows of the current table; null means the next read of
        /// ContextMenuDataSource rebuilds them.
        /// </summary>
        List<DiagramColumnRow> contextMenuDataSource;
        DataTemplate contextMenuRowTemplate;

        /// <summary>
        /// These links exist only at run time; XmlSerializer skips them, so a loaded shape needs
        /// them set again before createJoin can run.
        /// </summary>
        [XmlIgnore]
        public DiagramObjectFactory ObjectFactory { get; set; }

        [XmlIgnore]
        public DiagramDocumentBaseProc DiagramDocumentProc { get; set; }

        [XmlIgnore]
        public IDiagramJoinObject SqlJoinProperty
        {
            get { return sqlJoinProperty; }
            set
            {
                // Assigning the same table again returns here, so there is no second subscription
                // and no redundant notices.
                if (sqlJoinProperty == value)
                    return;
                // Unsubscribe from the old table so its later changes no longer refresh this
                // shape's heading.
                if (sqlJoinProperty != null)
                    sqlJoinProperty.PropertyChanged -= sqlJoinProperty_PropertyChanged;
                sqlJoinProperty = value;
                if (sqlJoinProperty != null)
                    sqlJoinProperty.PropertyChanged += sqlJoinProperty_PropertyChanged;
                // The cached rows wrap the previous table's columns, so they are dropped before
                // anything reads them again.
                invalidateContextMenuDataSource();
                onPropertyChanged("TextContent");
            }
        }

        /// <summary>
        /// Nadpis tvaru: jméno tabulky a její alias.
        /// </summary>
        [XmlIgnore]
        public virtual string TextContent
        {
            // A table "Orders" with alias "T2" gives "Orders T2". The setter discards its value,
            // so the heading is always derived from the table.
            get { return SqlJoinProperty == null ? null : SqlJoinProperty.TableName + " " + SqlJoinProperty.TableAlias; }
            set { }
        }

        [XmlIgnore]
        public IList<DiagramColumnRow> ContextMenuDataSource
        {
            get
            {
                // With no table this yields an empty list, never null. Each row wraps the table
                // and one column and reads its selection live from SelectedColumns.
                if (contextMenuDataSource == null)
                    contextMenuDataSource = SqlJoinProperty == null
                        ? new List<DiagramColumnRow>()
                        : SqlJoinProperty.AllColumns.Select(column => new DiagramColumnRow(SqlJoinProperty, column)).ToList();
                return contextMenuDataSource;
            }
        }

        [XmlIgnore]
        public DataTemplate ContextMenuRowTemplate
        {
            get
            {
                // Built once per shape from AfterCreateContextMenuRow, so an override takes effect
                // only if it is in place before the first read.
                if (contextMenuRowTemplate == null)
                    contextMenuRowTemplate = new DataTemplate(typeof(DiagramColumnRow)) { VisualTree = AfterCreateContextMenuRow() };
                return contextMenuRowTemplate;
            }
        }

        /// <summary>
        /// Šablona řádku sloupce: zaškrtávátko výběru sloupce s jeho nadpisem.
        /// </summary>
        protected virtual FrameworkElementFactory AfterCreateContextMenuRow()
        {
            FrameworkElementFactory columnSelection = new FrameworkElementFactory(typeof(CheckBox));
            columnSelection.SetBinding(ContentControl.ContentProperty, new Binding("Caption"));
            columnSelection.SetBinding(ToggleButton.IsCheckedProperty, new Binding("Selected"));
            return columnSelection;
        }

        protected void invalidateContextMenuDataSource()
        {
            // Clearing the cache makes the getter rebuild it, and the notice makes bound views
            // call that getter.
            contextMenuDataSource = null;
            onPropertyChanged("ContextMenuDataSource");
        }

        /// <summary>
        /// Any change on the table, even one to an unrelated property, refreshes the heading.
        /// </summary>
        protected virtual void sqlJoinProperty_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            onPropertyChanged("TextContent");
        }

        /// <summary>
        /// Vazba bez nabídky zdrojů: připojí prázdnou tabulku přes sloupec řádku; její jméno doplní uživatel.
        /// </summary>
        protected void menuItemJoin_Click(object sender, RoutedEventArgs e)
        {
            // A click whose data context is not a column row does nothing.
            DiagramColumnRow row = (sender as FrameworkElement).DataContext as DiagramColumnRow;
            if (row != null)
                createJoin(this, row.Name, null);
        }

        /// <summary>
        /// Připojí do diagramu novou tabulku tableName přes sloupec joinPropertyName tabulky parent
        /// (parent.joinPropertyName = nová.id) a přidá pro ni tvar.
        /// </summary>
        protected void createJoin(BaseDataShapeTableJoin parent, string joinPropertyName, string tableName)
        {
            // Needs ObjectFactory and DiagramDocumentProc with its ProcElement set. With 2 joined
            // tables and parent alias "T1", joining over "customer_id" gives alias "T3", Order 2
            // (zero-based, taken before the add) and condition "T1.customer_id = T3.id".
            IDiagramJoinObject join = ObjectFactory.CreateJoinTable();
            IList<IDiagramJoinObject> joinedTables = DiagramDocumentProc.ProcElement.JoinedTables;
            join.TableAlias = "T" + (joinedTables.Count + 1);
            join.JoinProperty = joinPropertyName;
            join.JoinCondition = parent.SqlJoinProperty.TableAlias + "." + joinPropertyName + " = " + join.TableAlias + ".id";
            join.TableName = tableName;
            join.Order = joinedTables.Count;
            joinedTables.Add(join);

            // The concrete shape type needs a public parameterless constructor. Setting
            // SqlJoinProperty last subscribes the new shape to its table and builds its heading.
            BaseDataShapeTableJoin shape = (BaseDataShapeTableJoin)System.Activator.CreateInstance(GetType());
            shape.ObjectFactory = ObjectFactory;
            shape.DiagramDocumentProc = DiagramDocumentProc;
            shape.SqlJoinProperty = join;
            DiagramDocumentProc.Elements.Add(shape);
        }

        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
