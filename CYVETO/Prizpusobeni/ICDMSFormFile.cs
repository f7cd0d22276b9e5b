namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Formular s metadaty dokumentu DMS (CYVETO.AvisME.DMS.frmDMSDokumentMetadata z caDMS.dll), ktery
    /// cDMSFormFileFactory vytvari. Volajici z nej zatim nic nevolaji.
    /// </summary>
    public interface ICDMSFormFile
    {
    }
}
