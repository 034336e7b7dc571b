/*
 * An immutable pairing of a ReportType with a description; Id is the enum's underlying integer.
 * Because the setters are private, both values come only from the constructor.
 */
namespace CV.Services.Models.Reports
{
    public class ReportTypeModel
    {
        public ReportTypeModel(ReportType type, string description)
        {
            Description = description;
            Type = type;
        }

        public int Id
        {
            get
            {
                return (int)Type;
            }
        }

        public ReportType Type { get; private set; }
        public string Description { get; private set; }
    }
}
