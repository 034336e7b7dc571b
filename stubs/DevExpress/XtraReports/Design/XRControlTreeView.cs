// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The drop-down tree of a report's controls (filled by an XRControlTreeViewController) and band helpers.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    [ToolboxItem(false)]
    public class XRControlTreeView : DevExpress.XtraTreeList.TreeList
    {
        public XRControlTreeView(IServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
            Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn());
        }

        public IServiceProvider ServiceProvider { get; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public static class BandExtension
    {
        /// <summary>The band placed just before the band in its report, or null.</summary>
        public static Band GetPreviousBand(Band band)
        {
            var parent = band?.Parent;
            if (parent == null) return null;
            int index = parent.Controls.IndexOf(band);
            for (int i = index - 1; i >= 0; i--)
                if (parent.Controls[i] is Band previous) return previous;
            return null;
        }
    }

    /// <summary>A control that prints another component.</summary>
    public class PrintableComponentContainer : XRControl { }
}
