using CV.Core.Entities;
using CV.Services.Validation.Interfaces;

namespace CV.Services.Validation.Validators
{
    /// <summary>
    /// Temperatura capturada en la consulta, para TemperaturaValidatorProvider
    /// </summary>
    public class TemperaturaValidator : IControlToValidate
    {
        public ValidationEnums.Type Type => ValidationEnums.Type.Temperatura;
        public Paciente Paciente { get; set; }
        public decimal Temperatura { get; set; }
    }
}
