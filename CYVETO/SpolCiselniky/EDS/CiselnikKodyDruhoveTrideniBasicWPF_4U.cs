using System.Windows;

using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Item classification codes limited to a single year by a Where on HL.rok.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyDruhoveTrideniBasicWPF")]
    public class CiselnikKodyDruhoveTrideniBasicWPF : CiselnikKodyDruhoveTrideniBasicWPFGen
    {
        protected override void AdjustControls()
        {
            base.AdjustControls();
            // The year is set only at run time, so the designer does not build a data query.
            if (SharedFramework.NotDesignMode)
            {
                // Sets a fixed year of 2009, which overwrites Where; a Rok set afterwards replaces
                // it.
                Rok = 2009;
            }
        }

        /// <summary>
        /// Id roku. Nastavuje se při vstupu do kódu a nemělo by se s nim dále hýbat.
        /// </summary>
        public int Rok
        {
            set
            {
                // Setting the year replaces the whole Where clause, discarding any earlier
                // condition.
                Where = " HL.rok = " + value;
            }
        }
    }

    /// <summary>
    /// Level 4 variant. It keeps the year condition from the parent and adds uroven=4 to the row
    /// filter.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKodyDruhoveTrideniBasicWPF_4U")]
    public class CiselnikKodyDruhoveTrideniBasicWPF_4U : CiselnikKodyDruhoveTrideniBasicWPF
    {
        /// <summary>
        /// Vrací se filtr do select na záznamy
        /// </summary>
        /// <returns></returns>
        public override string VratRowFilter()
        {
            // Example: with a base filter of "a=1" the result is "a=1 and  uroven=4 "; with an
            // empty base it is " uroven=4 ".
            string filtrDat = base.VratRowFilter();
            if (!string.IsNullOrEmpty(filtrDat))
                filtrDat += " and ";
            filtrDat += " uroven=4 ";
            return filtrDat;
        }

    }
}
