namespace CYVETO.MileRio
{
    /// <summary>
    /// The name most callers give CYVETOError (CYVETOErrors.UserErrors(...)): the same error handling,
    /// its static members reached through this name.
    /// </summary>
    public class CYVETOErrors : CYVETOError
    {
    }
}
