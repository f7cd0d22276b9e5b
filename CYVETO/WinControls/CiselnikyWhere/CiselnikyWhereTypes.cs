namespace CYVETO.WinControls.CiselnikyWhere {
    
    public delegate void AfterOperatorChangedDelegate(object sender, bool prvniHodnota, bool druhaHodnota);
    
    /// <summary>
    /// Whether the filter builds a grid SQL filter, a report filter or report SQL; the filter form's
    /// where controls also know Normal and Detail (simple or detailed filter), GridView (the condition
    /// in grid syntax) and SQL (the condition as SQL).
    /// </summary>
    public enum FilterRezim {
        ForFilterFilterSQL,
        ForReportFilter,
        ForReportSQL,
        Normal,
        Detail,
        GridView,
        SQL,
    }
}
