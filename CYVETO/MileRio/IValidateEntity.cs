namespace CYVETO.MileRio
{
    /// <summary>
    /// Rozhraní pro validaci objektu ve funkci EntityValidation()
    /// </summary>
    public interface IValidateEntity
    {
        /// <summary>
        /// Validace objektu
        /// </summary>
        EntityValidationResult Validate();
    }
}
