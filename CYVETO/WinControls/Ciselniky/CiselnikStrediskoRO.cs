namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník středisek modulu RO, jen střediska relevantní pro RO.
    /// </summary>
    public class CiselnikStrediskoRO : CiselnikStredisko
    {
        public CiselnikStrediskoRO() : base(true)
        {
        }
    }
}
