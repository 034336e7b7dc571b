// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A field of a report template the wizard maps to a data member.
namespace DevExpress.XtraReports.Wizards.Templates
{
    /// <summary>What a template field holds (the wizard shows its display name).</summary>
    public enum TemplateFieldKind { }

    /// <summary>The group a template field is listed in.</summary>
    public enum TemplateFieldCategory { }

    public class TemplateField
    {
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public TemplateFieldKind Kind { get; set; }
        public TemplateFieldCategory Category { get; set; }
        /// <summary>The type of the field's values.</summary>
        public System.Type Type { get; set; }
        public string Value { get; set; }
        /// <summary>The value as text.</summary>
        public string StringValue => Value;
        /// <summary>Whether Value is a data member (else a fixed text).</summary>
        public bool IsBindingValue { get; set; }
    }
}
