// Stand-in for CYVETO.MileRio.Compression.XceedArchiv, the framework's wrapper of the Xceed Zip/SFX library
// (not served here): the special-folder placeholder and the SFX settings items that ExportFormSingl uses.
namespace CYVETO.MileRio.Compression
{
    public class XceedArchiv
    {
        public enum SpecialFolderPlaceholderEnum
        {
            ProgramFiles
        }

        /// <summary>
        /// Zástupný text složky, který instalátor nahradí skutečnou cestou na cílovém počítači.
        /// </summary>
        public static string GetSpecialFolderPlaceholder(SpecialFolderPlaceholderEnum slozka)
        {
            return "%" + slozka + "%";
        }

        /// <summary>Program spuštěný po rozbalení, s parametry.</summary>
        public class SFXExecuteAfter
        {
            public string Soubor;
            public string Parametry;

            public SFXExecuteAfter(string soubor, string parametry)
            {
                Soubor = soubor;
                Parametry = parametry;
            }
        }

        /// <summary>Přípona souboru přiřazená programu.</summary>
        public class SFXExtensionsToAssociateWithExe
        {
            public string Pripona;
            public string Soubor;
            public string Popis;

            public SFXExtensionsToAssociateWithExe(string pripona, string soubor, string popis)
            {
                Pripona = pripona;
                Soubor = soubor;
                Popis = popis;
            }
        }

        /// <summary>Položka skupiny programů v nabídce Start.</summary>
        public class SFXStartMenuProgramGroupItem
        {
            public string Soubor;
            public string Nazev;

            public SFXStartMenuProgramGroupItem(string soubor, string nazev)
            {
                Soubor = soubor;
                Nazev = nazev;
            }
        }
    }
}
