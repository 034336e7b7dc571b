// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraEditors.Controls and .Mask: editor buttons, lookup columns, radio items, masks.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, DropDown, Close, Right, Left, Up, Down, OK, Plus, Minus, Delete, Undo, Redo, Search, Clear, SpinUp, SpinDown, SpinLeft, SpinRight }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// This stub drops the four appearance arguments and toolTipAnchor. DevExpress keeps them
        /// in the button's Appearance, AppearanceHovered, AppearancePressed, AppearanceDisabled and
        /// ToolTipAnchor properties.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.EditorButtonImageOptions imageOptions,
            DevExpress.Utils.KeyShortcut shortcut, DevExpress.Utils.SerializableAppearanceObject appearance, DevExpress.Utils.SerializableAppearanceObject appearanceHovered,
            DevExpress.Utils.SerializableAppearanceObject appearancePressed, DevExpress.Utils.SerializableAppearanceObject appearanceDisabled, string toolTip, object tag,
            DevExpress.Utils.SuperToolTip superTip, DevExpress.Utils.ToolTipAnchor toolTipAnchor)
        {
            Kind = kind;
            Caption = caption ?? string.Empty;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            ImageOptions = imageOptions;
            Shortcut = shortcut;
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
        }
        public ButtonPredefines Kind { get; set; }
        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }
        public DevExpress.XtraEditors.EditorButtonImageOptions ImageOptions { get; set; } = new DevExpress.XtraEditors.EditorButtonImageOptions();
        public System.Drawing.Image Image { get => ImageOptions?.Image; set { if (ImageOptions == null) ImageOptions = new DevExpress.XtraEditors.EditorButtonImageOptions(); ImageOptions.Image = value; } }
        public DevExpress.Utils.KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
        public string Caption { get; set; } = string.Empty;
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }

    /// <summary>A list that tells its owner when it changes.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        public event EventHandler CollectionChanged;
        protected void OnChanged() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Items.Add(i); OnChanged(); }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton> { }

    public class ComboBoxItemCollection : NotifyingCollection<object>
    {
        public void AddRange(object[] items) => base.AddRange(items);
        /// <summary>
        /// BeginUpdate and EndUpdate are empty in this stub, so every change made between them
        /// raises CollectionChanged at once. In DevExpress, BeginUpdate holds change notifications
        /// until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; }
        public LookUpColumnInfo(string fieldName, int width, string caption) { FieldName = fieldName; Caption = caption; Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public string FormatString { get; set; }
    }

    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) => base.AddRange(columns);
        public LookUpColumnInfo this[string fieldName]
        {
            get { foreach (var c in this) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c; return null; }
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) => base.AddRange(items);
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++) if (EditValues.Same(this[i].Value, value)) return i;
            return -1;
        }
    }

    /// <summary>How the stand-in compares an editor's value with a list's values.</summary>
    public static class EditValues
    {
        public static bool IsNull(object v) => v == null || v is DBNull;
        public static bool Same(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            if (a.Equals(b)) return true;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return string.Equals(Convert.ToString(a), Convert.ToString(b));
        }
        private static bool IsNumber(object v) =>
            v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong || v is decimal || v is float || v is double;
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>The text box of a text editor (the stand-in's TextEdit derives from it).</summary>
    public class TextBoxMaskBox : System.Windows.Forms.TextBox
    {
        public void MaskBoxSelectAll() => SelectAll();
        public void MaskBoxUndo() => Undo();
    }

    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    /// <summary>Mask settings are kept; the stand-in's editors do not restrict input by them.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public AutoCompleteType AutoComplete { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool BeepOnError { get; set; }
        public char PlaceHolder { get; set; } = '_';
    }
}
