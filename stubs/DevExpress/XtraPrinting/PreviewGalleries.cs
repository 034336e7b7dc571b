// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Page setup pieces of the print preview: margins written in inches or millimeters, the preview's
// strings and images.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId
    {
        PageMargins_Normal, PageMargins_Narrow, PageMargins_Moderate, PageMargins_Wide,
        PageOrientation_Landscape, PageOrientation_Portrait, PageSize_Format
    }

    /// <summary>The preview's strings; the stand-in carries no translations, so a string is its identifier's name.</summary>
    public static class PreviewLocalizer
    {
        public static string GetString(PreviewStringId id) => id.ToString();
    }

    public static class PreviewStringIdExtensions
    {
        public static string GetString(this PreviewStringId id) => PreviewLocalizer.GetString(id);
    }
}

namespace DevExpress.XtraPrinting.Native
{
    public static class PreviewItemHelper
    {
        /// <summary>The preview's vector image of that name; the stand-in ships none.</summary>
        public static DevExpress.Utils.Svg.SvgImage GetSvgImage(string name) => null;
    }

    public static class PageMargin
    {
        /// <summary>A length given in units of 1/dpi inch, written in inches or millimeters.</summary>
        public static string GetMarginSideDesc(float value, bool isMetric, float dpi)
        {
            float inches = value / dpi;
            return isMetric ? string.Format("{0:0.#} mm", inches * 25.4f) : string.Format("{0:0.##}\"", inches);
        }
    }
}

namespace DevExpress.XtraPrinting.Preview.Native.Galleries
{
    public static class PrintPreviewPageMarginsGalleryDropDown
    {
        /// <summary>The four margins, as "Top: .. Bottom: .. Left: .. Right: ..".</summary>
        public static string GetMarginsDescription(DevExpress.XtraPrinting.Native.MarginsF margins, bool isMetric) =>
            string.Format("Top: {0} Bottom: {1} Left: {2} Right: {3}",
                DevExpress.XtraPrinting.Native.PageMargin.GetMarginSideDesc(margins.Top, isMetric, 100f),
                DevExpress.XtraPrinting.Native.PageMargin.GetMarginSideDesc(margins.Bottom, isMetric, 100f),
                DevExpress.XtraPrinting.Native.PageMargin.GetMarginSideDesc(margins.Left, isMetric, 100f),
                DevExpress.XtraPrinting.Native.PageMargin.GetMarginSideDesc(margins.Right, isMetric, 100f));
    }
}
