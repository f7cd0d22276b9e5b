using System.Data;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů harmonogramu.
    /// </summary>
    public class CiselnikKodyHarmonogram : CiselnikEDSFormular
    {
        /// <summary>
        /// Only opakovatelny is typed; the other fallback columns are strings.
        /// </summary>
        public CiselnikKodyHarmonogram()
            : base("_eKodyHarmonogram", "kodRadku", "popisRadku", new DataColumn("opakovatelny", typeof(bool)))
        {
        }
    }
}
