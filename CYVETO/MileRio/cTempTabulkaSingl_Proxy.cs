/*
 * Forwards NaplnTempTabulku to cTempTabulkaSingl, either through CallProcedure.Invoke when
 * AvTrace.OnlyOneProxy is set or on a new instance.
 */
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.Sys;
using CYVETO.CYVETONineRays.Security;

namespace CYVETO.MileRio
{
    [SecuritySupport("ano", false)]
	public class cTempTabulkaSingl_Proxy   
	{
		#region --- STATIC METHODS ---
		#region NaplnTempTabulku

		/// <summary>
		/// Six values reach the target in declaration order, with sData as a single array element.
		/// The two bools sit at positions 4 and 6, so misplacing one still compiles.
		/// </summary>
		public static void NaplnTempTabulku(DBGuid sId, string[] sData, string sField, bool vymazatPredNaplnenim, string znacka, bool vymazatJenZnacku)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cTempTabulkaSingl), "NaplnTempTabulku",  new object[]{sId,  sData,  sField,  vymazatPredNaplnenim,  znacka,  vymazatJenZnacku}, null);
				return;
			}
			else
			{
			#endregion
				cTempTabulkaSingl _obj = new cTempTabulkaSingl();
				_obj.NaplnTempTabulku(sId, sData, sField, vymazatPredNaplnenim, znacka, vymazatJenZnacku);
				return;
			}
		}

		#endregion NaplnTempTabulku
		#endregion
	}
}
