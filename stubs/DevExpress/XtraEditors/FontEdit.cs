// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Collections.Generic;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>A combo box of font names that remembers the recently used ones.</summary>
    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        readonly List<string> recent = new List<string>();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public IList<string> RecentItems => recent;
        protected void StoreRecentItem(string item)
        {
            recent.Remove(item);
            recent.Insert(0, item);
        }
    }
}
