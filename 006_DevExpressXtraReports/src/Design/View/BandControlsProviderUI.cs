/*
 * Decides whether a subreport counts as changed by asking the windows service whether it should be
 * saved; with no windows service, no subreport counts as changed.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design.View {
	public class BandControlsProviderUI : BandControlsProvider {
		readonly DevExpress.XtraReports.UserDesigner.Native.IWindowsService windowsService;
		public BandControlsProviderUI(Band band, DevExpress.XtraReports.UserDesigner.Native.IWindowsService windowsService)
			: base(band) {
			this.windowsService = windowsService;
		}
		protected override bool IsSubreportChanged(XRSubreport subreport) {
			return windowsService != null && windowsService.ShouldSaveSubreport(subreport);
		}
	}
}
