namespace CYVETO.MileRio.Interfaces
{
    /// <summary>
    /// Interface pro dokument zjišťující, zda se jedná o nově vzniklý doklad, kterému je zapotřebí přepočítat DPH.
    /// </summary>  
    public interface IPrepocetDPH
    {

        /// <summary>
        /// Settable flag; the same object exposes ServerLoad and ServerSave around it.
        /// </summary>
        DBBool Prepocet { get; set; }

        void ServerSave();
        void ServerLoad(string ID);
    }
}
