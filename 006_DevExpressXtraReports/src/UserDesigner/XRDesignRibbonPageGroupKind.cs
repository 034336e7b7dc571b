/*
 * Identifies the designer's ribbon page groups, one member per group, from the report and editing
 * groups through the pivot, chart and snapping groups; values follow declaration order starting at
 * zero.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public enum XRDesignRibbonPageGroupKind {
		Report,
		Edit,
		Font,
		Data,
		Clipboard,
		TextAlignment,
		Borders,
		Styles,
		Behavior,
		Alignment,
		Layout,
		SizeAndLayout,
		Arranging,
		PageSetup,
		Appearance,
		Design,
		Zoom,
		View,
		Theme,
		Scripts,
		HtmlNavigation,
		Select,
		Insert,
		Delete,
		Distribute,
		Merge,
		CellSize,
        Sparkline,
		PivotGrid,
		PivotFields,
		PivotPrintOptions,
		Symbology,
		Chart,
		Series,
        Annotations,
        Show,
        Snapping
    }
}
