/*
 * Validates a temperature reading by looking it up in the warning ranges; a matching range makes
 * it invalid, with that range's Warning as the message.
 */
using CV.Core.Models.Validation;
using CV.Services.Validation.Interfaces;
using CV.Services.Validation.Validators;

namespace CV.Services.Validation.Providers
{
    public class TemperaturaValidatorProvider : IValidationProvider
    {
        private readonly ITemperaturasInformation _temperaturasInformation;

        public TemperaturaValidatorProvider()
        {
            _temperaturasInformation = new TemperaturasInformation();
        }

        public ValidationResult Validate(IControlToValidate control)
        {
            // Any control that is not a TemperaturaValidator makes this cast throw
            // InvalidCastException.
            var temp = (TemperaturaValidator)control;

            var message = string.Empty;
            var isValid = true;
            var temperatura = temp.Temperatura;

            // Zero counts as no reading and passes; readings outside every range, such as 36.8,
            // also pass with an empty message.
            if (temperatura != 0)
            {
                Temperatura temperaturaInfo = _temperaturasInformation.GetTemperaturaInfo(temperatura);

                if (temperaturaInfo != null)
                {
                    message = temperaturaInfo.Warning;
                    isValid = false;
                }
            }

            return new ValidationResult { IsValid = isValid, Message = message };
        }
    }
}
