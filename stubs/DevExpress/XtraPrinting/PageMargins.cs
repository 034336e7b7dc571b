// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.XtraPrinting
{
    /// <summary>Data of the event raised after a document's page margins change.</summary>
    public class MarginsChangeEventArgs : EventArgs { }

    public delegate void MarginsChangeEventHandler(object sender, MarginsChangeEventArgs e);

    /// <summary>A control that shows a document's pages (the report wizard's page preview).</summary>
    public class CustomDocumentViewer : System.Windows.Forms.Control
    {
        public PrintingSystem PrintingSystem { get; set; } = new PrintingSystem();
        public float Zoom { get; set; } = 1f;
        public System.Drawing.Color PageBorderColor { get; set; }
        public DevExpress.DocumentView.PageBorderVisibility PageBorderVisibility { get; set; }
    }
}

namespace DevExpress.XtraReports.Wizards
{
    /// <summary>A paper size the report wizard lists.</summary>
    public class PaperKindViewInfo { }
}
