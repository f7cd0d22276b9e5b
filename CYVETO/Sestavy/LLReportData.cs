namespace CYVETO.Sestavy
{
    /// <summary>
    /// Další data sestavy, která ShowReport předává oknu sestavy (frmReports) spolu s definicí. Žádný volající
    /// v částech je nevyplňuje (všichni předávají null), proto zatím nemají žádné členy.
    /// </summary>
    public class LLReportData
    {
    }
}
