/*
 * Declares a contract for one table joined into a data source query. It holds the SQL name, join
 * property, condition and type, descriptions, the table alias and position, the columns it
 * contributes, and the owning data source id.
 */
using System;
using System.Collections.Generic;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.CYVETODiagramFramework.Primitives;

namespace CYVETO.MileRio.RD
{
    public interface IJoinObjectBusiness
    {
        /// <summary>
        /// UID diagramu
        /// </summary>
        Guid UID { get; set; }

        string SqlName { get; set; }

        string JoinProperty { get; set; }

        string JoinCondition { get; set; }

        DiagramJoinTypeEnum JoinType { get; set; }

        string Description { get; set; }

        string FullDescription { get; set; }

        string InternalDescription { get; set; }

        string TableName { get; set; }

        /// <summary>
        /// Pořadí tabulek v JOINu
        /// </summary>
        int Order { get; set; }

        /// <summary>
        /// Alias tabulky v JOINu
        /// </summary>
        string TableAlias { get; set; }

        /// <summary>
        /// These are the data source columns that this joined table contributes to the select list.
        /// </summary>
        IList<IRDDataSourceColumn> ColumnsToSelect { get; set; }

        Guid CRDDatovyZdrojId { get; set; }
    }
}
