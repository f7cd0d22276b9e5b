/*
 * Makes the sector-classification picker send uroven=5 in AdditionalParms, creating the table
 * first if the base left none.
 */
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.MileRio;

namespace CYVETO.SpolCiselniky.EDS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyOdvetvoveTrideniWPF_5U")]
    public class CiselnikKodyOdvetvoveTrideniWPF_5U : CiselnikKodyOdvetvoveTrideniWPF
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();
            if (AdditionalParms == null)
                AdditionalParms = new System.Collections.Hashtable();
            // Hashtable.Add throws if the key already exists, so this expects AdjustControls to
            // run once per instance.
            AdditionalParms.Add("uroven", 5);
        }
    }
}
