// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.Design.MouseTargets
{
    public class SelectionItemBase { }
}
