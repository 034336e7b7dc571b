/*
 * A group-and-sort design control that keeps its design-panel link in a tree-list helper built for
 * the GroupAndSort tool kind, reading and writing the panel through it and releasing it before the
 * base control.
 */
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UserDesigner.Native;
namespace DevExpress.XtraReports.UserDesigner {
    [ToolboxItem(false)]
    public class XRDesignGroupAndSort : DevExpress.XtraReports.Design.GroupSort.GroupSortUserControl, IDesignControl {
        private Native.XRDesignTreeListItemHelper treeListItemHelper;
        [DefaultValue(null), DevExpressXtraReportsExtensionsLocalizedDescription("XRDesignGroupAndSortXRDesignPanel")]
        public XRDesignPanel XRDesignPanel {
            // No backing field here, so the panel value lives only in the helper.
            get { return treeListItemHelper.XRDesignPanel; }
            set { treeListItemHelper.XRDesignPanel = value; }
        }
        public XRDesignGroupAndSort() : base() {
            treeListItemHelper = new XRDesignTreeListItemHelper(ReportToolItemKindHelper.GroupAndSort, this);
        }
        protected override void Dispose(bool disposing) {
            if(treeListItemHelper != null) {
                treeListItemHelper.DoDispose(disposing);
                // Clearing the field makes later Dispose calls skip the helper.
                treeListItemHelper = null;
            }
            base.Dispose(disposing);
        }
    }
}
