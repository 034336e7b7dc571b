/*
 * Gives the agenda view painter an Office 2003 look. The horizontal header painter, vertical
 * header painter and navigation button painter are Office 2003 variants, each receiving the
 * inherited right-to-left flag. The default appearances come from the Office 2003 header, cell
 * header and navigation button helpers, plus the shared appointment helper.
 */
namespace DevExpress.XtraScheduler.Drawing.Internal {
	using DevExpress.Utils;
	using DevExpress.XtraScheduler.Internal;
	using DevExpress.XtraScheduler.Drawing;
	using DevExpress.XtraScheduler;
	using DevExpress.Data.Mask;
	using DevExpress.XtraScheduler.Native;
	using DevExpress.LookAndFeel;
	using DevExpress.Utils.Html;
	using System.Drawing.Drawing2D;
	using DevExpress.XtraScheduler.Localization;
#region AgendaViewPainterOffice2003
	/// <summary>
	/// Only the three factory methods and GetDefaultAppearances differ from AgendaViewPainter;
	/// other painting behavior is inherited unchanged.
	/// </summary>
	public class AgendaViewPainterOffice2003 : AgendaViewPainter {
		public AgendaViewPainterOffice2003(bool isRightToLeft)
			: base(isRightToLeft) {
		}
		protected internal override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new SchedulerHeaderOffice2003Painter(IsRightToLeft);
		}
		protected internal override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new SchedulerHeaderVerticalOffice2003Painter(IsRightToLeft);
		}
		protected internal override NavigationButtonPainter CreateNavigationButtonPainter() {
			return new NavigationButtonOffice2003Painter(IsRightToLeft);
		}
		/// <summary>
		/// Keeps the same sixteen-entry order and the same alignments as the other agenda painters.
		/// First come the nine header entries (normal, alternate, resource and selection), then
		/// four cell header entries, then the appointment appearance, then the enabled and disabled
		/// navigation buttons. Caption-line entries take no alignment argument.
		/// </summary>
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			return new AppearanceDefaultInfo[] {
				HeaderAppearanceOffice2003Helper.CreateHeaderCaptionAppearance(HorzAlignment.Near),
				HeaderAppearanceOffice2003Helper.CreateAdditionalHeaderCaptionAppearance(HorzAlignment.Far),
				HeaderAppearanceOffice2003Helper.CreateHeaderCaptionLineAppearance(),
				HeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Near),
				HeaderAppearanceOffice2003Helper.CreateAlternateAdditionalHeaderCaptionAppearance(HorzAlignment.Far),
				HeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionLineAppearance(),
				HeaderAppearanceOffice2003Helper.CreateResourceHeaderCaptionAppearance(HorzAlignment.Center),
				HeaderAppearanceOffice2003Helper.CreateResourceHeaderCaptionLineAppearance(),
				HeaderAppearanceOffice2003Helper.CreateSelectionAppearance(HorzAlignment.Far),
				CellHeaderAppearanceOffice2003Helper.CreateHeaderCaptionAppearance(HorzAlignment.Far),
				CellHeaderAppearanceOffice2003Helper.CreateHeaderCaptionLineAppearance(),
				CellHeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far),
				CellHeaderAppearanceOffice2003Helper.CreateAlternateHeaderCaptionLineAppearance(),
				AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance(),
				NavigationButtonOffice2003AppearancesHelper.CreateNavigationButtonAppearance(),
				NavigationButtonOffice2003AppearancesHelper.CreateNavigationButtonDisabledAppearance()
			};
		}
	}
#endregion
}
