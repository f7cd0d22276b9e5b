namespace CYVETO.MileRio
{
    /// <summary>
    /// Non-zero values are character codes stored as integers ('S' is 83), so values read from the
    /// database map directly; None = 0 means no filter.
    /// </summary>
    public enum VyberPodleOrgStrukturaStav
    {
        None = 0,

        Archivni = 'S',

        Aktualni = 'A',

        Nova = 'N',

        PodleUcetnihoRoku = 'R',

        PodleAktualnihoData = 'D',

        OrganizacniStruktura2012 = '2',

        /// <summary>
        /// 'O' selects every state.
        /// </summary>
        All = 'O',

        /// <summary>
        /// 'V' (vymazané) selects the deleted records.
        /// </summary>
        VYMAZANE = 'V',

        /// <summary>
        /// 'E': the highest state; 'N' is taken by Nova, so it has the next letter of its name.
        /// </summary>
        Nejvyssi = 'E',
    }
}
