using CV.Core.Entities;
using CV.Services.Validation.Interfaces;

namespace CV.Services.Validation.Validators
{
    /// <summary>
    /// Presion arterial capturada en la consulta, para PresionArterialValidatorProvider
    /// </summary>
    public class PresionArterialValidator : IControlToValidate
    {
        public ValidationEnums.Type Type => ValidationEnums.Type.PresionArterial;
        public Paciente Paciente { get; set; }
        public decimal PresionSistolica { get; set; }
        public decimal PresionDiastolica { get; set; }
    }
}
