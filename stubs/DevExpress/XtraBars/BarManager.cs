// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    /// <summary>Owns the items of a form's bars.</summary>
    public class BarManager : Component
    {
    }

    /// <summary>A toolbar of a bar manager: the links of the items it shows.</summary>
    public class Bar : Component
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
}
