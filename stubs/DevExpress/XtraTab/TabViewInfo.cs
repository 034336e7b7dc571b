// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Where a tab control draws its page headers.
using System.Drawing;

namespace DevExpress.XtraTab.ViewInfo
{
    public class BaseTabControlViewInfo
    {
        public BaseTabControlViewInfo(XtraTabControl control) { HeaderInfo = new BaseTabHeaderViewInfo(control); }
        public BaseTabHeaderViewInfo HeaderInfo { get; }
    }

    public class BaseTabHeaderViewInfo
    {
        public BaseTabHeaderViewInfo(XtraTabControl control) { AllPages = new BaseTabPageViewInfoCollection(control); }
        public BaseTabPageViewInfoCollection AllPages { get; }
    }

    public class BaseTabPageViewInfoCollection
    {
        private readonly XtraTabControl control;
        public BaseTabPageViewInfoCollection(XtraTabControl control) { this.control = control; }
        /// <summary>The header of a page: its tab rectangle, empty while the page is not shown.</summary>
        public BaseTabPageViewInfo this[XtraTabPage page]
        {
            get
            {
                int index = control == null ? -1 : ((System.Windows.Forms.TabControl)control).TabPages.IndexOf(page);
                return new BaseTabPageViewInfo(index >= 0 ? control.GetTabRect(index) : Rectangle.Empty);
            }
        }
    }

    public class BaseTabPageViewInfo
    {
        public BaseTabPageViewInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; }
    }
}
