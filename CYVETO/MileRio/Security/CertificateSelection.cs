namespace CYVETO.MileRio.Security
{
    /// <summary>
    /// Jak se vybírá certifikát pro přihlášení. Library: uživatel jej vybere v dialogu knihovny
    /// (CertificateStoreForm) z certifikátů v úložištích Cryptography.CommonStoreLists.
    /// </summary>
    public enum CertificateSelection
    {
        Library
    }
}
