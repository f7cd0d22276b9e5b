using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.ERMS
{
    /// <summary>
    /// Číselník věcných skupin ERMS (seznam cERMSVecnaSkupina) jako strom podle nadřízené skupiny;
    /// podtřída může strom vypnout (IDParentTreeView = null), když chce i úrovně archivních objektů.
    /// </summary>
    public class CiselnikERMSVecnaSkupinaGen : CYVETOCiselnik
    {
        protected override void InitializeFromMDA()
        {
            KeyField = "id";
            DisplayField = "kod";
            AddPopupColumn("kod", "", 80);
            DetailField = "nazev";
            AddPopupColumn("nazev", "", 80);
            IDParentTreeView = "cERMSVecnaSkupina_id";
            DisplayFieldTreeView = "nazev";
            Init("cERMSVecnaSkupina");
        }
    }
}
