/*
 * Checks that a password's length lies in the inclusive range 7 to 15 and returns a message when
 * it does not.
 */
namespace CV.Services.Helpers
{
    public class PasswordValidatorHelper
    {
        public static bool HasValidLength(string password, out string message)
        {
            message = string.Empty;
            var valid = true;
            // A null password throws here, because Length is read without a null check.
            if ((password.Length < 7) || (password.Length > 15))
            {
                message = "La contraseña debe tener entre 7 y 15 caracteres";
                valid = false;
            }
            return valid;
        }
    }
}
