/*
 * A single call whose Pridat flag picks the action taken for the two given ids.
 */
namespace CYVETO.MileRio.CInterfaces
{
    public interface ICUTOperace
    {
        void PridejOdeberUzivatele(bool Pridat, DBGuid CSkupinaUziv_Id, DBGuid _cUzivatel_id);
    }
}
