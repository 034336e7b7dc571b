// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Scheduler pieces the 007 files use beside the control: view properties, change manager, commands and services.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraScheduler
{
    public delegate void SchedulerControlStateChangedEventHandler(object sender, EventArgs e);

    public enum SchedulerControlChangeType { BoundsChanged }

    [Flags] public enum ChangeActions { None = 0 }
}

namespace DevExpress.XtraScheduler.Native
{
    public interface ISchedulerViewPropertiesBase
    {
        event SchedulerControlStateChangedEventHandler Changed;
    }

    public interface IGanttViewProperties : ISchedulerViewPropertiesBase { }

    /// <summary>Actions run later, in the order they were queued.</summary>
    public class ActionQueue
    {
        readonly Queue<Action> actions = new Queue<Action>();
        public void EnqueueAction(Action action) { lock (actions) actions.Enqueue(action); }
    }
}

namespace DevExpress.XtraScheduler.Internal
{
    public class TimelineViewProperties
    {
        public event SchedulerControlStateChangedEventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Applies the scheduler's pending changes; the stand-in keeps the actions it was made with.</summary>
    public class SchedulerControlChangeManager
    {
        public SchedulerControlChangeManager(List<SchedulerControlChangeType> changeTypes, ChangeActions actions) { ChangeTypes = changeTypes; Actions = actions; }
        public List<SchedulerControlChangeType> ChangeTypes { get; }
        public ChangeActions Actions { get; }
        public bool IsResizing { get; set; }
        protected internal virtual ChangeActions RecalcFinalLayout() => Actions;
    }
}

namespace DevExpress.XtraScheduler.Commands
{
    public enum SchedulerCommandId { EditAppointmentQuery }

    public class SchedulerCommand
    {
        public SchedulerCommand(SchedulerControl control) { Control = control; }
        public SchedulerControl Control { get; }
    }

    /// <summary>Opens the appointment's edit form.</summary>
    public class EditAppointmentQueryCommand : SchedulerCommand
    {
        public EditAppointmentQueryCommand(SchedulerControl control) : base(control) { }
        public void Execute(Appointment appointment) => Control.ShowEditAppointmentForm(appointment);
    }
}

namespace DevExpress.XtraScheduler.Services
{
    public interface ISchedulerCommandFactoryService
    {
        Commands.SchedulerCommand CreateCommand(Commands.SchedulerCommandId id);
    }
}

namespace DevExpress.XtraScheduler.Strategies { }
namespace DevExpress.XtraScheduler.Office.Implementation { }
namespace DevExpress.XtraScheduler.Office.Native { }
namespace DevExpress.XtraScheduler.Printing.Localization { }

namespace DevExpress.XtraScheduler
{
    public class SchedulerOptionsBehavior
    {
        public bool UseAsyncMode { get; set; }
    }

    public partial class SchedulerViewBase
    {
        public bool SuppressCalculateAppointments { get; set; }
    }

    /// <summary>What the 007 pieces call on the control besides what the program uses.</summary>
    public partial class SchedulerControl
    {
        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();
        public Native.ActionQueue ActionQueue { get; } = new Native.ActionQueue();

        /// <summary>Lays the control out again after a change of the given kind.</summary>
        public void ApplyChanges(SchedulerControlChangeType change) => RefreshData();

        public void DeleteAppointment(Appointment apt)
        {
            if (apt == null || _storage == null) return;
            _storage.Appointments.Remove(apt);
            RefreshData();
        }

        public T GetService<T>() where T : class => GetService(typeof(T)) as T;
    }
}

namespace DevExpress.XtraScheduler.Native
{
    /// <summary>A context button's view info as the scheduler keeps it.</summary>
    public class SchedulerContextItemViewInfo
    {
        public SchedulerContextItemViewInfo(Utils.ContextItemViewInfo viewInfo) { ViewInfo = viewInfo; }
        public Utils.ContextItemViewInfo ViewInfo { get; }
    }

    public interface IContextItemViewInfoProvider
    {
        SchedulerContextItemViewInfo SchedulerContextItemViewInfo { get; }
    }

    /// <summary>Names of the scheduler's embedded images; the stand-in uses the name it is given.</summary>
    public static class ResourceImageLoader
    {
        public static string GetSmallImageName(string imageName) => imageName;
    }
}

namespace DevExpress.XtraScheduler
{
    public class AppointmentStatusCollection
    {
        /// <summary>The colour a status of this type has when none is set; the stand-in sets none.</summary>
        public static System.Drawing.Color GetDefaultStatusColor(AppointmentStatusType type) => System.Drawing.Color.Empty;
    }
}

namespace DevExpress.XtraScheduler.Native
{
    public static class Exceptions
    {
        public static void ThrowArgumentException(string propName, object value) =>
            throw new System.ArgumentException("The value " + (value ?? "null") + " is not valid for " + propName + ".", propName);
    }
}

namespace DevExpress.XtraScheduler
{
    /// <summary>An appointment status: its type and the brush it is drawn with.</summary>
    public class AppointmentStatus
    {
        public AppointmentStatusType Type { get; set; }
        public System.Drawing.Brush Brush { get; set; }
    }

    public partial class AppointmentDisplayOptions
    {
        public Drawing.AdjustColorMode AutoAdjustForeColor { get; set; }
    }

    public partial class SchedulerViewBase
    {
        public System.Drawing.Point PointToScreen(System.Drawing.Point pt) => Control?.PointToScreen(pt) ?? pt;
    }

    public partial class SchedulerControl : Drawing.ISupportCustomDraw
    {
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public SchedulerOptionsFlyout OptionsFlyout { get; } = new SchedulerOptionsFlyout();
        /// <summary>The area the active view is drawn in.</summary>
        public System.Drawing.Rectangle ViewBounds => ClientRectangle;

        public event CustomizeAppointmentFlyoutEventHandler CustomizeAppointmentFlyout;
        public event AppointmentFlyoutShowingEventHandler AppointmentFlyoutShowing;
        public event CustomDrawAppointmentFlyoutSubjectEventHandler CustomDrawAppointmentFlyoutSubject;

        internal void RaiseCustomizeAppointmentFlyout(CustomizeAppointmentFlyoutEventArgs e) => CustomizeAppointmentFlyout?.Invoke(this, e);
        internal void RaiseAppointmentFlyoutShowing(AppointmentFlyoutShowingEventArgs e) => AppointmentFlyoutShowing?.Invoke(this, e);
        public void RaiseCustomDrawAppointmentFlyoutSubject(CustomDrawAppointmentFlyoutSubjectEventArgs e) => CustomDrawAppointmentFlyoutSubject?.Invoke(this, e);
    }
}

namespace DevExpress.XtraScheduler.Native
{
    public static class AppointmentStatusExtension
    {
        public static System.Drawing.Brush GetBrush(this AppointmentStatus status) => status?.Brush;
    }
}
