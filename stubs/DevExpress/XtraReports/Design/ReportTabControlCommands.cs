// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The command of the report tab control's selected page, and what makes the logic that ties the tab
// control to a ribbon.
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design
{
    public partial class ReportTabControl
    {
        /// <summary>The command that shows the selected page (designer, preview, scripts...).</summary>
        public ReportCommand SelectedPageCommand { get; set; } = ReportCommand.ShowDesignerTab;
    }

    /// <summary>Makes the logic that keeps a report tab control in step with the designer's bars.</summary>
    public class TabControlLogicCreator { }

    /// <summary>Makes that logic for a design ribbon controller's ribbon.</summary>
    public class TabControlRibbonLogicCreator : TabControlLogicCreator
    {
        public TabControlRibbonLogicCreator(XRDesignRibbonController controller) { Controller = controller; }
        public XRDesignRibbonController Controller { get; }
    }
}
