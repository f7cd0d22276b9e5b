using CYVETO.MileRio;

namespace CYVETO.Prizpusobeni
{
    public partial class CYVETOAplication
    {
        /// <summary>
        /// Informace pro uživatele (např. doba spuštění agendy): nadpis a text v okně s ikonou informace.
        /// </summary>
        public static class InfoWindow
        {
            public static void UserInfo(string nadpis, string text, DBGuid sId)
            {
                MessageBox.Show(text, nadpis, CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Information);
            }
        }
    }
}
