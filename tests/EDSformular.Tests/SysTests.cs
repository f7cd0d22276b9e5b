/*
 * Checks PDF diagnostics, the output-format check for PDF files, how OneFile is built from a file
 * and its signature, and how CYVETOExpressionVisitorForLoadToList turns a LINQ predicate into an
 * SQL where clause. The helper pdf builds a small PDF in memory, plain or marked as PDF/A, and
 * soubor writes bytes to a new temporary file with the extension under test; the PdfWorker tests
 * use both. Radek is the row type whose lambdas the where helper passes to the visitor, so its
 * property names and the lambda parameter name HL come out as column names and table alias.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.MileRio;
using CYVETO.Sys.SQLUtils;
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
        /// <summary>
        /// Builds a one-paragraph PDF with iTextSharp; with pdfa set, the catalog gets an
        /// OutputIntents array holding one intent of subtype GTS_PDFA1, and the tests expect
        /// Diagnostic and IsInOutputFormat to treat only that variant as PDF/A.
        /// </summary>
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
                // The document must be closed before ms.ToArray, because closing writes the rest
                // of the PDF into the stream; reading the stream earlier would give an incomplete
                // file.
                doc.Close();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// A random file name plus the given extension gives each call a new file and keeps the
        /// extension's case exactly as the test passes it.
        /// </summary>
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
            // The same PDF/A bytes are accepted as ".PDF" (upper case) but rejected as ".txt", a
            // plain PDF is rejected, a "%PDX" header fails the header check, and a missing file
            // gives false rather than an exception.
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
            // With the detached-signature flag set, the signature file becomes the signed
            // companion and its type is the signature's extension, lower case and without the dot
            // (".P7S" gives "p7s").
            OneFile f = OneFile.ParseFile(original, podpis, null, true);
            Assert.Equal(Path.GetFileName(original), f.FileName);
            Assert.Equal("p7s", f.TypSouboruKonverzePodepsany);
            Assert.True(f.SamostatnyPodpis.Value && f.Buffer.Length == 2 && f.BufferKonverzePodepsany.Length == 1);
            // Without the flag, an original with a signature throws, a missing original with a
            // signature throws too, while a missing original alone gives null.
            Assert.Throws<System.Exception>(() => OneFile.ParseFile(original, podpis));
            Assert.Throws<System.Exception>(() => OneFile.ParseFile(original + ".chybi", podpis, null, false));
            Assert.Null(OneFile.ParseFile(original + ".chybi"));
            // ParseBytes takes the type from the path's extension in lower case, so "Smlouva.PDF"
            // gives "pdf".
            Assert.Equal("pdf", OneFile.ParseBytes(@"C:\x\Smlouva.PDF", new byte[0], new byte[] { 9 }, null, false).TypSouboruKonverzePodepsany);
        }
            /// <summary>
            /// Property names become column names in the generated SQL, each typed with the DB
            /// wrapper types the visitor reads through ToString, ToDecimal, ToBoolean and ToGuid.
            /// </summary>
            private class Radek
        {
            public DBString Nazev { get; set; }
            public DBDecimal Castka { get; set; }
            public DBBool Aktivni { get; set; }
            public DBGuid ID { get; set; }
        }

        /// <summary>
        /// The optional map replaces a property name with another column expression, for example
        /// Nazev with TA.nazev.
        /// </summary>
        private static string where(Expression<Func<Radek, bool>> vyraz, Dictionary<string, string> preklad = null)
        {
            return CYVETOExpressionVisitorForLoadToList.GetSQLWhere(vyraz, DBGuid.Null, preklad);
        }

        [Fact]
        public void WhereExpressionBecomesSqlWithQuotedValuesOfCapturedVariables()
        {
            // cs-CZ uses a comma as the decimal separator, so the expected "1.5" shows that the
            // number is written independently of the current culture; the finally block restores
            // the culture for the following tests.
            CultureInfo puvodni = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("cs-CZ");
            try
            {
                // The captured variable is inlined as a literal, with its apostrophe doubled:
                // O'Neil becomes 'O''Neil'.
                string jmeno = "O'Neil";
                Assert.Equal("(HL.Nazev = 'O''Neil' and HL.Castka >= 1.5)", where(HL => HL.Nazev.ToString() == jmeno && HL.Castka.ToDecimal() >= 1.5m));
            }
            finally
            {
                CultureInfo.CurrentCulture = puvodni;
            }
        }

        [Fact]
        public void NullBooleanColumnsAndTranslatedColumnNames()
        {
            // Comparing with null gives "is null", != gives "<>", and a bare boolean property
            // becomes a comparison with '1'.
            Assert.Equal("HL.Nazev is null", where(HL => HL.Nazev.ToString() == null));
            Assert.Equal("HL.Nazev <> 'x'", where(HL => HL.Nazev.ToString() != "x"));
            Assert.Equal("(HL.Aktivni = '1')", where(HL => HL.Aktivni.ToBoolean()));
            Assert.Equal("TA.nazev = 'x'", where(HL => HL.Nazev.ToString() == "x", new Dictionary<string, string> { { "Nazev", "TA.nazev" } }));
        }

        [Fact]
        public void ContainsInlinesShortListsAndPassesLongOnesAsXmlParameter()
        {
            // The list holds a duplicate "a" and a null, yet the expected in-list is ('a','b'), so
            // both are dropped.
            List<string> kody = new List<string> { "a", "b", "a", null };
            Assert.Equal("HL.Nazev in ('a','b')", where(HL => kody.Contains(HL.Nazev.ToString())));
            List<string> prazdny = new List<string>();
            // An empty list yields the always-false condition " 1 = 2 ".
            Assert.Equal(" 1 = 2 ", where(HL => prazdny.Contains(HL.Nazev.ToString())));

            // With 150 values, the visitor returns an empty where string and passes the values as
            // parameters instead, under the keys tab_xml and tab_xml_sqlColumn1Name.
            List<Guid> dlouhy = Enumerable.Range(0, 150).Select(i => Guid.NewGuid()).ToList();
            CYVETODataCommunication.CYVETODataProviderParameters parametry = null;
            string sql = CYVETOExpressionVisitorForLoadToList.GetSQLWhere((Expression<Func<Radek, bool>>)(HL => dlouhy.Contains(HL.ID.ToGuid())), DBGuid.Null, ref parametry);
            Assert.Equal("", sql);
            Assert.True(parametry.ContainsKey("tab_xml") && parametry.ContainsKey("tab_xml_sqlColumn1Name"));
        }
    }
}
