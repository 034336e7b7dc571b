/*
 * Holds the Id and category name of a report category, separate from the dynamic-report variant.
 */
namespace CV.Services.Models.Reports
{
    public class ReportCategoryModel
    {
        public int Id { get; set; }
        public string Category { get; set; }
    }
}
