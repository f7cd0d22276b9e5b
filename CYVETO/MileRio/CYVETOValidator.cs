using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Validator pro O/R entity.
    /// </summary>
    class EntityValidator<T> where T : IValidateEntity
    {
        /// <summary>
        /// Validuje neprázdnost, maximální délku.
        /// </summary>
        /// <param name="entity">Objekt, který by měl být validován.</param>
        /// <returns>Výsledek validace typu EntityValidationResult</returns>
        public EntityValidationResult Validate(T entity)
        {
            List<ValidationResult> listValidationResults = new List<ValidationResult>();
            ValidationContext vtx = new ValidationContext(entity, null, null);
            try
            {
                // The final true also checks every validation attribute, not only Required. The
                // bool result is ignored because failures are read from the list. Validation uses
                // the runtime type of entity, so attributes declared on derived classes are
                // checked too.
                Validator.TryValidateObject(entity, vtx, listValidationResults, true);
            }
            catch (Exception e)
            {
                //validace s techto atributu nemusi vyhodnotit, spis zahodit vyjimku a proto ji zachytavime zde
                listValidationResults.Add(new ValidationResult(e.Message));
            }
            EntityValidationResult evr = new EntityValidationResult(listValidationResults);
            foreach (ValidationResult validationResult in evr.ValidationErrors)
            {
                // This changes the ValidationResult objects held by evr. The entity.ToString()
                // prefix tells apart messages that come from several entities.
                validationResult.ErrorMessage = entity.ToString() + ": " + validationResult.ErrorMessage;
            }
            return evr;
        }
    }

    /// <summary>
    /// Třída obsahující vlastnosti pro validaci.
    /// </summary>
    [Serializable]
    public class CYVETOValidateEntity : IValidateEntity
    {
        /// <summary>
        /// Validuje neprázdnost, maximální délku.
        /// </summary>
        /// <returns>Výsledek validace typu EntityValidationResult</returns>
        public EntityValidationResult Validate()
        {
            // T is inferred as CYVETOValidateEntity, but the attributes of subclasses still apply.
            return CYVETOValidator.Validate(this);
        }
    }

    public class CYVETOValidator
    {

        /// <summary>
        /// Metoda pro validaci entity.
        /// </summary>
        /// <param name="entity">Validovaná entita</param>
        /// <returns>Výsledek validace typu EntityValidationResult</returns>
        public static EntityValidationResult Validate<T>(T entity) where T : IValidateEntity
        {
            return new EntityValidator<T>().Validate(entity);
        }
    }

}
