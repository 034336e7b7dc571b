/*
 * Gives the agenda view painter a Windows XP look for its header and navigation button painters.
 * Each is created with the inherited right-to-left flag. The default appearances, however, are
 * built from the flat appearance helpers.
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
	#region AgendaViewPainterWindowsXP
	/// <summary>
	/// Differs from AgendaViewPainterFlat only in the three painter classes it creates; its
	/// appearance list matches the flat one entry for entry.
	/// </summary>
	public class AgendaViewPainterWindowsXP : AgendaViewPainter {
		public AgendaViewPainterWindowsXP(bool isRightToLeft)
			: base(isRightToLeft) {
		}
		protected internal override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new SchedulerHeaderWindowsXPPainter(IsRightToLeft);
		}
		protected internal override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new SchedulerHeaderVerticalWindowsXPPainter(IsRightToLeft);
		}
		protected internal override NavigationButtonPainter CreateNavigationButtonPainter() {
			return new NavigationButtonWindowsXPPainter(IsRightToLeft);
		}
		/// <summary>
		/// Sixteen entries from HeaderAppearanceFlatHelper, CellHeaderAppearanceFlatHelper and
		/// NavigationButtonFlatAppearancesHelper, so XP-styled painters draw with flat default
		/// colors and alignments. If the flat helpers change, the change shows up here too.
		/// </summary>
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			return new AppearanceDefaultInfo[] {
				HeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Near),
				HeaderAppearanceFlatHelper.CreateAdditionalHeaderCaptionAppearance(HorzAlignment.Far),
				HeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance(),
				HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Near),
				HeaderAppearanceFlatHelper.CreateAlternateAdditionalHeaderCaptionAppearance(HorzAlignment.Far),
				HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance(),
				HeaderAppearanceFlatHelper.CreateResourceHeaderCaptionAppearance(HorzAlignment.Center),
				HeaderAppearanceFlatHelper.CreateResourceHeaderCaptionLineAppearance(),
				HeaderAppearanceFlatHelper.CreateSelectionAppearance(HorzAlignment.Far),
				CellHeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Far),
				CellHeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance(),
				CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far),
				CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance(),
				AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance(),
				NavigationButtonFlatAppearancesHelper.CreateNavigationButtonAppearance(),
				NavigationButtonFlatAppearancesHelper.CreateNavigationButtonDisabledAppearance()
			};
		}
	}
	#endregion
}
