/*
 * Loaded by a string ID and saved back; GetKodDokladu is a property, not a method.
 */
namespace CYVETO.MileRio.CInterfaces
{
    public interface ICVPSVydaj
    {
        void ServerSave();
        void ServerLoad(string ID);

        string GetKodDokladu { get; }
        DBString CisloUhrady { get; set; }
        DBDateTime DatumUhrady { get; set; }
    }
}
