namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Výsledek uložení objektu formuláře (ulozObjektBezRefreshATryCatch): zda se uložil a jméno číselníku
    /// (tableCodEnumName), jehož data se tím změnila (null = žádného).
    /// </summary>
    public class NH_ulozObjektBezRefreshATryCatch
    {
        public NH_ulozObjektBezRefreshATryCatch(bool ulozeno, string tableCodEnumName)
        {
            Ulozeno = ulozeno;
            TableCodEnumName = tableCodEnumName;
        }

        public bool Ulozeno { get; private set; }

        public string TableCodEnumName { get; private set; }
    }
}
