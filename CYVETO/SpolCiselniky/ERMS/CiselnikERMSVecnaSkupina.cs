namespace CYVETO.SpolCiselniky.ERMS
{
    using CYVETO.Sys.XamlPrizpusobeni;

    /// <summary>
    /// Třída ciselníku věcných skupin.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikERMSVecnaSkupina")]
    public class CiselnikERMSVecnaSkupina : CiselnikERMSVecnaSkupinaGen
    {
        /// <summary>
        /// Zda se mají zahrnout i VS mezi úrovněmi archivních objektů.
        /// </summary>
        /// <param name="zahrnout">V případě false se načítají záznamy se zadaným předkem. V případě true se ignoruje nastavení předka a načítají se všechny záznamy ciselníku.</param>
        /// <remarks>Musí se nastavit i předek, jinak provedení api načítající data ciselníku v nastavení CiselnikMemStream selže (na úrovni serveru nám nevrací data znova defaultně).</remarks>
        public void UrovneArchivnichObjektu(bool zahrnout)
        {
            // When false, the caller's parent stays set, so only records under that parent load.
            if (zahrnout)
            {
                this.IDParentTreeView = null;
            }

            // The flag is passed even when false, so the query always receives an explicit value
            // under this key.
            this.PridejAdditionalParms("urovneArchivnichObjektu", zahrnout);
        }
    }
}
