// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The arguments of a control's internal change events (such as its parent changing).
namespace DevExpress.XtraReports.Native
{
    public class ChangeEventArgs : System.EventArgs { }
}
