namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Pomůcky řádků řídicí dokumentace (RD).
    /// </summary>
    public static class RDLUtils
    {
        /// <summary>
        /// Klíč řádku bilance řídicí dokumentace: řádky se stejným kódem řádku a stejným tříděním
        /// (druhové, spolufinancování, účelový znak, účel, zdroj, odvětvové) mají stejný klíč, takže
        /// se jejich částky sčítají. Hodnoty se porovnávají bez mezer na okrajích a bez ohledu na
        /// velikost písmen (identifikátory mohou přijít z tabulky i z objektu).
        /// </summary>
        public static string VytvoreniKliceProUnikatnostRadkuRidiciDokumentace(string eKodyRadku_id, string kodDruhoveTrideni, string spolufinancovani, string ucelovyZnak, string cRSPKodyUcel_id, string cRSPKodyZdroj_id, string eKodyOdvetvoveTrideni_id)
        {
            string[] casti = { eKodyRadku_id, kodDruhoveTrideni, spolufinancovani, ucelovyZnak, cRSPKodyUcel_id, cRSPKodyZdroj_id, eKodyOdvetvoveTrideni_id };
            for (int i = 0; i < casti.Length; i++)
                casti[i] = (casti[i] ?? string.Empty).Trim().ToLowerInvariant();
            return string.Join("|", casti);
        }
    }
}
