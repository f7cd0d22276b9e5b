using System.Collections.Generic;
using CYVETO.MileRio.Interfaces.Reports;

namespace CYVETO.MileRio.RD
{

/// <summary>
/// Zajistuje rozhrani pro transformaci bussiness objektu cProc na objektu prace ve sestavach
/// </summary>
    public interface IProcObjectBusiness
    {
        /// <summary>
        /// cProc_SQLNazev
        /// </summary>
        string SqlName { get; set; }

        /// <summary>
        /// cRDJoinTable_Property
        /// </summary>
        string SourceTableName { get; set; }

        /// <summary>
        /// cRDJoinTable_TableAlias
        /// </summary>
        string SourceTableAlias { get; set; }

        /// <summary>
        /// cRDJoinTable_Id => colecce cRDJoinTable
        /// </summary>
        IList<IJoinObjectBusiness> JoinedTables { get; set; }

        /// <summary>
        /// A separate list from ColumnsToSelect; both hold IRDDataSourceColumn, so one column type
        /// can appear in either.
        /// </summary>
        IList<IRDDataSourceColumn> CustomSelectColumns { get; set; }

        /// <summary>
        /// cRDDatovyZdroj_Id => colecce cRDColumnDefinition
        /// </summary>        
        IList<IRDDataSourceColumn> ColumnsToSelect { get; set; }

        /// <summary>
        /// cProc_WhereCondition
        /// </summary>
        string WhereCondition { get; set; }
    }
}
