using System.IO;
using CYVETO.Sys.FileManagementSystem;
using CYVETO.Sys.Pdf;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace EDSformular.Tests
{
    public class SysTests
    {
        private static byte[] pdf(bool pdfa)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Document doc = new Document();
                PdfWriter writer = PdfWriter.GetInstance(doc, ms);
                if (pdfa)
                {
                    PdfDictionary intent = new PdfDictionary(PdfName.Outputintent);
                    intent.Put(PdfName.S, PdfName.GtsPdfa1);
                    writer.ExtraCatalog.Put(PdfName.Outputintents, new PdfArray(intent));
                }
                doc.Open();
                doc.Add(new Paragraph("EDS"));
                doc.Close();
                return ms.ToArray();
            }
        }

        private static string soubor(string pripona, byte[] data)
        {
            string cesta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + pripona);
            File.WriteAllBytes(cesta, data);
            return cesta;
        }

        [Fact]
        public void DiagnosticTellsAPlainUnsignedPdfFromAPdfA()
        {
            PdfData prosty = PdfWorker.Diagnostic(pdf(false));
            Assert.False(prosty.signed || prosty.stamped || prosty.isPdfa);
            Assert.Equal(0, prosty.signCounts);
            Assert.True(PdfWorker.Diagnostic(pdf(true)).isPdfa);
        }

        [Fact]
        public void OnlyAPdfAFileWithPdfExtensionAndHeaderIsInOutputFormat()
        {
            string pdfa = soubor(".PDF", pdf(true));
            string jinaPripona = soubor(".txt", pdf(true));
            string prosty = soubor(".pdf", pdf(false));
            string bezHlavicky = soubor(".pdf", System.Text.Encoding.ASCII.GetBytes("%PDX-1.4 nic"));
            Assert.True(PdfWorker.IsInOutputFormat(pdfa));
            Assert.False(PdfWorker.IsInOutputFormat(jinaPripona));
            Assert.False(PdfWorker.IsInOutputFormat(prosty));
            Assert.False(PdfWorker.HasPdfHeader(bezHlavicky));
            Assert.False(PdfWorker.IsInOutputFormat(bezHlavicky));
            Assert.False(PdfWorker.IsInOutputFormat(Path.Combine(Path.GetTempPath(), "neexistuje.pdf")));
        }

        [Fact]
        public void FmsFileTakesItsSignedCompanionOnlyWithTheOriginalAndTheDetachedSignatureFlag()
        {
            string original = soubor(".docx", new byte[] { 1, 2 });
            string podpis = soubor(".P7S", new byte[] { 3 });
            OneFile f = OneFile.ParseFile(original, podpis, null, true);
            Assert.Equal(Path.GetFileName(original), f.FileName);
            Assert.Equal("p7s", f.TypSouboruKonverzePodepsany);
            Assert.True(f.SamostatnyPodpis.Value && f.Buffer.Length == 2 && f.BufferKonverzePodepsany.Length == 1);
            Assert.Throws<System.Exception>(() => OneFile.ParseFile(original, podpis));
            Assert.Throws<System.Exception>(() => OneFile.ParseFile(original + ".chybi", podpis, null, false));
            Assert.Null(OneFile.ParseFile(original + ".chybi"));
            Assert.Equal("pdf", OneFile.ParseBytes(@"C:\x\Smlouva.PDF", new byte[0], new byte[] { 9 }, null, false).TypSouboruKonverzePodepsany);
        }
    }
}
