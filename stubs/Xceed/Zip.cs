// Stand-in for the zip calls of CYVETO.MileRio.Compression, the framework's wrapper of the Xceed Zip library
// (not served here): unpacking an archive into a folder and zipping one stream, with System.IO.Compression.
// A class named Compression would clash with the namespace, so the class is Zip and callers name it Compression.Zip.
using System.IO;
using System.IO.Compression;

namespace CYVETO.MileRio.Compression
{
    public static class Zip
    {
        /// <summary>
        /// Rozbalí archiv do složky; existující soubory přepíše.
        /// </summary>
        public static void ZipDecompress(string zipFile, string destDir)
        {
            Directory.CreateDirectory(destDir);
            using (ZipArchive zip = new ZipArchive(File.OpenRead(zipFile), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry polozka in zip.Entries)
                {
                    string cil = Path.Combine(destDir, polozka.FullName.Replace('/', Path.DirectorySeparatorChar));
                    if (string.IsNullOrEmpty(polozka.Name))
                    {
                        Directory.CreateDirectory(cil);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(cil));
                    using (Stream s = polozka.Open())
                    using (FileStream fs = new FileStream(cil, FileMode.Create))
                        s.CopyTo(fs);
                }
            }
        }

        /// <summary>
        /// Zabalí obsah proudu jako jediný soubor jmenoSouboru a vrátí bajty archivu.
        /// </summary>
        public static byte[] CreateZipFromStream(Stream zdroj, string jmenoSouboru, CompressionLevelEnum uroven)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    ZipArchiveEntry polozka = zip.CreateEntry(jmenoSouboru, uroven == CompressionLevelEnum.Maximum || uroven == CompressionLevelEnum.Level9 ? CompressionLevel.Optimal : CompressionLevel.Fastest);
                    using (Stream s = polozka.Open())
                        zdroj.CopyTo(s);
                }
                return ms.ToArray();
            }
        }
    }
}
