/*
 * Checks a systolic/diastolic reading against the "alto" and "bajo" reference points and flags it
 * when both values lie beyond the same point.
 */
using CV.Core.Models.Validation;
using CV.Services.Validation.Interfaces;
using CV.Services.Validation.Validators;

namespace CV.Services.Validation.Providers
{
    public class PresionArterialValidatorProvider : IValidationProvider
    {
        private readonly IPresionArterialRecomendada _presionArterialRecomendada;

        public PresionArterialValidatorProvider()
        {
            _presionArterialRecomendada = new PresionArterialRecomendada();
        }

        public ValidationResult Validate(IControlToValidate control)
        {
            // Any control that is not a PresionArterialValidator makes this cast throw
            // InvalidCastException.
            var presion = (PresionArterialValidator)control;

            var message = string.Empty;
            var isValid = true;
            var sistolica = presion.PresionSistolica;
            var diastolica = presion.PresionDiastolica;

            PresionArterial presionAlta = _presionArterialRecomendada.Get("alto");
            PresionArterial presionBaja = _presionArterialRecomendada.Get("bajo");

            // A reading of 0/0 counts as not entered and is always valid.
            if (sistolica != 0 || diastolica != 0)
            {
                if (presionAlta != null)
                {
                    // Both values must be strictly above: 130/85 is flagged, while 130/75 and
                    // 120/80 pass.
                    if (sistolica > presionAlta.Sistolica && diastolica > presionAlta.Diastolica)
                    {
                        isValid = false;
                        message = "Posible hipertesión";
                    }
                }

                if (presionBaja != null)
                {
                    // Both values must be strictly below: 85/55 is flagged, 85/65 passes; no
                    // reading can meet both this test and the high one.
                    if (sistolica < presionBaja.Sistolica && diastolica < presionBaja.Diastolica)
                    {
                        isValid = false;
                        message = "Posible hipertesión";
                    }
                }
            }
            return new ValidationResult { IsValid = isValid, Message = message };
        }
    }
}
