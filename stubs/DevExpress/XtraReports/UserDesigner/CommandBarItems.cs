// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using DevExpress.XtraBars;

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>A command item that picks a color from a popup.</summary>
    public class CommandColorBarItem : CommandBarItem { }

    public class CommandBarItem : BarButtonItem, ISupportReportCommand
    {
        public ReportCommand Command { get; set; }

        /// <summary>Sets the item's image for the named command; the stand-in has no command images.</summary>
        protected void UpdateItemImageCore(string imageName) { }
        protected virtual void UpdateItemImage() => UpdateItemImageCore(Command.ToString());
    }
}
