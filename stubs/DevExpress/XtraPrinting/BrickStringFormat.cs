// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A string format for brick text made from a text alignment.
using System;
using System.Drawing;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraPrinting
{
    public class BrickStringFormat : IDisposable
    {
        BrickStringFormat(StringFormat value) { Value = value; }
        public StringFormat Value { get; }

        /// <summary>A format aligned as the text alignment; without word wrap the text stays on one line.</summary>
        public static BrickStringFormat Create(TextAlignment alignment, bool wordWrap)
        {
            var format = new StringFormat(wordWrap ? 0 : StringFormatFlags.NoWrap)
            {
                Alignment = GraphicsConvertHelper.ToHorzStringAlignment(alignment),
                LineAlignment = GraphicsConvertHelper.ToVertStringAlignment(alignment)
            };
            return new BrickStringFormat(format);
        }

        public void Dispose() => Value.Dispose();
    }
}
