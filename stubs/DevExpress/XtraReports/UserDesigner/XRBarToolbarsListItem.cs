// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A sub-menu that lists the designer's dock panels (and toolbars), one item per panel.
using DevExpress.XtraBars;

namespace DevExpress.XtraReports.UserDesigner
{
    public class XRBarToolbarsListItem : BarSubItem
    {
        public bool ShowDockPanels { get; set; }
        public bool ShowToolbars { get; set; } = true;
        public bool ShowCustomizationItem { get; set; } = true;

        /// <summary>Fills the list before it shows: an item per dock panel of the manager's designer dock manager (the panel as its Tag).</summary>
        protected virtual void OnGetItemData()
        {
            ItemLinks.Clear();
            if (ShowDockPanels && Manager?.DockManager is XRDesignDockManager dockManager)
                foreach (var panel in dockManager.GetDesignDockPanels())
                    ItemLinks.Add(new BarButtonItem { Caption = panel.Text, Tag = panel, Manager = Manager });
        }
    }
}
