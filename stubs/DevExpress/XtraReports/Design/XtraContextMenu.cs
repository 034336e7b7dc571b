// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A designer context menu built from menu item descriptions, and the service that shows designer context menus.
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design
{
    public interface IXRMenuCommandService : IMenuCommandService
    {
        void ShowContextMenu(XtraContextMenuBase menu, int x, int y);
    }

    /// <summary>A context menu whose items run their commands (with the item's data) through the host's menu command service.</summary>
    public class XtraContextMenu : XtraContextMenuBase
    {
        readonly List<MenuItemDescription> items = new List<MenuItemDescription>();

        public void AddMenuItems(IList<MenuItemDescription> items, object owner, object tag) => this.items.AddRange(items);

        protected override void FillItems(ContextMenuStrip strip, IDesignerHost host)
        {
            var service = host?.GetService(typeof(IMenuCommandService)) as IMenuCommandServiceEx;
            foreach (var item in items)
            {
                if (item.CommandID == null && item.Text == null) { strip.Items.Add(new ToolStripSeparator()); continue; }
                var description = item;
                strip.Items.Add(new ToolStripMenuItem(item.Text, item.Image, (s, e) => service?.GlobalInvoke(description.CommandID, description.Data as object[] ?? new[] { description.Data })));
            }
        }
    }
}
