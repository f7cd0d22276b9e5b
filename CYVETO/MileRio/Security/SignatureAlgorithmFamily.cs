/*
 * Lists hash families; values after MD2 are powers of two, and MD2 is 0.
 */
namespace CYVETO.MileRio.Security
{
    public enum SignatureAlgorithmFamily
    {
        MD2 = 0,
        MD5 = 1,
        SHA1 = 2,
        RIPEMD = 4,
        SHA2 = 8,
        ANY = 16 // všechny možné algoritmy
    }
}
