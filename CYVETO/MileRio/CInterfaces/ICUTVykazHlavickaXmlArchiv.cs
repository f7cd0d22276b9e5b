using System.Collections.Generic;

namespace CYVETO.MileRio.CInterfaces
{
    public interface ICUTVykazHlavickaXmlArchiv
    {
        /// <summary>
        /// Vrací nastavení komunikace CSUIS
        /// </summary>
        /// <param name="sessionID">ID session</param>
        /// <param name="cUzivatel_id">ID uzivatele</param>
        /// <param name="vynutitExistenci">True, pokud se maj pro daného uživatele vytvořit cílená nastavení nově. Pokud False, pak mají data být a pokud nejsou, vrací se null</param>
        /// <returns>Kolekce páru klíč - hodnota</returns>
        Dictionary<string, string> VratNastaveniKomunikaceCSUIS(DBGuid sessionID, DBGuid cUzivatel_id, bool vynutitExistenci = true);
    }
}
