/*
 * Declares validation of a control for the paciente with the given id, returning a
 * ValidationResult.
 */
using CV.Core.Models.Validation;

namespace CV.Services.Validation.Interfaces
{
    public interface IValidationService
    {
        ValidationResult Validate(IControlToValidate control, int pacienteId);
    }
}
