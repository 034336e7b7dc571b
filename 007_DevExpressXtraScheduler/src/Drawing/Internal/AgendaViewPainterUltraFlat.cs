/*
 * Gives the agenda view painter an ultra-flat look. Its three factory methods create ultra-flat
 * horizontal header, vertical header and navigation button painters, each built with the inherited
 * IsRightToLeft value. The default appearance list is assembled from the ultra-flat header, cell
 * header and navigation button helpers.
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
	using DevExpress.Utils.Drawing;
	#region AgendaViewPainterUltraFlat
	/// <summary>
	/// The rest of the agenda painting pipeline comes from AgendaViewPainter; this subclass only
	/// chooses the style of the sub-painters and default appearances.
	/// </summary>
	public class AgendaViewPainterUltraFlat : AgendaViewPainter {
		public AgendaViewPainterUltraFlat(bool isRightToLeft)
			: base(isRightToLeft) {
		}
		protected internal override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new SchedulerHeaderUltraFlatPainter(IsRightToLeft);
		}
		protected internal override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new SchedulerHeaderVerticalUltraFlatPainter(IsRightToLeft);
		}
		protected internal override NavigationButtonPainter CreateNavigationButtonPainter() {
			return new NavigationButtonUltraFlatPainter(IsRightToLeft);
		}
		/// <summary>
		/// Uses the same sixteen slots in the same order as the other agenda painters. Nine header
		/// entries come first, followed by four cell header entries, one appointment entry and two
		/// navigation button entries (enabled, then disabled). Header captions align near, the
		/// resource caption is centered, and the rest align far.
		/// </summary>
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			return new AppearanceDefaultInfo[] {
				HeaderAppearanceUltraFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Near),
				HeaderAppearanceUltraFlatHelper.CreateAdditionalHeaderCaptionAppearance(HorzAlignment.Far),
				HeaderAppearanceUltraFlatHelper.CreateHeaderCaptionLineAppearance(),
				HeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Near),
				HeaderAppearanceUltraFlatHelper.CreateAlternateAdditionalHeaderCaptionAppearance(HorzAlignment.Far),
				HeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionLineAppearance(),
				HeaderAppearanceUltraFlatHelper.CreateResourceHeaderCaptionAppearance(HorzAlignment.Center),
				HeaderAppearanceUltraFlatHelper.CreateResourceHeaderCaptionLineAppearance(),
				HeaderAppearanceUltraFlatHelper.CreateSelectionAppearance(HorzAlignment.Far),
				CellHeaderAppearanceUltraFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Far),
				CellHeaderAppearanceUltraFlatHelper.CreateHeaderCaptionLineAppearance(),
				CellHeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far),
				CellHeaderAppearanceUltraFlatHelper.CreateAlternateHeaderCaptionLineAppearance(),
				AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance(),
				NavigationButtonUltraFlatAppearancesHelper.CreateNavigationButtonAppearance(),
				NavigationButtonUltraFlatAppearancesHelper.CreateNavigationButtonDisabledAppearance()
			};
		}
	}
	#endregion
}
