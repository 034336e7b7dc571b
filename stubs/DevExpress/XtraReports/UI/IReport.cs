// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// IReport: a report seen as a document that can hand its page settings over.
using System.Drawing.Printing;

namespace DevExpress.XtraReports.UI
{
    public interface IReport
    {
        void ApplyPageSettings(PageSettings settings);
    }

    public partial class XtraReport : IReport { }
}
