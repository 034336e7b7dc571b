// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Page margins kept as floats, and the paper sizes a page setup offers.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting.Native
{
    public enum PageOrientation { Portrait, Landscape }

    public class MarginsF
    {
        public MarginsF(Margins margins) : this(margins.Left, margins.Right, margins.Top, margins.Bottom) { }
        public MarginsF(float left, float right, float top, float bottom)
        {
            Left = left; Right = right; Top = top; Bottom = bottom;
        }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
        public Margins Margins => new Margins((int)Math.Round(Left), (int)Math.Round(Right), (int)Math.Round(Top), (int)Math.Round(Bottom));
    }

    public static class PageSizeInfo
    {
        /// <summary>The paper's size as the stand-in's reports know it (hundredths of an inch).</summary>
        public static System.Drawing.Size GetPageSize(PaperKind paperKind)
        {
            var report = new XtraReport { PaperKind = paperKind };
            return new System.Drawing.Size(report.PageWidth, report.PageHeight);
        }

        /// <summary>The paper sizes the stand-in's reports know (hundredths of an inch); the flag is an option the stand-in ignores.</summary>
        public static List<PaperSize> CreatePaperSizeCollection(bool flag)
        {
            var sizes = new List<PaperSize>();
            foreach (PaperKind kind in new[] { PaperKind.Letter, PaperKind.Legal, PaperKind.A4, PaperKind.A5 })
            {
                var report = new XtraReport { PaperKind = kind };
                sizes.Add(new PaperSize(kind.ToString(), report.PageWidth, report.PageHeight) { RawKind = (int)kind });
            }
            return sizes;
        }
    }
}
