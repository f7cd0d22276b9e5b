/*
 * Lookup field over the cUtvar object, configured only outside the designer. Rows are keyed by id,
 * the field shows kodUtvaru with nazevUtvaru as detail, and the popup lists both. Init runs last,
 * after the cache key and columns are set.
 */
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník útvarů (objekt cUtvar: kodUtvaru, nazevUtvaru), jako CiselnikStredisko nad cStredisko.
    /// </summary>
    public class CiselnikUtvaru : AvCiselnik
    {
        public CiselnikUtvaru()
        {
            if (NotDesignMode)
            {
                KeyField = "id";
                DisplayField = "kodUtvaru";
                DetailField = "nazevUtvaru";
                IDProCache = "cUtvar";
                AddPopupColumn("kodUtvaru", "Kód útvaru", 120);
                AddPopupColumn("nazevUtvaru", "Název útvaru", 250);
                Init("cUtvar");
            }
        }
    }
}
