/*
 * Builds a layered hierarchy of report column contracts. IColumnBase holds the SQL name and data
 * type. IFilterColumn adds the filter settings, and IVisibleColumn adds aggregation and sorting on
 * top of that. IColumn adds layout, and IGroup adds a grouping expression. IRDDataSourceColumn is
 * a separate branch: it joins the filter contract with diagram ordering and describes one column
 * of a data source.
 */
using System;
using CYVETO.MileRio.RDReports;

namespace CYVETO.MileRio.Interfaces.Reports
{
    /// <summary>
    /// Základ sloupce sestavy
    /// </summary>
    public interface IColumnBase
    {
        string SqlName { get; set; }

        DataTypeEnum DataType { get; set; }

    }

    /// <summary>
    /// Sloupec použitelný jako filtr
    /// </summary>
    public interface IFilterColumn : IColumnBase
    {
        bool IsFilter { get; set; }

        bool IsFilterUseRequired { get; set; }

        string Caption { get; set; }

        int FilterOrder { get; set; }

        string AssemblyName { get; set; }

        string ClassName { get; set; }

    }

    /// <summary>
    /// Viditelný sloupec sestavy
    /// </summary>
    public interface IVisibleColumn : IFilterColumn, IColumnBase
    {
        /// <summary>
        /// Takes the AggregateEnum values None, Count or Sum.
        /// </summary>
        AggregateEnum Aggregate { get; set; }

        SortDirectionEnum SortDirection { get; set; }

        int SortOrder { get; set; }

    }

    /// <summary>
    /// Listing IFilterColumn and IColumnBase next to IVisibleColumn adds no members, because
    /// IVisibleColumn already inherits both.
    /// </summary>
    public interface IColumn : IVisibleColumn, IFilterColumn, IColumnBase
    {
        int ColumnWidth { get; set; }

        bool CanGrow { get; set; }

        TextAlignmentEnum TextAlignment { get; set; }

    }

    /// <summary>
    /// Seskupení v sestavě
    /// </summary>
    public interface IGroup : IVisibleColumn, IFilterColumn, IColumnBase
    {
        string Expression { get; set; }

    }

    /// <summary>
    /// Sloupec datového zdroje
    /// </summary>
    public interface IRDDataSourceColumn : IFilterColumn, IColumnBase, IDiagramOrder
    {
        Guid ID { get; set; }

        string Alias { get; set; }

        string NazevSql { get; set; }

        string CRDDatovyZdrojInterniNazev { get; set; }

        Guid cRDDatovyZdrojId { get; set; }

        /// <summary>
        /// Nullable, so a column may carry no module id.
        /// </summary>
        Guid? CModulIdViditelnost { get; set; }

        bool PouzitWhereUcetniRok { get; set; }

        string Expression { get; set; }

        string CodeTableObject { get; set; }

        string CodeTableColumn { get; set; }

        string Description { get; set; }

        string FullDescription { get; set; }

    }
}
