// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Page margins with fractional values.
namespace DevExpress.XtraPrinting.Drawing
{
    public class MarginsFloat
    {
        public MarginsFloat(System.Drawing.Printing.Margins margins)
        {
            Left = margins.Left;
            Right = margins.Right;
            Top = margins.Top;
            Bottom = margins.Bottom;
        }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }
}
