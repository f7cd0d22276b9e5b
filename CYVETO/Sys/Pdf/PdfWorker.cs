/*
 * Inspects PDF files: it reports signatures, time-stamps, version and whether the first output
 * intent marks the file as PDF/A, and checks file names for a .pdf extension and a %PDF- header.
 * The work is done by private instance methods on one lazily created instance, reached through
 * static wrappers. IsInOutputFormat chains the other checks and returns true only for an existing
 * PDF/A file.
 */
using iTextSharp.text.pdf;
using System;
using System.IO;

namespace CYVETO.Sys.Pdf
{
    public class PdfWorker
    {
        #region PdfWorker
        /// <summary>
        /// Created on first access to PdfWorkerInstance and reused by every later call; the class
        /// keeps no other state.
        /// </summary>
        private static PdfWorker pdfWorkerInstance = null;

        private PdfWorker() {}

        public static PdfWorker PdfWorkerInstance
        {
            get
            {
                if (pdfWorkerInstance == null)
                    pdfWorkerInstance = new PdfWorker();
                return pdfWorkerInstance;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// signed and signCounts come from the AcroForm signature names; stamped becomes true as
        /// soon as one verified signature carries a time-stamp token, and the loop stops there.
        /// Without signature names these three fields are not set here.
        /// </summary>
        private PdfData diagnostic(byte[] data)
        {
            PdfData pdfDataItem;
            pdfDataItem = new PdfData();
            PdfReader reader = new PdfReader(data);

            if (reader.AcroFields.GetSignatureNames() != null &&
                reader.AcroFields.GetSignatureNames().Count > 0)
            {
                pdfDataItem.signed = true;
                pdfDataItem.signCounts = reader.AcroFields.GetSignatureNames().Count;
                pdfDataItem.stamped = false;

                for (int i = 0; i < pdfDataItem.signCounts; i++)
                {
                    string nazevPodpisu = reader.AcroFields.GetSignatureNames()[i].ToString();
                    PdfPkcs7 pkc = reader.AcroFields.VerifySignature(nazevPodpisu);
                    if (pkc.TimeStampToken != null)
                    {
                        pdfDataItem.stamped = true;
                        break;
                    }
                }


            }

            pdfDataItem.version = reader.PdfVersion;
            // The reader is returned inside the result and is not closed here.
            pdfDataItem.reader = reader;
            pdfDataItem.currentBytes = data;
            pdfDataItem.isPdfa = false;
            // Only the first output intent is examined, and the file counts as PDF/A when its
            // subtype S equals GTS_PDFA1; an indirect reference is resolved first, and any object
            // that is not a dictionary leaves isPdfa false.
            PdfArray intents = pdfDataItem.reader.Catalog.GetAsArray(PdfName.Outputintents);
            if (intents != null && intents.Length > 0)
            {
                PdfDictionary outputIntentDictionary = null;
                PdfObject tempOutputIntentObject = intents[0];
                if ((tempOutputIntentObject is PrIndirectReference))
                {
                    outputIntentDictionary = (PdfDictionary)PdfReader.GetPdfObject(tempOutputIntentObject);
                }
                else
                {
                    outputIntentDictionary = tempOutputIntentObject as PdfDictionary;
                }

                if (outputIntentDictionary != null)
                {
                    PdfName outputIntentSubtype = outputIntentDictionary.GetAsName(PdfName.S);
                    pdfDataItem.isPdfa = outputIntentSubtype.Equals(PdfName.GtsPdfa1);
                }
            }
            return pdfDataItem;
        }

        /// <summary>
        /// The comparison ignores case, so report.PDF matches; only the last extension counts, so
        /// a.pdf.txt does not.
        /// </summary>
        private bool hasPdfExtension(string fileName)
        {
            return Path.GetExtension(fileName).Equals(".pdf", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Up to five bytes are read; a file shorter than five bytes fails, because both the byte
        /// comparison and the string check must pass and the string check needs all five characters
        /// %PDF-.
        /// </summary>
        private bool hasPdfHeader(string fileName)
        {
            bool vysledek = false;
            using (BinaryReader reader = new BinaryReader(File.Open(fileName, FileMode.Open, FileAccess.Read)))
            {
                byte[] chars = reader.ReadBytes(5);
                System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
                string retazec = enc.GetString(chars);
                //Kontrola %PDF na zaèátku souboru.
                if (chars.Length >= 4 && chars[0] == byte.Parse("37") && chars[1] == byte.Parse("80") && chars[2] == byte.Parse("68") && chars[3] == byte.Parse("70"))            //%PDF
                    if (retazec.StartsWith("%PDF-"))
                        vysledek = true;
            }
            return vysledek;
        }

        /// <summary>
        /// Checks run from cheapest to costliest, so the whole file is read and parsed only once it
        /// exists, ends in .pdf and starts with the header. A valid PDF that is not PDF/A gives
        /// false.
        /// </summary>
        private bool isInOutputFormat(string fileName)
        {
            bool vysledek = false;

            if (!string.IsNullOrEmpty(fileName))
                if (System.IO.File.Exists(fileName))
                    if (PdfWorkerInstance.hasPdfExtension(fileName) && PdfWorkerInstance.hasPdfHeader(fileName))
                    {
                        byte[] soucasnaData = File.ReadAllBytes(fileName);
                        PdfData analyzaSoubor = PdfWorkerInstance.diagnostic(soucasnaData);
                        if (analyzaSoubor.isPdfa)
                        {
                            vysledek = true;
                        }
                    }
            return vysledek;

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Analyza souboru
        /// </summary>
        public static PdfData Diagnostic(byte[] data)
        {
            return PdfWorkerInstance.diagnostic(data);
        }

        public static bool HasPdfExtension(string fileName)
        {
            return PdfWorkerInstance.hasPdfExtension(fileName);
        }

        public static bool HasPdfHeader(string fileName)
        {
            return PdfWorkerInstance.hasPdfHeader(fileName);
        }

        public static bool IsInOutputFormat(string fileName)
        {
            return PdfWorkerInstance.isInOutputFormat(fileName);
        }
        #endregion
    }
}
