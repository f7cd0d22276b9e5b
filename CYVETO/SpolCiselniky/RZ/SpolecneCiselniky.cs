namespace CYVETO.SpolCiselniky.RZ
{
    public class CiselnikFunkcniMistoGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        public CiselnikFunkcniMistoGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }
        public CiselnikFunkcniMistoGen() : base() { }
        /// <summary>
        /// Sets up the lookup with rows keyed by id and shown by employee, plus four popup columns
        /// each 80 wide; Init gets the data source name last, after every field and column is set.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "zamestnanec";
            AddPopupColumn("zamestnanec", "Zaměstnanec", 80);
            DetailField = "kodMista";
            AddPopupColumn("kodMista", "Funkční místo", 80);
            AddPopupColumn("osobniCislo", "Číslo zaměstnance", 80);
            AddPopupColumn("nazevMista", "Název",80);
            IDProCache = "cFunkcniMisto"; // pro cachovani se musi impliciovat
            Init("cFunkcniMistoZamestnanec");
        }
    }
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikFunkcniMisto")]
    public class CiselnikFunkcniMisto : CiselnikFunkcniMistoGen
    {

        private CYVETO.MileRio.VyberPodleOrgStrukturaStav organizacniStrukturaStav;

        public CiselnikFunkcniMisto() : base()
        {
            // Goes through the property rather than the field so the setter passes the state on to
            // CiselnikUtvar; if Nejvyssi equals the enum's default value, the change check skips
            // that call.
            OrganizacniStrukturaStav = CYVETO.MileRio.VyberPodleOrgStrukturaStav.Nejvyssi;
            // Loads rows by organisational structure selection.
            ZpusobNacteni = XAMLControls.Custom.CYVETOCiselnik.ZpusobNacteniEnum.VyberPodleOrgStruktury;
        }

        protected override void InitializeFromMDA()
        {
            // Base setup runs first, so the two assignments below replace its display and detail
            // fields and keep its key and popup columns; display becomes kodMista instead of
            // zamestnanec.
            base.InitializeFromMDA();
            DisplayField = "kodMista";
            DetailField = "nazevMista";
        }

        public CYVETO.MileRio.VyberPodleOrgStrukturaStav OrganizacniStrukturaStav
        {
            get { return organizacniStrukturaStav; }
            set
            {
                // Only a real change is passed on, so assigning the same state again makes no call
                // to SetParamOrganizacniStrukturaStav.
                if (organizacniStrukturaStav!=value)
                {
                    organizacniStrukturaStav = value;
                    CYVETO.WinControls.Ciselniky.CiselnikUtvar.SetParamOrganizacniStrukturaStav(this, value);
                }
            }
        }
    }
}
