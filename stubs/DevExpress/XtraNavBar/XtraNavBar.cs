// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraNavBar: a scrolling panel listing each visible group (a header) and its visible items
// (links); clicking a link raises the item's LinkClicked and the control's LinkClicked.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, SmallIconsList, LargeIconsList, ControlContainer }
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane, Skin }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarImageOptions
    {
        public Image LargeImage { get; set; }
        public Image SmallImage { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public int LargeImageIndex { get; set; } = -1;
        public int SmallImageIndex { get; set; } = -1;
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
        public bool ShowOverflowPanel { get; set; } = true;
        public bool ShowExpandButton { get; set; } = true;
    }

    public class NavElement : Component
    {
        private string _caption = string.Empty; private bool _visible = true;
        internal NavBarControl NavBar { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public string Caption { get => _caption; set { _caption = value ?? string.Empty; NavBar?.Rebuild(); } }
        public bool Visible { get => _visible; set { _visible = value; NavBar?.Rebuild(); } }
        public NavBarImageOptions ImageOptions { get; } = new NavBarImageOptions();
        public Image LargeImage { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public Image SmallImage { get => ImageOptions.SmallImage; set => ImageOptions.SmallImage = value; }
    }

    public class NavBarItem : NavElement
    {
        private bool _enabled = true;
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public bool Enabled { get => _enabled; set { _enabled = value; NavBar?.Rebuild(); } }
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarLinkEventHandler LinkPressed;
        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            LinkPressed?.Invoke(this, new NavBarLinkEventArgs(link));
            LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; internal set; }
        public string Caption => Item?.Caption;
        public bool Visible => Item?.Visible ?? false;
        public bool Enabled => Item?.Enabled ?? false;
    }

    public class NavBarNotifyCollection<T> : Collection<T>
    {
        internal event EventHandler CollectionChanged;
        internal Action<T> Added;
        public void AddRange(T[] items) { foreach (var i in items) { Items.Add(i); Added?.Invoke(i); } CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Added?.Invoke(item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class NavBarItemLinkCollection : NavBarNotifyCollection<NavBarItemLink>
    {
        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item); Add(l); return l; }
    }

    public class NavBarGroupCollection : NavBarNotifyCollection<NavBarGroup>
    {
        public NavBarGroup Add() { var g = new NavBarGroup(); Add(g); return g; }
    }

    public class NavItemCollection : NavBarNotifyCollection<NavBarItem>
    {
        public NavBarItem Add() { var i = new NavBarItem(); Add(i); return i; }
    }

    public class NavBarGroup : NavElement
    {
        private bool _expanded = true;
        public NavBarGroup()
        {
            ItemLinks.Added = l => { l.Group = this; if (l.Item != null && NavBar != null) l.Item.NavBar = NavBar; };
            ItemLinks.CollectionChanged += (s, e) => NavBar?.Rebuild();
        }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        public NavBarItemLinkCollection ItemLinks { get; } = new NavBarItemLinkCollection();
        public NavBarGroupStyle GroupStyle { get; set; }
        public bool Expanded { get => _expanded; set { _expanded = value; NavBar?.Rebuild(); } }
        public NavBarItemLink AddItem() { var i = new NavBarItem(); return ItemLinks.Add(i); }
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        private bool _built;
        public NavBarControl()
        {
            AutoScroll = true;
            BorderStyle = BorderStyle.FixedSingle;
            Groups.Added = g => { g.NavBar = this; foreach (var l in g.ItemLinks) if (l.Item != null) l.Item.NavBar = this; };
            Items.Added = i => i.NavBar = this;
            Groups.CollectionChanged += (s, e) => Rebuild();
            Items.CollectionChanged += (s, e) => Rebuild();
        }
        public NavBarGroupCollection Groups { get; } = new NavBarGroupCollection();
        public NavItemCollection Items { get; } = new NavItemCollection();
        public NavBarGroup ActiveGroup { get; set; }
        public string ContentButtonHint { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public NavBarViewKind PaintStyleKind { get; set; }
        public string PaintStyleName { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event NavBarLinkEventHandler LinkClicked;
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { }
        public void EndUpdate() => Rebuild();

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            _built = true;
            Build();
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (_built) Rebuild(); }

        private bool _pending;

        /// <summary>Asks for a new layout once the current event is over.</summary>
        internal void Rebuild()
        {
            if (!_built || IsDisposed || _pending) return;
            if (!IsHandleCreated) { Build(); return; }
            _pending = true;
            BeginInvoke((Action)(() => { _pending = false; Build(); }));
        }

        /// <summary>Lays out group headers and item links from top to bottom.</summary>
        private void Build()
        {
            if (IsDisposed) return;
            SuspendLayout();
            foreach (Control c in Controls) c.Dispose();
            Controls.Clear();
            int y = 0, w = Math.Max(40, ClientSize.Width - SystemInformation.VerticalScrollBarWidth);
            foreach (var group in Groups)
            {
                if (!group.Visible) continue;
                var header = new Label
                {
                    Text = group.Caption, Font = new Font(Font, FontStyle.Bold), BackColor = SystemColors.ControlLight, UseMnemonic = false,
                    Bounds = new Rectangle(0, y, w, 24), TextAlign = ContentAlignment.MiddleLeft, Tag = group
                };
                var g = group;
                header.Click += (s, e) => { g.Expanded = !g.Expanded; };
                Controls.Add(header);
                y += 26;
                if (!group.Expanded) continue;
                bool large = group.GroupStyle == NavBarGroupStyle.LargeIconsList || group.GroupStyle == NavBarGroupStyle.LargeIconsText;
                foreach (var link in group.ItemLinks)
                {
                    var item = link.Item;
                    if (item == null || !item.Visible) continue;
                    var image = large ? (item.ImageOptions.LargeImage ?? item.ImageOptions.SmallImage) : (item.ImageOptions.SmallImage ?? item.ImageOptions.LargeImage);
                    var text = new LinkLabel { Text = item.Caption, Enabled = item.Enabled, AutoSize = false, UseMnemonic = false, Tag = link, TextAlign = ContentAlignment.MiddleLeft };
                    int textWidth = image != null && !large ? w - 28 : w - 12;
                    int h = Math.Max(20, TextRenderer.MeasureText(item.Caption, Font, new Size(textWidth - 6, 0), TextFormatFlags.WordBreak).Height + 6);
                    if (image != null)
                    {
                        var pic = new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Enabled = item.Enabled, Cursor = Cursors.Hand, Tag = link };
                        int size = large ? 32 : 16;
                        pic.Bounds = new Rectangle(large ? (w - size) / 2 : 4, y + 2, size, size);
                        Controls.Add(pic);
                        var l = link;
                        pic.Click += (s, e) => Click(l);
                        if (large) { y += size + 4; text.TextAlign = ContentAlignment.TopCenter; text.Bounds = new Rectangle(6, y, w - 12, h); }
                        else text.Bounds = new Rectangle(24, y, w - 28, h);
                    }
                    else text.Bounds = new Rectangle(8, y, w - 12, h);
                    var lk = link;
                    text.LinkClicked += (s, e) => Click(lk);
                    Controls.Add(text);
                    y = text.Bottom + 6;
                }
            }
            ResumeLayout();
        }

        private void Click(NavBarItemLink link)
        {
            if (link.Item == null || !link.Item.Enabled) return;
            link.Item.RaiseLinkClicked(link);
            LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));
        }
    }
}
