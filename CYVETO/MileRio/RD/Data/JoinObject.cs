/*
 * A join table of the data-source diagram whose setters store the value and call onPropertyChanged
 * only when it differs. Setting TableName looks the source up by internal name and loads its SQL
 * name, id and columns, which become AllColumns; the selection lives in a separate observable
 * collection that ColumnsToSelect fills by matching ids against those loaded columns. FillBy
 * records the id of the diagram's own source and then copies a stored join in, and every column
 * made by createColumn carries that id and this object as its parent.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.CYVETODiagramFramework.Primitives;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.MileRio.RD.Data
{
    /// <summary>
    /// Připojená tabulka v diagramu RD datového zdroje: tabulka (RD datový zdroj) připojená přes sloupec
    /// JoinProperty, s aliasem TableAlias a se sloupci, které z ní výběr bere.
    /// </summary>
    public class JoinObject : BaseObject, IDiagramJoinObject, IJoinObjectBusiness
    {
        /// <summary>
        /// Names passed to onPropertyChanged, each matching the property it reports.
        /// </summary>
        public const string SqlNamePropertyName = "SqlName";
        public const string JoinPropertyPropertyName = "JoinProperty";
        public const string JoinConditionPropertyName = "JoinCondition";
        public const string JoinTypePropertyName = "JoinType";
        public const string TableNamePropertyName = "TableName";
        public const string TableAliasPropertyName = "TableAlias";
        public const string ColumnsToSelectPropertyName = "ColumnsToSelect";

        string sqlName;
        string joinProperty;
        string joinCondition;
        DiagramJoinTypeEnum joinType;
        string tableName;
        string tableAlias;
        Guid cRDDatovyZdrojId;
        ObservableCollection<IDiagramDataProperty> columnsToSelect = new ObservableCollection<IDiagramDataProperty>();
        /// <summary>
        /// Empty until a source is loaded; AllColumns and the ColumnsToSelect setter look here
        /// first.
        /// </summary>
        List<IDiagramDataProperty> allColumns = new List<IDiagramDataProperty>();
        /// <summary>
        /// Id of the data source whose diagram holds this join, set by FillBy; Guid.Empty until
        /// then or when that source has no id.
        /// </summary>
        Guid cRDDatovyZdrojIdCurrent;

        [ReadOnlyPropertyListBox]
        public string SqlName
        {
            get { return sqlName; }
            set
            {
                if (sqlName != value)
                {
                    sqlName = value;
                    onPropertyChanged(SqlNamePropertyName);
                }
            }
        }

        [CaptionPropertyListBox("Připojeno přes sloupec")]
        [ReadOnlyPropertyListBox]
        public string JoinProperty
        {
            get { return joinProperty; }
            set
            {
                if (joinProperty != value)
                {
                    joinProperty = value;
                    onPropertyChanged(JoinPropertyPropertyName);
                }
            }
        }

        [CaptionPropertyListBox("Podmínka spojení")]
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Extended)]
        public string JoinCondition
        {
            get { return joinCondition; }
            set
            {
                if (joinCondition != value)
                {
                    joinCondition = value;
                    onPropertyChanged(JoinConditionPropertyName);
                }
            }
        }

        [CaptionPropertyListBox("Druh spojení")]
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Extended)]
        public DiagramJoinTypeEnum JoinType
        {
            get { return joinType; }
            set
            {
                if (joinType != value)
                {
                    joinType = value;
                    onPropertyChanged(JoinTypePropertyName);
                }
            }
        }

        /// <summary>
        /// Interní název připojeného RD datového zdroje; při změně se zdroj načte (SQL jméno, id, sloupce).
        /// </summary>
        [CaptionPropertyListBox("Připojený datový zdroj")]
        public string TableName
        {
            get { return tableName; }
            set
            {
                if (tableName != value)
                {
                    // The field is set before nactiZdroj and the notification comes after it, so
                    // TableName listeners already see the new SqlName, id and columns.
                    tableName = value;
                    nactiZdroj();
                    onPropertyChanged(TableNamePropertyName);
                }
            }
        }

        void nactiZdroj()
        {
            // An empty name, or a name with no match below, returns early and keeps the SqlName,
            // id and columns of the previous source.
            if (string.IsNullOrEmpty(tableName))
                return;
            // The lookup runs in the current session; if several sources share the internal name,
            // the first in the list is used.
            cRDDatovyZdroj zdroj = cRDDatovyZdroj.LoadToList(Session.Current.ID, "interniNazev = @interniNazev",
                new CYVETODataCommunication.CYVETODataProviderParameters("interniNazev", tableName)).FirstOrDefault();
            if (zdroj == null)
                return;
            // SqlName goes through its setter and notifies; the id goes in without a notification,
            // and new Guid throws when the ID is not a GUID.
            SqlName = zdroj.SqlName;
            CRDDatovyZdrojId = new Guid(zdroj.ID);
            // The whole column list is replaced; SelectedColumns keeps the objects it already
            // holds.
            allColumns = zdroj.Columns.Select(col => (IDiagramDataProperty)createColumn(col)).ToList();
        }

        [CaptionPropertyListBox("Alias tabulky")]
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Extended)]
        public string TableAlias
        {
            get { return tableAlias; }
            set
            {
                if (tableAlias != value)
                {
                    tableAlias = value;
                    onPropertyChanged(TableAliasPropertyName);
                }
            }
        }

        [IgnorePropertyListBox]
        public Guid CRDDatovyZdrojId
        {
            get { return cRDDatovyZdrojId; }
            set { cRDDatovyZdrojId = value; }
        }

        /// <summary>
        /// Sloupce připojené tabulky (obalené DataProperty).
        /// </summary>
        [IgnorePropertyListBox]
        [XmlIgnore]
        public IEnumerable<IDiagramDataProperty> AllColumns
        {
            // With no source loaded the selected columns stand in for all columns, so a join whose
            // source was never loaded still lists its columns.
            get { return allColumns.Count > 0 ? allColumns : (IEnumerable<IDiagramDataProperty>)columnsToSelect; }
        }

        /// <summary>
        /// Sloupce vybrané do výsledku (podmnožina AllColumns).
        /// </summary>
        [IgnorePropertyListBox]
        [XmlIgnore]
        public ICollection<IDiagramDataProperty> SelectedColumns
        {
            get { return columnsToSelect; }
        }

        /// <summary>
        /// Sloupce jako sloupce datového zdroje; při nastavení se každý obalí DataProperty, která ho edituje.
        /// </summary>
        [IgnorePropertyListBox]
        [XmlIgnore]
        public IList<IRDDataSourceColumn> ColumnsToSelect
        {
            // Returns a new list on each call, so adding to it does not change the selection; it
            // throws if a selected item is not an IRDDataSourceColumn.
            get { return columnsToSelect.Cast<IRDDataSourceColumn>().ToList(); }
            set
            {
                // A selected column that is among all the columns of the loaded source is that same object.
                columnsToSelect = new ObservableCollection<IDiagramDataProperty>((value ?? new List<IRDDataSourceColumn>())
                    .Select(col => allColumns.FirstOrDefault(c => ((DataProperty)c).ID == col.ID) ?? createColumn(col)));
                // The collection is replaced rather than refilled, so a reference taken earlier
                // from SelectedColumns no longer follows the selection; null gives an empty
                // selection.
                onPropertyChanged(ColumnsToSelectPropertyName);
            }
        }

        DataProperty createColumn(IRDDataSourceColumn col)
        {
            // A column that already is a DataProperty is reused and re-parented here rather than
            // wrapped again. The source id is copied at creation, so columns created before FillBy
            // carry Guid.Empty.
            DataProperty prop = col as DataProperty ?? new DataProperty() { RDDataSourceColumn = col };
            prop.DesignParent = this;
            prop.CRDDatovyZdrojIdCurrent = cRDDatovyZdrojIdCurrent;
            return prop;
        }

        /// <summary>
        /// Naplní připojenou tabulku z jejího uloženého tvaru; datovyZdroj je RD datový zdroj, v jehož diagramu
        /// tabulka je (jeho sloupce jsou v něm vlastní, ostatní zděděné).
        /// </summary>
        public void FillBy(IJoinObjectBusiness joinObject, IRDDatovyZdroj datovyZdroj)
        {
            // Set before the copy so every column createColumn makes from then on carries it; an
            // empty ID gives Guid.Empty, while a non-GUID ID or a null datovyZdroj throws.
            cRDDatovyZdrojIdCurrent = string.IsNullOrEmpty(datovyZdroj.ID) ? Guid.Empty : new Guid(datovyZdroj.ID);
            PropertiesCopier.Copy<IJoinObjectBusiness>(joinObject, this);
        }
    }
}
