/*
 * Report designer contract that exposes page width, margins in integer and float forms, the
 * printing system, the root report and the scaled grid size. It also raises a context menu at
 * given coordinates.
 */
using System.Drawing;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public interface IReportDesigner : IDesigner {
        int PageWidth { get; }
        float LeftMarginF { get; }
        int LeftMargin { get; }
        float TopMarginF { get; }
        float RightMarginF { get; }
        int RightMargin { get; }
        float BottomMarginF { get; }
        PrintingSystem PrintingSystem { get; }
        XtraReport RootReport { get; }
        SizeF ScaledGridSize { get; }

        void OnContextMenu(int x, int y);
    }
}
