// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.Utils: shared enums, appearance settings, tool tips and image collections.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
    }

    public class TextOptions
    {
        private HorzAlignment _h; private VertAlignment _v; private WordWrap _w;
        internal event EventHandler Changed;
        public HorzAlignment HAlignment { get => _h; set { _h = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public VertAlignment VAlignment { get => _v; set { _v = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public WordWrap WordWrap { get => _w; set { _w = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Trimming Trimming { get; set; }
        public HorizontalAlignment ToHorizontalAlignment() =>
            _h == HorzAlignment.Far ? HorizontalAlignment.Right : _h == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    /// <summary>Colours and font a caller gives a control or part of one; owners apply what is set.</summary>
    public class AppearanceObject
    {
        private Color _back, _back2, _fore, _border; private Font _font; private FontStyle _delta;
        public AppearanceObject() { TextOptions.Changed += (s, e) => OnChanged(); }
        public event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// Setting a colour or font here leaves the Use flags of Options as they were, unlike
        /// DevExpress, where setting such a property also turns on its matching Use flag
        /// (UseBackColor and the like).
        /// </summary>
        public Color BackColor { get => _back; set { _back = value; OnChanged(); } }
        public Color BackColor2 { get => _back2; set { _back2 = value; OnChanged(); } }
        public Color ForeColor { get => _fore; set { _fore = value; OnChanged(); } }
        public Color BorderColor { get => _border; set { _border = value; OnChanged(); } }
        public Font Font { get => _font; set { _font = value; OnChanged(); } }
        public FontStyle FontStyleDelta { get => _delta; set { _delta = value; OnChanged(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>Copies the colours and font that were set onto a Windows Forms control.</summary>
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            if (!_back.IsEmpty) { try { c.BackColor = _back; } catch (ArgumentException) { } }
            if (!_fore.IsEmpty) c.ForeColor = _fore;
            if (_font != null) c.Font = _font;
        }

        /// <summary>A copy with the same colours, font and text options.</summary>
        public virtual object Clone()
        {
            // The copy gets default Options and a default TextOptions.Trimming, unlike DevExpress,
            // whose Clone carries all appearance settings over.
            var copy = new AppearanceObject { _back = _back, _back2 = _back2, _fore = _fore, _border = _border, _font = _font, _delta = _delta };
            copy.TextOptions.HAlignment = TextOptions.HAlignment;
            copy.TextOptions.VAlignment = TextOptions.VAlignment;
            copy.TextOptions.WordWrap = TextOptions.WordWrap;
            return copy;
        }

        /// <summary>The size of the text in this appearance's font, wrapped at maxWidth.</summary>
        public SizeF CalcTextSize(DevExpress.Utils.Drawing.GraphicsCache cache, string text, int maxWidth) =>
            cache.Graphics.MeasureString(text ?? string.Empty, _font ?? Control.DefaultFont, maxWidth);

        public Size CalcTextSizeInt(DevExpress.Utils.Drawing.GraphicsCache cache, string text, int maxWidth) =>
            Size.Ceiling(CalcTextSize(cache, text, maxWidth <= 0 ? int.MaxValue : maxWidth));

        /// <summary>Draws the text in the bounds with this appearance's font and fore colour.</summary>
        public void DrawString(DevExpress.Utils.Drawing.GraphicsCache cache, string text, Rectangle bounds) =>
            TextRenderer.DrawText(cache.Graphics, text, _font ?? Control.DefaultFont, bounds, _fore.IsEmpty ? SystemColors.ControlText : _fore,
                TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
    }

    public abstract class BaseToolTipItem
    {
        public string Text { get; set; }
    }
    public class ToolTipItem : BaseToolTipItem { public int LeftIndent { get; set; } public Image Image { get; set; } }
    public class ToolTipTitleItem : BaseToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public ToolTipTitleItem AddTitle(string text) { var i = new ToolTipTitleItem { Text = text }; Add(i); return i; }
        public ToolTipItem Add(string text) { var i = new ToolTipItem { Text = text }; Add(i); return i; }
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        /// <summary>The items' texts, one per line.</summary>
        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var i in Items) if (!string.IsNullOrEmpty(i.Text)) parts.Add(i.Text);
            return string.Join(Environment.NewLine, parts);
        }
    }

    /// <summary>
    /// Nothing in this stub raises GetActiveObjectInfo or shows a tip window, unlike DevExpress,
    /// whose controller raises that event while the mouse rests over a control it serves.
    /// </summary>
    public class ToolTipController : Component
    {
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public int AutoPopDelay { get; set; } = 5000;
        public int InitialDelay { get; set; } = 500;
        public bool Rounded { get; set; }
        public bool AllowHtmlText { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public static ToolTipController DefaultController { get; } = new ToolTipController();
        /// <summary>Asks the control's owner for the tool tip of the object under the mouse.</summary>
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
    }

    public class DefaultToolTipController : Component
    {
        private readonly Dictionary<Control, DefaultBoolean> _html = new Dictionary<Control, DefaultBoolean>();
        public DefaultToolTipController() { }
        public DefaultToolTipController(IContainer container) { container?.Add(this); }
        public ToolTipController DefaultController { get; } = new ToolTipController();
        public void SetAllowHtmlText(Control control, DefaultBoolean value) { if (control != null) _html[control] = value; }
        public DefaultBoolean GetAllowHtmlText(Control control) => control != null && _html.TryGetValue(control, out var v) ? v : DefaultBoolean.Default;
    }

    /// <summary>Serialized image-list data from a form's resources; the stand-in cannot read it.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer() { }
        /// <summary>Read from a form's .resx (a file reference); the stream is not read.</summary>
        public ImageCollectionStreamer(System.IO.Stream stream) { }
    }

    public class ImageCollectionImages : List<Image>
    {
        private readonly Dictionary<string, int> _keys = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        public void SetKeyName(int index, string name) { if (name != null) _keys[name] = index; }
        public Image this[string key] => key != null && _keys.TryGetValue(key, out var i) && i >= 0 && i < Count ? base[i] : null;
        public void Add(Image image, string key) { Add(image); SetKeyName(Count - 1, key); }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        /// <summary>
        /// Setting it puts no images into Images, unlike DevExpress, where the streamer read from
        /// the form's resources fills the collection.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>The image size of an ImageCollection or ImageList (empty for anything else).</summary>
        public static Size GetImageListSize(object images) =>
            images is ImageCollection c ? c.ImageSize : images is System.Windows.Forms.ImageList l ? l.ImageSize : Size.Empty;
        public void AddImage(Image image) => Images.Add(image);
        public DefaultBoolean IsDpiAware { get; set; }
        public void Clear() => Images.Clear();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>A vector image from a form's resources; the stand-in does not draw it.</summary>
    [Serializable]
    public class SvgImage
    {
        public SvgImage() { }
        /// <summary>Read from a form's .resx (a file reference); the stream is not read.</summary>
        public SvgImage(System.IO.Stream stream) { }
        public static SvgImage FromStream(System.IO.Stream stream) => stream == null ? null : new SvgImage(stream);
        public System.Collections.Generic.List<object> Elements { get; } = new System.Collections.Generic.List<object>();
        public System.Collections.Generic.List<object> Styles { get; } = new System.Collections.Generic.List<object>();
        /// <summary>The image's root element; the stand-in keeps the elements on the image itself.</summary>
        public SvgImage Root => this;
        public SvgImage Clone()
        {
            var copy = new SvgImage();
            copy.Elements.AddRange(Elements);
            copy.Styles.AddRange(Styles);
            return copy;
        }
    }
}

namespace DevExpress.Utils.Extensions
{
    /// <summary>Small helpers the callers reach through this namespace.</summary>
    public static class ControlExtensions
    {
    }
}
