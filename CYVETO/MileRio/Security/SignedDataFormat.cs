namespace CYVETO.MileRio.Security
{
    /// <summary>
    /// Vyčísluje formáty, všechna čísla mají stanoven svůj význam! 
    /// </summary>
    public enum SignedDataFormat
    {
        /// <summary>
        /// PDF
        /// </summary>
        PdfData = (int)1, 
        
        /// <summary>
        /// Jiné
        /// </summary>
        Other = (int)2, 
        
        /// <summary>
        /// MsWord: doc, dot
        /// </summary>
        Word = (int)3, 

        /// <summary>
        /// MsExcel: xls, xlsx, ...
        /// </summary>
        Excel = (int)4, 

        /// <summary>
        /// MsPowerPoint: 
        /// </summary>
        Powepoint = (int)5, 

        /// <summary>
        /// RTF
        /// </summary>
        Rtf = (int)6, 

        /// <summary>
        /// TIFF
        /// </summary>
        Tif = (int)7 
    }
}
