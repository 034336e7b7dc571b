/*
 * Presents a Formatting object in the designer's property grid through the style wrapper, and adds
 * a Visible property that passes straight through to Formatting.Visible.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Localization;
namespace DevExpress.XtraReports.Design {
	class FormattingWrapper : XRControlStyleWrapper {
		/// <summary>
		/// Casts the inherited style field, which the constructor sets to the Formatting.
		/// </summary>
		Formatting Formatting { get { return (Formatting)style; } }
		[
		DXDisplayNameAttribute(typeof(DevExpress.XtraReports.ResFinder), "DevExpress.XtraReports.UI.ConditionFormatting.Visible"),
		SRCategoryAttribute(ReportStringId.CatVisibility),
		DefaultValue(DefaultBoolean.Default),
		TypeConverter(typeof(XRFormattingVisibleConverter))]
		public DefaultBoolean Visible {
			get { return Formatting.Visible; }
			set { Formatting.Visible = value; }
		}
		public FormattingWrapper(Formatting formatting)
			: base(formatting) {
		}
	}
}
