using CYVETO.EDS.Base;
using CYVETO.MileRio;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Propsání změn číselníků EDS do dalších databází EDS; volá se ze ServerSave/ServerHardDelete
	/// číselníku uvnitř jeho transakce, takže chyba propsání vrátí i uložení.
	/// </summary>
	public static class EDSCiselnikyUtils
	{
		/// <summary>
		/// Propíše záznam id tabulky sqlObjectName (uložený nebo smazaný) do dalších databází EDS.
		/// </summary>
		public static void PropsatDoDalsichEDSDb(string id, string sqlObjectName, DBGuid sessionId)
		{
			IsDataComunication.GetTable("_ePropsatDoDalsichEDSDb", sessionId,
				new string[,] { { "tabulka", sqlObjectName }, { "id", id } });
		}

		/// <summary>
		/// Nově založenou kapitolu id zapíše do roků kapitol (_eKodyKapitolaRok).
		/// </summary>
		public static void PropsatDoKodyKapitolaRok(string id, DBGuid sessionId)
		{
			IsDataComunication.GetTable("_ePropsatDoKodyKapitolaRok", sessionId,
				new string[,] { { "eKodyKapitola_id", id } });
		}
	}
}
