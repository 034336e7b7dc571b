// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A control's style: the named XRControlStyle (a component of the same designer container) whose
// appearance the control takes where it sets none of its own, and resetting the control's own settings.
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    public partial class XRControl
    {
        public string StyleName { get; set; }
        [Browsable(false)] public StylePriority StylePriority { get; } = new StylePriority();

        /// <summary>The style named StyleName among the components of the control's container (null when none).</summary>
        internal XRControlStyle FindStyle() =>
            string.IsNullOrEmpty(StyleName) ? null : Site?.Container?.Components.OfType<XRControlStyle>().FirstOrDefault(s => s.Name == StyleName);

        /// <summary>A new style holding the control's appearance as it is drawn.</summary>
        public XRControlStyle GetEffectiveStyle() => new XRControlStyle
        {
            Font = Font, ForeColor = ForeColor, BackColor = BackColor, BorderColor = BorderColor, Borders = Borders,
            BorderWidth = BorderWidth, BorderDashStyle = BorderDashStyle, TextAlignment = TextAlignment,
        };

        public void ResetFont() => Font = null;
        public void ResetForeColor() => ForeColor = Color.Empty;
        public void ResetBackColor() => BackColor = Color.Empty;
        public void ResetBorderColor() => BorderColor = Color.Black;
        public void ResetBorders() => Borders = DevExpress.XtraPrinting.BorderSide.None;
        public void ResetBorderWidth() => BorderWidth = 1;
        public void ResetBorderDashStyle() => BorderDashStyle = default(DevExpress.XtraPrinting.BorderDashStyle);
        public void ResetTextAlignment() => TextAlignment = ContentAlignment.TopLeft;
        /// <summary>The stand-in's controls have no padding to reset.</summary>
        public void ResetPadding() { }
    }

    /// <summary>Which of a control's own settings win over its style's; the stand-in's own settings always win.</summary>
    public class StylePriority
    {
        public void Reset() { }
    }
}
