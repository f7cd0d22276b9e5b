namespace CYVETO.MileRio
{
    /// <summary>
    /// umělé rozhraní pro rozlišení normálního císelného útvaru od útvaru podle org.struktury;
    /// </summary>
    public interface ICiselnikUtvar
    {
        /// <summary>
        /// Chooses the organisational-structure filter; None (0) means the ordinary numbering unit
        /// is used.
        /// </summary>
        VyberPodleOrgStrukturaStav OrganizacniStrukturaStav { get; set; }
        string Modul { get; set; }
    }
}
