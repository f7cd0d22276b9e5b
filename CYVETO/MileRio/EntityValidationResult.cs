/*
 * Holds the validation failures for one entity; an entity with no failures has an empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CYVETO.MileRio
{
    /// <summary>The result of validating an entity (CYVETOValidator): the failed validations.</summary>
    [Serializable]
    public class EntityValidationResult
    {
        public EntityValidationResult(IList<ValidationResult> validationErrors = null)
        {
            // A null argument becomes a new empty list, so ValidationErrors is never null after
            // construction.
            ValidationErrors = validationErrors ?? new List<ValidationResult>();
        }

        public IList<ValidationResult> ValidationErrors { get; private set; }
    }
}
