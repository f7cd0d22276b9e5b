// Stand-in for CYVETO.MileRio.Compression.SelfExtractFile, the framework's Xceed self-extracting-archive (SFX)
// builder, which is not served here. CreateSFX writes a plain zip archive (System.IO.Compression, deflated) of
// the added files and folders under the given name; the SFX settings (title, icon, destination folder, program
// run after extraction, file associations, Start-menu group) are kept but not written, since the SFX stub
// executable that would carry them out is not available.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace CYVETO.MileRio.Compression
{
    public class SelfExtractFile
    {
        public class ProgramGroup
        {
            public string Title;
            public List<XceedArchiv.SFXStartMenuProgramGroupItem> Items = new List<XceedArchiv.SFXStartMenuProgramGroupItem>();
        }

        public CompressionLevelEnum CompressionLevel;
        public CompressionMethodEnum CompressionMethod;
        public string DefaultDestUnzipFolder;
        public string SFXTitle;
        public System.Drawing.Icon SFXIcon;
        public List<XceedArchiv.SFXExecuteAfter> ExecuteAfter = new List<XceedArchiv.SFXExecuteAfter>();
        public List<XceedArchiv.SFXExtensionsToAssociateWithExe> ExtToAssociateWithExe = new List<XceedArchiv.SFXExtensionsToAssociateWithExe>();
        public ProgramGroup StartMenuProgramGroup = new ProgramGroup();

        private readonly List<string> polozky = new List<string>();

        /// <summary>
        /// Soubor se do archivu dá pod svým jménem, složka pod svým jménem i s obsahem.
        /// </summary>
        public void AddFileOrFolderToZip(string cesta)
        {
            polozky.Add(cesta);
        }

        public void CreateSFX(string cilovySoubor)
        {
            using (FileStream fs = new FileStream(cilovySoubor, FileMode.Create))
            using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
            {
                foreach (string cesta in polozky)
                {
                    if (Directory.Exists(cesta))
                    {
                        string zaklad = Path.GetDirectoryName(Path.GetFullPath(cesta).TrimEnd(Path.DirectorySeparatorChar));
                        foreach (string soubor in Directory.GetFiles(cesta, "*", SearchOption.AllDirectories))
                            PridejSoubor(zip, soubor, Path.GetFullPath(soubor).Substring(zaklad.Length + 1));
                    }
                    else
                        PridejSoubor(zip, cesta, Path.GetFileName(cesta));
                }
            }
        }

        private void PridejSoubor(ZipArchive zip, string soubor, string nazev)
        {
            ZipArchiveEntry polozka = zip.CreateEntry(nazev.Replace('\\', '/'), CompressionLevel == CompressionLevelEnum.Level9 ? System.IO.Compression.CompressionLevel.Optimal : System.IO.Compression.CompressionLevel.Fastest);
            using (Stream cil = polozka.Open())
            using (FileStream zdroj = File.OpenRead(soubor))
                zdroj.CopyTo(cil);
        }
    }
}
