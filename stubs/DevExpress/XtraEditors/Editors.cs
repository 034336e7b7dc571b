// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraEditors editors, each on the nearest Windows Forms control: EditValue (raising
// EditValueChanged when it changes) and a Properties object whose settings the control shows.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>What a layout control offers the editors it styles.</summary>
    public interface IStyleController { AppearanceObject Appearance { get; } }

    public class StyleController : Component, IStyleController
    {
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>Tool tips for the stand-in's editors: one shared Windows Forms ToolTip.</summary>
    internal static class EditorTips
    {
        private static ToolTip _tip;
        public static void Set(Control c, string text)
        {
            if (_tip == null) _tip = new ToolTip();
            _tip.SetToolTip(c, text ?? string.Empty);
        }
        public static string Of(SuperToolTip tip) => tip?.ToString();
    }

    public class TextEdit : DevExpress.XtraEditors.Mask.TextBoxMaskBox
    {
        private readonly RepositoryItemTextEdit _props;
        private object _editValue;
        private bool _setting;
        private string _toolTip; private SuperToolTip _superTip;

        public TextEdit()
        {
            _props = CreateProperties();
            _props.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties => _props;
        /// <summary>
        /// Stored only: nothing in this stub reads it, so an assigned style controller leaves the
        /// editor's look as it was, unlike DevExpress, where the editor takes its appearance from
        /// it.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public object MenuManager { get; set; }
        /// <summary>
        /// Stored only: no tool tips come from this controller in the stub, while a DevExpress
        /// editor shows its hints through it.
        /// </summary>
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get => _toolTip; set { _toolTip = value; EditorTips.Set(this, value); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; EditorTips.Set(this, EditorTips.Of(value)); } }
        public bool IsModified { get; set; }
        public string ErrorText { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value)) return;
                var changing = new ChangingEventArgs(_editValue, value);
                EditValueChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                // The assigned value is stored even if a handler set changing.NewValue, whereas in
                // DevExpress a handler can replace the new value through NewValue.
                _editValue = value;
                _setting = true;
                try { base.Text = FormatValue(value); } finally { _setting = false; }
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        protected virtual string FormatValue(object value)
        {
            if (EditValues.IsNull(value)) return string.Empty;
            var f = _props.DisplayFormat;
            if (!string.IsNullOrEmpty(f.FormatString) && value is IFormattable fm) return fm.ToString(f.FormatString, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
            _props.RaiseEditValueChanged(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_setting) return;
            // Typed text raises EditValueChanged without EditValueChanging here, so the change
            // cannot be cancelled, unlike DevExpress, which raises EditValueChanging for user
            // input too.
            _editValue = base.Text;
            IsModified = true;
            OnEditValueChanged(EventArgs.Empty);
        }

        protected virtual void ApplyProperties()
        {
            // A MaxLength of zero caps the box at 32767 characters, the Windows Forms default,
            // whereas zero means no limit in DevExpress.
            MaxLength = _props.MaxLength > 0 ? _props.MaxLength : 32767;
            ReadOnly = _props.ReadOnly;
            if (_props.PasswordChar != '\0') PasswordChar = _props.PasswordChar;
            UseSystemPasswordChar = _props.UseSystemPasswordChar;
            CharacterCasing = _props.CharacterCasing;
            BorderStyle = _props.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            _props.Appearance.ApplyTo(this);
        }

        public void SelectAll(bool dummy) => SelectAll();
        public virtual void Reset() => EditValue = null;
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; AcceptsReturn = true; ApplyProperties(); }
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(base.Properties is RepositoryItemMemoEdit p)) return;
            Multiline = true;
            ScrollBars = p.ScrollBars;
            WordWrap = p.WordWrap;
            AcceptsTab = p.AcceptsTab;
            AcceptsReturn = p.AcceptsReturn;
        }
    }

    public class ButtonEdit : TextEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>Double-clicking the box stands in for pressing its first button.</summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // With no buttons defined, a new EditorButton is passed, so the events fire even where
            // a DevExpress ButtonEdit would have no button to press.
            var b = Properties.Buttons.Count > 0 ? Properties.Buttons[0] : new EditorButton();
            ButtonPressed?.Invoke(this, new ButtonPressedEventArgs(b));
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(b));
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(b));
        }
    }

}

namespace DevExpress.XtraEditors.Controls
{
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors
{

    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox _props;
        private object _editValue; private bool _setting; private string _toolTip;

        public ComboBoxEdit()
        {
            _props = CreateProperties();
            _props.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }
        protected virtual RepositoryItemComboBox CreateProperties() => new RepositoryItemComboBox();
        public RepositoryItemComboBox Properties => _props;
        public IStyleController StyleController { get; set; }
        public object MenuManager { get; set; }
        public string ToolTip { get => _toolTip; set { _toolTip = value; EditorTips.Set(this, value); } }
        /// <summary>
        /// Stored only: unlike DevExpress, no tool tip is shown for it.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                _setting = true;
                try
                {
                    int i = -1;
                    for (int k = 0; k < Items.Count; k++) if (EditValues.Same(Items[k], value)) { i = k; break; }
                    if (i >= 0) SelectedIndex = i;
                    else { SelectedIndex = -1; if (DropDownStyle != ComboBoxStyle.DropDownList) base.Text = EditValues.IsNull(value) ? string.Empty : Convert.ToString(value); }
                }
                finally { _setting = false; }
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnEditValueChanged(EventArgs e) { EditValueChanged?.Invoke(this, e); _props.RaiseEditValueChanged(this); }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_setting || SelectedIndex < 0) return;
            _editValue = SelectedItem;
            OnEditValueChanged(EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_setting || DropDownStyle == ComboBoxStyle.DropDownList) return;
            if (SelectedIndex >= 0 && Equals(Convert.ToString(SelectedItem), Text)) return;
            _editValue = Text;
            OnEditValueChanged(EventArgs.Empty);
        }

        private void ApplyProperties()
        {
            _setting = true;
            try
            {
                // A read-only combo only becomes a drop-down list, so the user can still pick
                // another item, while a read-only DevExpress ComboBoxEdit keeps its value.
                DropDownStyle = _props.TextEditStyle == TextEditStyles.Standard && !_props.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                if (_props.MaxLength > 0 && DropDownStyle == ComboBoxStyle.DropDown) MaxLength = _props.MaxLength;
                BeginUpdate();
                Items.Clear();
                foreach (var i in _props.Items) Items.Add(i);
                EndUpdate();
                int sel = -1;
                for (int k = 0; k < Items.Count; k++) if (EditValues.Same(Items[k], _editValue)) { sel = k; break; }
                SelectedIndex = sel;
                if (sel < 0 && DropDownStyle == ComboBoxStyle.DropDown && !EditValues.IsNull(_editValue)) base.Text = Convert.ToString(_editValue);
                _props.Appearance.ApplyTo(this);
            }
            finally { _setting = false; }
        }

        public void ShowPopup() => DroppedDown = true;
        public void ClosePopup() => DroppedDown = false;
    }

    /// <summary>A lookup: a drop-down list of DataSource's rows showing DisplayMember; EditValue is ValueMember.</summary>
    public class LookUpEdit : ComboBox
    {
        /// <summary>
        /// Each row keeps a single text, taken from DisplayMember or else ValueMember, so the list
        /// shows one column, unlike the DevExpress LookUpEdit popup, which can show several columns
        /// of the data source.
        /// </summary>
        private sealed class Entry
        {
            public object Value, Row; public string Display;
            public override string ToString() => Display;
        }

        private readonly RepositoryItemLookUpEdit _props;
        private object _editValue; private bool _setting; private string _toolTip;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            _props = new RepositoryItemLookUpEdit();
            _props.PropertiesChanged += (s, e) => Rebuild();
        }

        public RepositoryItemLookUpEdit Properties => _props;
        public IStyleController StyleController { get; set; }
        public object MenuManager { get; set; }
        public bool ShowToolTips { get; set; } = true;
        public string ToolTip { get => _toolTip; set { _toolTip = value; if (ShowToolTips) EditorTips.Set(this, value); } }
        public SuperToolTip SuperTip { get; set; }
        public event EventHandler EditValueChanged;
        public event ListChangedEventHandler ListChanged;

        public virtual object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                Select(value);
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        public int ItemIndex
        {
            get => SelectedIndex;
            set
            {
                if (value < 0 || value >= Items.Count) { EditValue = null; return; }
                EditValue = ((Entry)Items[value]).Value;
            }
        }

        public object GetSelectedDataRow() => SelectedIndex >= 0 ? ((Entry)Items[SelectedIndex]).Row : null;
        public object GetColumnValue(string fieldName) => RepositoryItemLookUpEditBase.GetField(GetSelectedDataRow(), fieldName);

        protected virtual void OnEditValueChanged(EventArgs e) { EditValueChanged?.Invoke(this, e); _props.RaiseEditValueChanged(this); }

        private void Select(object value)
        {
            _setting = true;
            try
            {
                int sel = -1;
                for (int k = 0; k < Items.Count; k++) if (EditValues.Same(((Entry)Items[k]).Value, value)) { sel = k; break; }
                if (SelectedIndex != sel) SelectedIndex = sel;
            }
            finally { _setting = false; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_setting || SelectedIndex < 0) return;
            var v = ((Entry)Items[SelectedIndex]).Value;
            if (Equals(v, _editValue)) return;
            _editValue = v;
            OnEditValueChanged(EventArgs.Empty);
        }

        private void Rebuild()
        {
            _setting = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                var list = _props.GetList();
                if (list != null)
                {
                    foreach (var row in list)
                    {
                        var v = RepositoryItemLookUpEditBase.GetField(row, _props.ValueMember);
                        var d = RepositoryItemLookUpEditBase.GetField(row, string.IsNullOrEmpty(_props.DisplayMember) ? _props.ValueMember : _props.DisplayMember);
                        Items.Add(new Entry { Value = v, Row = row, Display = EditValues.IsNull(d) ? string.Empty : Convert.ToString(d) });
                    }
                }
                EndUpdate();
                if (_props.PopupWidth > Width) DropDownWidth = _props.PopupWidth;
                _props.Appearance.ApplyTo(this);
            }
            finally { _setting = false; }
            Select(_editValue);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>Read-only lookups keep their value: the list does not open.</summary>
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (_props.ReadOnly) BeginInvoke((Action)(() => DroppedDown = false));
        }

        public void ShowPopup() { if (!_props.ReadOnly) DroppedDown = true; }
        public void ClosePopup() => DroppedDown = false;
    }

    /// <summary>Shared base of DateEdit and TimeEdit: a DateTimePicker whose EditValue may be null (shown blank).</summary>
    public abstract class DateEditBase : DateTimePicker
    {
        private object _editValue; private bool _setting;
        private readonly string _shownPattern;
        private readonly bool _dateOnly;
        private readonly MonthCalendar _calendar;

        /// <summary>
        /// The picker keeps a custom format, blank while empty, since Mono recreates its handle
        /// (losing the focus) on every change of Format.
        /// </summary>
        protected DateEditBase(DateTimePickerFormat format, string custom)
        {
            var patterns = CultureInfo.CurrentCulture.DateTimeFormat;
            _shownPattern = custom ?? (format == DateTimePickerFormat.Time ? patterns.LongTimePattern
                : format == DateTimePickerFormat.Long ? patterns.LongDatePattern : patterns.ShortDatePattern);
            _dateOnly = format != DateTimePickerFormat.Time;
            ShowNull();
            // Mono's picker raises no CloseUp, and no ValueChanged when the day already shown is
            // picked; its calendar, kept in a private field, still raises DateSelected. While that
            // calendar is open the picker's Value follows the month browsed to, so a calendar
            // closed without a pick shows the box's own value again.
            _calendar = typeof(DateTimePicker).GetField("month_calendar", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(this) as MonthCalendar;
            if (_calendar == null) return;
            _calendar.DateSelected += (s, e) => TakeValue(e.Start);
            _calendar.VisibleChanged += (s, e) => { if (!_calendar.Visible) CalendarClosed(); };
        }

        /// <summary>The box shows its own value again, an empty one today's parts while focused.</summary>
        private void CalendarClosed()
        {
            if (_editValue == null) { _setting = true; try { Value = DateTime.Today; } finally { _setting = false; } }
            Show();
        }

        public IStyleController StyleController { get; set; }
        public object MenuManager { get; set; }
        /// <summary>
        /// A plain property: setting it shows no tool tip, unlike DevExpress.
        /// </summary>
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public event EventHandler EditValueChanged;
        protected abstract RepositoryItem RepositoryProperties { get; }

        public virtual object EditValue
        {
            get => _editValue;
            set
            {
                object v = value;
                if (EditValues.IsNull(v) || (v is string s && s.Trim().Length == 0)) v = null;
                else if (v is string str) v = DateTime.TryParse(str, out var parsed) ? (object)parsed : null;
                if (Equals(_editValue, v)) return;
                _editValue = v;
                Show();
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        public DateTime DateTime
        {
            get => _editValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }

        public override string Text
        {
            get
            {
                return _editValue is DateTime d ? d.ToString(_shownPattern) : string.Empty;
            }
            set { if (string.IsNullOrWhiteSpace(value)) EditValue = null; else EditValue = value; }
        }

        protected virtual void OnEditValueChanged(EventArgs e) { EditValueChanged?.Invoke(this, e); RepositoryProperties?.RaiseEditValueChanged(this); }

        private void ShowNull() { _setting = true; try { Format = DateTimePickerFormat.Custom; CustomFormat = " "; } finally { _setting = false; } Invalidate(); }

        private void Show()
        {
            if (!(_editValue is DateTime d)) { ShowNull(); return; }
            _setting = true;
            try
            {
                ShowParts();
                if (d < MinDate) d = MinDate; if (d > MaxDate) d = MaxDate;
                Value = d;
            }
            finally { _setting = false; }
        }

        private void ShowParts() { CustomFormat = _shownPattern; Invalidate(); }

        /// <summary>An empty box shows its date parts while focused, so that a date can be typed in.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (_editValue == null) { ShowParts(); Update(); }
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (_editValue == null) ShowNull();
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (_setting || _calendar?.Visible == true) return;
            TakeValue(Value);
        }

        protected override void OnCloseUp(EventArgs e)
        {
            base.OnCloseUp(e);
            if (_editValue == null) TakeValue(Value);
        }

        /// <summary>A DateEdit takes the date alone, a TimeEdit the time too.</summary>
        private void TakeValue(DateTime v)
        {
            if (_dateOnly) v = v.Date;
            if (Equals(_editValue, v)) return;
            _editValue = v;
            Show();
            OnEditValueChanged(EventArgs.Empty);
        }

        /// <summary>Delete clears the value.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete || (e.Control && e.KeyCode == Keys.D0)) { EditValue = null; e.Handled = true; }
        }
    }

    public class DateEdit : DateEditBase
    {
        /// <summary>
        /// Nothing listens to these properties, so settings made through Properties change nothing
        /// in the box, unlike DevExpress; the stub uses them only to raise the repository's
        /// EditValueChanged.
        /// </summary>
        private readonly RepositoryItemDateEdit _props = new RepositoryItemDateEdit();
        public DateEdit() : base(DateTimePickerFormat.Short, null) { }
        public RepositoryItemDateEdit Properties => _props;
        protected override RepositoryItem RepositoryProperties => _props;
    }

    public class TimeEdit : DateEditBase
    {
        private readonly RepositoryItemTimeEdit _props = new RepositoryItemTimeEdit();
        public TimeEdit() : base(DateTimePickerFormat.Time, null) { ShowUpDown = true; }
        public RepositoryItemTimeEdit Properties => _props;
        protected override RepositoryItem RepositoryProperties => _props;
        public DateTime Time { get => DateTime; set => DateTime = value; }
    }

    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit _props = new RepositoryItemCheckEdit();
        private string _toolTip;
        public CheckEdit()
        {
            _props.PropertiesChanged += (s, e) => { Text = _props.Caption; AutoCheck = !_props.ReadOnly; _props.Appearance.ApplyTo(this); };
        }
        public RepositoryItemCheckEdit Properties => _props;
        public bool AutoSizeInLayoutControl { get; set; }
        public IStyleController StyleController { get; set; }
        public object MenuManager { get; set; }
        public string ToolTip { get => _toolTip; set { _toolTip = value; EditorTips.Set(this, value); } }
        public SuperToolTip SuperTip { get; set; }
        public event EventHandler EditValueChanged;

        /// <summary>
        /// Always a bool here, and a null or unconvertible value unchecks the box, while
        /// DevExpress's CheckEdit maps its value through Properties.ValueChecked and ValueUnchecked
        /// and, with grayed states allowed, shows null as indeterminate.
        /// </summary>
        public virtual object EditValue
        {
            get => Checked;
            set => Checked = ToBool(value);
        }

        private static bool ToBool(object v)
        {
            if (EditValues.IsNull(v)) return false;
            if (v is bool b) return b;
            if (v is string s) return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
            try { return Convert.ToDecimal(v) != 0; } catch { return false; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // A checked radio-style editor unchecks the others of its group in the same parent.
            if (Checked && _props.CheckStyle == DevExpress.XtraEditors.Controls.CheckStyles.Radio && _props.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckEdit other && other.Properties.CheckStyle == DevExpress.XtraEditors.Controls.CheckStyles.Radio && other.Properties.RadioGroupIndex == _props.RadioGroupIndex)
                        other.Checked = false;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            _props.RaiseEditValueChanged(this);
        }
    }

    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItemPictureEdit _props = new RepositoryItemPictureEdit();
        private SuperToolTip _superTip; private string _toolTip;
        public PictureEdit()
        {
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _props.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }
        public RepositoryItemPictureEdit Properties => _props;
        public IStyleController StyleController { get; set; }
        public object MenuManager { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get => _toolTip; set { _toolTip = value; EditorTips.Set(this, value); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; EditorTips.Set(this, EditorTips.Of(value)); } }
        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            // Reading gives the Image even after a byte array was assigned, while DevExpress's
            // PictureEdit keeps the assigned byte array as its EditValue.
            get => Image;
            set
            {
                Image img = null;
                if (value is Image i) img = i;
                else if (value is byte[] bytes && bytes.Length > 0)
                {
                    try { img = Image.FromStream(new MemoryStream(bytes)); } catch { img = null; }
                }
                if (ReferenceEquals(img, Image)) return;
                Image = img;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                _props.RaiseEditValueChanged(this);
            }
        }

        private void ApplyProperties()
        {
            switch (_props.SizeMode)
            {
                // StretchHorizontal and StretchVertical stretch both ways here, whereas in
                // DevExpress each stretches along its one axis only.
                case PictureSizeMode.Stretch: case PictureSizeMode.StretchHorizontal: case PictureSizeMode.StretchVertical:
                    SizeMode = PictureBoxSizeMode.StretchImage; break;
                // Squeeze maps to Zoom, which also enlarges small pictures, whereas DevExpress's
                // Squeeze only shrinks pictures larger than the box and leaves smaller ones at
                // their own size.
                case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze: SizeMode = PictureBoxSizeMode.Zoom; break;
                default: SizeMode = _props.PictureAlignment == ContentAlignment.MiddleCenter ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal; break;
            }
            BorderStyle = _props.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            _props.Appearance.ApplyTo(this);
            Invalidate();
        }

        /// <summary>With no image, shows Properties.NullText.</summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (Image == null && !string.IsNullOrEmpty(_props.NullText))
                TextRenderer.DrawText(pe.Graphics, _props.NullText, Font, ClientRectangle, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>Shared base of SpinEdit and CalcEdit: a NumericUpDown whose EditValue may be null.</summary>
    public abstract class NumericEditBase : NumericUpDown
    {
        private object _editValue; private bool _setting;
        protected NumericEditBase()
        {
            Minimum = -1000000000m; Maximum = 1000000000m;
            ShowNull();
        }
        public IStyleController StyleController { get; set; }
        public object MenuManager { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public event EventHandler EditValueChanged;
        protected abstract RepositoryItem RepositoryProperties { get; }

        public virtual object EditValue
        {
            get
            {
                // A typed text that the box has not taken yet counts, as the editor shows it.
                if (UserEdit && !_setting) ValidateEditText();
                return _editValue;
            }
            set
            {
                object v = null;
                if (!EditValues.IsNull(value) && !(value is string s0 && s0.Trim().Length == 0))
                {
                    if (value is string s) { if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) v = d; }
                    else { try { v = Convert.ToDecimal(value, CultureInfo.CurrentCulture); } catch { v = null; } }
                }
                if (Equals(_editValue, v)) return;
                _editValue = v;
                Show();
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnEditValueChanged(EventArgs e) { EditValueChanged?.Invoke(this, e); RepositoryProperties?.RaiseEditValueChanged(this); }

        private void ShowNull()
        {
            _setting = true;
            try { Value = Math.Min(Math.Max(0, Minimum), Maximum); base.Text = string.Empty; } finally { _setting = false; }
        }

        private void Show()
        {
            if (!(_editValue is decimal d)) { ShowNull(); return; }
            _setting = true;
            try { Value = Math.Min(Math.Max(d, Minimum), Maximum); } finally { _setting = false; }
        }

        protected void SetRange(decimal min, decimal max)
        {
            // MinValue and MaxValue both zero fall back to plus or minus one billion here, whereas
            // in DevExpress both zero means the value has no limit.
            if (min == 0 && max == 0) { min = -1000000000m; max = 1000000000m; }
            if (max < min) return;
            _setting = true;
            try { Minimum = min; Maximum = max; } finally { _setting = false; }
            Show();
        }

        /// <summary>An emptied box takes null; a number typed in an empty box is taken even where it equals the value that box holds.</summary>
        protected override void ValidateEditText()
        {
            if (UserEdit && !_setting)
            {
                if (string.IsNullOrWhiteSpace(base.Text)) { EditValue = null; UserEdit = false; return; }
                if (_editValue == null && decimal.TryParse(base.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d))
                    EditValue = Math.Min(Math.Max(d, Minimum), Maximum);
            }
            base.ValidateEditText();
        }

        /// <summary>A null value shows as an empty box, whatever writes the text again.</summary>
        protected override void UpdateEditText()
        {
            if (_editValue != null) { base.UpdateEditText(); return; }
            ChangingText = true;
            base.Text = string.Empty;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (_setting) return;
            if (Equals(_editValue, Value)) return;
            _editValue = Value;
            OnEditValueChanged(EventArgs.Empty);
        }
    }

    public class SpinEdit : NumericEditBase
    {
        private readonly RepositoryItemSpinEdit _props = new RepositoryItemSpinEdit();
        public SpinEdit()
        {
            _props.PropertiesChanged += (s, e) =>
            {
                SetRange(_props.MinValue, _props.MaxValue);
                if (_props.Increment > 0) Increment = _props.Increment;
                DecimalPlaces = _props.IsFloatValue ? Math.Max(DecimalPlaces, 0) : 0;
                ReadOnly = _props.ReadOnly; InterceptArrowKeys = !_props.ReadOnly;
                _props.Appearance.ApplyTo(this);
            };
        }
        public RepositoryItemSpinEdit Properties => _props;
        protected override RepositoryItem RepositoryProperties => _props;
    }

    public class CalcEdit : NumericEditBase
    {
        private readonly RepositoryItemCalcEdit _props = new RepositoryItemCalcEdit();
        /// <summary>
        /// No calculator drops down in this stub and the box is a plain spinner, unlike
        /// DevExpress's CalcEdit, which opens a calculator popup.
        /// </summary>
        public CalcEdit()
        {
            DecimalPlaces = 2;
            _props.PropertiesChanged += (s, e) => { ReadOnly = _props.ReadOnly; _props.Appearance.ApplyTo(this); };
        }
        public RepositoryItemCalcEdit Properties => _props;
        protected override RepositoryItem RepositoryProperties => _props;
    }

    /// <summary>A bordered panel of radio buttons, one per Properties.Items entry.</summary>
    public class RadioGroup : Panel
    {
        private readonly RepositoryItemRadioGroup _props = new RepositoryItemRadioGroup();
        private object _editValue; private bool _setting;

        public RadioGroup()
        {
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _props.PropertiesChanged += (s, e) => Rebuild();
        }
        public RepositoryItemRadioGroup Properties => _props;
        public IStyleController StyleController { get; set; }
        public object MenuManager { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public event EventHandler EditValueChanged;
        public event EventHandler SelectedIndexChanged;

        public virtual object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                Check(_props.Items.GetItemIndexByValue(value));
                Raise();
            }
        }

        public int SelectedIndex
        {
            get => _props.Items.GetItemIndexByValue(_editValue);
            set => EditValue = value >= 0 && value < _props.Items.Count ? _props.Items[value].Value : null;
        }

        private void Raise()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            _props.RaiseEditValueChanged(this);
        }

        private void Check(int index)
        {
            _setting = true;
            try { for (int i = 0; i < Controls.Count; i++) if (Controls[i] is RadioButton rb) rb.Checked = (int)rb.Tag == index; }
            finally { _setting = false; }
        }

        private void Rebuild()
        {
            SuspendLayout();
            Controls.Clear();
            int n = _props.Items.Count;
            if (n > 0)
            {
                const int rowHeight = 22;
                int cols = _props.Columns > 0 ? _props.Columns : (Height < rowHeight * n + 4 ? n : 1);
                int rows = (n + cols - 1) / cols;
                int w = Math.Max(40, (ClientSize.Width - 4) / cols);
                int h = Math.Max(rowHeight, (ClientSize.Height - 4) / Math.Max(1, rows));
                for (int i = 0; i < n; i++)
                {
                    var item = _props.Items[i];
                    var rb = new RadioButton { Text = item.Description, Tag = i, Enabled = item.Enabled, AutoSize = false,
                        Bounds = new Rectangle(4 + (i % cols) * w, 2 + (i / cols) * h, w - 4, Math.Min(h, rowHeight)) };
                    rb.CheckedChanged += RadioCheckedChanged;
                    Controls.Add(rb);
                }
            }
            ResumeLayout();
            Check(_props.Items.GetItemIndexByValue(_editValue));
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (_props.Items.Count > 0) Rebuild(); }

        private void RadioCheckedChanged(object sender, EventArgs e)
        {
            if (_setting) return;
            var rb = (RadioButton)sender;
            if (!rb.Checked) return;
            var v = _props.Items[(int)rb.Tag].Value;
            if (Equals(v, _editValue)) return;
            _editValue = v;
            Raise();
        }
    }
}
