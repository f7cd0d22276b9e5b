/*
 * Forwards report-definition calls to cDefiniceSestavySingl, by name through CallProcedure.Invoke
 * when AvTrace.OnlyOneProxy is set and on a new instance otherwise. The VratDefiniciSestavyZID
 * overloads produce a DefiniceSestavy from an id. The Load methods take a DefiniceSestavy and
 * return one, and VratObjektIDoplnSestavu turns a definition into an IDoplnSestavu. A definition
 * returned by one call can therefore be passed into the next.
 */
using System.Data.SqlClient;
using CYVETO.MileRio;
using CYVETO.Sys;

namespace CYVETO.Sestavy
{
	public class cDefiniceSestavySingl_Proxy   
	{
		#region --- STATIC METHODS ---
		#region VratDefiniciSestavyZID

		/// <summary>
		/// id and sId go into the array in that order; the DefiniceSestavy is cast from the object
		/// Invoke returns.
		/// </summary>
		public static DefiniceSestavy VratDefiniciSestavyZID(string id, DBGuid sId)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (DefiniceSestavy) CallProcedure.Invoke(typeof(cDefiniceSestavySingl), "VratDefiniciSestavyZID",  new object[]{id,  sId}, null);
			}
			else
			{
			#endregion
				cDefiniceSestavySingl _obj = new cDefiniceSestavySingl();
				return _obj.VratDefiniciSestavyZID(id, sId);
			}
		}

		#endregion VratDefiniciSestavyZID

		#region VratDefiniciSestavyZID

		/// <summary>
		/// Shares its name with the two-argument overload, so on the Invoke path only the
		/// four-element array separates the two calls.
		/// </summary>
		public static DefiniceSestavy VratDefiniciSestavyZID(string id, DBGuid sId, DBGuid user_id, string machineName)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (DefiniceSestavy) CallProcedure.Invoke(typeof(cDefiniceSestavySingl), "VratDefiniciSestavyZID",  new object[]{id,  sId,  user_id,  machineName}, null);
			}
			else
			{
			#endregion
				cDefiniceSestavySingl _obj = new cDefiniceSestavySingl();
				return _obj.VratDefiniciSestavyZID(id, sId, user_id, machineName);
			}
		}

		#endregion VratDefiniciSestavyZID

		#region LoadDefiniciSestavyZIDProc

		/// <summary>
		/// LoadDefiniciSestavyZIDProc and LoadDefiniciSestavyZID differ only in the string they
		/// take, IDProc or id. Both are strings, so calling the wrong one still compiles.
		/// </summary>
		public static DefiniceSestavy LoadDefiniciSestavyZIDProc(DefiniceSestavy definice, string IDProc)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (DefiniceSestavy) CallProcedure.Invoke(typeof(cDefiniceSestavySingl), "LoadDefiniciSestavyZIDProc",  new object[]{definice,  IDProc},null);
			}
			else
			{
			#endregion
				cDefiniceSestavySingl _obj = new cDefiniceSestavySingl();
				return _obj.LoadDefiniciSestavyZIDProc(definice, IDProc);
			}
		}

		#endregion LoadDefiniciSestavyZIDProc

		#region LoadDefiniciSestavyZID

		/// <summary>
		/// Returns a DefiniceSestavy rather than void, so the caller receives the target's result
		/// object.
		/// </summary>
		public static DefiniceSestavy LoadDefiniciSestavyZID(DefiniceSestavy definice, string id)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (DefiniceSestavy) CallProcedure.Invoke(typeof(cDefiniceSestavySingl), "LoadDefiniciSestavyZID",  new object[]{definice,  id},null);
			}
			else
			{
			#endregion
				cDefiniceSestavySingl _obj = new cDefiniceSestavySingl();
				return _obj.LoadDefiniciSestavyZID(definice, id);
			}
		}

		#endregion LoadDefiniciSestavyZID

		#region VratObjektIDoplnSestavu

		/// <summary>
		/// The cast to the IDoplnSestavu interface lets a null result from Invoke pass through as
		/// null.
		/// </summary>
		public static IDoplnSestavu VratObjektIDoplnSestavu(DefiniceSestavy definice)
		{
			#region --- LOW LEVEL TRACE ---
			if (AvTrace.OnlyOneProxy)
			{
				return (IDoplnSestavu) CallProcedure.Invoke(typeof(cDefiniceSestavySingl), "VratObjektIDoplnSestavu", new object[] { definice }, null);
			}
			else
			{
			#endregion
				cDefiniceSestavySingl _obj = new cDefiniceSestavySingl();
				return _obj.VratObjektIDoplnSestavu(definice);
			}
		}

		#endregion VratObjektIDoplnSestavu
		#endregion
	}
}
