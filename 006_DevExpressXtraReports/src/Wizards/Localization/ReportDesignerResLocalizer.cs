/*
 * Localizes ReportBoxDesignerStringId values from the LocalizationRes resources embedded in this
 * assembly, built on a ReportDesignerLocalizer that is passed to the base class.
 */
namespace DevExpress.XtraReports.Wizards.Localization {
	using System.ComponentModel;
	using System.Resources;
	using DevExpress.Utils.Localization;
	[ToolboxItem(false)]
	public class ReportDesignerResLocalizer : XtraResXLocalizer<ReportBoxDesignerStringId> {
		public ReportDesignerResLocalizer() : base(new ReportDesignerLocalizer()) { }
		protected override ResourceManager CreateResourceManagerCore() {
			return new ResourceManager("DevExpress.XtraReports.Wizards.Localization.LocalizationRes", typeof(ReportDesignerResLocalizer).Assembly);
		}
	}
}
