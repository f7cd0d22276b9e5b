namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// cProjektSingle_Proxy: s OnlyOneProxy volá metodu cProjektSingle přes CallProcedure, jinak
    /// ji spustí v procesu na nové instanci.
    /// </summary>
    public class cProjektSingle_Proxy
    {
        public static string MohuZneplatnit(CYVETO.MileRio.DBGuid SessionId, CYVETO.MileRio.DBGuid eProjektID)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return (string)CYVETO.MileRio.CallProcedure.Invoke(
                    typeof(cProjektSingle),
                    "MohuZneplatnit",
                    new object[] { SessionId, eProjektID });
            }
            else
            {
                cProjektSingle _projekt = new cProjektSingle();
                return _projekt.MohuZneplatnit(SessionId, eProjektID);
            }
        }
    }
}
