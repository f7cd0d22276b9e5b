/*
 * Forwards report building to cReturnReportFromServer, through CallProcedure.Invoke when
 * AvTrace.OnlyOneProxy is set or on a new instance otherwise. Both ReturnReportObject overloads
 * take a DefiniceSestavy, a paperSize string and a filter flag and return NH_Object_String_Bool.
 * The second overload also passes a DataSet.
 */
using System.Data;
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.Sys;
using System.Drawing.Printing;
using CYVETO.CYVETONineRays.Security;
using System.ServiceModel;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


namespace CYVETO.Sestavy
{
	public class cReturnReportFromServer_Proxy   
	{
		#region --- STATIC METHODS ---
		#region ReturnReportObject

		/// <summary>
		/// The three values keep declaration order in the array, and the result is cast to
		/// NH_Object_String_Bool.
		/// </summary>
		public static NH_Object_String_Bool ReturnReportObject(DefiniceSestavy definiceSestavy, string paperSize, bool isFilterOnReport)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (NH_Object_String_Bool) CallProcedure.Invoke(typeof(cReturnReportFromServer), "ReturnReportObject",  new object[]{definiceSestavy,  paperSize,  isFilterOnReport}, null);
			}
			else
			{
			#endregion
				cReturnReportFromServer _obj = new cReturnReportFromServer();
				return _obj.ReturnReportObject(definiceSestavy, paperSize, isFilterOnReport);
			}
		}

		#endregion ReturnReportObject

		#region ReturnReportObject

		/// <summary>
		/// Shares its name with the three-argument overload, so on the Invoke path the extra
		/// dataSource element separates the calls. A null dataSource is still sent as a fourth
		/// element.
		/// </summary>
		public static NH_Object_String_Bool ReturnReportObject(DefiniceSestavy definiceSestavy, string paperSize, bool isFilterOnReport, DataSet dataSource)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (NH_Object_String_Bool) CallProcedure.Invoke(typeof(cReturnReportFromServer), "ReturnReportObject",  new object[]{definiceSestavy,  paperSize,  isFilterOnReport,  dataSource}, null);
			}
			else
			{
			#endregion
				cReturnReportFromServer _obj = new cReturnReportFromServer();
				return _obj.ReturnReportObject(definiceSestavy, paperSize, isFilterOnReport, dataSource);
			}
		}

		#endregion ReturnReportObject
		#endregion
	}
}
