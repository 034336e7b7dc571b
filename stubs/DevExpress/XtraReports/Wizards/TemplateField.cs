// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A field of a report template the wizard maps to a data member.
namespace DevExpress.XtraReports.Wizards.Templates
{
    public class TemplateField
    {
        public string Value { get; set; }
        /// <summary>Whether Value is a data member (else a fixed text).</summary>
        public bool IsBindingValue { get; set; }
    }
}
