// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// Added by the reports/scheduler part for 006's IDesignForm: something that carries a look-and-feel.
namespace DevExpress.LookAndFeel
{
    public interface ISupportLookAndFeel
    {
        UserLookAndFeel LookAndFeel { get; }
    }
}
