/*
 * Declares validation of a single control that returns a ValidationResult. Unlike
 * IValidationService, it takes no paciente id.
 */
using CV.Core.Models.Validation;

namespace CV.Services.Validation.Interfaces
{
    public interface IValidationProvider
    {
        ValidationResult Validate(IControlToValidate control);
    }
}
