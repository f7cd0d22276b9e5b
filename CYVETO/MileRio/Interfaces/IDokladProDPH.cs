namespace CYVETO.MileRio.Interfaces
{
    /// <summary>
    /// Interface pro dokument u kterého se evidují DPH
    /// </summary>   
    public interface IDokladProDPH
    {
        DBBool EvidenceDPH { get; set; }
        DBDecimal CastkaBezDph { get; set; }
        DBDecimal Dph { get; set; }
        DBDateTime DatumDPH { get; set; }
        string cDoklad_id { get; set; }
        /// <summary>
        /// typDokladu is read-only; callers cannot change the document type here.
        /// </summary>
        string typDokladu { get; }


        void ServerSave();
        void ServerLoad(string ID);
    }
}
