// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The agenda view's painter base with the header, navigation and more-button painters of each paint style, and
// the default appearances they start from (the stand-in's carry only the text alignment callers pass).
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    /// <summary>A default appearance: the stand-in keeps its horizontal text alignment.</summary>
    public class AppearanceDefaultInfo
    {
        public AppearanceDefaultInfo() : this(HorzAlignment.Default) { }
        public AppearanceDefaultInfo(HorzAlignment hAlignment) { HAlignment = hAlignment; }
        public HorzAlignment HAlignment { get; }
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>
    /// Painters in this stub keep only the right-to-left flag and have no drawing methods, unlike
    /// the library's painters, which draw their elements.
    /// </summary>
    public class SchedulerPainterBase
    {
        public SchedulerPainterBase(bool isRightToLeft) { IsRightToLeft = isRightToLeft; }
        public bool IsRightToLeft { get; }
    }

    public class SchedulerHeaderPainter : SchedulerPainterBase { public SchedulerHeaderPainter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class NavigationButtonPainter : SchedulerPainterBase { public NavigationButtonPainter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class MoreButtonPainter : SchedulerPainterBase { public MoreButtonPainter(bool isRightToLeft) : base(isRightToLeft) { } }

    public class SchedulerHeaderFlatPainter : SchedulerHeaderPainter { public SchedulerHeaderFlatPainter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class SchedulerHeaderVerticalFlatPainter : SchedulerHeaderPainter { public SchedulerHeaderVerticalFlatPainter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class NavigationButtonFlatPainter : NavigationButtonPainter { public NavigationButtonFlatPainter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class SchedulerHeaderUltraFlatPainter : SchedulerHeaderPainter { public SchedulerHeaderUltraFlatPainter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class SchedulerHeaderVerticalUltraFlatPainter : SchedulerHeaderPainter { public SchedulerHeaderVerticalUltraFlatPainter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class NavigationButtonUltraFlatPainter : NavigationButtonPainter { public NavigationButtonUltraFlatPainter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class SchedulerHeaderOffice2003Painter : SchedulerHeaderPainter { public SchedulerHeaderOffice2003Painter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class SchedulerHeaderVerticalOffice2003Painter : SchedulerHeaderPainter { public SchedulerHeaderVerticalOffice2003Painter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class NavigationButtonOffice2003Painter : NavigationButtonPainter { public NavigationButtonOffice2003Painter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class SchedulerHeaderWindowsXPPainter : SchedulerHeaderPainter { public SchedulerHeaderWindowsXPPainter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class SchedulerHeaderVerticalWindowsXPPainter : SchedulerHeaderPainter { public SchedulerHeaderVerticalWindowsXPPainter(bool isRightToLeft) : base(isRightToLeft) { } }
    public class NavigationButtonWindowsXPPainter : NavigationButtonPainter { public NavigationButtonWindowsXPPainter(bool isRightToLeft) : base(isRightToLeft) { } }

    public class SchedulerHeaderSkinPainter : SchedulerHeaderPainter
    {
        public SchedulerHeaderSkinPainter(bool isRightToLeft, UserLookAndFeel lookAndFeel) : base(isRightToLeft) { LookAndFeel = lookAndFeel; }
        public UserLookAndFeel LookAndFeel { get; }
    }
    public class SchedulerHeaderVerticalSkinPainter : SchedulerHeaderPainter
    {
        public SchedulerHeaderVerticalSkinPainter(bool isRightToLeft, UserLookAndFeel lookAndFeel) : base(isRightToLeft) { LookAndFeel = lookAndFeel; }
        public UserLookAndFeel LookAndFeel { get; }
    }
    public class NavigationButtonSkinPainter : NavigationButtonPainter
    {
        public NavigationButtonSkinPainter(bool isRightToLeft, UserLookAndFeel lookAndFeel) : base(isRightToLeft) { LookAndFeel = lookAndFeel; }
        public UserLookAndFeel LookAndFeel { get; }
    }
    public class MoreButtonSkinPainter : MoreButtonPainter
    {
        public MoreButtonSkinPainter(bool isRightToLeft, UserLookAndFeel lookAndFeel) : base(isRightToLeft) { LookAndFeel = lookAndFeel; }
        public UserLookAndFeel LookAndFeel { get; }
    }

    /// <summary>Default appearances of the headers of a paint style.</summary>
    public class HeaderAppearanceHelperBase
    {
        public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlignment) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateAdditionalHeaderCaptionAppearance(HorzAlignment hAlignment) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlignment) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateAlternateAdditionalHeaderCaptionAppearance(HorzAlignment hAlignment) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateResourceHeaderCaptionAppearance(HorzAlignment hAlignment) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateHeaderCaptionLineAppearance() => new AppearanceDefaultInfo();
        public static AppearanceDefaultInfo CreateAlternateHeaderCaptionLineAppearance() => new AppearanceDefaultInfo();
        public static AppearanceDefaultInfo CreateResourceHeaderCaptionLineAppearance() => new AppearanceDefaultInfo();
        public static AppearanceDefaultInfo CreateSelectionAppearance(HorzAlignment hAlignment) => new AppearanceDefaultInfo(hAlignment);
    }

    public class HeaderAppearanceFlatHelper : HeaderAppearanceHelperBase { }
    public class HeaderAppearanceUltraFlatHelper : HeaderAppearanceHelperBase { }
    public class HeaderAppearanceOffice2003Helper : HeaderAppearanceHelperBase { }

    /// <summary>
    /// The lookAndFeel argument is ignored here, so a skin default differs from the plain one only
    /// in the alignment passed in. The library reads the skin's colours and fonts from that
    /// argument.
    /// </summary>
    public class HeaderAppearanceSkinHelper : HeaderAppearanceHelperBase
    {
        public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlignment, UserLookAndFeel lookAndFeel) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateAdditionalHeaderCaptionAppearance(HorzAlignment hAlignment, UserLookAndFeel lookAndFeel) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlignment, UserLookAndFeel lookAndFeel) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateAlternateAdditionalHeaderCaptionAppearance(HorzAlignment hAlignment, UserLookAndFeel lookAndFeel) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateResourceHeaderCaptionAppearance(HorzAlignment hAlignment, UserLookAndFeel lookAndFeel) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateSelectionAppearance(UserLookAndFeel lookAndFeel, HorzAlignment hAlignment) => new AppearanceDefaultInfo(hAlignment);
    }

    /// <summary>Default appearances of the cell headers of a paint style.</summary>
    public class CellHeaderAppearanceHelperBase
    {
        public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlignment) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlignment) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateHeaderCaptionLineAppearance() => new AppearanceDefaultInfo();
        public static AppearanceDefaultInfo CreateAlternateHeaderCaptionLineAppearance() => new AppearanceDefaultInfo();
    }

    public class CellHeaderAppearanceFlatHelper : CellHeaderAppearanceHelperBase { }
    public class CellHeaderAppearanceUltraFlatHelper : CellHeaderAppearanceHelperBase { }
    public class CellHeaderAppearanceOffice2003Helper : CellHeaderAppearanceHelperBase { }

    public class CellHeaderAppearanceSkinHelper : CellHeaderAppearanceHelperBase
    {
        public static AppearanceDefaultInfo CreateHeaderCaptionAppearance(HorzAlignment hAlignment, UserLookAndFeel lookAndFeel) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateAlternateHeaderCaptionAppearance(HorzAlignment hAlignment, UserLookAndFeel lookAndFeel) => new AppearanceDefaultInfo(hAlignment);
    }

    /// <summary>Default appearances of the navigation buttons of a paint style.</summary>
    public class NavigationButtonAppearancesHelperBase
    {
        public static AppearanceDefaultInfo CreateNavigationButtonAppearance() => new AppearanceDefaultInfo();
        public static AppearanceDefaultInfo CreateNavigationButtonDisabledAppearance() => new AppearanceDefaultInfo();
    }

    public class NavigationButtonFlatAppearancesHelper : NavigationButtonAppearancesHelperBase { }
    public class NavigationButtonUltraFlatAppearancesHelper : NavigationButtonAppearancesHelperBase { }
    public class NavigationButtonOffice2003AppearancesHelper : NavigationButtonAppearancesHelperBase { }

    /// <summary>
    /// As with the header skin helper, lookAndFeel is ignored, so only the given alignment is kept.
    /// </summary>
    public static class NavigationButtonSkinAppearancesHelper
    {
        public static AppearanceDefaultInfo CreateNavigationButtonAppearance(HorzAlignment hAlignment, UserLookAndFeel lookAndFeel) => new AppearanceDefaultInfo(hAlignment);
        public static AppearanceDefaultInfo CreateNavigationButtonDisabledAppearance(HorzAlignment hAlignment, UserLookAndFeel lookAndFeel) => new AppearanceDefaultInfo(hAlignment);
    }

    public static class AppointmentDefaultAppearancesHelper
    {
        public static AppearanceDefaultInfo CreateAppointmentAppearance() => new AppearanceDefaultInfo();
    }
}

namespace DevExpress.XtraScheduler.Drawing.Internal
{
    /// <summary>Paints the agenda view; each paint style supplies its own header, navigation and more-button painters.</summary>
    public class AgendaViewPainter : ViewPainterBase
    {
        public AgendaViewPainter(bool isRightToLeft) { IsRightToLeft = isRightToLeft; }
        public bool IsRightToLeft { get; }
        protected internal virtual SchedulerHeaderPainter CreateHorizontalHeaderPainter() => new SchedulerHeaderPainter(IsRightToLeft);
        protected internal virtual SchedulerHeaderPainter CreateVerticalHeaderPainter() => new SchedulerHeaderPainter(IsRightToLeft);
        protected internal virtual NavigationButtonPainter CreateNavigationButtonPainter() => new NavigationButtonPainter(IsRightToLeft);
        protected virtual MoreButtonPainter CreateMoreButtonPainter() => new MoreButtonPainter(IsRightToLeft);
        /// <summary>
        /// Gives an empty array in this stub, so the view painter contributes no default
        /// appearances, while the library's view painters list a default for each appearance of the
        /// view.
        /// </summary>
        protected internal virtual AppearanceDefaultInfo[] GetDefaultAppearances() => new AppearanceDefaultInfo[0];
        /// <summary>Draws over the agenda grid after it is painted; the stand-in adds nothing.</summary>
        public virtual void DrawAsAdorner(XtraGrid.GridControl grid, XtraGrid.Views.Base.ViewDrawArgs e, SchedulerViewInfoBase viewInfo) { }
    }
}
