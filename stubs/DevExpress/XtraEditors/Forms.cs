// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraEditors forms, labels, buttons, panels, lists, progress bars, dialogs and message box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates DevExpress XtraEditors controls and dialogs on top of the matching Windows Forms
    /// classes. Most controls hold an AppearanceObject whose Changed event copies it onto the
    /// control, and option objects such as the button image options raise change events that the
    /// owning control turns into Windows Forms settings. The message box and the file dialogs hand
    /// every call to the standard Windows Forms ones, and the UserLookAndFeel objects are held but
    /// never read here.
    /// </summary>
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AllowFormSkin { get; set; } = true;
        public bool ShowMdiChildCaptionInParentTitle { get; set; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        /// <summary>
        /// The look-and-feel argument is ignored in this stub and a plain Windows message box is
        /// shown, whereas DevExpress uses it to pick the skin that the message box is drawn with.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode _mode; private bool _html; private string _raw = string.Empty;
        public LabelControl()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); TextAlign = AlignOf(Appearance.TextOptions); };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }
        public LabelImageOptions ImageOptions { get; } = new LabelImageOptions();
        public bool LineVisible { get; set; }
        public LineLocation LineLocation { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public LabelAutoSizeMode AutoSizeMode
        {
            get => _mode;
            set { _mode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
        /// <summary>When set, simple HTML tags in Text are not shown.</summary>
        public bool AllowHtmlString { get => _html; set { _html = value; base.Text = Shown(_raw); } }

        public override string Text
        {
            get => _raw;
            set { _raw = value ?? string.Empty; base.Text = Shown(_raw); }
        }

        /// <summary>
        /// With AllowHtmlString on, this stub deletes anything between angle brackets and shows
        /// plain text, so "&lt;b&gt;Name&lt;/b&gt;" displays as "Name" with no bold; DevExpress
        /// instead renders its supported tags as formatting.
        /// </summary>
        private string Shown(string raw) => _html ? Regex.Replace(raw ?? string.Empty, "<[^>]+>", string.Empty) : raw;

        private static ContentAlignment AlignOf(TextOptions t) =>
            t.HAlignment == HorzAlignment.Far ? ContentAlignment.TopRight :
            t.HAlignment == HorzAlignment.Center ? ContentAlignment.TopCenter : ContentAlignment.TopLeft;
    }

    public class LabelImageOptions { public Image Image { get; set; } public ImageAlignToText Alignment { get; set; } }

    public class SimpleButtonImageOptions
    {
        private Image _image; private ImageAlignToText _align; private ImageLocation _location;
        internal event EventHandler Changed;
        public Image Image { get => _image; set { _image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageAlignToText ImageToTextAlignment { get => _align; set { _align = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageLocation Location { get => _location; set { _location = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int ImageToTextIndent { get; set; }
        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class SimpleButton : Button
    {
        public bool AutoWidthInLayoutControl { get; set; }
        public SimpleButton()
        {
            UseVisualStyleBackColor = true;
            ImageOptions.Changed += (s, e) => ApplyImage();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }
        public bool AllowFocus { get; set; } = true;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        private void ApplyImage()
        {
            // Only Image reaches the button here: ImageList with ImageIndex, SvgImage and
            // ImageToTextIndent are stored but never used, unlike DevExpress, which can show an
            // image taken from an ImageList or an SvgImage.
            Image = ImageOptions.Image;
            switch (ImageOptions.ImageToTextAlignment)
            {
                case ImageAlignToText.LeftTop: case ImageAlignToText.LeftCenter: case ImageAlignToText.LeftBottom:
                    TextImageRelation = TextImageRelation.ImageBeforeText; break;
                case ImageAlignToText.RightTop: case ImageAlignToText.RightCenter: case ImageAlignToText.RightBottom:
                    TextImageRelation = TextImageRelation.TextBeforeImage; break;
                case ImageAlignToText.TopLeft: case ImageAlignToText.TopCenter: case ImageAlignToText.TopRight:
                    TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageAlignToText.BottomLeft: case ImageAlignToText.BottomCenter: case ImageAlignToText.BottomRight:
                    TextImageRelation = TextImageRelation.TextAboveImage; break;
                default:
                    TextImageRelation = ImageOptions.Location == ImageLocation.MiddleCenter ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText; break;
            }
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
        public Locations CaptionLocation { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _border;
        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
        public new BorderStyles BorderStyle
        {
            get => _border;
            // Every value other than NoBorder, including Default, gives the same single-line
            // border in this stub, while DevExpress draws the border styles differently from one
            // another.
            set { _border = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); FormattingEnabled = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ShowFocusRect { get; set; } = true;
        private BorderStyles _border;
        public new BorderStyles BorderStyle
        {
            get => _border;
            set { _border = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }
        /// <summary>Lets a handler choose the text shown for an item.</summary>
        public event CustomItemDisplayTextEventHandler CustomItemDisplayText;
        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            base.OnFormat(e);
            if (CustomItemDisplayText == null) return;
            var args = new CustomItemDisplayTextEventArgs(e.ListItem, e.Value as string);
            CustomItemDisplayText(this, args);
            e.Value = args.DisplayText;
        }
        public IStyleController StyleController { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public object GetItemValue(int index) => index >= 0 && index < Items.Count ? FilterItemOnProperty(Items[index], ValueMember) : null;
        public string GetItemText(int index) => index >= 0 && index < Items.Count ? GetItemText(Items[index]) : null;
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        private readonly RepositoryItemMarqueeProgressBar _props = new RepositoryItemMarqueeProgressBar();
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            _props.PropertiesChanged += (s, e) =>
            {
                Style = _props.Stopped ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
                MarqueeAnimationSpeed = _props.MarqueeAnimationSpeed;
            };
        }
        public RepositoryItemMarqueeProgressBar Properties => _props;
        public object EditValue { get; set; }
        public IStyleController StyleController { get; set; }
    }

    /// <summary>Wraps the Windows Forms open-file dialog (which cannot be derived from).</summary>
    public class XtraOpenFileDialog : Component
    {
        private readonly OpenFileDialog _dialog = new OpenFileDialog();
        public XtraOpenFileDialog() { }
        public XtraOpenFileDialog(IContainer container) { container?.Add(this); }
        public string FileName { get => _dialog.FileName; set => _dialog.FileName = value; }
        public string[] FileNames => _dialog.FileNames;
        public string Filter { get => _dialog.Filter; set => _dialog.Filter = value; }
        public int FilterIndex { get => _dialog.FilterIndex; set => _dialog.FilterIndex = value; }
        public string InitialDirectory { get => _dialog.InitialDirectory; set => _dialog.InitialDirectory = value; }
        public string Title { get => _dialog.Title; set => _dialog.Title = value; }
        public bool Multiselect { get => _dialog.Multiselect; set => _dialog.Multiselect = value; }
        public bool RestoreDirectory { get => _dialog.RestoreDirectory; set => _dialog.RestoreDirectory = value; }
        public bool CheckFileExists { get => _dialog.CheckFileExists; set => _dialog.CheckFileExists = value; }
        public bool CheckPathExists { get => _dialog.CheckPathExists; set => _dialog.CheckPathExists = value; }
        public string DefaultExt { get => _dialog.DefaultExt; set => _dialog.DefaultExt = value; }
        public DialogResult ShowDialog() => _dialog.ShowDialog();
        public DialogResult ShowDialog(IWin32Window owner) => _dialog.ShowDialog(owner);
        protected override void Dispose(bool disposing) { if (disposing) _dialog.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Wraps the Windows Forms save-file dialog.</summary>
    public class XtraSaveFileDialog : Component
    {
        private readonly SaveFileDialog _dialog = new SaveFileDialog();
        public XtraSaveFileDialog() { }
        public XtraSaveFileDialog(IContainer container) { container?.Add(this); }
        public string FileName { get => _dialog.FileName; set => _dialog.FileName = value; }
        public string Filter { get => _dialog.Filter; set => _dialog.Filter = value; }
        public int FilterIndex { get => _dialog.FilterIndex; set => _dialog.FilterIndex = value; }
        public string InitialDirectory { get => _dialog.InitialDirectory; set => _dialog.InitialDirectory = value; }
        public string Title { get => _dialog.Title; set => _dialog.Title = value; }
        public bool RestoreDirectory { get => _dialog.RestoreDirectory; set => _dialog.RestoreDirectory = value; }
        public bool OverwritePrompt { get => _dialog.OverwritePrompt; set => _dialog.OverwritePrompt = value; }
        public bool CheckFileExists { get => _dialog.CheckFileExists; set => _dialog.CheckFileExists = value; }
        public bool CheckPathExists { get => _dialog.CheckPathExists; set => _dialog.CheckPathExists = value; }
        public string DefaultExt { get => _dialog.DefaultExt; set => _dialog.DefaultExt = value; }
        public DialogResult ShowDialog() => _dialog.ShowDialog();
        public DialogResult ShowDialog(IWin32Window owner) => _dialog.ShowDialog(owner);
        protected override void Dispose(bool disposing) { if (disposing) _dialog.Dispose(); base.Dispose(disposing); }
    }
}
