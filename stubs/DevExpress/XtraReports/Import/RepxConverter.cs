// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Reading a report layout file dropped on the designer.
using System.IO;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Import
{
    /// <summary>Reads a report from a layout stream (the stand-in's layout format).</summary>
    public class RepxConverter
    {
        public ConversionResult Convert(Stream stream)
        {
            var report = new XtraReport();
            report.LoadLayout(stream);
            return new ConversionResult(report, stream);
        }
    }
}
