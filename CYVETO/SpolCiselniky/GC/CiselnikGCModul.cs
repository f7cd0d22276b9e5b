using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.GC
{
    /// <summary>
    /// Moduly aplikace (cModul), např. pro viditelnost sloupce RD datového zdroje.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikGCModul")]
    public class CiselnikGCModul : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kodModulu";
            AddPopupColumn("kodModulu", "Kód modulu", 80);
            IDProCache = "cModul";
            Init("cModul");
        }
    }
}
