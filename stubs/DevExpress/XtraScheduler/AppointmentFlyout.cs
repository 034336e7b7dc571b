// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The appointment flyout: the data and events it is built from, the control that shows it and the controller
// the control's properties are bound to, and the band drawer's default view info and painter.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.Utils.Drawing
{
    public delegate void DefaultDrawDelegate();

    /// <summary>What a painter draws from: bounds and, while drawing, the cache.</summary>
    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public GraphicsCache Cache { get; set; }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class GeometryExtensions
    {
        public static Rectangle WithInflate(this Rectangle rect, int x, int y) { rect.Inflate(x, y); return rect; }
        public static Rectangle WithWidth(this Rectangle rect, int width) => new Rectangle(rect.X, rect.Y, width, rect.Height);
        /// <summary>The strip of the given width at the right edge.</summary>
        public static Rectangle TakeRightBoundRect(this Rectangle rect, int width) => new Rectangle(rect.Right - width, rect.Y, width, rect.Height);
        /// <summary>The luminance of the colour, 0 to 255.</summary>
        public static int ToGrayscale(this Color color) => (int)(color.R * 0.299 + color.G * 0.587 + color.B * 0.114);
        public static Color Invert(this Color color) => Color.FromArgb(color.A, 255 - color.R, 255 - color.G, 255 - color.B);
    }

    public static class BindingExtensions
    {
        public static Binding BindProperty(this Control control, string propertyName, string dataMember, object dataSource,
            DataSourceUpdateMode updateMode, object nullValue, string formatString) =>
            control.DataBindings.Add(propertyName, dataSource, dataMember, formatString != null, updateMode, nullValue, formatString);
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>Whether text colours are adjusted to the background: Auto lets the painter decide.</summary>
    public struct AdjustColorMode : IEquatable<AdjustColorMode>
    {
        readonly int value;
        AdjustColorMode(int value) { this.value = value; }
        public static readonly AdjustColorMode Auto = new AdjustColorMode(0);
        public static readonly AdjustColorMode True = new AdjustColorMode(1);
        public static readonly AdjustColorMode False = new AdjustColorMode(2);
        public static explicit operator bool(AdjustColorMode mode) => mode.value == 1;
        public static bool operator ==(AdjustColorMode a, AdjustColorMode b) => a.value == b.value;
        public static bool operator !=(AdjustColorMode a, AdjustColorMode b) => a.value != b.value;
        public bool Equals(AdjustColorMode other) => value == other.value;
        public override bool Equals(object obj) => obj is AdjustColorMode m && Equals(m);
        public override int GetHashCode() => value;
    }

    public interface ISupportCustomDraw
    {
        void RaiseCustomDrawAppointmentFlyoutSubject(CustomDrawAppointmentFlyoutSubjectEventArgs e);
    }

    public interface IAppointmentBandDrawer
    {
        AppointmentViewInfo View { get; }
        UserLookAndFeel LookAndFeel { get; }
        ISupportCustomDraw CustomDrawProvider { get; }
        void DrawBand(GraphicsCache cache, AppointmentBandDrawArgs drawArgs);
    }

    /// <summary>Where and what the flyout's subject band draws.</summary>
    public class AppointmentBandDrawArgs
    {
        public Rectangle Bounds { get; set; }
        public bool RightToLeft { get; set; }
        public bool AllowDrawStatus { get; set; } = true;
        public bool AllowDrawSubject { get; set; } = true;
        public string Subject { get; set; }
        public Rectangle SubjectBounds { get; set; }
        public AppearanceObject SubjectAppearance { get; set; } = new AppearanceObject();
    }

    public class DefaultAppointmentBandDrawerViewInfo : AppointmentBandDrawerViewInfoBase
    {
        public DefaultAppointmentBandDrawerViewInfo(AppointmentBandDrawerBase owner, AppointmentViewInfo view, UserLookAndFeel lookAndFeel, AdjustColorMode adjustForeColorMode)
            : base(owner, view, lookAndFeel, adjustForeColorMode) { }
    }

    /// <summary>Fills the band with the subject appearance's back colour (nothing when it has none).</summary>
    public class DefaultAppointmentBandDrawerPainter : AppointmentBandDrawerPainterBase
    {
        protected override Color DrawBackground(GraphicsCache cache, AppointmentBandDrawerViewInfoBase viewInfo)
        {
            Color color = viewInfo.DrawArgs.SubjectAppearance.BackColor;
            if (!color.IsEmpty) cache.FillRectangle(color, viewInfo.Bounds);
            return color;
        }
    }
}

namespace DevExpress.XtraScheduler
{
    public class CustomDrawAppointmentFlyoutSubjectEventArgs : EventArgs
    {
        public CustomDrawAppointmentFlyoutSubjectEventArgs(object objectInfo, Appointment appointment, Rectangle bounds, Rectangle statusBounds,
            DefaultDrawDelegate defaultDraw, DefaultDrawDelegate defaultDrawStatus, DefaultDrawDelegate defaultDrawBackground)
        {
            ObjectInfo = objectInfo; Appointment = appointment; Bounds = bounds; StatusBounds = statusBounds;
            DefaultDraw = defaultDraw; DefaultDrawStatus = defaultDrawStatus; DefaultDrawBackground = defaultDrawBackground;
        }
        public object ObjectInfo { get; }
        public Appointment Appointment { get; }
        public Rectangle Bounds { get; }
        public Rectangle StatusBounds { get; }
        public DefaultDrawDelegate DefaultDraw { get; }
        public DefaultDrawDelegate DefaultDrawStatus { get; }
        public DefaultDrawDelegate DefaultDrawBackground { get; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawAppointmentFlyoutSubjectEventHandler(object sender, CustomDrawAppointmentFlyoutSubjectEventArgs e);

    /// <summary>What an appointment's flyout shows.</summary>
    public interface IAppointmentFlyoutData
    {
        Appointment Appointment { get; }
        AppearanceObject Appearance { get; }
        AppearanceObject SubjectAppearance { get; }
    }

    public class CustomizeAppointmentFlyoutEventArgs : EventArgs, IAppointmentFlyoutData
    {
        public Appointment Appointment { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject SubjectAppearance { get; private set; }
        public bool ShowLocation { get; set; } = true;
        public bool ShowReminder { get; set; } = true;
        public bool ShowSubject { get; set; } = true;
        public bool ShowStatus { get; set; } = true;
        public bool ShowStartDate { get; set; } = true;
        public bool ShowEndDate { get; set; } = true;

        public void Fill(Appointment appointment, AppearanceObject appearance, AppearanceObject subjectAppearance)
        {
            Appointment = appointment; Appearance = appearance; SubjectAppearance = subjectAppearance;
        }
    }

    public delegate void CustomizeAppointmentFlyoutEventHandler(object sender, CustomizeAppointmentFlyoutEventArgs e);

    public class AppointmentFlyoutShowingEventArgs : CancelEventArgs
    {
        public AppointmentFlyoutShowingEventArgs(IAppointmentFlyoutData flyoutData) { FlyoutData = flyoutData; }
        public IAppointmentFlyoutData FlyoutData { get; }
        /// <summary>A control to show instead of the default one.</summary>
        public Control Control { get; set; }
    }

    public delegate void AppointmentFlyoutShowingEventHandler(object sender, AppointmentFlyoutShowingEventArgs e);

    public class SchedulerOptionsFlyout
    {
        public bool SubjectAutoHeight { get; set; }
    }

    /// <summary>The values the default flyout control shows, read from the flyout data.</summary>
    public class AppointmentFlyoutControlController
    {
        readonly IAppointmentFlyoutData data;
        public AppointmentFlyoutControlController(IAppointmentFlyoutData data, IAppointmentBandDrawer bandDrawer) { this.data = data; AppointmentBandDrawer = bandDrawer; }
        Appointment Apt => data.Appointment;
        CustomizeAppointmentFlyoutEventArgs Options => data as CustomizeAppointmentFlyoutEventArgs;
        public IAppointmentBandDrawer AppointmentBandDrawer { get; }
        public string StartDate => Apt?.Start.ToShortDateString();
        public string EndDate => Apt?.End.ToShortDateString();
        public string StartTime => Apt?.Start.ToShortTimeString();
        public string EndTime => Apt?.End.ToShortTimeString();
        public string Subject => Apt?.Subject;
        public string LocationText => Apt?.Location;
        public string ReminderText => Apt?.ReminderInfo;
        public AppearanceObject SubjectAppearance => data.SubjectAppearance;
        public AppearanceObject Appearance => data.Appearance;
        public bool ShowLocationField => Options?.ShowLocation ?? true;
        public bool ShowReminderField => Options?.ShowReminder ?? true;
        public bool ShowSubjectBand => Options?.ShowSubject ?? true;
        public bool ShowStatusBand => Options?.ShowStatus ?? true;
        public bool ShowStartDateField => Options?.ShowStartDate ?? true;
        public bool ShowEndDateField => Options?.ShowEndDate ?? true;
    }

    /// <summary>Shows an appointment's subject band, times, location and reminder as lines of text.</summary>
    public class AppointmentFlyoutControl : Control
    {
        string startDateText, endDateText, startTimeText, endTimeText, subject, locationText, reminderText;
        bool showLocationField = true, showReminderField = true, showSubjectBand = true, showStatusBand = true, showStartDateField = true, showEndDateField = true;

        public AppointmentFlyoutControl() { SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true); }

        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public bool SubjectAutoHeight { get; set; }
        public IAppointmentBandDrawer AppointmentBandDrawer { get; set; }
        public AppearanceObject SubjectAppearance { get; set; }
        public AppearanceObject ControlAppearance { get; set; }
        public string StartDateText { get => startDateText; set { startDateText = value; Invalidate(); } }
        public string EndDateText { get => endDateText; set { endDateText = value; Invalidate(); } }
        public string StartTimeText { get => startTimeText; set { startTimeText = value; Invalidate(); } }
        public string EndTimeText { get => endTimeText; set { endTimeText = value; Invalidate(); } }
        public string Subject { get => subject; set { subject = value; Invalidate(); } }
        public string LocationText { get => locationText; set { locationText = value; Invalidate(); } }
        public string ReminderText { get => reminderText; set { reminderText = value; Invalidate(); } }
        public bool ShowLocationField { get => showLocationField; set { showLocationField = value; Invalidate(); } }
        public bool ShowReminderField { get => showReminderField; set { showReminderField = value; Invalidate(); } }
        public bool ShowSubjectBand { get => showSubjectBand; set { showSubjectBand = value; Invalidate(); } }
        public bool ShowStatusBand { get => showStatusBand; set { showStatusBand = value; Invalidate(); } }
        public bool ShowStartDateField { get => showStartDateField; set { showStartDateField = value; Invalidate(); } }
        public bool ShowEndDateField { get => showEndDateField; set { showEndDateField = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int line = Font.Height + 4, y = 0;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                if (ShowSubjectBand)
                {
                    var band = new Rectangle(0, 0, Width, line * 2);
                    var args = new AppointmentBandDrawArgs
                    {
                        Bounds = band, RightToLeft = RightToLeft == RightToLeft.Yes, AllowDrawStatus = ShowStatusBand, Subject = Subject,
                        SubjectBounds = Rectangle.FromLTRB(band.Left + 8, band.Top + 2, band.Right - 2, band.Bottom - 2),
                        SubjectAppearance = SubjectAppearance ?? new AppearanceObject()
                    };
                    if (AppointmentBandDrawer != null) AppointmentBandDrawer.DrawBand(cache, args);
                    else TextRenderer.DrawText(e.Graphics, Subject, Font, args.SubjectBounds, ForeColor, TextFormatFlags.Left);
                    y = band.Bottom + 4;
                }
                void Line(bool show, string text)
                {
                    if (!show || string.IsNullOrEmpty(text)) return;
                    TextRenderer.DrawText(e.Graphics, text, Font, new Rectangle(8, y, Width - 16, line), ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                    y += line;
                }
                Line(ShowStartDateField, (StartDateText + " " + StartTimeText).Trim());
                Line(ShowEndDateField, (EndDateText + " " + EndTimeText).Trim());
                Line(ShowLocationField, LocationText);
                Line(ShowReminderField, ReminderText);
            }
        }
    }

}
