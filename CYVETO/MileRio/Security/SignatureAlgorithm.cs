/*
 * Lists RSA signature algorithms by hash; the members take the implicit values 0 through 9 in
 * declared order.
 */
namespace CYVETO.MileRio.Security
{
    public enum SignatureAlgorithm
    {
        MD2withRSA,
        MD5withRSA,
        SHA1withRSA, 
        SHA224withRSA,
        SHA256withRSA,
        SHA384withRSA,
        SHA512withRSA,
        RIPEMD160withRSA,
        RIPEMD128withRSA,
        RIPEMD256withRSA
    }
}
