/*
 * Wraps an XRControlStyle for the property grid so that each appearance property can show and
 * accept an unset state. Each getter checks the style's IsSet flag and, when the value is not set,
 * returns a marker value: null for nullable and reference types, Color.Empty for colors, -1 for
 * border width and PaddingInfo.Undefined for padding. Each setter does the reverse: it assigns a
 * real value, or calls the matching Reset method when it receives the marker. The nested
 * converters use the same markers to tell their base classes which values count as set, so a
 * property and its converter must be changed together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraPrinting;
namespace DevExpress.XtraReports.Design {
	class XRControlStyleWrapper {
		/// <summary>
		/// Protected so that derived wrappers such as FormattingWrapper can cast it to a narrower
		/// style type; it is assigned once, in the constructor.
		/// </summary>
		protected XRControlStyle style;
		[
		DXDisplayNameAttribute(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.XRControl.TextAlignment"),
		SRCategoryAttribute(ReportStringId.CatAppearance),
		Editor("DevExpress.XtraReports.Design.TextAlignmentEditor," + AssemblyInfo.SRAssemblyUtilsUI, typeof(UITypeEditor)),
		TypeConverter(typeof(TextAlignmentStyleConverter)),
		DefaultValue(null)]
		public TextAlignment? TextAlignment {
			// Returns an empty nullable instead of the stored alignment when alignment is not set,
			// so the grid can show the field blank.
			get {
				return (style.IsSetTextAlignment) ? style.TextAlignment : new TextAlignment ?();
			}
			set {
				// A null from the grid clears the setting instead of storing some default
				// alignment.
				if(value.HasValue)
					style.TextAlignment = value.Value;
				else
					style.ResetTextAlignment();
			}
		}
		[
		DXDisplayNameAttribute(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.XRControl.ForeColor"),
		SRCategoryAttribute(ReportStringId.CatAppearance),
		Editor("DevExpress.XtraReports.Design.XrControlStyleColorEditor," + AssemblyInfo.SRAssemblyReportDesignExtensions, typeof(UITypeEditor)),
		TypeConverter(typeof(ColorStyleConverter)),
		DefaultValue(typeof(Color), "")]
		public Color ForeColor {
			get {
				return (style.IsSetForeColor) ? style.ForeColor : Color.Empty;
			}
			set {
				// Color.Empty is never stored as a color; choosing it resets the property, so
				// clearing ForeColor in the grid calls ResetForeColor, and BackColor and
				// BorderColor follow the same rule.
				if(value != Color.Empty)
					style.ForeColor = value;
				else
					style.ResetForeColor();
			}
		}
		[
		DXDisplayNameAttribute(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.XRControl.BackColor"),
		SRCategoryAttribute(ReportStringId.CatAppearance),
		Editor("DevExpress.XtraReports.Design.XrControlStyleColorEditor," + AssemblyInfo.SRAssemblyReportDesignExtensions, typeof(UITypeEditor)),
		TypeConverter(typeof(ColorStyleConverter)),
		DefaultValue(typeof(Color), "")]
		public Color BackColor {
			get {
				return (style.IsSetBackColor) ? style.BackColor : Color.Empty;
			}
			set {
				if(value != Color.Empty)
					style.BackColor = value;
				else
					style.ResetBackColor();
			}
		}
		[
		DXDisplayNameAttribute(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.XRControl.BorderColor"),
		SRCategoryAttribute(ReportStringId.CatAppearance),
		Editor("DevExpress.XtraReports.Design.XrControlStyleColorEditor," + AssemblyInfo.SRAssemblyReportDesignExtensions, typeof(UITypeEditor)),
		TypeConverter(typeof(ColorStyleConverter)),
		DefaultValue(typeof(Color), "")]
		public Color BorderColor {
			get {
				return (style.IsSetBorderColor) ? style.BorderColor : Color.Empty;
			}
			set {
				if(value != Color.Empty)
					style.BorderColor = value;
				else
					style.ResetBorderColor();
			}
		}
		[
		DXDisplayNameAttribute(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.XRControl.Borders"),
		SRCategoryAttribute(ReportStringId.CatAppearance),
		Editor("DevExpress.XtraReports.Design.BordersEditor," + AssemblyInfo.SRAssemblyReportDesignExtensions, typeof(UITypeEditor)),
		TypeConverter(typeof(BordersStyleConverter)),
		DefaultValue(null)]
		public BorderSide? Borders {
			get {
				return (style.IsSetBorders) ? style.Borders : new BorderSide?();
			}
			set {
				if(value.HasValue)
					style.Borders = value.Value;
				else
					style.ResetBorders();
			}
		}
		[
		DXDisplayNameAttribute(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.XRControl.BorderDashStyle"),
		SRCategoryAttribute(ReportStringId.CatAppearance),
		TypeConverter(typeof(BorderDashStyleConverter)),
		DefaultValue(null)]
		public BorderDashStyle? BorderDashStyle {
			get {
				return (style.IsSetBorderDashStyle) ? style.BorderDashStyle : new BorderDashStyle?();
			}
			set {
				if(value.HasValue)
					style.BorderDashStyle = value.Value;
				else
					style.ResetBorderDashStyle();
			}
		}
		[
		DXDisplayNameAttribute(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.XRControl.BorderWidth"),
		SRCategoryAttribute(ReportStringId.CatAppearance),
		TypeConverter(typeof(BorderWidthStyleConverter)),
		DefaultValue(-1.0F)]
		public float BorderWidth {
			get {
				// -1 marks an unset width and matches DefaultValue(-1.0F), so the grid treats an
				// unset width as the default.
				return (style.IsSetBorderWidth) ? style.BorderWidth : -1.0F;
			}
			set {
				// Any other width, including 0, is stored; only exactly -1 resets the width.
				if (value != -1.0F)
					style.BorderWidth = value;
				else
					style.ResetBorderWidth();
			}
		}
		[
		DXDisplayNameAttribute(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.XRControl.Font"),
		SRCategoryAttribute(ReportStringId.CatAppearance),
		Editor(typeof(System.Drawing.Design.FontEditor), typeof(UITypeEditor)),
		TypeConverter(typeof(FontStyleConverter)),
		DefaultValue(null)]
		public Font Font {
			get {
				return (style.IsSetFont) ? style.Font : null;
			}
			set {
				// A null font resets the style's font instead of being assigned.
				if(value != null)
					style.Font = value;
				else
					style.ResetFont();
			}
		}
		[
		DXDisplayNameAttribute(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.XRControl.Padding"),
		SRCategoryAttribute(ReportStringId.CatAppearance),
		TypeConverter(typeof(PaddingStyleConverter)),
		DefaultValue(typeof(PaddingInfo), "Undefined")]
		public PaddingInfo Padding {
			get {
				return (style.IsSetPadding) ? style.Padding : PaddingInfo.Undefined;
			}
			set {
				// If the incoming padding has no DPI of its own (its Dpi equals Undefined's Dpi),
				// its sides are copied into a new PaddingInfo that takes the DPI of the style's
				// current padding. For example, sides 2, 2, 0, 0 become new PaddingInfo(2, 2, 0,
				// 0, style.Padding.Dpi). A value that has its own DPI is stored as given.
				if(value != PaddingInfo.Undefined)
					style.Padding = value.Dpi == PaddingInfo.Undefined.Dpi ? new PaddingInfo(value.Left, value.Right, value.Top, value.Bottom, style.Padding.Dpi) : value;
				else
					style.ResetPadding();
			}
		}
		/// <summary>
		/// The style must be non-null, because every property dereferences it without a check.
		/// </summary>
		public XRControlStyleWrapper(XRControlStyle style) {
			this.style = style;
		}
		/// <summary>
		/// Treats any non-null dash style as set, matching the null that BorderDashStyle returns
		/// when unset.
		/// </summary>
		class BorderDashStyleConverter : XRControlStyleBorderDashStyleConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				return value != null;
			}
		}
		class TextAlignmentStyleConverter : XRControlStyleTextAlignmentConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				return value != null;
			}
		}
		class BordersStyleConverter : XRControlStyleBordersConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				return value != null;
			}
		}
		/// <summary>
		/// Color.Empty is the unset marker, so any other color counts as set.
		/// </summary>
		class ColorStyleConverter : XRControlStyleColorConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				return !object.Equals(value, Color.Empty);
			}
		}
		/// <summary>
		/// A width counts as set unless it equals the boxed -1.0F, which BorderWidth returns when
		/// unset.
		/// </summary>
		class BorderWidthStyleConverter : XRControlStyleBorderWidthConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				return !object.Equals(-1.0F, value);
			}
		}
		class FontStyleConverter : XRControlStyleFontConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				return value != null;
			}
		}
		/// <summary>
		/// PaddingInfo.Undefined, which Padding returns when unset, is the only value reported as
		/// not set.
		/// </summary>
		class PaddingStyleConverter : XRControlStylePaddingConverter {
			protected override bool PropertyIsSet(ITypeDescriptorContext context, object value) {
				return !object.Equals(value, PaddingInfo.Undefined);
			}
		}
	}
}
