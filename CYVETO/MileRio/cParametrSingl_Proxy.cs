using CYVETO.Sys;

namespace CYVETO.MileRio
{
	/// <summary>
	/// Parameter proxy, separate from cParametrySingl_Proxy, taking organisation and module
	/// explicitly.
	/// </summary>
	public class cParametrSingl_Proxy
	{
		/// <summary>
		/// Vrací hodnotu parametru dle zadaných vstupù
		/// </summary>
		/// <param name="organizace">ID organizace</param>
		/// <param name="modul">nastavení modulu</param>
		/// <param name="klic">název klíce</param>
		/// <param name="sId">Session ID</param>
		public static string DejHodnotu(string organizace, string modul, string klic, DBGuid sId)
		{
            // The argument order organizace, modul, klic, sId is not the order
            // cParametrySingl.DejHodnotu uses.
            if (AvTrace.OnlyOneProxy)
                return (string)CallProcedure.Invoke(typeof(cParametrSingl), "DejHodnotu", new object[] { organizace, modul, klic, sId }, null);
            else
            {
                cParametrSingl cls = new cParametrSingl();
                return cls.DejHodnotu(organizace, modul, klic, sId);
            }
		}
	}
}
