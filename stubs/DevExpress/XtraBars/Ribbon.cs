// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraBars.Ribbon: the ribbon is a strip of page buttons above a tool strip showing the selected
// page's items (buttons raise ItemClick, sub-items open a menu). A RibbonForm that is an MDI parent shows
// the active child's ribbon pages after its own (MergedPages) and raises Merge.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum RibbonMdiMergeStyle { Default, Always, OnlyWhenMaximized, Never }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, Office2019, OfficeUniversal }

    public class RibbonMergeEventArgs : EventArgs
    {
        public RibbonMergeEventArgs(RibbonControl mergeOwner, RibbonControl mergedChild) { MergeOwner = mergeOwner; MergedChild = mergedChild; }
        public RibbonControl MergeOwner { get; }
        public RibbonControl MergedChild { get; }
    }
    public delegate void RibbonMergeEventHandler(object sender, RibbonMergeEventArgs e);

    /// <summary>A collection that tells its owner when it changes.</summary>
    public class RibbonCollection<T> : Collection<T>
    {
        internal event EventHandler CollectionChanged;
        internal Action<T> Added;
        protected void OnChanged() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        public void AddRange(T[] items) { foreach (var i in items) { Items.Add(i); Added?.Invoke(i); } OnChanged(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Added?.Invoke(item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Added?.Invoke(item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }

    public class RibbonBarItems : RibbonCollection<BarItem>
    {
        public BarItem this[string name] { get { foreach (var i in this) if (i.Name == name) return i; return null; } }
        public BarItem FindById(int id) { foreach (var i in this) if (i.Id == id) return i; return null; }
    }

    public class RibbonPageCollection : RibbonCollection<RibbonPage>
    {
        /// <summary>A page by its Text, else by its Name; null when there is none.</summary>
        public RibbonPage this[string text]
        {
            get
            {
                foreach (var p in this) if (p.Text == text) return p;
                foreach (var p in this) if (p.Name == text) return p;
                return null;
            }
        }
    }

    public class RibbonPageGroupCollection : RibbonCollection<RibbonPageGroup>
    {
        public RibbonPageGroup this[string text] { get { foreach (var g in this) if (g.Text == text || g.Name == text) return g; return null; } }
    }

    public class RibbonPageGroupItemLinkCollection : BarItemLinkCollection
    {
        /// <summary>The group the links are in.</summary>
        public RibbonPageGroup PageGroup { get; internal set; }
    }

    public class RibbonPage : Component
    {
        private string _text = string.Empty; private bool _visible = true;
        public RibbonPage() { Groups.CollectionChanged += (s, e) => Ribbon?.RefreshItems(); Groups.Added = g => g.Page = this; }
        public RibbonPage(string text) : this() { _text = text; }
        /// <summary>The category the page is shown in (the ribbon's own pages' category when none is set).</summary>
        public RibbonPageCategory Category { get => _category ?? Ribbon?.TotalPageCategory; set => _category = value; }
        private RibbonPageCategory _category;
        public List<ReduceOperation> ReduceOperations { get; } = new List<ReduceOperation>();
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Text { get => _text; set { _text = value ?? string.Empty; Ribbon?.RefreshItems(); } }
        public bool Visible { get => _visible; set { _visible = value; Ribbon?.RefreshItems(); } }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
        public RibbonControl Ribbon { get; internal set; }
        public Image Image { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        private string _text = string.Empty; private bool _visible = true;
        public RibbonPageGroup() { ItemLinks.PageGroup = this; ItemLinks.CollectionChanged += (s, e) => Page?.Ribbon?.RefreshItems(); }
        public RibbonPageGroup(string text) : this() { _text = text; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Text { get => _text; set { _text = value ?? string.Empty; Page?.Ribbon?.RefreshItems(); } }
        public bool Visible { get => _visible; set { _visible = value; Page?.Ribbon?.RefreshItems(); } }
        public bool AllowTextClipping { get; set; } = true;
        public bool ShowCaptionButton { get; set; } = true;
        public event RibbonPageGroupEventHandler CaptionButtonClick;
        internal void RaiseCaptionButtonClick() => CaptionButtonClick?.Invoke(this, new RibbonPageGroupEventArgs(this));
        public RibbonPageGroupItemLinkCollection ItemLinks { get; } = new RibbonPageGroupItemLinkCollection();
        public RibbonPage Page { get; internal set; }
        public Image Glyph { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class RibbonExpandCollapseItem : BarItem { }

    public enum ReduceOperationType { LargeButtons, SmallButtonsWithText, ButtonGroups, CollapseGroup, Gallery }
    public enum ReduceOperationBehavior { Single, UntilAvailable }

    /// <summary>How a page shrinks a group when the ribbon gets narrow; the stand-in's ribbon keeps them as set.</summary>
    public class ReduceOperation
    {
        public ReduceOperationType Operation { get; set; }
        public ReduceOperationBehavior Behavior { get; set; }
        public RibbonPageGroup Group { get; set; }
        public int ItemLinkIndex { get; set; }
    }

    public static class RibbonControlExtensions
    {
        /// <summary>The ribbon that shows the pages: the one this ribbon is merged into, else itself.</summary>
        public static RibbonControl GetActualRibbon(this RibbonControl ribbon) => ribbon?.MergeOwner ?? ribbon;

        /// <summary>The first of the ribbon's pages (its own, then merged ones) that matches; null when none does.</summary>
        public static RibbonPage GetPage(this RibbonControl ribbon, Func<RibbonPage, bool> match)
        {
            foreach (var p in ribbon.Pages) if (match(p)) return p;
            foreach (var p in ribbon.MergedPages) if (match(p)) return p;
            return null;
        }
    }

    public class RibbonPageChangingEventArgs : CancelEventArgs
    {
        public RibbonPageChangingEventArgs(RibbonPage page) { Page = page; }
        public RibbonPage Page { get; }
    }
    public delegate void RibbonPageChangingEventHandler(object sender, RibbonPageChangingEventArgs e);

    /// <summary>A docked area that holds toolbars (kept in this namespace, where its callers reach it).</summary>
    public class StandaloneBarDockControl : Control { }

    public class RibbonPageGroupEventArgs : EventArgs
    {
        public RibbonPageGroupEventArgs(RibbonPageGroup pageGroup) { PageGroup = pageGroup; }
        public RibbonPageGroup PageGroup { get; }
    }
    public delegate void RibbonPageGroupEventHandler(object sender, RibbonPageGroupEventArgs e);

    /// <summary>The menu of a ribbon's application button.</summary>
    public class ApplicationMenu : PopupMenu
    {
        public RibbonControl Ribbon { get; set; }
    }

    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public RibbonCustomizationMenuEventArgs(BarItemLink link) { Link = link; }
        public BarItemLink Link { get; }
        public bool ShowCustomizationMenu { get; set; } = true;
    }
    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    public class RibbonPageCategory : Component
    {
        public RibbonPageCategory() : this(new RibbonPageCollection()) { }
        internal RibbonPageCategory(RibbonPageCollection pages) { Pages = pages; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageCollection Pages { get; }
        public Color Color { get; set; }
    }

    public class RibbonPageCategoryCollection : Collection<object>
    {
        internal RibbonPageCategoryCollection(RibbonControl ribbon) { Ribbon = ribbon; }
        public RibbonControl Ribbon { get; }
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        private const int PageStripHeight = 25, ItemStripHeight = 62;
        private readonly ToolStrip _pageStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, Dock = DockStyle.None, RenderMode = ToolStripRenderMode.System };
        private readonly ToolStrip _itemStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, Dock = DockStyle.None, ImageScalingSize = new Size(16, 16) };
        private readonly List<BarItem> _watched = new List<BarItem>();
        private RibbonPage _selected; private RibbonControl _mergedChild; private bool _built;
        private Image _applicationIcon;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            MergedCategories = new RibbonPageCategoryCollection(this);
            PageCategories = new RibbonPageCategoryCollection(this);
            Controls.Add(_itemStrip);
            Controls.Add(_pageStrip);
            Pages.Added = p => p.Ribbon = this;
            Pages.CollectionChanged += (s, e) => RefreshItems();
            Items.CollectionChanged += (s, e) => RefreshItems();
            Manager = new RibbonBarManager(this);
            Items.Added = i => i.Manager = Manager;
            TotalPageCategory = new RibbonPageCategory(Pages);
            base.Height = PageStripHeight + ItemStripHeight;
        }

        public RibbonBarItems Items { get; } = new RibbonBarItems();
        public RibbonBarManager Manager { get; }
        /// <summary>The items shown in the page header row and in the quick access toolbar.</summary>
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        /// <summary>
        /// Quick access toolbar links, like PageHeaderItemLinks, are only stored here and Build
        /// never shows them, whereas a DevExpress ribbon draws these links in its toolbar and page
        /// header.
        /// </summary>
        public BarItemLinkCollection QuickToolbarItemLinks => Toolbar.ItemLinks;
        /// <summary>
        /// Categories added here are kept, but Build never draws them or any page that is not in
        /// Pages or MergedPages; in DevExpress each visible category shows its pages as a coloured
        /// tab group.
        /// </summary>
        public RibbonPageCategoryCollection PageCategories { get; }
        public bool ShowItemCaptionsInPageHeader { get; set; }
        public bool AutoSizeItems { get; set; }
        /// <summary>What the application button opens.</summary>
        public Component ApplicationButtonDropDownControl { get; set; }
        /// <summary>The category that holds the ribbon's own pages.</summary>
        public RibbonPageCategory TotalPageCategory { get; }
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        /// <summary>The pages of the MDI child ribbon merged into this one.</summary>
        public RibbonPageCollection MergedPages { get; } = new RibbonPageCollection();
        public RibbonPageCategoryCollection MergedCategories { get; }
        public RibbonControl MergedRibbon => _mergedChild;
        /// <summary>The ribbon this one's pages are merged into (null when not merged).</summary>
        public RibbonControl MergeOwner { get; private set; }
        public RibbonExpandCollapseItem ExpandCollapseItem { get; } = new RibbonExpandCollapseItem();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public int MaxItemId { get; set; }
        public string ApplicationButtonText { get; set; }
        public Image ApplicationIcon { get => _applicationIcon; set { _applicationIcon = value; RefreshItems(); } }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public bool AllowKeyTips { get; set; } = true;
        public bool AllowMinimizeRibbon { get; set; } = true;
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }

        public event RibbonMergeEventHandler Merge;
        public event RibbonMergeEventHandler UnMerge;
        public event EventHandler SelectedPageChanged;
        /// <summary>
        /// Never raised here: setting SelectedPage switches at once and raises only
        /// SelectedPageChanged, whereas DevExpress raises this first and lets a handler cancel the
        /// switch.
        /// </summary>
        public event RibbonPageChangingEventHandler SelectedPageChanging;
        /// <summary>Raised before the ribbon's customization menu shows; the stand-in's ribbon has no such menu.</summary>
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;

        public RibbonPage SelectedPage
        {
            get => _selected ?? FirstVisiblePage();
            set
            {
                if (value == null || (!Pages.Contains(value) && !MergedPages.Contains(value))) return;
                if (_selected == value) return;
                _selected = value;
                RefreshItems();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private IEnumerable<RibbonPage> ShownPages()
        {
            foreach (var p in Pages) if (p.Visible) yield return p;
            foreach (var p in MergedPages) if (p.Visible) yield return p;
        }

        private RibbonPage FirstVisiblePage() { foreach (var p in ShownPages()) return p; return null; }

        /// <summary>Shows the child ribbon's pages in this one and hides the child ribbon.</summary>
        public void MergeRibbon(RibbonControl child)
        {
            if (child == null || child == this) return;
            if (_mergedChild == child) return;
            if (_mergedChild != null) UnMergeRibbon();
            _mergedChild = child;
            MergedPages.Clear();
            var pages = new RibbonPage[child.Pages.Count]; child.Pages.CopyTo(pages, 0); MergedPages.AddRange(pages);
            child.MergeOwner = this;
            child.Visible = false;
            var first = child.SelectedPage;
            if (first != null) _selected = first;
            RefreshItems();
            Merge?.Invoke(this, new RibbonMergeEventArgs(this, child));
        }

        public void UnMergeRibbon()
        {
            var child = _mergedChild;
            if (child == null) return;
            _mergedChild = null;
            child.MergeOwner = null;
            if (MergedPages.Contains(_selected)) _selected = null;
            MergedPages.Clear();
            if (!child.IsDisposed) { child.Visible = true; child.RefreshItems(); }
            RefreshItems();
            UnMerge?.Invoke(this, new RibbonMergeEventArgs(this, child));
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
            => base.SetBoundsCore(x, y, width, PageStripHeight + ItemStripHeight, specified);

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _pageStrip.Bounds = new Rectangle(0, 0, Width, PageStripHeight);
            _itemStrip.Bounds = new Rectangle(0, PageStripHeight, Width, ItemStripHeight);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            _built = true;
            Build();
        }

        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); if (Visible && _built) RefreshItems(); }

        private bool IsListed(RibbonPage page, BarItem item)
        {
            var owner = page?.Ribbon ?? this;
            return item != null && (owner.Items.Count == 0 || owner.Items.Contains(item));
        }

        private bool _pending;

        /// <summary>Asks for the strips to be rebuilt once the current event is over.</summary>
        internal void RefreshItems()
        {
            if (!_built || IsDisposed || _pending) return;
            if (!IsHandleCreated) { Build(); return; }
            _pending = true;
            BeginInvoke((Action)(() => { _pending = false; Build(); }));
        }

        /// <summary>Rebuilds the page strip and the selected page's items.</summary>
        private void Build()
        {
            if (IsDisposed) return;
            foreach (var i in _watched) i.Changed -= ItemChanged;
            _watched.Clear();
            _pageStrip.SuspendLayout(); _itemStrip.SuspendLayout();
            _pageStrip.Items.Clear(); _itemStrip.Items.Clear();
            if (_applicationIcon != null) _pageStrip.Items.Add(new ToolStripLabel(_applicationIcon) { ImageScaling = ToolStripItemImageScaling.SizeToFit });
            var selected = SelectedPage;
            foreach (var page in ShownPages())
            {
                var p = page;
                var b = new ToolStripButton(p.Text) { Checked = p == selected, Tag = p };
                b.Click += (s, e) => SelectedPage = p;
                _pageStrip.Items.Add(b);
            }
            if (selected != null)
            {
                bool first = true;
                foreach (var group in selected.Groups)
                {
                    if (!group.Visible) continue;
                    var entries = new List<ToolStripItem>();
                    foreach (var link in group.ItemLinks)
                    {
                        if (!IsListed(selected, link.Item) || !link.Item.IsShown || link.Item is RibbonExpandCollapseItem) continue;
                        entries.Add(MakeEntry(selected, link, true));
                    }
                    if (entries.Count == 0) continue;
                    // Groups are set apart only by separators and their Text is never shown, while
                    // DevExpress draws each group's caption under its items.
                    if (!first) _itemStrip.Items.Add(new ToolStripSeparator { AutoSize = false, Height = ItemStripHeight - 6 });
                    first = false;
                    foreach (var e in entries) _itemStrip.Items.Add(e);
                }
            }
            _pageStrip.ResumeLayout(); _itemStrip.ResumeLayout();
        }

        private void ItemChanged(object sender, EventArgs e) => RefreshItems();

        private void Watch(BarItem item) { if (!_watched.Contains(item)) { _watched.Add(item); item.Changed += ItemChanged; } }

        private ToolStripItem MakeEntry(RibbonPage page, BarItemLink link, bool onStrip)
        {
            var item = link.Item;
            Watch(item);
            bool large = onStrip && ((item.RibbonStyle & RibbonItemStyles.Large) != 0 || item.RibbonStyle == RibbonItemStyles.Default && item.ImageOptions.LargeImage != null);
            ToolStripItem entry;
            if (item is BarSubItem sub)
            {
                var links = new List<BarItemLink>();
                foreach (var l in sub.AllLinks()) if (IsListed(page, l.Item) && l.Item.IsShown) links.Add(l);
                if (links.Count > 0)
                {
                    ToolStripDropDownItem dd = onStrip ? (ToolStripDropDownItem)new ToolStripDropDownButton(item.Caption) : new ToolStripMenuItem(item.Caption);
                    foreach (var l in links)
                    {
                        if (l.BeginGroup && dd.DropDownItems.Count > 0) dd.DropDownItems.Add(new ToolStripSeparator());
                        dd.DropDownItems.Add(MakeEntry(page, l, false));
                    }
                    entry = dd;
                }
                else entry = onStrip ? (ToolStripItem)new ToolStripButton(item.Caption) : new ToolStripMenuItem(item.Caption);
            }
            else entry = onStrip ? (ToolStripItem)new ToolStripButton(item.Caption) : new ToolStripMenuItem(item.Caption);
            if (!(entry is ToolStripMenuItem mi && mi.DropDownItems.Count > 0)) entry.Click += (s, e) => item.RaiseClick(link);
            entry.Enabled = item.Enabled;
            entry.ToolTipText = item.TipText;
            entry.Tag = item;
            var img = large ? (item.ImageOptions.LargeImage ?? item.ImageOptions.Image) : (item.ImageOptions.Image ?? item.ImageOptions.LargeImage);
            if (img != null) entry.Image = img;
            if (large)
            {
                entry.ImageScaling = ToolStripItemImageScaling.None;
                entry.TextImageRelation = TextImageRelation.ImageAboveText;
                entry.AutoSize = true;
            }
            else if (onStrip)
            {
                entry.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            return entry;
        }

        /// <summary>
        /// Both are empty, and the strips are first built in OnCreateControl instead; in DevExpress
        /// they bracket designer setup so that the ribbon defers its layout until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonStatusBar : Control
    {
        public RibbonStatusBar() { Dock = DockStyle.Bottom; Height = 24; }
        public RibbonControl Ribbon { get; set; }
        /// <summary>
        /// Links added here are only stored and this control draws nothing, whereas a DevExpress
        /// status bar shows them as items.
        /// </summary>
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    /// <summary>A form with a ribbon; as an MDI parent it merges the active child's ribbon into its own.</summary>
    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public bool AllowFormGlass { get; set; }

        protected override void OnMdiChildActivate(EventArgs e)
        {
            base.OnMdiChildActivate(e);
            MergeActiveChild(ActiveMdiChild);
        }

        /// <summary>
        /// Merges the child's ribbon, or unmerges when it has none. When an active child closes,
        /// or is disposed without FormClosed (as Mono does on a Close() from within FormClosing),
        /// the ribbon of the MDI child that stays on top is merged in its place.
        /// </summary>
        private void MergeActiveChild(Form child)
        {
            var ribbon = Ribbon;
            // Only Never stops merging here, so OnlyWhenMaximized merges just as Always and
            // Default do, whatever the child's window state; DevExpress merges such a child's
            // ribbon only while that child is maximized.
            if (ribbon == null || ribbon.MdiMergeStyle == RibbonMdiMergeStyle.Never) return;
            var childRibbon = child == null ? null : (child as RibbonForm)?.Ribbon ?? FindRibbon(child);
            if (child == null || child.IsDisposed || child.Disposing) { ribbon.UnMergeRibbon(); return; }
            child.FormClosed -= ActiveChildClosed; child.Disposed -= ActiveChildClosed;
            child.FormClosed += ActiveChildClosed; child.Disposed += ActiveChildClosed;
            if (childRibbon == null) ribbon.UnMergeRibbon(); else ribbon.MergeRibbon(childRibbon);
        }

        private void ActiveChildClosed(object sender, EventArgs e)
        {
            var closed = (Form)sender;
            closed.FormClosed -= ActiveChildClosed; closed.Disposed -= ActiveChildClosed;
            MergeActiveChild(Controls.OfType<MdiClient>().SelectMany(client => client.Controls.OfType<Form>())
                .FirstOrDefault(form => form != closed && form.Visible && !form.IsDisposed));
        }

        private static RibbonControl FindRibbon(Control parent)
        {
            foreach (Control c in parent.Controls) if (c is RibbonControl r) return r;
            return null;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    /// <summary>Where a point falls on a ribbon; the stand-in does not hit-test its ribbon.</summary>
    public class RibbonHitInfo
    {
        public BarItem Item { get; internal set; }
        public RibbonPage Page { get; internal set; }
    }
}
