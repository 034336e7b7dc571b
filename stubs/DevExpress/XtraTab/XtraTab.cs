// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraTab on the Windows Forms TabControl; a page with PageVisible false is taken out of the
// control and put back at its place when shown again. DevExpress.XtraTabbedMdi: MDI children shown filling
// the parent, one at a time, with SelectedPageChanged when another becomes active.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabOrientation { Default, Horizontal, Vertical }
    public enum TabButtonShowMode { Default, Always, Never, WhenNeeded }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabPage : TabPage
    {
        private bool _visible = true; private bool _enabled = true;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }
        internal XtraTabControl Owner { get; set; }
        public XtraTabControl TabControl => Owner;
        public DevExpress.LookAndFeel.UserLookAndFeel TabControlLookAndFeel => Owner?.LookAndFeel;
        /// <summary>Where the page's header is drawn.</summary>
        public ViewInfo.BaseTabControlViewInfo ViewInfo => new ViewInfo.BaseTabControlViewInfo(Owner);
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Image Image { get; set; }
        public string Tooltip { get; set; }
        public bool PageVisible
        {
            get => _visible;
            set { if (_visible == value) return; _visible = value; Owner?.SyncPages(); }
        }
        public bool PageEnabled
        {
            get => _enabled;
            // Only the page's child controls are disabled in this stub, and its tab can still be
            // selected; in DevExpress a page with PageEnabled false also has a disabled header
            // that cannot be selected.
            set { _enabled = value; foreach (Control c in Controls) c.Enabled = value; }
        }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl _owner;
        private readonly List<XtraTabPage> _pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { _owner = owner; }
        internal List<XtraTabPage> List => _pages;
        public int Count => _pages.Count;
        public XtraTabPage this[int index] => _pages[index];
        public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
        public void Add(XtraTabPage page) { if (page == null || _pages.Contains(page)) return; page.Owner = _owner; _pages.Add(page); _owner.SyncPages(); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) if (p != null && !_pages.Contains(p)) { p.Owner = _owner; _pages.Add(p); } _owner.SyncPages(); }
        public void Insert(int index, XtraTabPage page) { page.Owner = _owner; _pages.Insert(index, page); _owner.SyncPages(); }
        public void Remove(XtraTabPage page) { if (_pages.Remove(page)) { page.Owner = null; _owner.SyncPages(); } }
        public void RemoveAt(int index) => Remove(_pages[index]);
        public void Clear() { foreach (var p in _pages) p.Owner = null; _pages.Clear(); _owner.SyncPages(); }
        public bool Contains(XtraTabPage page) => _pages.Contains(page);
        public int IndexOf(XtraTabPage page) => _pages.IndexOf(page);
        public IEnumerator<XtraTabPage> GetEnumerator() => _pages.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => _pages.GetEnumerator();
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage _pending; private XtraTabPage _current; private bool _syncing;
        private TabHeaderLocation _headerLocation;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearancePage { get; } = new AppearanceObject();
        public TabOrientation HeaderOrientation { get; set; }
        public TabButtonShowMode ClosePageButtonShowMode { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public TabHeaderLocation HeaderLocation
        {
            get => _headerLocation;
            set
            {
                _headerLocation = value;
                Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left
                    : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top;
            }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                if (value == null) return;
                if (base.TabPages.Contains(value)) SelectedTab = value;
                else _pending = value;
            }
        }

        public int SelectedTabPageIndex
        {
            get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        /// <summary>Shows the visible pages, in their order, in the Windows Forms tab control.</summary>
        internal void SyncPages()
        {
            _syncing = true;
            try
            {
                var selected = SelectedTab as XtraTabPage;
                var want = TabPages.List.FindAll(p => p.PageVisible);
                for (int i = base.TabPages.Count - 1; i >= 0; i--)
                    if (!want.Contains(base.TabPages[i] as XtraTabPage)) base.TabPages.RemoveAt(i);
                for (int i = 0; i < want.Count; i++)
                {
                    int at = base.TabPages.IndexOf(want[i]);
                    if (at == i) continue;
                    if (at >= 0) base.TabPages.RemoveAt(at);
                    base.TabPages.Insert(i, want[i]);
                }
                if (_pending != null && base.TabPages.Contains(_pending)) { SelectedTab = _pending; _pending = null; }
                else if (selected != null && base.TabPages.Contains(selected) && SelectedTab != selected) SelectedTab = selected;
            }
            finally { _syncing = false; }
            RaiseIfChanged();
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (_syncing || SelectedPageChanging == null) return;
            var args = new TabPageChangingEventArgs(_current, e.TabPage as XtraTabPage);
            SelectedPageChanging(this, args);
            if (args.Cancel) e.Cancel = true;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_syncing) RaiseIfChanged();
        }

        private void RaiseIfChanged()
        {
            var now = SelectedTab as XtraTabPage;
            if (now == _current) return;
            var prev = _current;
            _current = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, while the DevExpress control uses them to
        /// hold back layout and updates until initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form form) { MdiChild = form; }
        public Form MdiChild { get; }
        public string Text => MdiChild?.Text;
    }

    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        private Form _parent;
        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }
        public event EventHandler SelectedPageChanged;
        public event EventHandler PageAdded;
        public event EventHandler PageRemoved;
        public DevExpress.Utils.DefaultBoolean ShowHeaderFocus { get; set; }

        public Form MdiParent
        {
            get => _parent;
            set
            {
                if (_parent != null) _parent.MdiChildActivate -= ParentMdiChildActivate;
                _parent = value;
                if (_parent != null) _parent.MdiChildActivate += ParentMdiChildActivate;
            }
        }

        /// <summary>
        /// This stub builds a new XtraMdiTabPage on every read, so two reads never give the same
        /// object; DevExpress returns a page kept in the manager's Pages collection.
        /// </summary>
        public XtraMdiTabPage SelectedPage => _parent?.ActiveMdiChild == null ? null : new XtraMdiTabPage(_parent.ActiveMdiChild);

        private readonly List<Form> _known = new List<Form>();

        /// <summary>The active child fills the parent, as a tabbed document would.</summary>
        private void ParentMdiChildActivate(object sender, EventArgs e)
        {
            var child = _parent?.ActiveMdiChild;
            if (child != null)
            {
                if (!_known.Contains(child))
                {
                    _known.Add(child);
                    child.FormClosed += (s, a) => { _known.Remove(child); PageRemoved?.Invoke(this, EventArgs.Empty); };
                    PageAdded?.Invoke(this, EventArgs.Empty);
                }
                if (child.WindowState != FormWindowState.Maximized && _parent.IsHandleCreated)
                    _parent.BeginInvoke((Action)(() => { if (!child.IsDisposed && child.MdiParent == _parent) child.WindowState = FormWindowState.Maximized; }));
            }
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
