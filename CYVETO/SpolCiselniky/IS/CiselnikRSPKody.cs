/*
 * Gives the budget-type, purpose-mark and territorial-unit pickers their MDA names; each class
 * adds only the attribute and an empty public constructor to its Gen base, so all behaviour comes
 * from there.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IS
{
    /// <summary>
    /// Číselník druhů rozpočtu.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyDruhRozpoctu")]
    public class CiselnikRSPKodyDruhRozpoctu : CiselnikRSPKodyDruhRozpoctuGen
    {
        /// <summary>
        /// Only the base parameterless constructor runs; none of these classes exposes the
        /// three-argument base constructors.
        /// </summary>
        public CiselnikRSPKodyDruhRozpoctu()
        {
        }
    }

    /// <summary>
    /// Číselník účelových znaků.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyUcelovyZnak")]
    public class CiselnikRSPKodyUcelovyZnak : CiselnikRSPKodyUcelovyZnakGen
    {
        public CiselnikRSPKodyUcelovyZnak()
        {
        }
    }

    /// <summary>
    /// Číselník územních jednotek.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRSPKodyUzemniJednotka")]
    public class CiselnikRSPKodyUzemniJednotka : CiselnikRSPKodyUzemniJednotkaGen
    {
        public CiselnikRSPKodyUzemniJednotka()
        {
        }
    }
}
