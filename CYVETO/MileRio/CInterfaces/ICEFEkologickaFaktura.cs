/*
 * Record contract that is loaded by a string ID, has its date and amount edited, and is then
 * saved.
 */
namespace CYVETO.MileRio.CInterfaces
{
    public interface ICEFEkologickaFaktura
    {

        void ServerSave();
        void ServerLoad(string ID);

        DBDateTime DatumUhrazeni { get; set; }
        DBDecimal CastkaZad { get; set; }
    }
}
