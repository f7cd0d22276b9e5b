namespace CYVETO.Prizpusobeni
{
    public partial class CYVETOAplication
    {
        /// <summary>
        /// Čekací okno rozhraní; ve WinForms je to CYVETO.WinControls.Custom.CekaciOkno.
        /// NahodOkno vrátí identifikátor okna, kterým se okno ShodOkno zase zavře.
        /// </summary>
        public static class CekaciOkno
        {
            public static string NahodOkno(string text)
            {
                return CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(text);
            }

            public static void ShodOkno(string guid)
            {
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(guid);
            }
        }
    }
}
