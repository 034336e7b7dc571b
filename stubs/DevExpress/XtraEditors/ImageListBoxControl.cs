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
        public new ImageListBoxItemCollection Items { get; }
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
        public int GetImageIndex(object value) => value != null && imageIndexes.TryGetValue(value, out var i) ? i : -1;
    }
}
