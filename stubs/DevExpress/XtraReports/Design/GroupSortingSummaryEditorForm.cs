// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The dialog that edits a group header's sorting summary; it starts from the band's current summary.
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public class GroupSortingSummaryEditorForm : Form
    {
        public GroupSortingSummaryEditorForm(GroupHeaderBand groupHeader, IDesignerHost designerHost, ITypeDescriptorContext context)
        {
            var summary = groupHeader.SortingSummary;
            SortingEnabled = summary.Enabled;
            FieldName = summary.FieldName;
            Function = summary.Function;
            IgnoreNullValues = summary.IgnoreNullValues;
            SortOrder = summary.SortOrder;
        }

        public bool SortingEnabled { get; set; }
        public string FieldName { get; set; }
        public SummaryFunc Function { get; set; }
        public bool IgnoreNullValues { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
    }
}
