/*
 * Part of the DevExpress stand-in (written from this repo's callers only): the report designer's
 * commands, dock panel kinds, MDI controller (command visibility, DesignPanelLoaded) and dock
 * manager. 006 supplies ICommandHandler, IDesignForm, CommandVisibility and ReportState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportCommand
    {
        None, NewReport, NewFile, OpenFile, SaveFile, SaveFileAs, CloseFile, CloseAllFilesAndExit, NewWindow,
        ExportTo, Convert, ShowProperties, ViewCode, AddNewDataSource, SelectAll, MergeCells,
        ViewMenu, ViewToolbox, ViewFieldList, ViewReportExplorer, ViewPropertyGrid,
        ShowScriptsTab, Zoom, ShowHTMLViewTab,
        BarCodeSymbology, BorderDashStyle, BorderWidth, CharacterCombCellHeight, CharacterCombCellHorizontalSpacing,
        CharacterCombCellVerticalSpacing, CharacterCombCellWidth, ChartAddSeriesViewArea, ChartAddSeriesViewBar, ChartAddSeriesViewLine,
        ChartAddSeriesViewOther, ChartAddSeriesViewPieAndDoughnut, ChartAddSeriesViewRadarAndPolar, ChartAddSeriesViewRange,
        ChartAppearanceName, ChartPaletteName, GaugeViewTypeStyle, PageMargins, PageOrientation, PageSetup, PageSize, PivotGridAddField,
        ScriptsSelectControl, ScriptsSelectEvent, ShapeType, SparklineView, StyleName,
        ForeColor, BackColor, BorderColor, PageColor,
        AlignBottom, AlignHorizontalCenters, AlignLeft, AlignRight, AlignToGrid, AlignTop, AlignVerticalCenters,
        BringToFront, CenterHorizontally, CenterVertically, ChartEditAnnotations, ChartEditPalettes, ChartEditSeries,
        Close, Copy, Cut, EditStyles, Exit, FontBold, FontItalic, FontUnderline, HorizSpaceConcatenate,
        HorizSpaceDecrease, HorizSpaceIncrease, HorizSpaceMakeEqual, JustifyCenter, JustifyJustify, JustifyLeft,
        JustifyRight, NewReportWizard, Paste, Redo, SaveAll, SendToBack, ShowDesignerTab, ShowPreviewTab, SizeToControl,
        SizeToControlHeight, SizeToControlWidth, SizeToGrid, SnapLines, SnapToGrid, Undo, VertSpaceConcatenate,
        VertSpaceDecrease, VertSpaceIncrease, VertSpaceMakeEqual, ZoomIn, ZoomOut,
        AddCalculatedField, AddParameter, BarCodeAutoModule, BarCodeShowText, BorderBottom, BorderLeft, BorderRight,
        BorderTop, BordersAll, BordersNone, CharacterCombCellAutoHeight, CharacterCombCellAutoWidth, ChartAddDataSource,
        ChartAddImageAnnotation, ChartAddTextAnnotation, ChartLoad, ChartRemoveAnnotation, ChartRemoveSeries,
        ChartRunDesigner, ChartSave, DrawGridLines, DrawWatermark, ExtractStyle, FitBoundsToContainer, FitBoundsToText,
        FitTextToBounds, FontStrikeout, GaugeViewThemeDark, GaugeViewThemeLight, HtmlBackward, HtmlFind, HtmlForward,
        HtmlHome, HtmlRefresh, LabelAutoWidth, LabelCanGrow, LabelCanShrink, LabelWordWrap, PageWatermark,
        PivotGridAddDataSource, PivotGridColumnAreaOnEveryPage, PivotGridColumnHeaders, PivotGridDataHeaders,
        PivotGridHorizontalLines, PivotGridRemoveField, PivotGridRowAreaOnEveryPage, PivotGridRowHeaders,
        PivotGridRunDesigner, PivotGridVerticalLines, ScriptsValidate, ShapeStretch, ShowExportWarnings,
        ShowPrintingWarnings, SparklineAddDataSource, TableDeleteCell, TableDeleteColumn, TableDeleteRow,
        TableDeleteTable, TableDistributeColumnsEvenly, TableDistributeRowsEvenly, TableInsertColumnToLeft,
        TableInsertColumnToRight, TableInsertRowAbove, TableInsertRowBelow, TableMergeCells, TableSelectColumn,
        TableSelectRow, TableSelectTable, TableSplitCells, VertAlignBottom, VertAlignMiddle, VertAlignTop
    }

    [Flags]
    public enum DesignDockPanelType
    {
        FieldList = 1, PropertyGrid = 2, ReportExplorer = 4, ToolBox = 8, GroupAndSort = 16, ErrorList = 32
    }

    /// <summary>
    /// This stub's event args carry no data, unlike DevExpress, whose DesignerLoadedEventArgs gives
    /// the designer host of the loaded panel.
    /// </summary>
    public class DesignerLoadedEventArgs : EventArgs { }

    /// <summary>Which dock panels are shown; the design form reads it.</summary>
    public class XRDesignDockManager : DevExpress.XtraBars.Docking.DockManager
    {
        private DesignDockPanelType _hidden;
        internal event EventHandler VisibilityChanged;

        internal bool IsVisible(DesignDockPanelType panel) => (_hidden & panel) == 0;

        /// <summary>The images the dock panels' ImageIndex values point into.</summary>
        public List<System.Drawing.Image> Images { get; } = new List<System.Drawing.Image>();

        /// <summary>Raised once the dock manager's panels are loaded.</summary>
        public event EventHandler Load;
        internal void OnLoad() => Load?.Invoke(this, EventArgs.Empty);

        /// <summary>Whether the dock panels show for now (they are hidden while a page other than the designer's is shown).</summary>
        public bool TemporaryDockPanelsVisible { get; private set; } = true;
        /// <summary>
        /// Only the flag is stored and VisibilityChanged raised; IsVisible does not read it, so
        /// panels stay as SetVisible left them, whereas DevExpress hides and restores the dock
        /// panels themselves.
        /// </summary>
        public void SetTemporaryDockPanelsVisibility(bool visible) { TemporaryDockPanelsVisible = visible; VisibilityChanged?.Invoke(this, EventArgs.Empty); }

        internal void SetVisible(DesignDockPanelType panels, bool visible)
        {
            _hidden = visible ? _hidden & ~panels : _hidden | panels;
            VisibilityChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The designer's dock panels; the stand-in designer docks none.</summary>
        public IEnumerable<TypedDesignDockPanel> GetDesignDockPanels() => new TypedDesignDockPanel[0];
    }

    public class XRDesignMdiController : Component
    {
        private readonly Dictionary<ReportCommand, CommandVisibility> _visibility = new Dictionary<ReportCommand, CommandVisibility>();

        public event EventHandler<DesignerLoadedEventArgs> DesignPanelLoaded;
        internal event EventHandler CommandVisibilityChanged;

        public XRDesignPanel ActiveDesignPanel { get; internal set; }

        public void SetCommandVisibility(ReportCommand command, CommandVisibility visibility)
        {
            _visibility[command] = visibility;
            CommandVisibilityChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SetCommandVisibility(ReportCommand[] commands, CommandVisibility visibility)
        {
            foreach (var c in commands) _visibility[c] = visibility;
            CommandVisibilityChanged?.Invoke(this, EventArgs.Empty);
        }

        public CommandVisibility GetCommandVisibility(ReportCommand command) =>
            _visibility.TryGetValue(command, out var v) ? v : CommandVisibility.All;

        internal void OnDesignPanelLoaded(XRDesignPanel panel) => DesignPanelLoaded?.Invoke(panel, new DesignerLoadedEventArgs());
    }
}
