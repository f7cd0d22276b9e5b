/*
 * Holds the project's identification data as the control documentation took it over: codes,
 * project name, centre, priorities and the place of realisation, all as DBString values. The
 * members are plain auto-properties, so unlike the other documentation classes nothing here checks
 * IsAccessRead or IsAccessWrite, and this class declares no SQL object name and no data-row
 * mapping.
 */
using System;
using CYVETO.MileRio;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Identifikační část řídící dokumentace projektu (údaje projektu v podobě, v jaké je dokumentace
    /// převzala).
    /// </summary>
    [Serializable]
    public class cRidiciDokumentaceIdentifikace : CYVETO.EDS.Base.cIsprofinCommunication
    {
        public cRidiciDokumentaceIdentifikace(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// The parent link is a DBString here, while cRidiciDokumentacePolozka and
        /// cRidiciDokumentaceSouhlasMF hold the same eRidiciDokumentace_id as a DBGuid.
        /// </summary>
        public DBString ERidiciDokumentace_id { get; set; }
        public DBString IdentifikacniCisloEDS { get; set; }
        public DBString IdentifikacniCisloSF { get; set; }
        public DBString Kapitola { get; set; }
        public DBString VykonovaStruktura { get; set; }
        public DBString NazevProjektu { get; set; }
        public DBString Stredisko { get; set; }
        public DBString KodPriorityProjektu { get; set; }
        public DBString PrioritaSpravceI { get; set; }
        public DBString PrioritaSpravceII { get; set; }
        public DBString RealizaceCisEvid { get; set; }
        public DBString RealizaceCisOri { get; set; }
        public DBString RealizaceCisPopis { get; set; }
        public DBString RealizacePSC { get; set; }
        public DBString RealizaceObec { get; set; }
        public DBString RealizaceDorucPosta { get; set; }
        public DBString RealizaceUlice { get; set; }
        public DBString AlokaceOkresLau { get; set; }
        public DBString RealizaceStat { get; set; }
        public DBString Ksd { get; set; }
        public DBString Paragraf { get; set; }
        public DBString RealizaceLinie { get; set; }
    }
}
