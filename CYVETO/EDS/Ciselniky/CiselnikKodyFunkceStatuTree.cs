using System.Data;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů funkce státu (úroveň výdaje), stromový výběr.
    /// </summary>
    public class CiselnikKodyFunkceStatuTree : CiselnikEDSFormular
    {
        public CiselnikKodyFunkceStatuTree()
            : base("_eKodyFunkceStatu", "kod", "popis", new DataColumn("kodOkruh"), new DataColumn("popisOkruh"))
        {
        }
    }
}
