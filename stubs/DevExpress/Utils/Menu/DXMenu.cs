// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The popup menu and its items (caption, font, click), shown as a Windows Forms context menu.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; if (click != null) Click += click; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject { Font = Control.DefaultFont };
        public event EventHandler Click;
        public void GenerateClickEvent() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
        public DXMenuItem this[string caption] => this.FirstOrDefault(i => i.Caption == caption);
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        public event EventHandler BeforePopup;
        protected void OnBeforePopup() => BeforePopup?.Invoke(this, EventArgs.Empty);
    }

    public class DXPopupMenu : DXSubMenuItem
    {
        /// <summary>Shows the visible items as a context menu of the control.</summary>
        public void ShowPopup(Control control, Point pos)
        {
            OnBeforePopup();
            var strip = new ContextMenuStrip();
            AddItems(strip.Items, this);
            strip.Show(control, pos);
        }

        static void AddItems(ToolStripItemCollection target, DXSubMenuItem source)
        {
            foreach (var item in source.Items.Where(i => i.Visible))
            {
                var ti = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled, Font = item.Appearance.Font };
                if (item is DXSubMenuItem sub) AddItems(ti.DropDownItems, sub);
                else { var it = item; ti.Click += (s, e) => it.GenerateClickEvent(); }
                target.Add(ti);
            }
        }
    }
}
