using CYVETO.MileRio;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník útvarů (cUtvar). SetParamOrganizacniStrukturaStav dává číselníkům nad organizační
    /// strukturou (útvary, střediska, funkční místa) stav struktury, podle kterého se vybírají záznamy:
    /// parametr "organizacniStrukturaStav" se znakem stavu ('A' aktuální, 'S' archivní, ...); None jej odebere.
    /// </summary>
    public class CiselnikUtvar : CiselnikUtvaru
    {
        private const string ParametrOrganizacniStrukturaStav = "organizacniStrukturaStav";

        public static void SetParamOrganizacniStrukturaStav(ICiselnik ciselnik, VyberPodleOrgStrukturaStav stav)
        {
            if (stav == VyberPodleOrgStrukturaStav.None)
                ciselnik.SmazAdditionalParms(ParametrOrganizacniStrukturaStav);
            else
                ciselnik.PridejAdditionalParms(ParametrOrganizacniStrukturaStav, ((char)stav).ToString());
        }

        public static void SetParamOrganizacniStrukturaStav(CYVETO.XAMLControls.Custom.CYVETOCiselnik ciselnik, VyberPodleOrgStrukturaStav stav)
        {
            if (stav == VyberPodleOrgStrukturaStav.None)
                ciselnik.SmazAdditionalParms(ParametrOrganizacniStrukturaStav);
            else
                ciselnik.PridejAdditionalParms(ParametrOrganizacniStrukturaStav, ((char)stav).ToString());
        }
    }
}
