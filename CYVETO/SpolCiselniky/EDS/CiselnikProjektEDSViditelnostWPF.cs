/*
 * Variant of the EDS project picker that, during construction, puts nenastavovatViditelnost=true
 * into AdditionalParms.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.MileRio;

namespace CYVETO.SpolCiselniky.EDS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikProjektEDSViditelnostWPF")]
    public class CiselnikProjektEDSViditelnostWPF : CiselnikProjektEDSWPF
    {
        public CiselnikProjektEDSViditelnostWPF()
        {
            // přidá se nastavení speciální
            AdditionalParms = AdditionalParms ?? new System.Collections.Hashtable();            
            // The key check keeps any value already present and avoids the duplicate-key exception
            // from Hashtable.Add.
            if (!AdditionalParms.ContainsKey("nenastavovatViditelnost")) AdditionalParms.Add("nenastavovatViditelnost", true);
        }
    }
}
