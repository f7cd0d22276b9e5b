/*
 * Forwards four calls to cUcetniRokSingl. AvTrace.OnlyOneProxy decides between
 * CallProcedure.Invoke, with the method name and a packed argument array, and a direct call on a
 * new cUcetniRokSingl.
 */
using System.Data;
using CYVETO.Sys;

namespace CYVETO.MileRio
{
	public class cUcetniRokSingl_Proxy
	{
		//REMOTINGPROXY BEGIN
		public static string KopirovatAgendu(string novyRok, bool kopirovatUcetniOsnovu, System.Data.DataTable tabulkaSAkcema, string ciselnikUcetniRokKey, string cUzivatel_id, string poznamka, DBGuid sId)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (string)CallProcedure.Invoke(typeof(cUcetniRokSingl), "KopirovatAgendu", new object[] { novyRok, kopirovatUcetniOsnovu, tabulkaSAkcema, ciselnikUcetniRokKey, cUzivatel_id, poznamka, sId }, null);
			}
			else
			{
				cUcetniRokSingl obj = new cUcetniRokSingl();
				return obj.KopirovatAgendu(novyRok, kopirovatUcetniOsnovu, tabulkaSAkcema, ciselnikUcetniRokKey, cUzivatel_id, poznamka, sId);	
			}

		}

		public static void PrepnoutNa(DBGuid cUcetniRok_id_new, DBGuid sessionId)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				CallProcedure.Invoke(typeof(cUcetniRokSingl), "PrepnoutNa", new object[] { cUcetniRok_id_new, sessionId }, null);
			}
			else
			{
				cUcetniRokSingl obj = new cUcetniRokSingl();
				obj.PrepnoutNa(cUcetniRok_id_new, sessionId);	
			}

		}

		/// <summary>
		/// ulozitRok is boxed as a bool after rok. The cUcetniRok returned is whatever the chosen
		/// branch yields, with no copy made in this proxy.
		/// </summary>
		public static cUcetniRok SchvalitUzaverku(cUcetniRok rok, bool ulozitRok)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (cUcetniRok)CallProcedure.Invoke(typeof(cUcetniRokSingl), "SchvalitUzaverku", new object[] { rok, ulozitRok }, null);
			}
			else
			{
				cUcetniRokSingl obj = new cUcetniRokSingl();
				return obj.SchvalitUzaverku(rok, ulozitRok);	
			}

		}

		public static cUcetniRok VratAktualniUcetniRok(DBGuid sId)
		{	
			if (AvTrace.OnlyOneProxy)
			{
				return (cUcetniRok)CallProcedure.Invoke(typeof(cUcetniRokSingl), "VratAktualniUcetniRok", new object[] { sId }, null);
			}
			else
			{
				cUcetniRokSingl obj = new cUcetniRokSingl();
				return obj.VratAktualniUcetniRok(sId);	
			}

		}

	}
}
