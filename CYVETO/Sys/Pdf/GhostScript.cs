/*
 * Converts a PostScript file in the working directory to PDF by running an external Ghostscript
 * executable, and returns the resulting bytes. KonvertujPostScriptDoPDF takes the executable from
 * the ghostScriptPath parameter, keeps the input path inside Enviroment.AdresarKterySeNemaze,
 * builds the argument list with vytvorGSArgumenty, joins it with vratArgumentyNaRadek and waits
 * for the process to exit. GhostScriptEnums supplies the output format, PDF type and quality
 * choices those arguments are built from. The input PostScript and the temporary PDF are both
 * deleted afterwards, whether or not the conversion succeeded.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Text;
using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.Sys.Pdf
{
    [Serializable]
    public class GhostScriptEnums
    {
        /// <summary>
        /// Typ PDF
        /// </summary>
        [Serializable]
        public enum PDFType
        {
            Default,
            PDFX3,
            PDFA,
            PDF
        }

        /// <summary>
        /// Rychlé nastavení PDF
        /// </summary>
        [Serializable]
        public enum QuickPDFSettings
        {
            Default,
            PDFForScreenReading,
            PDFForEbook,
            PDFForPrint,
            PDFForPrepress
        }

        /// <summary>
        /// Formát do kterého se má GhostScript exportovat
        /// </summary>
        [Serializable]
        public enum GhostScriptOutput
        {
            Default,
            /// <summary>
            /// RGB s 24bit hloubkou barev
            /// </summary>
            PNG16M,
            /// <summary>
            /// Odstíny šedi s 8 bity na pixel
            /// </summary>
            PNGGreyScale,
            JPEG,
            PDF
        }

        /// <summary>
        /// Struktura obsahující vlastnosti pro PDF při konverzi
        /// </summary>
        [Serializable]
        public struct PDFSettings
        {
            public PDFSettings(PDFType PDFType, QuickPDFSettings QuickPDFSettings)
            {
                type = PDFType;
                settings = QuickPDFSettings;
            }

            /// <summary>
            /// Určuje výstupní formát
            /// </summary>
            public PDFType PDFType
            {
                get { return type; }
                set { type = value; }
            }

            /// <summary>
            /// Předpřipravená nastavení kvality pro Ghost Script
            /// </summary>
            public QuickPDFSettings QuickPDFSettings
            {
                get { return settings; }
                set { settings = value; }
            }

            /// <summary>
            /// Zero-initialized value, so PDFType and QuickPDFSettings are both their first
            /// members, Default.
            /// </summary>
            public static PDFSettings Default
            {
                get { return new PDFSettings(); }
            }

            private QuickPDFSettings settings;
            private PDFType type;
        }
    }

    /// <summary>
    /// Třída pro práci s GhostScript 
    /// </summary>
    [ServerSideAttribute(ServerMode.CpuIntensive)] 
    class GhostScriptSingl : cBaseForSingl
    {
        /// <summary>
        /// Konvertuje Postscript do pdf GhostScriptem
        /// </summary>
        /// <param name="ps">Cesta k PostScriptu</param>
        /// <returns>Obsah vytvořeného PDF.</returns>
        [MethodSingl]
        public byte[] KonvertujPostScriptDoPDF(string ps, string sessionId)
        {
            byte[] PDFfile = null;

            // An empty default path fails the existence check, so an unset parameter raises the
            // message box exception.
            string ghostScriptCesta = cParametry.DejHodnotu("ghostScriptPath", sessionId, "");
            if (!File.Exists(ghostScriptCesta)) throw new MileRio.Exceptions.OnlyMessageBoxException("Zadaná cesta ke GhostScriptu neexistuje.");

            string cestaPracovni = Enviroment.AdresarKterySeNemaze;

            // The root gets exactly one trailing separator, so the prefix test below cannot match
            // a sibling folder whose name only starts with the same text; for example, root work\
            // rejects workold\a.ps.
            string korenPracovni = Path.GetFullPath(cestaPracovni).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Relative paths are resolved against the working root and .. segments are collapsed
            // before the check, so a path that climbs out of the root fails: a.ps resolves inside
            // the root, ..\a.ps outside it.
            ps = Path.GetFullPath(Path.Combine(korenPracovni, ps));
            if (!ps.StartsWith(korenPracovni, StringComparison.OrdinalIgnoreCase)) throw new ArgumentException("Cesta k PostScriptu musí ležet v pracovním adresáři.", "ps");
            // A GUID file name keeps concurrent conversions from writing to the same output file.
            string pdfOutPutFile = Path.Combine(cestaPracovni, Guid.NewGuid().ToString() + ".pdf");

            // Requests plain PDF with the Default quick setting, which vytvorGSArgumenty turns
            // into -dPDFSETTINGS=/default.
            string[] args = vytvorGSArgumenty(ps, pdfOutPutFile, GhostScriptEnums.GhostScriptOutput.PDF, new GhostScriptEnums.PDFSettings(GhostScriptEnums.PDFType.PDF, GhostScriptEnums.QuickPDFSettings.Default));

            try
            {
                using (var proccess = new Process())
                {
                    var startInfo = new ProcessStartInfo();
                    startInfo.Arguments = vratArgumentyNaRadek(args);
                    startInfo.CreateNoWindow = true;
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo.FileName = ghostScriptCesta;
                    startInfo.UseShellExecute = false;
                    proccess.StartInfo = startInfo;
                    proccess.Start();
                    // Waits without a timeout, and the output is read only after Ghostscript
                    // exits. If no PDF was written, ReadAllBytes throws and the finally block
                    // still cleans up.
                    proccess.WaitForExit();

                    PDFfile = File.ReadAllBytes(pdfOutPutFile);
                }
            }
            finally
            {
                // The input PostScript is deleted too, so the caller hands over the file and
                // cannot use it after this call.
                if (File.Exists(ps)) File.Delete(ps);
                if (File.Exists(pdfOutPutFile)) File.Delete(pdfOutPutFile);                    
            }

            return PDFfile;
        }

        /// <summary>
        /// Vytvoří argumenty pro GS ze zadaných nastavení.
        /// </summary>
        /// <param name="ps">PostScript cesta ke konverzi</param>
        /// <param name="outputPath">Cesta k výstupu</param>
        /// <param name="outputFormat">Formát výstupu</param>
        /// <param name="pdfSettings">Nastavení PDF</param>
        /// <returns>Pole argumentů.</returns>
        private string[] vytvorGSArgumenty(string ps, string outputPath, GhostScriptEnums.GhostScriptOutput outputFormat, GhostScriptEnums.PDFSettings pdfSettings)
        {
            string GSoutputFormat = string.Empty;

            // Default and PDF both fall through to pdfwrite.
            switch (outputFormat)
            {
                case GhostScriptEnums.GhostScriptOutput.JPEG:
                    GSoutputFormat = "jpeg";
                    break;
                case GhostScriptEnums.GhostScriptOutput.PNG16M:
                    GSoutputFormat = "png16m";
                    break;
                case GhostScriptEnums.GhostScriptOutput.PNGGreyScale:
                    GSoutputFormat = "pnggray";
                    break;
                default:
                    GSoutputFormat = "pdfwrite";
                    break;
            }

            List<string> args = new List<string>();
            args.Add("-q");
            args.Add("-dQUIET");
            // -dPARANOIDSAFER runs Ghostscript in its restricted file access mode.
            args.Add("-dPARANOIDSAFER");
            args.Add("-dBATCH");
            args.Add("-dNOPAUSE");
            args.Add("-dNOPROMPT");
            args.Add("-sDEVICE=" + GSoutputFormat);
            
            // The compatibility level and PDF options apply only to the pdfwrite device; image
            // devices get just the common switches, the output file and the input.
            if (GSoutputFormat == "pdfwrite")
            {
                string pdfVersion = "1.5";
                args.Add("-dCompatibilityLevel=" + pdfVersion);

                // PDF/A and PDF/X-3 add their mode switch and CIE color but no -dPDFSETTINGS;
                // every other type uses the quick setting mapping.
                switch (pdfSettings.PDFType)
                {
                    case GhostScriptEnums.PDFType.PDFA:
                        args.Add("-dPDFA");
                        args.Add("-dUseCIEColor");
                        break;
                    case GhostScriptEnums.PDFType.PDFX3:
                        args.Add("-dPDFX");
                        args.Add("-dUseCIEColor");
                        break;
                    default:
                        string pdfSet = string.Empty;

                        switch (pdfSettings.QuickPDFSettings)
                        {
                            case GhostScriptEnums.QuickPDFSettings.PDFForEbook:
                                pdfSet = "/ebook";
                                break;
                            case GhostScriptEnums.QuickPDFSettings.PDFForPrepress:
                                pdfSet = "/prepress";
                                break;
                            case GhostScriptEnums.QuickPDFSettings.PDFForPrint:
                                pdfSet = "/printer";
                                break;
                            case GhostScriptEnums.QuickPDFSettings.PDFForScreenReading:
                                pdfSet = "/screen";
                                break;
                            default:
                                pdfSet = "/default";
                                break;
                        }
                        args.Add("-dPDFSETTINGS=" + pdfSet);
                        break;
                }
            }
            
            // The output file is set before the input file is named, and the input path is the
            // final argument.
            args.Add(string.Format("-sOutputFile={0}", outputPath));
            args.Add(ps);

            return args.ToArray();
        }

        /// <summary>
        /// Spojí argumenty do jednoho řádku, každý v uvozovkách a oddělené mezerou.
        /// </summary>
        /// <param name="args">Pole argumentů</param>
        /// <returns>Argumenty na jednom řádku.</returns>
        public string vratArgumentyNaRadek(string[] args)
        {
            var temp = new StringBuilder();

            // Each argument is wrapped in quotes, with inner quotes backslash-escaped, and
            // followed by a space; null becomes an empty quoted argument. Example: -q and a b.ps
            // give "-q" "a b.ps" with a trailing space.
            for (int i = 0; i < args.Length; i++)
                temp.Append("\"").Append((args[i] ?? string.Empty).Replace("\"", "\\\"")).Append("\" ");

            return temp.ToString();
        }
    }
}
