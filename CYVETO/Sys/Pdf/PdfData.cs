/*
 * Holds the state of one PDF in a mutable struct of public fields: two flags, a count, a version
 * character, the raw bytes, an iTextSharp PdfReader and a third flag.
 */
namespace CYVETO.Sys.Pdf {
    
    /// <summary>
    /// Copying this struct copies only the field values, so every copy shares the same byte array
    /// and the same PdfReader instance.
    /// </summary>
    public struct PdfData {
        public bool signed;
        public bool stamped;
        public int signCounts;
        public char version;
        public byte[] currentBytes;
        public iTextSharp.text.pdf.PdfReader reader;
        public bool isPdfa;
    }
}
