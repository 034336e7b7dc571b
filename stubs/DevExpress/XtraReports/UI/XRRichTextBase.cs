// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.UI
{
    public class XRRichTextBase : XRControl { }

    public class XRRichText : XRRichTextBase
    {
        public bool CanShrink { get; set; }
        [System.ComponentModel.Browsable(false)] public DevExpress.XtraReports.Native.RichTextDocument Document { get; } = new DevExpress.XtraReports.Native.RichTextDocument();
        /// <summary>The text as the layout saves it (the stand-in keeps it as it was set).</summary>
        public string SerializableRtfString { get; set; }
        /// <summary>Brings SerializableRtfString up to date with the document; the stand-in keeps it as set.</summary>
        public void UpdateRtfText() { }
    }

    /// <summary>A control whose size is shared with its neighbours by weight (table rows and cells).</summary>
    public interface IWeighty
    {
        object Previous { get; }
        object Next { get; }
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>Something that holds a report control (a smart-tag action list, an adapter).</summary>
    public interface IXRControlContainer
    {
        XRControl Control { get; }
    }
}
