/*
 * A single call that takes a session and two string ids and returns a bool.
 */
namespace CYVETO.MileRio.CInterfaces
{
    public interface ICVSSazbaVSPolozkaNarok
    {
        bool InicializujNarokyZamestnance(DBGuid sessionId, string cZamestnanec_id, string cVSSazba_id);
    }
}
