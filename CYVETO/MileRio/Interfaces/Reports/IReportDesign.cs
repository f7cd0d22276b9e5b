/*
 * Declares a contract for a report design. It ties one data source to its groups, visible columns
 * and filter columns, and adds title, orientation, page size, header visibility flags, owner,
 * disposition and style. Two small companion contracts sit beside it: one for business items
 * copied from another item, and one for switching validation on and off.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio.RDReports;

namespace CYVETO.MileRio.Interfaces.Reports
{
    /// <summary>
    /// Návrh sestavy
    /// </summary>
    public interface IReportDesign
    {
        string ID { get; set; }

        /// <summary>
        /// Reports the outcome of copying from the given design as a bool.
        /// </summary>
        bool Copy(IReportDesign reportDefinition);

        IRDDatovyZdroj RDDatovyZdroj { get; set; }

        string Jmeno { get; set; }

        string Nadpis { get; set; }

        bool Portrait { get; set; }

        IList<IGroup> Groups { get; set; }

        IList<IColumn> Columns { get; set; }

        IList<IFilterColumn> FilterColumns { get; set; }

        bool IsOrganizaceVisble { get; set; }

        bool IsICVisble { get; set; }

        bool IsPrintDateVisble { get; set; }

        bool IsSortDescriptionVisble { get; set; }

        bool IsWhereDescriptionVisble { get; set; }

        DispositionEnum Disposition { get; set; }

        Guid Owner { get; set; }

        bool ShowUcelVznikuOrganizace { get; set; }

        PageSizeEnum PageSize { get; set; }

        bool IsDistinct { get; set; }

        /// <summary>
        /// Nullable, so a design may have no style set.
        /// </summary>
        Guid? Styl { get; set; }

    }

    /// <summary>
    /// T is the type of item that CopyFrom takes as its source.
    /// </summary>
    public interface IReportBusinessItem<T>
    {
        void CopyFrom(T item);

        DBGuid CRDReportDefinition_id { get; set; }

        DBInt Poradi { get; set; }

    }

    public interface IValidatedObject
    {
        void TurnValidationOn();

        void TurnValidationOff();
    }
}
