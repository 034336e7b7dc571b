// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Converts sizes between units given as dots per inch.
using System;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    public static class GraphicsUnitConverter
    {
        private static float PerInch(System.Drawing.GraphicsUnit unit)
        {
            switch (unit)
            {
                case System.Drawing.GraphicsUnit.Inch: return 1f;
                case System.Drawing.GraphicsUnit.Document: return 300f;
                case System.Drawing.GraphicsUnit.Point: return 72f;
                case System.Drawing.GraphicsUnit.Millimeter: return 25.4f;
                default: return 96f;
            }
        }

        public static float Convert(float value, System.Drawing.GraphicsUnit from, System.Drawing.GraphicsUnit to) => value * PerInch(to) / PerInch(from);

        public static System.Drawing.Size Convert(System.Drawing.Size size, float fromDpi, float toDpi) =>
            new System.Drawing.Size((int)Math.Round(size.Width * toDpi / fromDpi), (int)Math.Round(size.Height * toDpi / fromDpi));

        public static Margins Convert(Margins margins, float fromDpi, float toDpi)
        {
            int C(int v) => (int)Math.Round(v * toDpi / fromDpi);
            return new Margins(C(margins.Left), C(margins.Right), C(margins.Top), C(margins.Bottom));
        }
    }

    public static class DpiConversionExtensions
    {
        public static System.Drawing.SizeF Convert(this System.Drawing.SizeF size, float fromDpi, float toDpi) =>
            new System.Drawing.SizeF(size.Width * toDpi / fromDpi, size.Height * toDpi / fromDpi);
    }
}
