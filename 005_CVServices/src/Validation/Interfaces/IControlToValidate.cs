/*
 * Describes something to validate: a read-only validation type and a settable Paciente.
 */
using CV.Core.Entities;

namespace CV.Services.Validation.Interfaces
{
    public interface IControlToValidate
    {
        ValidationEnums.Type Type { get; }
        Paciente Paciente { get; set; }
    }
}
