// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    /// <summary>Owns the items of a form's bars.</summary>
    public class BarManager : Component
    {
        private readonly System.Collections.ObjectModel.Collection<BarItem> _items = new System.Collections.ObjectModel.Collection<BarItem>();
        public virtual System.Collections.ObjectModel.Collection<BarItem> Items => _items;
        /// <summary>The link of the edit item whose editor is open; the stand-in opens none.</summary>
        public BarEditItemLink ActiveEditItemLink { get; internal set; }
        public System.Collections.ObjectModel.Collection<Bar> Bars { get; } = new System.Collections.ObjectModel.Collection<Bar>();
        /// <summary>The controls the manager's bars are docked in.</summary>
        public System.Collections.ObjectModel.Collection<System.Windows.Forms.Control> DockControls { get; } = new System.Collections.ObjectModel.Collection<System.Windows.Forms.Control>();
        /// <summary>Whether the manager is being edited in a form designer (the stand-in's never is).</summary>
        public bool IsDesignMode => DesignMode;
        /// <summary>The dock manager whose panels the bar manager's lists offer.</summary>
        public DevExpress.XtraBars.Docking.DockManager DockManager { get; set; }

        private BarItemLink _pressed;
        /// <summary>The link shown pressed; selecting another raises PressedLinkChanged.</summary>
        public BarItemLink PressedLink => _pressed;
        public void SelectLink(BarItemLink link)
        {
            if (_pressed == link) return;
            var previous = _pressed;
            _pressed = link;
            PressedLinkChanged?.Invoke(this, new HighlightedLinkChangedEventArgs(link, previous));
        }
        public event HighlightedLinkChangedEventHandler PressedLinkChanged;
        public event ItemClickEventHandler ItemDoubleClick;
        internal void RaiseItemDoubleClick(BarItem item, BarItemLink link) => ItemDoubleClick?.Invoke(this, new ItemClickEventArgs(item, link));
        public void BeginInit() { }
        public void EndInit() { }
    }

    public static class BarItemCollectionExtensions
    {
        public static void AddRange(this System.Collections.ObjectModel.Collection<BarItem> items, BarItem[] add) { foreach (var i in add) items.Add(i); }
    }

    public class HighlightedLinkChangedEventArgs : System.EventArgs
    {
        public HighlightedLinkChangedEventArgs(BarItemLink link, BarItemLink prevLink) { Link = link; PrevLink = prevLink; }
        public BarItemLink Link { get; }
        public BarItemLink PrevLink { get; }
    }
    public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

    /// <summary>The bar manager of a ribbon: its items are the ribbon's.</summary>
    public class RibbonBarManager : BarManager
    {
        public RibbonBarManager(DevExpress.XtraBars.Ribbon.RibbonControl ribbon) { Ribbon = ribbon; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; }
        public override System.Collections.ObjectModel.Collection<BarItem> Items => Ribbon.Items;
    }

    /// <summary>A toolbar of a bar manager: the links of the items it shows.</summary>
    public class Bar : BarLinksHolder
    {
        public Bar() { ItemLinks.OwnerBar = this; }
        public string Text { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    }

    /// <summary>Something that shows links to bar items (a toolbar, a popup menu).</summary>
    public class BarLinksHolder : Component
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText, LargeImagesTextDescription }

    /// <summary>A popup menu of bar item links.</summary>
    public class PopupMenu : BarLinksHolder
    {
        public PopupMenu() { }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public BarManager Manager { get; set; }
        public void AddItems(BarItem[] items) => ItemLinks.AddRange(items);
        public MenuDrawMode MenuDrawMode { get; set; }
    }

    /// <summary>The key combination that runs a bar item.</summary>
    public class BarShortcut
    {
        public BarShortcut(System.Windows.Forms.Keys key) { Key = key; }
        public System.Windows.Forms.Keys Key { get; }
        public override string ToString() => Key.ToString();
    }

    /// <summary>Puts items on a bar manager (and on its bars), with their captions, names and hints.</summary>
    public class BarManagerConfigurator
    {
        protected BarManager manager;
        public BarManagerConfigurator(BarManager manager) { this.manager = manager; }

        public static void AddToContainer(IContainer container, IComponent component) { if (container != null && component.Site == null) container.Add(component); }

        protected void AddBarItem(BarItem item, string caption, string name, string hint)
        {
            item.Caption = caption; item.Name = name; item.Hint = hint; item.Manager = manager;
            if (!manager.Items.Contains(item)) manager.Items.Add(item);
        }

        protected void AddBarItem(BarLinksHolder holder, BarItem item, string caption, string name, string hint, bool beginGroup)
        {
            AddBarItem(item, caption, name, hint);
            AddLink(holder, item, beginGroup);
        }

        protected static void AddLink(BarLinksHolder holder, BarItem item, bool beginGroup) => holder.ItemLinks.Add(item, beginGroup);
    }
}
