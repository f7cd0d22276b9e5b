/*
 * Three explicitly numbered values, 0 to 2; the two later names build on Rezervace.
 */
namespace CYVETO.MileRio.IISSP
{
    public enum RSPTypKomunikaceRezervace
    {
        Rezervace = 0,
        AktualizaceRezervace = 1,
        AktualizaceRezervaceZmenaSplatnosti = 2
    }
}
