using CYVETO.MileRio;
namespace CYVETO.DMS
{
    /// <summary>
    /// definuje požadavky pro objekty, které mohou být uloženy v ELO
    /// </summary>
    public interface IDMSDocument
    {
        /// <summary>
        /// The sessionId is passed with the call so the save can be tied to the caller's session.
        /// </summary>
        EloDocument.SaveDocFileAsBack SaveDocFileAs(string fileName, DBGuid sessionId);
    }
}
