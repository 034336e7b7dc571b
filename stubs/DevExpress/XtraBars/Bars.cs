// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraBars items (buttons and sub-menus raising ItemClick), links, docking and alerts.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8 }

    public class BarItemImageOptions
    {
        private Image _image, _large;
        internal event EventHandler Changed;
        public Image Image { get => _image; set { _image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image LargeImage { get => _large; set { _large = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public DevExpress.Utils.Svg.SvgImage DefaultSvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        private string _caption = string.Empty, _hint = string.Empty; private bool _enabled = true;
        private BarItemVisibility _visibility; private RibbonItemStyles _style; private SuperToolTip _superTip;
        public BarItem() { ImageOptions.Changed += (s, e) => OnChanged(); }
        internal event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        /// <summary>Whether the item belongs to its bar manager alone (not offered for customizing).</summary>
        protected bool fIsPrivateItem;
        /// <summary>The bar manager the item belongs to.</summary>
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Description { get; set; }
        public string Caption { get => _caption; set { _caption = value ?? string.Empty; OnChanged(); } }
        public string Hint { get => _hint; set { _hint = value ?? string.Empty; OnChanged(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get => _visibility; set { _visibility = value; OnChanged(); } }
        public RibbonItemStyles RibbonStyle { get => _style; set { _style = value; OnChanged(); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; OnChanged(); } }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        /// <summary>The item's image by name; the vector image of its options.</summary>
        public BarItemImageOptions ImageUri => ImageOptions;
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
        public int LargeImageIndex { get => ImageOptions.LargeImageIndex; set => ImageOptions.LargeImageIndex = value; }
        internal bool IsShown => _visibility == BarItemVisibility.Always || _visibility == BarItemVisibility.OnlyInRuntime;

        public event ItemClickEventHandler ItemClick;
        public BarShortcut ItemShortcut { get; set; }
        /// <summary>Redraws the item wherever it is shown.</summary>
        public void Refresh() => OnChanged();
        public void PerformClick() => OnClick(null);
        internal void RaiseClick(BarItemLink link) => OnClick(link);
        protected virtual void OnClick(BarItemLink link) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));

        /// <summary>The text a tool tip shows: the hint, else the super tip's texts.</summary>
        internal string TipText => !string.IsNullOrEmpty(_hint) ? _hint : _superTip?.ToString();
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        /// <summary>
        /// The manager argument is ignored, so Manager stays null and the item joins no Items
        /// collection, unlike DevExpress, where this constructor adds the item to the given
        /// manager.
        /// </summary>
        public BarButtonItem(object manager, string caption) { Caption = caption; }
        private bool _down;
        public BarButtonStyle ButtonStyle { get; set; }
        /// <summary>Whether the check button is pressed; a change raises DownChanged.</summary>
        public virtual bool Down { get => _down; set { if (_down == value) return; _down = value; DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public event ItemClickEventHandler DownChanged;
        public bool DropDownEnabled { get; set; } = true;
        /// <summary>
        /// Setting Down here never releases the other items of the same group, and AllowAllUp is
        /// not applied either, unlike DevExpress, where pressing one check button of a non-zero
        /// group releases the rest.
        /// </summary>
        public int GroupIndex { get; set; }
        public bool ActAsDropDown { get; set; }
        public bool AllowAllUp { get; set; }
        /// <summary>What the item's drop-down arrow opens (a popup menu or a gallery drop-down).</summary>
        public System.ComponentModel.Component DropDownControl { get; set; }
    }

    public class BarStaticItem : BarItem { }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        /// <summary>
        /// Read-only and always the item's caption, unlike DevExpress, where a link can be given a
        /// caption of its own.
        /// </summary>
        public string Caption => Item?.Caption;
        public bool Visible { get; set; } = true;
        /// <summary>The toolbar the link is on (null for links elsewhere).</summary>
        public Bar Bar { get; internal set; }
        /// <summary>The link collection the link was added to.</summary>
        public object LinkedObject { get; internal set; }
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal event EventHandler CollectionChanged;
        internal Bar OwnerBar;
        public BarItemLink Add(BarItem item) => Add(item, false);
        /// <summary>Adds a link; the key tips and the button-group flag are not used by the stand-in's bars.</summary>
        public BarItemLink Add(BarItem item, bool beginGroup, string keyTip, string dropDownKeyTip, bool buttonGroup) => Add(item, beginGroup);
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = new BarItemLink(item, beginGroup); Add(l); return l; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItem item) { for (int i = Count - 1; i >= 0; i--) if (this[i].Item == item) RemoveAt(i); }
        protected override void InsertItem(int index, BarItemLink item) { if (OwnerBar != null) item.Bar = OwnerBar; item.LinkedObject = this; base.InsertItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) { UserDefine = userDefine; Item = item; PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, bool beginGroup, BarItemPaintStyle paintStyle) { UserDefine = userDefine; Item = item; BeginGroup = beginGroup; PaintStyle = paintStyle; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        /// <summary>The link made from this info; the stand-in's bars make theirs from ItemLinks, so none.</summary>
        public BarItemLink Link { get; }
        public BarLinkUserDefines UserDefine { get; }
        public BarItemPaintStyle PaintStyle { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
    }

    /// <summary>An item that opens a list of other items.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { }
        /// <summary>
        /// As with BarButtonItem, the manager argument is ignored, whereas DevExpress adds the item
        /// to that manager.
        /// </summary>
        public BarSubItem(object manager, string caption) { Caption = caption; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) => ItemLinks.AddRange(items);
        public BarSubItemMenuAppearance MenuAppearance { get; } = new BarSubItemMenuAppearance();

        /// <summary>The links the sub-menu shows: ItemLinks, then those given through LinksPersistInfo.</summary>
        internal IEnumerable<BarItemLink> AllLinks()
        {
            foreach (var l in ItemLinks) yield return l;
            foreach (var p in LinksPersistInfo) if (p.Item != null) yield return new BarItemLink(p.Item, p.BeginGroup);
        }
    }

    public class BarSubItemMenuAppearance { public AppearanceObject MenuBar { get; } = new AppearanceObject(); }

    public class BarButtonGroup : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }

    public class BarDockControl : Control
    {
        /// <summary>
        /// Stays zero high because the stub draws no bars into it, unlike DevExpress, which sizes
        /// the dock control to the bars docked there.
        /// </summary>
        public BarDockControl() { Height = 0; }
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// Keeps Form and TopZIndexControls only and hosts no dock panels, unlike DevExpress, whose
    /// manager docks panels in that form.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }
        public ContainerControl Form { get; set; }
        public StringCollection TopZIndexControls { get; } = new StringCollection();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertButtonState { Normal, Down }
    public enum AlertFormCloseReason { TimeUp, UserClosing, CloseAll }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public AlertInfo(string caption, string text, bool value) : this(caption, text) { Value = value; }
        public AlertInfo(string caption, string text, Image image) : this(caption, text) { Image = image; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        /// <summary>The third constructor argument, kept as given.</summary>
        public bool Value { get; }
    }

    public class AlertButton
    {
        public AlertButton() { }
        public AlertButton(Image image) { Image = image; }
        public string Hint { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public AlertButtonState State { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    public class AlertButtonCollection : Collection<AlertButton> { }

    public class AlertButtonClickEventArgs : EventArgs
    {
        public AlertButtonClickEventArgs(AlertButton button, AlertInfo info, Form alertForm) { Button = button; Info = info; AlertForm = alertForm; }
        public AlertButton Button { get; }
        public string ButtonName => Button?.Name;
        public AlertInfo Info { get; }
        public Form AlertForm { get; }
    }
    public delegate void AlertButtonClickEventHandler(object sender, AlertButtonClickEventArgs e);

    public class AlertFormClosingEventArgs : CancelEventArgs
    {
        public AlertFormClosingEventArgs(AlertFormCloseReason reason, Form alertForm) { CloseReason = reason; AlertForm = alertForm; }
        public AlertFormCloseReason CloseReason { get; }
        public Form AlertForm { get; }
    }
    public delegate void AlertFormClosingEventHandler(object sender, AlertFormClosingEventArgs e);

    /// <summary>Shows each alert as a small window at the bottom right of the screen.</summary>
    public class AlertControl : Component
    {
        private static readonly List<Form> Open = new List<Form>();
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public AlertButtonCollection Buttons { get; } = new AlertButtonCollection();
        public int AutoFormDelay { get; set; } = 7000;
        /// <summary>
        /// The window Show builds has no pin button and no hot-tracking, whatever AllowHotTrack and
        /// ShowPinButton say, unlike DevExpress's alert window, which uses both.
        /// </summary>
        public bool AllowHotTrack { get; set; } = true;
        public bool ShowPinButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public event AlertButtonClickEventHandler ButtonClick;
        public event AlertFormClosingEventHandler FormClosing;
        public event EventHandler FormLoad;

        public void Show(Form owner, string caption, string text) => Show(owner, new AlertInfo(caption, text));
        public void Show(Form owner, string caption, string text, Image image) => Show(owner, new AlertInfo(caption, text, image));

        /// <summary>
        /// Builds a plain Windows Forms tool window instead of DevExpress's own skinned alert
        /// window: it appears with no showing animation, and its close timer keeps running while
        /// the mouse is over it.
        /// </summary>
        public void Show(Form owner, AlertInfo info)
        {
            var form = new Form
            {
                Text = info.Caption ?? string.Empty, FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual, TopMost = true, Size = new Size(320, 140), ControlBox = ShowCloseButton,
            };
            var text = new Label { Text = info.Text ?? string.Empty, Dock = DockStyle.Fill, Padding = new Padding(6), UseMnemonic = false };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            var tips = new ToolTip();
            foreach (var b in Buttons)
            {
                if (!b.Visible) continue;
                var btn = new Button { Image = b.Image, Text = b.Image == null ? (b.Hint ?? b.Name) : string.Empty, AutoSize = true, Tag = b };
                if (!string.IsNullOrEmpty(b.Hint)) tips.SetToolTip(btn, b.Hint);
                var ab = b;
                btn.Click += (s, e) => ButtonClick?.Invoke(this, new AlertButtonClickEventArgs(ab, info, form));
                buttons.Controls.Add(btn);
            }
            if (info.Image != null) form.Controls.Add(new PictureBox { Image = info.Image, Dock = DockStyle.Left, Width = 40, SizeMode = PictureBoxSizeMode.CenterImage });
            form.Controls.Add(text);
            form.Controls.Add(buttons);
            text.BringToFront();

            AlertFormCloseReason? reason = null;
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Stop(); reason = AlertFormCloseReason.TimeUp; form.Close(); reason = null; };
            form.FormClosing += (s, e) =>
            {
                var r = reason ?? (e.CloseReason == CloseReason.UserClosing ? AlertFormCloseReason.UserClosing : AlertFormCloseReason.CloseAll);
                var args = new AlertFormClosingEventArgs(r, form);
                FormClosing?.Invoke(this, args);
                if (args.Cancel && r != AlertFormCloseReason.CloseAll) e.Cancel = true;
            };
            form.FormClosed += (s, e) => { timer.Dispose(); tips.Dispose(); Open.Remove(form); };
            form.Load += (s, e) => FormLoad?.Invoke(this, EventArgs.Empty);

            var area = Screen.FromControl(owner ?? form).WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - (form.Height + 8) * (Open.Count + 1));
            Open.Add(form);
            if (owner != null) form.Show(owner); else form.Show();
            if (AutoFormDelay > 0) timer.Start();
        }
    }
}
