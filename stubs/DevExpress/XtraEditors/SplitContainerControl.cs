// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A split container whose fixed and collapsible panels are set with the suite's own enums.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum SplitFixedPanel { None, Panel1, Panel2 }

    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    [ToolboxItem(false)]
    public class SplitContainerControl : SplitContainer
    {
        private SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;

        public new SplitFixedPanel FixedPanel
        {
            get => fixedPanel;
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1
                    : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
            }
        }

        /// <summary>The panel a click on the splitter collapses; the stand-in's splitter collapses none.</summary>
        public SplitCollapsePanel CollapsePanel { get; set; }
    }
}
