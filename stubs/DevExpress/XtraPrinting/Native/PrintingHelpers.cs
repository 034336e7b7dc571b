// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Rectangle arithmetic and display names of types.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraPrinting.Native
{
    public static class RectHelper
    {
        public static PointF TopLeft(RectangleF r) => new PointF(r.Left, r.Top);
        public static bool RectangleFIsEmpty(RectangleF r) => r.IsEmpty;
        public static bool RectangleFIsEmptySize(RectangleF r) => r.Width == 0 || r.Height == 0;
        public static RectangleF DeflateRect(RectangleF r, float left, float top, float right, float bottom) =>
            RectangleF.FromLTRB(r.Left + left, r.Top + top, r.Right - right, r.Bottom - bottom);
        public static RectangleF OffsetRectF(RectangleF r, float dx, float dy) => new RectangleF(r.X + dx, r.Y + dy, r.Width, r.Height);
        public static PointF TopRight(RectangleF r) => new PointF(r.Right, r.Top);
        public static PointF BottomLeft(RectangleF r) => new PointF(r.Left, r.Bottom);
        public static PointF BottomRight(RectangleF r) => new PointF(r.Right, r.Bottom);

        public static Point CenterOf(Rectangle r) => new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);

        /// <summary>The rectangle grown by the amount on each of the given sides (shrunk for a negative amount).</summary>
        public static RectangleF InflateRect(RectangleF r, float amount, DevExpress.XtraPrinting.BorderSide sides) =>
            RectangleF.FromLTRB(
                r.Left - ((sides & DevExpress.XtraPrinting.BorderSide.Left) != 0 ? amount : 0),
                r.Top - ((sides & DevExpress.XtraPrinting.BorderSide.Top) != 0 ? amount : 0),
                r.Right + ((sides & DevExpress.XtraPrinting.BorderSide.Right) != 0 ? amount : 0),
                r.Bottom + ((sides & DevExpress.XtraPrinting.BorderSide.Bottom) != 0 ? amount : 0));

        public static Rectangle InflateRect(Rectangle r, int left, int top, int right, int bottom) =>
            Rectangle.FromLTRB(r.Left - left, r.Top - top, r.Right + right, r.Bottom + bottom);

        /// <summary>Whether the point lies in the rectangle grown by the tolerance on every side.</summary>
        public static bool RectangleFContains(RectangleF rect, PointF point, float tolerance)
        {
            rect.Inflate(tolerance, tolerance);
            return rect.Contains(point);
        }

        /// <summary>The rectangle moved into the bounds at the given alignment (its size unchanged).</summary>
        public static RectangleF AlignRectangleF(RectangleF rect, RectangleF bounds, ContentAlignment alignment)
        {
            float x = bounds.Left, y = bounds.Top;
            switch (alignment)
            {
                case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter:
                    x = bounds.Left + (bounds.Width - rect.Width) / 2; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                    x = bounds.Right - rect.Width; break;
            }
            switch (alignment)
            {
                case ContentAlignment.MiddleLeft: case ContentAlignment.MiddleCenter: case ContentAlignment.MiddleRight:
                    y = bounds.Top + (bounds.Height - rect.Height) / 2; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                    y = bounds.Bottom - rect.Height; break;
            }
            return new RectangleF(x, y, rect.Width, rect.Height);
        }
    }

    public static class DefaultSvgSetting
    {
        /// <summary>Whether the designer uses vector images by default; the stand-in draws none.</summary>
        public static bool GetAllowDefaultSvgImages() => false;
    }

    public static class PSNativeMethods
    {
        public static bool IsNumericalType(Type type)
        {
            switch (Type.GetTypeCode(Nullable.GetUnderlyingType(type) ?? type))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
                case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }
        public static bool IsFloatType(Type type)
        {
            var code = Type.GetTypeCode(Nullable.GetUnderlyingType(type) ?? type);
            return code == TypeCode.Single || code == TypeCode.Double || code == TypeCode.Decimal;
        }
    }

    public static class DisplayTypeNameHelper
    {
        /// <summary>The type's DisplayName attribute, else its name.</summary>
        /// <summary>The value's DisplayName attribute, else its name.</summary>
        public static string GetDisplayTypeName(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attr = field == null ? null : (DisplayNameAttribute)Attribute.GetCustomAttribute(field, typeof(DisplayNameAttribute));
            return attr != null && !string.IsNullOrEmpty(attr.DisplayName) ? attr.DisplayName : value.ToString();
        }

        public static string GetDisplayTypeName(Type type)
        {
            var attr = (DisplayNameAttribute)Attribute.GetCustomAttribute(type, typeof(DisplayNameAttribute));
            return attr != null && !string.IsNullOrEmpty(attr.DisplayName) ? attr.DisplayName : type.Name;
        }
    }
}
