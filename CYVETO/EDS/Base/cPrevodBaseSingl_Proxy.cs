/*
 * Wraps the GetTransporterStatus and ZjistiZamek methods of cPrevodBaseSingl. Each call goes
 * through CallProcedure.Invoke when AvTrace.OnlyOneProxy is set, or otherwise is a direct call on
 * a new instance.
 */
#pragma warning disable 1591

namespace CYVETO.EDS.Base
{

	/// <summary>
	/// cPrevodBaseSingl_Proxy
	/// </summary>
	public class cPrevodBaseSingl_Proxy
	{
		public static CYVETO.EDS.Base.TransporterStatus GetTransporterStatus()
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
			{
				// An empty argument array is passed because the target method takes no parameters.
				return (CYVETO.EDS.Base.TransporterStatus)CYVETO.MileRio.CallProcedure.Invoke(
					typeof(CYVETO.EDS.Base.cPrevodBaseSingl), 
					"GetTransporterStatus",
					new object[]{});
			}
			else
			{
				CYVETO.EDS.Base.cPrevodBaseSingl _CPrevodBase_sngl = new cPrevodBaseSingl();
				return _CPrevodBase_sngl.GetTransporterStatus();
			}
		}
		/// <summary>
		/// The key is passed unchanged, and the result is cast to SemaforResult.
		/// </summary>
		public static CYVETO.Sys.StateServer.SemaforResult ZjistiZamek(CYVETO.Sys.StateServer.SemaforKey key)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
			{
				return (CYVETO.Sys.StateServer.SemaforResult)CYVETO.MileRio.CallProcedure.Invoke(
					typeof(CYVETO.EDS.Base.cPrevodBaseSingl), 
					"ZjistiZamek",
					new object[]{key});
			}
			else
			{
				CYVETO.EDS.Base.cPrevodBaseSingl _CPrevodBase_sngl = new cPrevodBaseSingl();
				return _CPrevodBase_sngl.ZjistiZamek(key);
			}
		}
	}

}
