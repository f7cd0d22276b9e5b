namespace CYVETO.WinControls.CiselnikyWhere {
    
    public delegate void AfterOperatorChangedDelegate(object sender, bool prvniHodnota, bool druhaHodnota);
    
    /// <summary>
    /// Whether the filter builds a grid SQL filter, a report filter or report SQL.
    /// </summary>
    public enum FilterRezim {
        ForFilterFilterSQL,
        ForReportFilter,
        ForReportSQL,
    }
}
