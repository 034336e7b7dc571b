/*
 * Describes a dynamic report: its category, screen options, the SQL text it runs, its string
 * parameters, an array of FormatType mappings and its report type.
 */
namespace CV.Services.Models.Reports.Dynamic
{
    public class ReportModel
    {
        public int Id { get; set; }
        public ReportCategoryModel Category { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public ReportOptions Options { get; set; }
        public string SqlStatement { get; set; }
        public string[] Parameters { get; set; }
        public FormatType[] MappingFormat { get; set; }
        public ReportType Type { get; set; }
    }
}
