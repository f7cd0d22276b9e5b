/*
 * Makes the state-function picker send urovenHierarchie=2 in AdditionalParms, creating the table
 * first if the base left none.
 */
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.MileRio;

namespace CYVETO.SpolCiselniky.EDS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyFunkceStatuWPF_2U")]
    public class CiselnikKodyFunkceStatuWPF_2U : CiselnikKodyFunkceStatuWPF
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();
            if (AdditionalParms == null)
                AdditionalParms = new System.Collections.Hashtable();
            // Hashtable.Add throws if the key already exists, so this expects AdjustControls to
            // run once per instance.
            AdditionalParms.Add("urovenHierarchie", 2);
        }
    }
}
