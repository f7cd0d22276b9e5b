namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Jak číselník ukáže své řádky jako strom (AvCiselnik.AddTreeViewButton): klíč a odkaz na nadřízený řádek,
    /// text uzlu, sloupce s ikonou a s příznakem, zda lze uzel vybrat, obrázky ikon a šířka okna.
    /// </summary>
    public class AddTreeViewButtonParams
    {
        public string Column_id;
        public string Column_parent_id;
        public string Column_text;
        public string Column_imageIndexField;
        public string Column_selectedImageIndexField;
        public string Column_isSelectAllowed;
        public bool UseRowFilter;
        public bool ExpandAllAfterRead;
        public bool ExpandSelectedAfterRead;
        public string[] Pictures;
        public int Width;
    }
}
