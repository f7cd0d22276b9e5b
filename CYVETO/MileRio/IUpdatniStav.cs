namespace CYVETO.MileRio
{
    /// <summary>
    /// rozhraní pro objekty, které jsou neustále updatovány - v asynchronním vláknu
    /// </summary>
    public interface IUpdatniStav
    {
        /// <summary>
        /// Called repeatedly from an asynchronous thread, so the implementation must tolerate being
        /// called from a thread other than the UI thread.
        /// </summary>
        void UpdatniStav(string cObject_id, int poradiStavu, DBGuid sId);
    }
}
