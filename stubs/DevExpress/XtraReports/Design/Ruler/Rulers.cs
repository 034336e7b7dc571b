// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer's rulers: the horizontal one above the report (margins, page width) and the vertical
// one beside it (one section per band).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.Ruler
{
    public class RulerBase : Control { }

    public class HRuler : RulerBase
    {
        /// <summary>Which margin the user is dragging, if any.</summary>
        public RulerState State { get; set; }
        /// <summary>The margins in screen pixels, from the page's left and right edges.</summary>
        public int LeftMargin { get; set; }
        public int RightMargin { get; set; }
        /// <summary>The length of the ruler's marked part in pixels.</summary>
        public int ClientLength { get; private set; }

        /// <summary>Moves the margin being dragged (State) to the screen x, measured from the page bounds' edges.</summary>
        public void ResizeSelectedMargin(int screenX, Rectangle screenPageBounds)
        {
            if (State == RulerState.LeftMarginChanged) LeftMargin = Math.Max(0, screenX - screenPageBounds.Left);
            else if (State == RulerState.RightMarginChanged) RightMargin = Math.Max(0, screenPageBounds.Right - screenX);
        }

        public void SetClientLength(int length) => ClientLength = length;
        public bool RightToLeftLayout { get; set; }
        public Rectangle ClientBounds => ClientRectangle;
    }

    public class VRuler : RulerBase
    {
        public RulerSectionCollection Sections { get; } = new RulerSectionCollection();

        /// <summary>Where the section of the band with the index is marked on the ruler.</summary>
        public Rectangle GetMarkingBounds(int sectionIndex)
        {
            int top = 0;
            for (int i = 0; i < sectionIndex && i < Sections.Count; i++) top += Sections[i].Height;
            int height = sectionIndex >= 0 && sectionIndex < Sections.Count ? Sections[sectionIndex].Height : 0;
            return new Rectangle(0, top, Width, height);
        }

        public void SetSectionHeight(RulerSection section, int height)
        {
            if (section != null) section.Height = height;
        }
    }

    /// <summary>The part of a ruler that marks one band.</summary>
    public abstract class RulerSection
    {
        protected int fLength;
        protected Rectangle fMarkingBounds;
        protected Font fFont = Control.DefaultFont;

        protected RulerSection(int workPlaceLength) { fLength = workPlaceLength; }

        /// <summary>The section's length along the ruler, in pixels.</summary>
        public int Height { get; set; }
        public RulerBase Ruler { get; set; }
        public abstract int ViewInfoIndex { get; }

        protected internal abstract void UpdateBounds(Point pos);
        protected abstract void DrawMarking(RulerViewInfo e, Graphics gr, Brush textBrush, Brush markBrush);
        protected abstract int GetClientCenter(Rectangle bounds);
        protected abstract void DrawDot(Graphics gr, int clientCenter, int offset, Brush markBrush);
        protected abstract void DrawSeparator(Graphics gr, int clientCenter, int offset, Brush markBrush);
        protected abstract void DrawValue(Graphics gr, int clientCenter, int offset, int sign, Brush textBrush);

        /// <summary>The stand-in draws no marking.</summary>
        protected virtual void DrawMarkingCore(RulerViewInfo e, Graphics gr, int maxVal, int offset, Brush textBrush, Brush markBrush)
        {
        }

        protected void DrawStringCore(Graphics gr, Font font, int x, int y, SizeF size, string text, Brush brush) =>
            gr.DrawString(text, font, brush, new RectangleF(x, y, size.Width, size.Height));
    }

    /// <summary>A section of the vertical ruler.</summary>
    public abstract class VRulerSection : RulerSection
    {
        protected VRulerSection(int workPlaceLength) : base(workPlaceLength) { }
        /// <summary>Where the section's slider is drawn, and the band's nesting level.</summary>
        public Rectangle SliderPlaceBounds { get; set; }
        public int Level { get; set; }
    }

    public class RulerSectionCollection : List<RulerSection>
    {
        /// <summary>The section of the band with the index (null when there is none).</summary>
        public RulerSection GetBySectionIndex(int index) => index >= 0 && index < Count ? this[index] : null;
    }
}
