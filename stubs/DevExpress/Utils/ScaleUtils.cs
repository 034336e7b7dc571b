// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Scaling sizes to the screen's DPI, and the values of an enum type.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public static class ScaleUtils
    {
        /// <summary>The size for the screen's resolution; the stand-in draws at 96 dpi, so the size itself.</summary>
        public static Size ScaleValue(Size size, bool roundDown) => size;
        public static int ScaleValue(int value, bool roundDown) => value;
    }

    public static class EnumExtensions
    {
        public static Array GetValues(Type enumType) => Enum.GetValues(enumType);
    }
}
