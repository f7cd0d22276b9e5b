using System;
using System.Windows.Forms;
using CYVETO.MileRio;
using System.Data;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Třída pro práci s převodními tabulkami
    /// </summary>
    [Serializable]
    public class cPrevodniTabulka
    {
        /// <summary>
        /// Metoda pro získávání dlouhého názvu zkrácených hodnot v převodní tabulce
        /// </summary>
        /// <param name="objekt">objekt</param>
        /// <param name="polozka">položka</param>
        /// <param name="hodnota">hodnota, ke které hledáme název nahrazující zkratku</param>
        /// <param name="sID">SID</param>
        public static string VratDlouhyNazev(string objekt, string polozka, string hodnota, DBGuid sID)
        {
            // Stays empty when no row matches, so callers cannot tell a missing abbreviation from
            // an empty name.
            string nazev = "";
            CYVETODataCommunication.CYVETODataProviderParameters parametry = new CYVETODataCommunication.CYVETODataProviderParameters();
            parametry.Add("objekt", objekt);
            parametry.Add("polozka", polozka);
            // The stored query is filtered by object and item only; the value is matched here in
            // memory.
            DataTable databula = CYVETODataCommunication.GetDataTableFromDataStore("cPrevodniTabulkaZkratky", sID, null, null, parametry, null);
            if (databula.Rows.Count > 0)
            {
                foreach (DataRow row in databula.Rows)
                {
                    // Ordinal, case-sensitive comparison; with duplicate abbreviations the last
                    // matching row wins because the loop does not break.
                    if (hodnota == row["zkratka"].ToString())
                        nazev = row["nazev"].ToString();
                }
            }           
            return nazev;
        }
    }
}
