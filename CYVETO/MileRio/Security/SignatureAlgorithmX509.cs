namespace CYVETO.MileRio.Security
{
    /// <summary>
    /// Member order matches SignatureAlgorithm, so numeric values correspond one to one.
    /// </summary>
    public enum SignatureAlgorithmX509    // přesně podle definice jmen algoritmů (pro konverzi do X509)
    {
        MD2RSA,
        MD5RSA,
        SHA1RSA, 
        SHA224RSA,
        SHA256RSA,
        SHA384RSA,
        SHA512RSA,
        RIPEMD160RSA,
        RIPEMD128RSA,
        RIPEMD256RSA
    }
}
