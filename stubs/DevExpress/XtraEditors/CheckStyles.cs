// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// How a check editor draws its check mark: a box, or a radio button of a group.
namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles { Standard, Radio }
}
