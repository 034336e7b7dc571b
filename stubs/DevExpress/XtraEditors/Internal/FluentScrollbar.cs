// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A scroll bar laid over a view (the designer scrolls vertical bands with a horizontal one).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors.Internal
{
    public interface IScrollBar
    {
        void Invalidate(Rectangle rect);
    }

    public abstract class FluentScrollbar : ScrollBar, IScrollBar
    {
        public UserLookAndFeel LookAndFeel { get; set; }
        /// <summary>Asks for the window the scroll bar's popups belong to.</summary>
        public event Func<IWin32Window> TopLevelDemand;
        protected IWin32Window RaiseTopLevelDemand() => TopLevelDemand?.Invoke();

        /// <summary>The scrolled distance; the stand-in's scroll bars run left to right only.</summary>
        public int GetValue(bool isRightToLeft) => Value;
        /// <summary>Hides the scroll bar's hover state; the stand-in has none.</summary>
        public void Deactivate() { }
        /// <summary>Lets the scroll bar react to a mouse move over its view; the stand-in does nothing.</summary>
        public void OnMouseMove() { }
    }

    public class HFluentScrollbar : FluentScrollbar { }
}
