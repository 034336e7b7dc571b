/*
 * Drives the agenda view painter from a UserLookAndFeel skin. The constructor stores the
 * look-and-feel object, and every sub-painter it creates receives that object plus the
 * right-to-left flag: horizontal header, vertical header, more button and navigation button. Most
 * default appearances are also built from it, so they follow the active skin.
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
	#region AgendaViewPainterSkin
	/// <summary>
	/// Unlike the flat, Office 2003, ultra-flat and Windows XP agenda painters, this one also
	/// replaces the more button painter.
	/// </summary>
	public class AgendaViewPainterSkin : AgendaViewPainter {
		/// <summary>
		/// Shared by every factory and by GetDefaultAppearances; it must be set before any of them
		/// runs.
		/// </summary>
		UserLookAndFeel lookAndFeel;
		public AgendaViewPainterSkin(bool isRightToLeft, UserLookAndFeel lookAndFeel)
			: base(isRightToLeft) {
			// A null look-and-feel is passed to Exceptions.ThrowArgumentException before the field
			// is assigned.
			if(lookAndFeel == null)
				Exceptions.ThrowArgumentException("lookAndFeel", lookAndFeel);
			this.lookAndFeel = lookAndFeel;
		}
		protected internal override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new SchedulerHeaderSkinPainter(IsRightToLeft, lookAndFeel);
		}
		protected internal override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new SchedulerHeaderVerticalSkinPainter(IsRightToLeft, lookAndFeel);
		}
		/// <summary>
		/// Swaps in a skinned more button painter, built from the stored look-and-feel.
		/// </summary>
		protected override MoreButtonPainter CreateMoreButtonPainter() {
			return new MoreButtonSkinPainter(IsRightToLeft, lookAndFeel);
		}
		protected internal override NavigationButtonPainter CreateNavigationButtonPainter() {
			return new NavigationButtonSkinPainter(IsRightToLeft, lookAndFeel);
		}
		/// <summary>
		/// Follows the same sixteen-entry order as the other agenda painters. Caption entries,
		/// selection and navigation buttons take lookAndFeel, while the four caption-line entries
		/// and the appointment entry do not. Navigation buttons are centered here, and
		/// CreateSelectionAppearance takes the look-and-feel before the alignment.
		/// </summary>
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			return new AppearanceDefaultInfo[] {
				HeaderAppearanceSkinHelper.CreateHeaderCaptionAppearance(HorzAlignment.Near, lookAndFeel),
				HeaderAppearanceSkinHelper.CreateAdditionalHeaderCaptionAppearance(HorzAlignment.Far, lookAndFeel),
				HeaderAppearanceSkinHelper.CreateHeaderCaptionLineAppearance(),
				HeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Near, lookAndFeel),
				HeaderAppearanceSkinHelper.CreateAlternateAdditionalHeaderCaptionAppearance(HorzAlignment.Far, lookAndFeel),
				HeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionLineAppearance(),
				HeaderAppearanceSkinHelper.CreateResourceHeaderCaptionAppearance(HorzAlignment.Center, lookAndFeel),
				HeaderAppearanceSkinHelper.CreateResourceHeaderCaptionLineAppearance(),
				HeaderAppearanceSkinHelper.CreateSelectionAppearance(lookAndFeel, HorzAlignment.Far),
				CellHeaderAppearanceSkinHelper.CreateHeaderCaptionAppearance(HorzAlignment.Far, lookAndFeel),
				CellHeaderAppearanceSkinHelper.CreateHeaderCaptionLineAppearance(),
				CellHeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Far, lookAndFeel),
				CellHeaderAppearanceSkinHelper.CreateAlternateHeaderCaptionLineAppearance(),
				AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance(),
				NavigationButtonSkinAppearancesHelper.CreateNavigationButtonAppearance(HorzAlignment.Center, lookAndFeel),
				NavigationButtonSkinAppearancesHelper.CreateNavigationButtonDisabledAppearance(HorzAlignment.Center, lookAndFeel)
			};
		}
	}
	#endregion
}
