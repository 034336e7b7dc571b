/*
 * Holds the outcome of a report check: whether it passed, and an accompanying message.
 */
namespace CV.Interface.Services.Models
{
    public class ReportValidationResult
    {
        public bool IsValid { get; set; }

        public string Message { get; set; }
    }
}
