using CYVETO.MileRio;

namespace CYVETO.DMS
{
    /// <summary>Pracuje s informaciami o prihlasownau k ServerAPI na serveri.</summary>
    public static class EloLoginProfiles
    {
        /// <summary>
        /// Vrati profile na prihlasenie do servera podla prijatej session identifikacie.
        /// </summary>
        /// <param name="sessionId">session je identbifikator prihlaseneho uzivatela v CYVETO.NET.</param>
        /// <returns>EloLoginPile -> profil prihlasovaccky.</returns>
        public static EloLoginProfile GetProfileBySessionId(string sessionId)
        {
            //
            // Ziskame potrebne parametre zo session ID
            //
            string url = cParametry.DejHodnotu("ELOUrl", (DBGuid)sessionId, "EL");
            // All three values are read from the "EL" parameter group for this session.
            string eloAdminName = cParametry.DejHodnotu("ELOAdminUsername", (DBGuid)sessionId, "EL");
            // The stored password is encrypted and is decrypted here once per profile built.
            string eloAdminPassword = DMSUtils.Decrypt(cParametry.DejHodnotu("ELOAdminPassword", (DBGuid)sessionId, "EL"));
            string cyvetoUser = ServerSession.GetUserSessionInfo((DBGuid)sessionId, true).LoginName.ToString();

            //Login name moze byt cislo, a potom v okolstvi nefunguje spravne (na ELO - nechaju zalozit subor - ked chceme vypluttvat vysledok ocakava string
            int temp;
            // A purely numeric login name is wrapped in double quotes, e.g. 1234 becomes "1234",
            // so the ELO side treats it as a string.
            if (int.TryParse(cyvetoUser, out temp))
            {
                cyvetoUser = "\"" + cyvetoUser + "\"";
            } 

            // A new instance is created on every call, with no caching per session.
            return new EloLoginProfile(sessionId, url, eloAdminName, eloAdminPassword, cyvetoUser);
        }

       

    }

}
