using System.Collections.Generic;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Příznak nové zprávy pro uživatele na serveru (cMsgHandler_Proxy): zpráva se přidá, klient se ptá,
    /// zda nějaká je, a po převzetí se uživatel odregistruje.
    /// </summary>
    public class cMsgHandler
    {
        private static readonly HashSet<string> uzivateleSeZpravou = new HashSet<string>();

        public bool JeZpravaNonStatic(string cUzivatel_id)
        {
            lock (uzivateleSeZpravou) return uzivateleSeZpravou.Contains(cUzivatel_id.ToLowerInvariant());
        }

        public void OdregistrujNonStatic(string cUzivatel_id)
        {
            lock (uzivateleSeZpravou) uzivateleSeZpravou.Remove(cUzivatel_id.ToLowerInvariant());
        }

        public void PridejNovouZpravuNonStatic(string cUzivatel_id)
        {
            lock (uzivateleSeZpravou) uzivateleSeZpravou.Add(cUzivatel_id.ToLowerInvariant());
        }
    }
}
