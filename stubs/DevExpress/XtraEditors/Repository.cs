// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraEditors.Repository: the Properties object of each editor. It holds what callers set and
// tells its editor (PropertiesChanged) so the editor can show it.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly; private string _nullText = string.Empty; private BorderStyles _border;
        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }
        public event EventHandler PropertiesChanged;
        protected void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);
        public string Name { get; set; }
        public object Tag { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnPropertiesChanged(); } }
        public string NullText { get => _nullText; set { _nullText = value ?? string.Empty; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get => _border; set { _border = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public event EventHandler EditValueChanged;
        internal void RaiseEditValueChanged(object editor) => EditValueChanged?.Invoke(editor, EventArgs.Empty);
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, unlike DevExpress, where they hold back
        /// the item's change handling until initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// BeginUpdate does nothing here, so every setter still raises PropertiesChanged at once
        /// and EndUpdate raises one more. In DevExpress, changes made between BeginUpdate and
        /// EndUpdate are held back and reported when EndUpdate is called.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { OnPropertiesChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength; private char _passwordChar; private CharacterCasing _casing;
        public int MaxLength { get => _maxLength; set { _maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => _passwordChar; set { _passwordChar = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get => _casing; set { _casing = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public bool ValidateOnEnterKey { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars _scroll = ScrollBars.Vertical; private bool _wrap = true;
        public ScrollBars ScrollBars { get => _scroll; set { _scroll = value; OnPropertiesChanged(); } }
        public bool WordWrap { get => _wrap; set { _wrap = value; OnPropertiesChanged(); } }
        public bool AcceptsTab { get; set; }
        public bool AcceptsReturn { get; set; } = true;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _style;
        public RepositoryItemButtonEdit() { Buttons.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => _style; set { _style = value; OnPropertiesChanged(); } }
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e) => ButtonClick?.Invoke(editor, e);
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        private object _dataSource; private string _display = string.Empty, _value = string.Empty;
        public object DataSource { get => _dataSource; set { _dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => _display; set { _display = value ?? string.Empty; OnPropertiesChanged(); } }
        public string ValueMember { get => _value; set { _value = value ?? string.Empty; OnPropertiesChanged(); } }
        public int DropDownRows { get; set; } = 7;
        public int PopupWidth { get; set; }
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
        public BestFitMode BestFitMode { get; set; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

        /// <summary>The rows of DataSource, as a list (a DataTable gives its default view).</summary>
        public IList GetList()
        {
            if (_dataSource == null) return null;
            try { return ListBindingHelper.GetList(_dataSource, string.Empty) as IList; }
            catch { return _dataSource as IList; }
        }

        public static object GetField(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            var p = TypeDescriptor.GetProperties(row).Find(member, true);
            return p?.GetValue(row);
        }

        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            var list = GetList();
            if (list == null) return null;
            foreach (var row in list)
                if (EditValues.Same(GetField(row, ValueMember), keyValue)) return row;
            return null;
        }

        public object GetDisplayValueByKeyValue(object keyValue)
        {
            var row = GetDataSourceRowByKeyValue(keyValue);
            return row == null ? null : GetField(row, DisplayMember);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public SearchMode SearchMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        public int DropDownItemHeight { get; set; }
        /// <summary>
        /// BestFit does nothing in this stub, unlike DevExpress, where it sizes the drop-down
        /// columns to fit their contents.
        /// </summary>
        public void BestFit() { }
        /// <summary>The DisplayMember text of the DataSource row whose ValueMember is the value.</summary>
        public string GetDisplayText(object value)
        {
            var list = DataSource is System.ComponentModel.IListSource ls ? ls.GetList() : DataSource as System.Collections.IList;
            if (list != null && !string.IsNullOrEmpty(ValueMember))
                foreach (object row in list)
                {
                    var props = System.ComponentModel.TypeDescriptor.GetProperties(row);
                    if (Equals(props.Find(ValueMember, true)?.GetValue(row), value))
                        return System.Convert.ToString(props.Find(DisplayMember, true)?.GetValue(row));
                }
            return System.Convert.ToString(value);
        }
        /// <summary>Fills Columns from the data source's fields when none were given.</summary>
        public void ForceInitialize()
        {
            if (Columns.Count > 0) return;
            var list = GetList();
            if (list == null) return;
            foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(list))
                Columns.Add(new LookUpColumnInfo(p.Name, p.DisplayName));
        }
        public void PopulateColumns() => ForceInitialize();
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean ShowToday { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = string.Empty;
        public string Caption { get => _caption; set { _caption = value ?? string.Empty; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public HorzAlignment GlyphAlignment { get; set; }
        public DevExpress.XtraEditors.Controls.CheckStyles CheckStyle { get; set; }
        /// <summary>With the radio style, the group of editors (in one parent) of which one is checked; -1 for none.</summary>
        public int RadioGroupIndex { get; set; } = -1;
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode _mode;
        public PictureSizeMode SizeMode { get => _mode; set { _mode = value; OnPropertiesChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public DefaultBoolean ShowCameraMenuItem { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public string EditMask { get => Mask.EditMask; set => Mask.EditMask = value; }
        private decimal _min, _max, _inc = 1; private bool _float = true;
        public decimal MinValue { get => _min; set { _min = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => _max; set { _max = value; OnPropertiesChanged(); } }
        public decimal Increment { get => _inc; set { _inc = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get => _float; set { _float = value; OnPropertiesChanged(); } }
        public event DevExpress.XtraEditors.Controls.SpinEventHandler Spin;
        public event System.ComponentModel.CancelEventHandler Validating;
    }

    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
        public int Precision { get; set; } = 6;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int _columns;
        public RepositoryItemRadioGroup() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => _columns; set { _columns = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public bool ShowTitle { get; set; }
        public int Step { get; set; } = 10;
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        private bool _stopped; private int _speed = 100;
        public bool Stopped { get => _stopped; set { _stopped = value; OnPropertiesChanged(); } }
        public int MarqueeAnimationSpeed { get => _speed; set { _speed = value; OnPropertiesChanged(); } }
        public bool ShowTitle { get; set; }
    }
}
