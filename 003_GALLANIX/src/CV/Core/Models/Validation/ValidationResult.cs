namespace CV.Core.Models.Validation
{
    /// <summary>
    /// Resultado de una validacion: si el dato es valido y, si no, el mensaje para el usuario
    /// </summary>
    public class ValidationResult
    {
        public bool IsValid { get; set; }
        public string Message { get; set; }
    }
}
