/*
 * Delegates, flag enums and constants shared across the designer.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.Design {
    public delegate void BoundsEventHandler(object sender, BoundsEventArgs e);
    public delegate void BoundsDelegate(RectangleF bounds);

    public delegate void MouseWheelZoomEventHandler(object sender, MouseWheelZoomEventArgs e);
    public delegate void PropertyValueChangedEventHandler(object sender, PropertyValueChangedEventArgs e);
    /// <summary>
    /// Flags stating which parts of a rectangle are given. Location, Size and All are unions, so
    /// All equals 15, the same value as X | Y | Width | Height.
    /// </summary>
    [Flags]
    public enum RectangleSpecified {
        None = 0,
        X = 1,
        Y = 2,
        Location = X | Y,
        Width = 4,
        Height = 8,
        Size = Width | Height,
        All = Location | Size,
    }

    /// <summary>
    /// A component can be visible in the component tray (1), the report explorer (2), both (3) or
    /// neither (0).
    /// </summary>
    [Flags]
    public enum ComponentVisibility {
        None = 0,
        /// <summary>
        /// Hidden from editor browsing, but the value still combines with ReportExplorer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        ComponentTray = 1,
        ReportExplorer = 2
    }
    /// <summary>
    /// Popup and ContainsMouse can be set together, giving 3.
    /// </summary>
    [Flags]
    public enum SmartTagState {
        None = 0,
        Popup = 1,
        ContainsMouse = 2
    }

    /// <summary>
    /// Returns the resolved service as object, so one handler type serves any service type.
    /// </summary>
    public delegate object ServiceResolveEventHandler(object sender, ServiceResolveEventArgs args);
    
    /// <summary>
    /// The standard Win32 clipping style bits, combined with | when set together.
    /// </summary>
    public static class WindowStyle {
        public const int
            WS_CLIPSIBLINGS = 0x04000000,
            WS_CLIPCHILDREN = 0x02000000;
    }
    /// <summary>
    /// Property names kept as constants so every lookup by name uses one spelling.
    /// </summary>
    public static class DesignPropertyNames {
        public const string ShowExportWarnings = "ShowExportWarnings";
        public const string ShowPrintingWarnings = "ShowPrintingWarnings";
        public const string DrawGrid = "DrawGrid";
        public const string DrawWatermark = "DrawWatermark";
        public const string GridSize = "GridSize";
        public const string SnapToGrid = "SnapToGrid";
        public const string SnappingMode = "SnappingMode";
        public const string PreviewRowCount = "PreviewRowCount";
        public const string UserDesignerLocked = "UserDesignerLocked";
        public const string Expanded = "Expanded";
    }
    public delegate void SplitEventHandler(object sender, SplitEventArgs e);
    /// <summary>
    /// Which edge is being split: the left margin, the right margin or the right side.
    /// </summary>
    public enum SplittingState {
        LeftMargin,
        RightMargin,
        RightSide
    }
}
