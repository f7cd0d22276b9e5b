/*
 * Forwards DBF reading and writing calls to DBF_worker. When AvTrace.OnlyOneProxy is set, it uses
 * CallProcedure.Invoke by name; otherwise it calls a new DBF_worker directly.
 */
using System.Collections.Generic;
using System.Data;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	public class DBF_worker_Proxy
	{
		//REMOTINGPROXY BEGIN
		public static System.Data.DataTable VratTabulkuZDBF(string _fileName, bool vzitKodovaniZHlavicky, System.Text.Encoding _kodovani, bool nacistISmazaneZaznamy)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				// The four arguments, including the Encoding object, go into the array in
				// signature order. A null result stays null, but a result of any type other than
				// DataTable throws InvalidCastException at this cast.
				return (System.Data.DataTable)CallProcedure.Invoke(typeof(DBF_worker), "VratTabulkuZDBF", new object[] { _fileName, vzitKodovaniZHlavicky, _kodovani, nacistISmazaneZaznamy }, null);
			}
			else
			{
				DBF_worker obj = new DBF_worker();
				return obj.VratTabulkuZDBF(_fileName, vzitKodovaniZHlavicky, _kodovani, nacistISmazaneZaznamy);	
			}

		}

		public static void VytvorSoubor(System.Data.DataTable _dt_import, string _nazev, string _adresar, System.Collections.Generic.List<FieldDescription> _list_FieldDescription, System.Text.Encoding _kodovani)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(DBF_worker), "VytvorSoubor", new object[] { _dt_import, _nazev, _adresar, _list_FieldDescription, _kodovani }, null);
			}
			else
			{
				DBF_worker obj = new DBF_worker();
				obj.VytvorSoubor(_dt_import, _nazev, _adresar, _list_FieldDescription, _kodovani);	
			}

		}

	}
}
