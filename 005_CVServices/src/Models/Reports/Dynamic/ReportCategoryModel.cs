/*
 * Holds the Id and display name of a dynamic-report category.
 */
namespace CV.Services.Models.Reports.Dynamic
{
    public class ReportCategoryModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
