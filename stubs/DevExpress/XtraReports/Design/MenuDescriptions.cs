// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.Design
{
    /// <summary>An entry of a designer context menu.</summary>
    public class MenuItemDescription { }

    public class MenuItemDescriptionCollection : Collection<MenuItemDescription> { }

    /// <summary>A command a menu-creation service adds to the designer's menus.</summary>
    public class MenuCommandDescription { }
}
