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
        NewReport, NewFile, OpenFile, SaveFile, SaveFileAs, CloseFile, CloseAllFilesAndExit, NewWindow,
        ExportTo, Convert, ShowProperties, ViewCode, AddNewDataSource, SelectAll, MergeCells,
        ViewMenu, ViewToolbox, ViewFieldList, ViewReportExplorer, ViewPropertyGrid,
        ShowScriptsTab, Zoom
    }

    [Flags]
    public enum DesignDockPanelType
    {
        FieldList = 1, PropertyGrid = 2, ReportExplorer = 4, ToolBox = 8, GroupAndSort = 16, ErrorList = 32
    }

    public class DesignerLoadedEventArgs : EventArgs { }

    /// <summary>Which dock panels are shown; the design form reads it.</summary>
    public class XRDesignDockManager : Component
    {
        private DesignDockPanelType _hidden;
        internal event EventHandler VisibilityChanged;

        internal bool IsVisible(DesignDockPanelType panel) => (_hidden & panel) == 0;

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
