/*
 * Forwards message operations to ZpravaInfoSSUtilsSingle: saving a message with its user list,
 * listing, reading unread messages and marking one as read. Each call goes through
 * CallProcedure.Invoke when AvTrace.OnlyOneProxy is set and otherwise runs on a new instance. The
 * identifiers differ in type. GetDataTableProAgendu and UlozZpravy take a DBGuid session id, while
 * the per-message and per-user methods take plain Guid values. UlozZpravy accepts the ZpravaInfoSS
 * type that GetNeprecteneZpravy returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using CYVETO.MileRio;
using CYVETO.Rights;
using CYVETO.Servis;
using CYVETO.Sys;

namespace CYVETO.Servis
{
	public class ZpravaInfoSSUtilsSingle_Proxy   
	{
		#region --- STATIC METHODS ---
		#region GetDataTableProAgendu

		/// <summary>
		/// The DataTable from Invoke is a reference cast, so a null result passes through
		/// unchanged.
		/// </summary>
		public static DataTable GetDataTableProAgendu(DBGuid sId)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (DataTable) CallProcedure.Invoke(typeof(ZpravaInfoSSUtilsSingle), "GetDataTableProAgendu",  new object[]{sId}, null);
			}
			else
			{
			#endregion
				ZpravaInfoSSUtilsSingle _obj = new ZpravaInfoSSUtilsSingle();
				return _obj.GetDataTableProAgendu(sId);
			}
		}

		#endregion GetDataTableProAgendu

		#region UlozZpravy

		/// <summary>
		/// _uzivatele is one List element of the argument array, not expanded into it, and the
		/// returned string is cast from object.
		/// </summary>
		public static string UlozZpravy(DBGuid sId, ZpravaInfoSS _zprava, List<ZpravaInfoUzivatelSS> _uzivatele)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (string) CallProcedure.Invoke(typeof(ZpravaInfoSSUtilsSingle), "UlozZpravy",  new object[]{sId,  _zprava,  _uzivatele}, null);
			}
			else
			{
			#endregion
				ZpravaInfoSSUtilsSingle _obj = new ZpravaInfoSSUtilsSingle();
				return _obj.UlozZpravy(sId, _zprava, _uzivatele);
			}
		}

		#endregion UlozZpravy

		#region GetUzivateleKeZprave

		/// <summary>
		/// This takes a message's Guid, while GetVsechnyZpravyUzivatele takes a user's Guid. Both
		/// are plain Guid, so passing the wrong one compiles without error.
		/// </summary>
		public static DataTable GetUzivateleKeZprave(Guid _zpravaInfoSS_ID)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (DataTable) CallProcedure.Invoke(typeof(ZpravaInfoSSUtilsSingle), "GetUzivateleKeZprave",  new object[]{_zpravaInfoSS_ID},null);
			}
			else
			{
			#endregion
				ZpravaInfoSSUtilsSingle _obj = new ZpravaInfoSSUtilsSingle();
				return _obj.GetUzivateleKeZprave(_zpravaInfoSS_ID);
			}
		}

		#endregion GetUzivateleKeZprave

		#region GetVsechnyZpravyUzivatele

		public static DataTable GetVsechnyZpravyUzivatele(Guid _cUzivatel_id)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (DataTable) CallProcedure.Invoke(typeof(ZpravaInfoSSUtilsSingle), "GetVsechnyZpravyUzivatele",  new object[]{_cUzivatel_id},null);
			}
			else
			{
			#endregion
				ZpravaInfoSSUtilsSingle _obj = new ZpravaInfoSSUtilsSingle();
				return _obj.GetVsechnyZpravyUzivatele(_cUzivatel_id);
			}
		}

		#endregion GetVsechnyZpravyUzivatele

		#region GetNeprecteneZpravy

		/// <summary>
		/// Returns typed ZpravaInfoSS objects instead of a DataTable, unlike the two listing
		/// methods above.
		/// </summary>
		public static List<ZpravaInfoSS> GetNeprecteneZpravy(Guid _cUzivatel_id)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (List<ZpravaInfoSS>) CallProcedure.Invoke(typeof(ZpravaInfoSSUtilsSingle), "GetNeprecteneZpravy",  new object[]{_cUzivatel_id},null);
			}
			else
			{
			#endregion
				ZpravaInfoSSUtilsSingle _obj = new ZpravaInfoSSUtilsSingle();
				return _obj.GetNeprecteneZpravy(_cUzivatel_id);
			}
		}

		#endregion GetNeprecteneZpravy

		#region OznacZpravuZaPrectenou

		/// <summary>
		/// _ZpravaInfoUzivatelSS_ID is a different id from the _zpravaInfoSS_ID of
		/// GetUzivateleKeZprave, but both are Guid, so the compiler cannot tell them apart.
		/// </summary>
		public static void OznacZpravuZaPrectenou(Guid _ZpravaInfoUzivatelSS_ID)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(ZpravaInfoSSUtilsSingle), "OznacZpravuZaPrectenou",  new object[]{_ZpravaInfoUzivatelSS_ID}, null);
				return;
			}
			else
			{
			#endregion
				ZpravaInfoSSUtilsSingle _obj = new ZpravaInfoSSUtilsSingle();
				_obj.OznacZpravuZaPrectenou(_ZpravaInfoUzivatelSS_ID);
				return;
			}
		}

		#endregion OznacZpravuZaPrectenou
		#endregion
	}
}
