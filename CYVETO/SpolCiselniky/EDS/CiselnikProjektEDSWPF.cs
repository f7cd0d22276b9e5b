using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.EDS
{
    /// <summary>
    /// Projects (actions) by their EDS number.
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikProjektEDSWPF")]
    public class CiselnikProjektEDSWPF : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "cisloEDS";
            AddPopupColumn("cisloEDS", "Číslo EDS", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "Název", 300);
            IDProCache = "isp_eProjekt";
            Init("_eProjekt");
        }

        /// <summary>
        /// Leaves out the projects of the EA8 kind; handed to the data store as the parameter "nebratEA8".
        /// </summary>
        public bool NebratEA8
        {
            get { return GetAdditionalParmsValue_DBBool("nebratEA8").IsTrue; }
            set { SetAdditionalParmsValue_DBBool("nebratEA8", value); }
        }
    }
}
