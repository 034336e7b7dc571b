// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A scroll bar as the office controls see it, and the wrapper around a Windows Forms one.
using DevExpress.XtraEditors;

namespace DevExpress.Office.Internal
{
    public interface IOfficeScrollbar { }

    public class WinFormsOfficeScrollbar : IOfficeScrollbar
    {
        public WinFormsOfficeScrollbar(ScrollBarBase scrollBar) { ScrollBar = scrollBar; }
        public ScrollBarBase ScrollBar { get; }
    }
}
