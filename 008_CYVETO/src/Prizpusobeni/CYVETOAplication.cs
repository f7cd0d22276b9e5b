namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Minimal CYVETOAplication (written under the MileRio core issue with the members MileRio files use;
    /// the start issue owns the full class): which application and which kind of interface is running.
    /// </summary>
    public class CYVETOAplication
    {
        public enum CYVETOTypRozhrani { WinForms, WinFormClient, WPF, Plny, ZexterniNakup, CYVETO_consolova_aplikace, CYVETO_WPF, CYVETO_WPF_TOUCH, CYVETO_MFC, IntegraceSAM3 }

        public enum ApplicationIdentifierEnum { None, EDS, SVMS, AvisME, PeltaVan }

        private static CYVETOAplication instance = new CYVETOAplication();
        public static CYVETOAplication Instance { get { return instance; } set { instance = value; } }

        public CYVETOTypRozhrani CYVETORozhrani { get; set; }
        public ApplicationIdentifierEnum ApplicationIdentifier { get; set; }

        /// <summary>Path of the client configuration (WCF endpoints) when it is not the default one.</summary>
        public static string ClientConfigFile { get; set; }
        /// <summary>Text of the client configuration once read.</summary>
        public static string ClientConfigCache { get; set; }
    }
}
