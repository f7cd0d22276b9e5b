namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// cRidiciDokumentaceSingl_Proxy: s OnlyOneProxy volá metodu cRidiciDokumentaceSingl přes
    /// CallProcedure, jinak ji spustí v procesu na nové instanci.
    /// </summary>
    public class cRidiciDokumentaceSingl_Proxy
    {
        public static void OpravDatumSchvaleni(cRidiciDokumentace _cRidiciDokumentace, cProjekt _cProjekt)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CYVETO.MileRio.CallProcedure.Invoke(
                    typeof(cRidiciDokumentaceSingl),
                    "OpravDatumSchvaleni",
                    new object[] { _cRidiciDokumentace, _cProjekt });
            }
            else
            {
                cRidiciDokumentaceSingl _rd = new cRidiciDokumentaceSingl();
                _rd.OpravDatumSchvaleni(_cRidiciDokumentace, _cProjekt);
            }
        }
    }
}
