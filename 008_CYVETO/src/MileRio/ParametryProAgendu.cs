namespace CYVETO.MileRio
{
    /// <summary>
    /// MINIMAL version written for the EDS form window (branch formwin); the MileRio core owner's
    /// version replaces it. Parameters of an agenda definition (IDefiniceAgendy.Parms).
    /// </summary>
    public class ParametryProAgendu
    {
    }
}
