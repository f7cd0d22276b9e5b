/*
 * Loads the "cCiselnikSazbaDph" table through cBaseDataCommunication.VratTabulkuZSQL. Returns the
 * id of the first row whose platnost is "P", in any case, and whose sazba equals the given rate.
 * Returns null when no row matches.
 */
using System;
using System.Data;

namespace CYVETO.MileRio
{
	/// <summary>
	/// Summary description for cSazbaDPHSingl.
	/// </summary>
	[CYVETO.MileRio.Attribute.ServerSideAttribute(CYVETO.MileRio.Attribute.ServerMode.ASP)]//Jediny mozny prostredek pro zavolani metody
	internal class cSazbaDPHSingl :CYVETO.MileRio.cBaseForSingl
	{

		public cSazbaDPHSingl()
		{
		}


		[MethodSinglAttribute]
		public string VratIDSazbyZCisla(decimal sazba, DBGuid sId)
		{
			string uid = null;

			DataTable dataTable = cBaseDataCommunication.VratTabulkuZSQL(null, "cCiselnikSazbaDph", sId);
			foreach (DataRow row in dataTable.Rows)
				if (row["platnost"].ToString().ToUpper() == "P" && Convert.ToDecimal(row["sazba"]) == sazba)
				{
					uid = row["id"].ToString();
					break;
				}
			return uid;
		}

	}
}
