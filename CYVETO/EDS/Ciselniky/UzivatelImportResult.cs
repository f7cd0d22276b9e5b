using System;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Výsledek cUzivatelPrenosSingl.Import: kolik uživatelů bylo z XML uloženo.
	/// </summary>
	[Serializable]
	public class UzivatelImportResult
	{
		public int Pocet;
	}
}
