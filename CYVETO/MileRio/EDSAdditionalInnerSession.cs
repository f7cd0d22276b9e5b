#region using
#endregion

namespace CYVETO.MileRio
{
    /// <summary>
    /// Objekt obsahujici informace o dodatecnych potrebnych informacich k inner sessnam z EDS pri interakci DMS a JIS
    /// </summary>
    public class EDSAdditionalInnerSession
    {
        /// <summary>
        /// Uroven organizacni struktury
        /// </summary>
        public DBGuid EUrovenOrganizacniStruktury_id { get; set; }

        /// <summary>
        /// Uroven organizacni struktury
        /// </summary>
        public DBString UrovenOrganizacniStruktury { get; set; }

        /// <summary>
        /// Vycisti hodnoty
        /// </summary>
        public void Clear()
        {
            // Both values are reset through a null string cast rather than left as null
            // references, so readers still get a wrapper object holding the null value.
            EUrovenOrganizacniStruktury_id = (DBGuid)(string)null;
            UrovenOrganizacniStruktury = (DBString)(string)null;
        }
    }
}
