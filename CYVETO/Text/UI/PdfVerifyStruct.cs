namespace CYVETO.Text.UI
{
    /// <summary>
    /// Výsledek ověření jednoho podpisu v PDF (PdfFactory.VerifyPdf): jméno podpisového pole,
    /// zda podpis pokrývá celý dokument, revize, CN podepisujícího a výsledek kontroly podpisu.
    /// </summary>
    public struct PdfVerifyStruct
    {
        public string SignatureName;
        public bool CoversWholeDocument;
        public int DocumentRevision;
        public int TotalRevisions;
        public string Subject;
        public bool DocumentChanged;
    }
}
