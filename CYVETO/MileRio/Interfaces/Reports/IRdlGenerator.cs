using System.IO;
using CYVETO.MileRio.Interfaces.Reports;
using CYVETO.Sestavy;

namespace CYVETO.MileRio.Interfaces.Reports
{
    /// <summary>
    /// Zajistuje rozhrani pro RDLC zdroj
    /// </summary>
    public interface IRdlGenerator
    {
        /// <summary>
        /// Vraci vytvoreny rdlc 
        /// </summary>
        GeneralReportRdlc GeneralReportRdlc { get; set; }

        /// <summary>
        /// Vytvori a preda RDLC generu, ktera uz pot
        /// zajisti aby se stream vlozil do sestavy
        /// </summary>
        /// <param name="stream"></param>
        void CreateTemplateReportGrid(Stream stream);
    }
}
