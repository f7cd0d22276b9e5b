namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Přizpůsobení WinForms aplikace: ViditelnePrvkyBase s WinForms seznamem spuštěných agend.
    /// Aplikace (EDS, SMVS) z něj dědí a mění ikonu, texty a postfix registrů.
    /// </summary>
    public class ViditelnePrvky : ViditelnePrvkyBase
    {
        public ViditelnePrvky()
        {
        }

        public ViditelnePrvky(bool lightMode)
            : base(lightMode)
        {
        }

        /// <summary>
        /// Seznam spuštěných agend hlavního okna; formulář (EDS/SMVS) jej jen skrývá, proto nikdy null.
        /// </summary>
        public override ISeznamSpustenychAgend VratSeznamSpustenychAgend()
        {
            return new CYVETO.EDS.Base.SeznamSpustenychAgendLight();
        }
    }
}
