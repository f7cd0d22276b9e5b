using System.Data;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Číselník typů projektu s vazbou na předchozí typ.
    /// </summary>
    public class CiselnikKodyTypyProjektuVazba : CiselnikEDSFormular
    {
        public CiselnikKodyTypyProjektuVazba()
            : base("_eKodyTypuProjektuVazba", "kodTypProjektu", "popis", new DataColumn("eKodyTypuProjektu_ID_pred"), new DataColumn("uzivatelsky", typeof(int)))
        {
        }
    }
}
