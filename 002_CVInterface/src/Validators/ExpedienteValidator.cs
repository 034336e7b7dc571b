/*
 * Rejects an expediente number when the service finds a different patient already holding it. A
 * null value fails, while blank text and the current patient's own number pass.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using CV.Services;
using CV.Services.Interfaces;
namespace CV.Interface.Validators
{
    public class ExpedienteValidator : ValidationRule
    {
        private readonly int _currentPacienteId;

        public ExpedienteValidator(int pacienteId)
        {
            _currentPacienteId = pacienteId;
        }
        public override bool Validate(Control control, object value)
        {
            var isValid = true;

            if (value != null)
            {
                var expedienteNoEntered = value.ToString();
                expedienteNoEntered = expedienteNoEntered.Trim();

                if (expedienteNoEntered != string.Empty)
                {
                    var pacienteService = new PacienteService();
                    var patientWithExpedienteEntered = ((IPacienteService)pacienteService).GetByNoExpediente(expedienteNoEntered);

                    // An Id above 0 means a patient was found. The result of GetByNoExpediente is
                    // read without a null check, so it must return an object even when nothing
                    // matches.
                    if (patientWithExpedienteEntered.Id > 0)
                    {
                        if (_currentPacienteId != patientWithExpedienteEntered.Id)
                        {
                            isValid = false;
                        }
                    }
                }
            }
            else
            {
                isValid = false;
            }

            return isValid;
        }
    }
}
