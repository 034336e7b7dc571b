/*
 * Report kinds start at 1, so the default value 0 matches neither member.
 */
namespace CV.Services.Models.Reports
{
    public enum ReportType
    {
        DevExpress = 1,
        Dynamic = 2
    }
}
