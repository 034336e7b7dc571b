// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A list box whose items carry an image index into an image list.
using System.Collections.Generic;

namespace DevExpress.XtraEditors
{
    public class ImageListBoxControl : ListBoxControl
    {
        public ImageListBoxControl() { Items = new ImageListBoxItemCollection(this); }
        public object ImageList { get; set; }
        /// <summary>The data-source field that holds each item's image index.</summary>
        public string ImageIndexMember { get; set; }
        public new ImageListBoxItemCollection Items { get; }
        public int ItemCount => base.Items.Count;
        protected ViewInfo.ListBoxViewInfo ViewInfo => new ViewInfo.ListBoxViewInfo(this);
        protected ViewInfo.ListBoxScrollInfo ScrollInfo => new ViewInfo.ListBoxScrollInfo(this);
    }

    public class ImageListBoxItemCollection
    {
        private readonly ImageListBoxControl owner;
        private readonly Dictionary<object, int> imageIndexes = new Dictionary<object, int>();

        internal ImageListBoxItemCollection(ImageListBoxControl owner) { this.owner = owner; }
        public int Count => ((System.Windows.Forms.ListBox)owner).Items.Count;
        public void Add(object value, int imageIndex)
        {
            ((System.Windows.Forms.ListBox)owner).Items.Add(value);
            if (value != null) imageIndexes[value] = imageIndex;
        }
        public void Clear()
        {
            ((System.Windows.Forms.ListBox)owner).Items.Clear();
            imageIndexes.Clear();
        }
        public int GetImageIndex(object value) => value != null && imageIndexes.TryGetValue(value, out var i) ? i : -1;
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils.Drawing;

    /// <summary>The measures of a list box: item height, widest item text and its frame.</summary>
    public class ListBoxViewInfo
    {
        readonly ListBox owner;
        public ListBoxViewInfo(ListBox owner) { this.owner = owner; }
        public int ItemHeight => owner.ItemHeight;
        public int CalcBestColumnWidth()
        {
            int width = 0;
            foreach (object item in owner.Items)
                width = Math.Max(width, TextRenderer.MeasureText(owner.GetItemText(item), owner.Font).Width);
            return width;
        }
        public BorderPainter BorderPainter => new FrameBorderPainter(owner);

        /// <summary>Adds the control's frame (its size less its client size) around client bounds.</summary>
        class FrameBorderPainter : BorderPainter
        {
            readonly Control control;
            public FrameBorderPainter(Control control) { this.control = control; }
            public override Rectangle CalcBoundsByClientRectangle(BorderObjectInfoArgs e)
            {
                int dx = control.Width - control.ClientSize.Width, dy = control.Height - control.ClientSize.Height;
                return new Rectangle(e.Bounds.X - dx / 2, e.Bounds.Y - dy / 2, e.Bounds.Width + dx, e.Bounds.Height + dy);
            }
        }
    }

    /// <summary>Whether a list box shows its vertical scroll bar (its items do not fit) and the bar's width.</summary>
    public class ListBoxScrollInfo
    {
        readonly ListBox owner;
        public ListBoxScrollInfo(ListBox owner) { this.owner = owner; }
        public bool VScrollVisible => owner.Items.Count * owner.ItemHeight > owner.ClientSize.Height;
        public int VScrollWidth => SystemInformation.VerticalScrollBarWidth;
    }
}

namespace DevExpress.Utils.Drawing
{
    using System.Drawing;

    public class BorderObjectInfoArgs : ObjectInfoArgs
    {
        public BorderObjectInfoArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) { Cache = cache; Bounds = bounds; }
    }

    /// <summary>Draws and measures a border; the plain one has no width.</summary>
    public class BorderPainter
    {
        public virtual Rectangle CalcBoundsByClientRectangle(BorderObjectInfoArgs e) => e.Bounds;
    }
}
