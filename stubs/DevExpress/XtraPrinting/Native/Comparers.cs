// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.Drawing;

namespace DevExpress.XtraPrinting.Native
{
    public class FloatsComparer
    {
        public static FloatsComparer Default { get; } = new FloatsComparer();
        /// <summary>
        /// Floats are compared exactly here, with no tolerance. DevExpress's FloatsComparer treats
        /// values within a small epsilon of each other as equal.
        /// </summary>
        public bool FirstEqualsSecond(float a, float b) => a == b;
        public bool FirstLessSecond(float a, float b) => a < b;
        public bool FirstGreaterSecond(float a, float b) => a > b;
    }

    /// <summary>Rounds points to a grid.</summary>
    public class Divider
    {
        public static Divider DefaultInstance { get; } = new Divider();
        public PointF GetDivisiblePointF(PointF point, SizeF grid) => new PointF(
            grid.Width > 0 ? (float)Math.Round(point.X / grid.Width) * grid.Width : point.X,
            grid.Height > 0 ? (float)Math.Round(point.Y / grid.Height) * grid.Height : point.Y);
        public static PointF GetDivisibleValue(PointF point, SizeF grid) => DefaultInstance.GetDivisiblePointF(point, grid);
        public static float GetDivisibleValue(float value, float grid) => grid > 0 ? (float)Math.Round(value / grid) * grid : value;
    }
}
