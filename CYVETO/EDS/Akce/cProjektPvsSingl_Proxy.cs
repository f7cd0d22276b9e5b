namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// cProjektPvsSingl_Proxy: s OnlyOneProxy volá metodu cProjektPvsSingl přes CallProcedure,
    /// jinak ji spustí v procesu na nové instanci.
    /// </summary>
    public class cProjektPvsSingl_Proxy
    {
        public static void SaveAll(cProjektPvs projektPvs, IK_Bilance ikBilance)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                CYVETO.MileRio.CallProcedure.Invoke(
                    typeof(cProjektPvsSingl),
                    "SaveAll",
                    new object[] { projektPvs, ikBilance });
            }
            else
            {
                cProjektPvsSingl _pvs = new cProjektPvsSingl();
                _pvs.SaveAll(projektPvs, ikBilance);
            }
        }
    }
}
