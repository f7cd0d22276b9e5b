/*
 * Routes document-management calls to cDokumentDMSSingle. With AvTrace.OnlyOneProxy set, each
 * method passes its name and an argument array to CallProcedure.Invoke and casts the returned
 * object to string or IObjectDMS to match the direct signature. Otherwise a new cDokumentDMSSingle
 * runs the method in process.
 */
using System.Data.SqlClient;
using CYVETO.MileRio;
using System.Windows;
using CYVETO.CYVETONineRays.Security;
using CYVETO.Sys;


namespace CYVETO.DMS
{
	public class cDokumentDMSSingle_Proxy   
	{
		#region --- STATIC METHODS ---
		#region DownloadBytes

		/// <summary>
		/// urlFrom and serverFileName are both strings, so swapping them in either branch would
		/// compile without error.
		/// </summary>
		public static void DownloadBytes(string urlFrom, string serverFileName)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cDokumentDMSSingle), "DownloadBytes",  new object[]{urlFrom,  serverFileName}, null);
				return;
			}
			else
			{
			#endregion
				cDokumentDMSSingle _obj = new cDokumentDMSSingle();
				_obj.DownloadBytes(urlFrom, serverFileName);
				return;
			}
		}

		#endregion DownloadBytes

		#region SaveDokumentDMSToSQL

		public static string SaveDokumentDMSToSQL(cDokumentDMS dokumentDMS)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (string) CallProcedure.Invoke(typeof(cDokumentDMSSingle), "SaveDokumentDMSToSQL",  new object[]{dokumentDMS}, null);
			}
			else
			{
			#endregion
				cDokumentDMSSingle _obj = new cDokumentDMSSingle();
				return _obj.SaveDokumentDMSToSQL(dokumentDMS);
			}
		}

		#endregion SaveDokumentDMSToSQL

		#region DeleteCDokumentDMSAndClearRelation

		/// <summary>
		/// The cast to the IObjectDMS interface accepts a null result without throwing. The caller
		/// receives whatever object the target hands back, not necessarily the primaryEntity it
		/// passed in.
		/// </summary>
		public static IObjectDMS DeleteCDokumentDMSAndClearRelation(IObjectDMS primaryEntity, cDokumentDMS dokumentDMS)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (IObjectDMS) CallProcedure.Invoke(typeof(cDokumentDMSSingle), "DeleteCDokumentDMSAndClearRelation",  new object[]{primaryEntity,  dokumentDMS}, null);
			}
			else
			{
			#endregion
				cDokumentDMSSingle _obj = new cDokumentDMSSingle();
				return _obj.DeleteCDokumentDMSAndClearRelation(primaryEntity, dokumentDMS);
			}
		}

		#endregion DeleteCDokumentDMSAndClearRelation
		#endregion
	}
}
