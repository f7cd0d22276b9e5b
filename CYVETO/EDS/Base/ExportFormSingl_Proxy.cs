/*
 * Forwards GetSFXForm to ExportFormSingl. When AvTrace.OnlyOneProxy is set, the call goes through
 * CallProcedure.Invoke by type and method name, and otherwise it is a direct call on a new
 * instance.
 */
#pragma warning disable 1591

namespace CYVETO.EDS.Base
{

	/// <summary>
	/// ExportFormSingl_Proxy
	/// </summary>
	public class ExportFormSingl_Proxy
	{
		public static byte[] GetSFXForm(string dataFileName, byte[] dataFile, CYVETO.EDS.Base.ProjektType projektType)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
			{
				return (byte[])CYVETO.MileRio.CallProcedure.Invoke(
					typeof(CYVETO.EDS.Base.ExportFormSingl), 
					"GetSFXForm",
					new object[]{dataFileName, dataFile, projektType});
			}
			else
			{
				CYVETO.EDS.Base.ExportFormSingl _ExportForm_sngl = new ExportFormSingl();
				return _ExportForm_sngl.GetSFXForm(dataFileName, dataFile, projektType);
			}
		}
	}

}
