// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The editors' strings. The stand-in carries no translations: a string is its identifier's name.
namespace DevExpress.XtraEditors.Controls
{
    public enum StringId { XtraMessageBoxWarningText }

    public class Localizer
    {
        public static Localizer Active { get; } = new Localizer();
        public virtual string GetLocalizedString(StringId id) => id.ToString();
    }
}
