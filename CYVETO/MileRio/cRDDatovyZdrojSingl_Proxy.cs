/*
 * Passes a cRDDatovyZdroj to cRDDatovyZdrojSingl.NactiDataZRDDatovyZdroj and returns the resulting
 * DataSet. The route is CallProcedure.Invoke by name or a new instance, chosen per call from
 * AvTrace.OnlyOneProxy.
 */
using CYVETO.Sys;
using CYVETO.MileRio.RD;
using System.Data;


namespace CYVETO.MileRio
{
    public class cRDDatovyZdrojSingl_Proxy
    {
        #region Static 

        public static DataSet NactiDataZRDDatovyZdroj(cRDDatovyZdroj _zdroj)
        {
            if (AvTrace.OnlyOneProxy)
            {
                return (DataSet)CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "NactiDataZRDDatovyZdroj", new object[] { _zdroj });
            }
            else
            {
                cRDDatovyZdrojSingl Wrk = new cRDDatovyZdrojSingl();
                return Wrk.NactiDataZRDDatovyZdroj(_zdroj);
            }
        }

        #endregion
    }
}
