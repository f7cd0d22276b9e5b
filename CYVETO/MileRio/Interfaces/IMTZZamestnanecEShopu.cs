/*
 * Declares a contract for an employee and user record with a validity range, loaded by guid and
 * saved.
 */
using static CYVETO.MileRio.CYVETODataCommunication;

namespace CYVETO.MileRio.Interfaces
{
    public interface IMTZZamestnanecEShopu
    {
      

        DBDateTime PlatnostDo { get; set; }
        DBDateTime PlatnostOd { get; set; }
        DBGuid CZamestnanec_id { get; set; }
        DBGuid CUzivatel_id { get; set; }

        void ServerLoad(string guid);

        void ServerSave();
    }
}
