using System.Data;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník kódů činnosti (výkonová struktura).
    /// </summary>
    public class CiselnikKodyCinnost : CiselnikEDSFormular
    {
        public CiselnikKodyCinnost()
            : base("_eKodyCinnost", "kod", "popis", new DataColumn("platnost"), new DataColumn("eKodyKapitola_id"))
        {
        }
    }
}
