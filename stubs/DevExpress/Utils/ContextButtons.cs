// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Context buttons: small glyph buttons shown over an item of a control, with the view info built for them.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum ContextItemAlignment { Near, Center, Far }

    public class ContextItem
    {
        public Image Glyph { get; set; }
        public virtual ContextItemAlignment Alignment { get; set; }
        protected virtual ContextItemViewInfo CreateViewInfo(ContextItemCollectionViewInfo collectionViewInfo) => new ContextItemViewInfo(this, collectionViewInfo);
    }

    public class ContextButton : ContextItem { }

    public class CheckContextButton : ContextItem
    {
        public bool Checked { get; set; }
    }

    public class ContextItemCollectionViewInfo { }

    public class ContextItemViewInfo
    {
        public ContextItemViewInfo(ContextItem item, ContextItemCollectionViewInfo owner) { Item = item; Owner = owner; }
        public ContextItem Item { get; }
        public ContextItemCollectionViewInfo Owner { get; }
    }

    public class ContextItemClickEventArgs : EventArgs
    {
        public ContextItemClickEventArgs(ContextItem item, object dataItem) { Item = item; DataItem = dataItem; }
        public ContextItem Item { get; }
        /// <summary>The item of the control the button was shown over.</summary>
        public object DataItem { get; }
    }
}
