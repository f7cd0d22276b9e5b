/*
 * Builds the WPF template for the context-menu row of a table-join shape. Each row is a grid
 * holding a check box bound to Caption and Selected, plus a menu item for adding a join. The check
 * box's IsEnabled comes from a converter that may query the data store. Outside Level2 the menu
 * item lists the data sources a key-like column name can join to, and clicking one calls
 * createJoin with that column. At Level2 the menu item gets a single click handler instead.
 */
using CYVETO.CYVETODiagramFramework;
using CYVETO.MileRio;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.XAMLControls.Reports.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Diagnostics;
using System.Xml.Serialization;
using CYVETO.MileRio.RD;

namespace CYVETO.MileRio.RD.Data
{
    public class DataShapeTableJoin : BaseDataShapeTableJoin
    {
        [IgnorePropertyListBox]
        [XmlIgnore]
        public override string TextContent
        {
            get
            {
                // At Level1 the shape shows the join's designer caption instead of the base text;
                // the empty setter means assigned values are dropped.
                return ObjectFactory.UserExperienceLevel == AccessLevelPropertyListBoxAttribute.LevelEnum.Level1 ? SqlJoinProperty.DesignerCaption : base.TextContent;
            }
            set {}
        }

        List<cRDDatovyZdrojSloupecUzivatel> cRDDatovyZdrojSloupecUzivatelList;
        /// <summary>
        /// IDs of the data sources recorded as results of this shape's data source. They are kept
        /// in a field so the IsEnabled converter, which runs later for each row, reads the set
        /// loaded by the latest template build.
        /// </summary>
        Guid[] childDZs;

        /// <summary>
        /// Pairs a candidate data source with the column name to join on. It becomes the
        /// DataContext of each generated menu item, so the Caption binding shows the data source
        /// caption and the click handler can recover both values.
        /// </summary>
        private struct DataSourceAndJoinProperty
        {
            public IRDDatovyZdroj DatovyZdroj;
            public string JoinPropertyName;

            public string Caption
            {
                get { return DatovyZdroj.Caption; }
            }
        }

        protected override FrameworkElementFactory AfterCreateContextMenuRow()
        {
            FrameworkElementFactory contextMenu;
            FrameworkElementFactory columnSelection;
            FrameworkElementFactory grid;
            FrameworkElementFactory column;
            FrameworkElementFactory menuItemJoin;

            contextMenu = new FrameworkElementFactory(typeof(Menu));

            grid = new FrameworkElementFactory(typeof(Grid));

            column = new FrameworkElementFactory(typeof(ColumnDefinition));
            // Columns sharing this SharedSizeGroup get one width across rows inside a shared-size
            // scope, so the check boxes line up.
            column.SetValue(DefinitionBase.SharedSizeGroupProperty, "E66F270F6C384F0D8903235EA857A291");
            grid.AppendChild(column);

            contextMenu.AppendChild(grid);

            columnSelection = new FrameworkElementFactory(typeof(CheckBox));
            columnSelection.SetBinding(ContentControl.ContentProperty, new Binding("Caption"));
            columnSelection.SetBinding(ToggleButton.IsCheckedProperty, new Binding("Selected"));
            columnSelection.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);

            
            string rdDatovyZdrojId = ((this.DiagramDocumentProc.ProcElement as ProcObject).RDDatovyZdroj as cRDDatovyZdroj).ID;
            cRDDatovyZdrojSloupecUzivatelList = cRDDatovyZdrojSloupecUzivatel.LoadToList(Session.Current.ID);
            var adDZLista = cRDDatovyZdrojPuvod.LoadToList(Session.Current.ID, "cRDDatovyZdroj_id_zdrojovy = '" + rdDatovyZdrojId + "'");
            childDZs = adDZLista.Select(dz => dz.CRDDatovyZdroj_id_vysledny.ToGuid()).ToArray();
            columnSelection.SetBinding(FrameworkElement.IsEnabledProperty, new Binding("ColNameElement") 
            { 
                Converter = new LambdaValueConverter(colNameElement => 
                {
                    Stopwatch s = Stopwatch.StartNew();

                    // A column whose CModulIdViditelnost is set is disabled at once; the data
                    // store is queried only otherwise.
                    bool result = (colNameElement as DataProperty).CModulIdViditelnost == null;

                    // ak je dostupny, tak este overujem ci sa neda exlude (vid WO-2509)
                    if ((result == true) && (childDZs.Length > 0))
                    {                        
                        // Counts user column records for this column in any child data source.
                        // With childDZs {A, B} the filter ends with cRDDatovyZdroj_id in
                        // ('A','B'), and any match disables the check box.
                        int count = CYVETODataCommunication.GetResultRowCountFromDataStore(
                            typeof(cRDDatovyZdrojSloupecUzivatel).Name,
                            Session.Current.ID,
                            "cRDDatovyZdrojSloupec_id='" + (colNameElement as DataProperty).RDDataSourceColumn.ID + "' and cRDDatovyZdroj_id in (" + string.Join(",", childDZs.Select(id => "'" + id + "'")) + ")");

                        if (count > 0)
                            result = false;
                    }

                    s.Stop();
                    return result;
                })
            });

            grid.AppendChild(columnSelection);

            #region WO-471 Select prvky na pridani Join na tabulku

            menuItemJoin = new FrameworkElementFactory(typeof(MenuItem));
            menuItemJoin.SetValue(HeaderedItemsControl.HeaderProperty, "vytvoř vazbu");

            // Level2 users get a plain menu item whose click runs menuItemJoin_Click; every other
            // level gets bindings that build one sub-item per joinable data source.
            if (ObjectFactory.UserExperienceLevel != AccessLevelPropertyListBoxAttribute.LevelEnum.Level2)
            {
                // Shown only when the column name ends with _id or contains _id_ and at least one
                // data source is available for it; Hidden keeps the item's layout space.
                menuItemJoin.SetBinding(UIElement.VisibilityProperty, new Binding("Name") { Converter = new LambdaValueConverter(columnNameObject => (columnNameObject.ToString().EndsWith("_id") || columnNameObject.ToString().Contains("_id_")) && getZdrojByColumnName(rdDatovyZdrojId, columnNameObject.ToString().ToLower().Trim()).Any() ? Visibility.Visible : Visibility.Hidden)  });
                menuItemJoin.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Name"){ Converter = new LambdaValueConverter(columnNameObject => 
                    {
                        Stopwatch s = Stopwatch.StartNew();
                        // The trimmed name keeps its case for JoinPropertyName, while the
                        // data-source lookup uses the lower-case form.
                        var columnName = columnNameObject.ToString().Trim();
                        var zdroj = getZdrojByColumnName(rdDatovyZdrojId, columnName.ToLower());


                        // The Select is deferred, so the MenuItems are created when the menu
                        // enumerates ItemsSource, and each enumeration creates new ones.
                        var result = zdroj.Select(dz =>
                            {
                                MenuItem mItem = new MenuItem();                                
                                mItem.DataContext = new DataSourceAndJoinProperty() { DatovyZdroj = dz, JoinPropertyName = columnName };
                                mItem.SetBinding(HeaderedItemsControl.HeaderProperty, "Caption");
                                mItem.Click += joinOnDataSourceWithMetadata_Click;
                                return mItem;
                            });

                        s.Stop();
                        return result;
                    }
                )});
            }
            else
                menuItemJoin.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(menuItemJoin_Click));

            #endregion

            contextMenu.AppendChild(menuItemJoin);

            return contextMenu;
        }

        /// <summary>
        /// Strips the key suffix to get a base name and asks the factory for the data sources
        /// available for it. For example, customer_id gives customer and order_id_2 gives order,
        /// while a name matching neither pattern passes null. ObjectFactory must be a
        /// DZDiagramObjectFactory here.
        /// </summary>
        private IEnumerable<IRDDatovyZdroj> getZdrojByColumnName(string rdDatovyZdrojId, string columnName)
        {
            int count;

            string sNazev = null;
            if (columnName.EndsWith("_id"))
                sNazev = columnName.Remove(columnName.Length - 3);
            else if ((count = columnName.IndexOf("_id_")) > -1)
                sNazev = columnName.Remove(count);

            return (ObjectFactory as DZDiagramObjectFactory).GetAvailableRDDatovyZdrojs(Session.Current.ID, sNazev, rdDatovyZdrojId);                
        }

        void joinOnDataSourceWithMetadata_Click(object sender, RoutedEventArgs e)
        {
            // The sender's DataContext is the struct set when the sub-item was built, giving the
            // join column and the target data source name.
            DataSourceAndJoinProperty dzAndPath = (DataSourceAndJoinProperty)(sender as FrameworkElement).DataContext;
            createJoin(this, dzAndPath.JoinPropertyName, dzAndPath.DatovyZdroj.Name);
        }
        protected override void sqlJoinProperty_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a TableName change invalidates the context-menu data source; every change still
            // reaches the base handler.
            if (e.PropertyName == nameof(SqlJoinProperty.TableName))
            {
                invalidateContextMenuDataSource();
            }
            base.sqlJoinProperty_PropertyChanged(sender, e);
        }
    }
}
