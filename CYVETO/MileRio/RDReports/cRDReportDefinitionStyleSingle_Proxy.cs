/*
 * Forwards saving a report style with its sections to cRDReportDefinitionStyleSingle, through
 * CallProcedure.Invoke when AvTrace.OnlyOneProxy is set and through a new instance otherwise.
 */
using System.Collections.Generic;
using CYVETO.MileRio.RD;
using CYVETO.MileRio.RDReports;

namespace CYVETO.MileRio.RDReports
{
	public class cRDReportDefinitionStyleSingle_Proxy
	{
		public static string SaveStyle(cRDReportDefinitionStyle _cRDReportDefinitionStyle, List<cRDReportDefinitionStyleSection> _cRDReportDefinitionStyleSection)
		{
			if (CYVETO.Sys.AvTrace.OnlyOneProxy)
				return (string)CallProcedure.Invoke(typeof(cRDReportDefinitionStyleSingle), "SaveStyle", new object[] { _cRDReportDefinitionStyle, _cRDReportDefinitionStyleSection }, null);
			else
			{
				var stylesSingl = new cRDReportDefinitionStyleSingle();
				return stylesSingl.SaveStyle(_cRDReportDefinitionStyle, _cRDReportDefinitionStyleSection);
			}
		}
	}
}
