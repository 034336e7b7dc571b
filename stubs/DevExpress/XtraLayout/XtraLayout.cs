// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraLayout: a LayoutControl is a scrolling panel; the controls it hosts keep the positions
// the designer gave them, and each item's Text is shown as a label beside (or above) its control.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get => Left; set { Left = Right = Top = Bottom = value; } }
    }

    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorz, SupportVert, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, UseParentOptionsNoAutoSize }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }

    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } }
    public class OptionsFocus { public bool EnableAutoTabOrder { get; set; } = true; public bool AllowFocusGroups { get; set; } }
    public class OptionsView { public bool UseDefaultDragAndDropRendering { get; set; } public bool AlwaysScrollActiveControlIntoView { get; set; } public bool UseParentAutoScaleFactor { get; set; } }
    public class ItemImageOptions { public Image Image { get; set; } public int ImageToTextDistance { get; set; } public int ImageIndex { get; set; } = -1; }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private string _text = string.Empty; private bool _textVisible = true; private LayoutVisibility _visibility;
        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public ItemImageOptions ImageOptions { get; } = new ItemImageOptions();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public LayoutControlGroup Parent { get; internal set; }
        public object Tag { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        public string Text { get => _text; set { _text = value ?? string.Empty; OnItemChanged(); } }
        public bool TextVisible { get => _textVisible; set { _textVisible = value; OnItemChanged(); } }
        public LayoutVisibility Visibility { get => _visibility; set { _visibility = value; OnItemChanged(); } }
        public bool IsHidden => _visibility == LayoutVisibility.Never;
        internal virtual void OnItemChanged() { }
        public void BeginInit() { }
        public void EndInit() { }
        public void HideToCustomization() => Visibility = LayoutVisibility.Never;
        public void RestoreFromCustomization() => Visibility = LayoutVisibility.Always;
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control _control;
        public LayoutControlItem() { }
        public ContentAlignment ControlAlignment { get; set; }
        public bool TrimClientAreaToControl { get; set; } = true;
        public LayoutControlItem(LayoutControl layoutControl, Control control) { Control = control; layoutControl?.Root?.Items.Add(this); }
        public Control Control
        {
            get => _control;
            set
            {
                if (_control != null) { _control.LocationChanged -= ControlChanged; _control.SizeChanged -= ControlChanged; _control.VisibleChanged -= ControlChanged; }
                _control = value;
                if (_control != null) { _control.LocationChanged += ControlChanged; _control.SizeChanged += ControlChanged; _control.VisibleChanged += ControlChanged; }
                OnItemChanged();
            }
        }
        public LayoutControl Owner => Parent?.RootOwner;
        private void ControlChanged(object sender, EventArgs e) => Owner?.Invalidate();
        internal override void OnItemChanged()
        {
            if (_control != null && Visibility == LayoutVisibility.Never) _control.Visible = false;
            Owner?.Invalidate();
        }

        /// <summary>Draws the item's Text beside (or above) its control; the layout control calls it when it paints.</summary>
        internal void PaintLabel(Graphics g, Font defaultFont, Color defaultColor)
        {
            var owner = Owner;
            if (owner == null || _control == null || _control.Parent != owner || !_control.Visible) return;
            if (!TextVisible || Text.Length == 0 || Visibility == LayoutVisibility.Never) return;
            var font = AppearanceItemCaption.Font ?? defaultFont;
            var color = AppearanceItemCaption.ForeColor.IsEmpty ? defaultColor : AppearanceItemCaption.ForeColor;
            var measured = TextRenderer.MeasureText(g, Text, font);
            int w = TextSize.Width > 0 && TextAlignMode != TextAlignModeItem.AutoSize ? TextSize.Width : measured.Width;
            int h = Math.Max(TextSize.Height, measured.Height) + 2;
            var c = _control.Bounds;
            int dist = TextToControlDistance > 0 ? TextToControlDistance : 5;
            Rectangle r;
            switch (TextLocation)
            {
                case Locations.Top: r = new Rectangle(c.Left, c.Top - h - 1, Math.Max(c.Width, measured.Width), h); break;
                case Locations.Bottom: r = new Rectangle(c.Left, c.Bottom + 1, Math.Max(c.Width, measured.Width), h); break;
                case Locations.Right: r = new Rectangle(c.Right + dist, c.Top, w, h); break;
                default:
                    w = Math.Max(w, Math.Min(measured.Width, c.Left - dist));
                    r = new Rectangle(c.Left - w - dist, c.Top + (c.Height <= 26 ? Math.Max(0, (c.Height - h) / 2) : 2), w, h); break;
            }
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            var ha = AppearanceItemCaption.TextOptions.HAlignment;
            flags |= ha == HorzAlignment.Far ? TextFormatFlags.Right : ha == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            TextRenderer.DrawText(g, Text, font, r, color, flags);
        }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    public class SimpleLabelItem : BaseLayoutItem { }

    public class SimpleSeparator : BaseLayoutItem { }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup _owner;
        internal LayoutGroupItemCollection(LayoutControlGroup owner) { _owner = owner; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item);
            if (item != null) { item.Parent = _owner; item.OnItemChanged(); }
        }
        public BaseLayoutItem FindByName(string name) { foreach (var i in this) if (i.Name == name) return i; return null; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public Utils.LayoutMode LayoutMode { get; set; }
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public bool ExpandButtonVisible { get; set; }
        public bool Expanded { get; set; } = true;
        public TextAlignModeGroup TextAlignModeGroup { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        internal LayoutControl OwnerControl { get; set; }
        internal LayoutControl RootOwner => OwnerControl ?? Parent?.RootOwner;
        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text, Control = control };
            Items.Add(item);
            return item;
        }
        public LayoutControlItem AddItem() { var item = new LayoutControlItem(); Items.Add(item); return item; }

        internal IEnumerable<LayoutControlItem> AllControlItems()
        {
            foreach (var i in Items)
            {
                if (i is LayoutControlItem ci) yield return ci;
                else if (i is LayoutControlGroup g) foreach (var x in g.AllControlItems()) yield return x;
            }
        }
    }

    public class LayoutControl : Panel, IStyleController, ISupportInitialize
    {
        private LayoutControlGroup _root;
        public LayoutControl()
        {
            AutoScroll = true;
            Root = new LayoutControlGroup { Name = "Root" };
        }
        public LayoutControlGroup Root
        {
            get => _root;
            set
            {
                if (_root != null) _root.OwnerControl = null;
                _root = value;
                if (_root != null) _root.OwnerControl = this;
                Invalidate();
            }
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public OptionsView OptionsView { get; } = new OptionsView();
        public bool AllowCustomization { get; set; }
        public LayoutGroupItemCollection HiddenItems { get; } = new LayoutControlGroup().Items;
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Here BeginUpdate does nothing and EndUpdate only repaints. In DevExpress, the pair
        /// suspends layout recalculation until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { Invalidate(); }
        public LayoutControlItem GetItemByControl(Control control)
        {
            if (_root == null) return null;
            foreach (var i in _root.AllControlItems()) if (i.Control == control) return i;
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_root == null) return;
            foreach (var item in _root.AllControlItems()) item.PaintLabel(e.Graphics, Font, ForeColor);
        }

        protected override void OnScroll(ScrollEventArgs se) { base.OnScroll(se); Invalidate(); }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Invalidate(); }
    }
}
