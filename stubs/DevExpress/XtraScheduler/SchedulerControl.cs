/*
 * Part of the DevExpress stand-in (written from this repo's callers only): SchedulerControl shows
 * its storage's appointments for the active view's days as a list (subject, start, end, location,
 * resource); double-click or Enter edits, Insert adds at the selected interval, Delete removes.
 * Edits go through EditAppointmentFormShowing (the program's own form) or a small built-in form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public enum SchedulerViewType { Day, WorkWeek, FullWeek, Week, Gantt, Agenda, Month, Timeline }

    public class TimeRuler
    {
        public string Caption { get; set; }
    }

    public class TimeRulerCollection : List<TimeRuler> { }

    public class TimeOfDayInterval
    {
        public TimeOfDayInterval(TimeSpan start, TimeSpan end) { Start = start; End = end; }
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
    }

    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeSpan Duration => End - Start;
        public TimeInterval Clone(bool deep) => new TimeInterval(Start, End);
        /// <summary>Whether the intervals overlap by more than a shared bound.</summary>
        public bool IntersectsWithExcludingBoundsEx(TimeInterval other) => Start < other.End && other.Start < End;
        /// <summary>The zero-length interval at DateTime.MinValue.</summary>
        public static TimeInterval Empty => new TimeInterval(DateTime.MinValue, DateTime.MinValue);
        /// <summary>The part both intervals share (Empty when they do not meet).</summary>
        public TimeInterval Intersect(TimeInterval other)
        {
            DateTime s = Start > other.Start ? Start : other.Start, e = End < other.End ? End : other.End;
            return s <= e ? new TimeInterval(s, e) : Empty;
        }
    }

    public partial class SchedulerViewBase
    {
        internal SchedulerControl Control;
        internal SchedulerViewBase(SchedulerViewType type) { Type = type; }
        public SchedulerViewType Type { get; }
        public bool Enabled { get; set; } = true;
        public void SelectAppointment(Appointment apt) => Control?.SelectAppointment(apt);
    }

    public partial class DayView : SchedulerViewBase
    {
        public DayView() : this(SchedulerViewType.Day) { }
        internal DayView(SchedulerViewType type) : base(type) { }
        public TimeRulerCollection TimeRulers { get; } = new TimeRulerCollection();
        public TimeOfDayInterval WorkTime { get; } = new TimeOfDayInterval(TimeSpan.FromHours(8), TimeSpan.FromHours(17));
        public TimeSpan TopRowTime { get; set; }
    }

    public class WorkWeekView : DayView { public WorkWeekView() : base(SchedulerViewType.WorkWeek) { } }
    public class FullWeekView : DayView { public FullWeekView() : base(SchedulerViewType.FullWeek) { } }
    public class WeekView : SchedulerViewBase { public WeekView() : base(SchedulerViewType.Week) { } }
    public partial class GanttView : TimelineView { public GanttView() : base(SchedulerViewType.Gantt) { } }
    /// <summary>The list of coming appointments (the 007 pieces' agenda view); the stand-in's control does not show it.</summary>
    public partial class AgendaView : SchedulerViewBase { public AgendaView() : base(SchedulerViewType.Agenda) { } }

    public class SchedulerViewRepository
    {
        public DayView DayView { get; } = new DayView();
        public WorkWeekView WorkWeekView { get; } = new WorkWeekView();
        public FullWeekView FullWeekView { get; } = new FullWeekView { Enabled = false };
        public WeekView WeekView { get; } = new WeekView();
        public GanttView GanttView { get; } = new GanttView { Enabled = false };

        /// <summary>
        /// The stub has only these five views, so only they can appear in the drop-down; the
        /// DevExpress repository also holds MonthView, TimelineView and further views.
        /// </summary>
        internal IEnumerable<SchedulerViewBase> All => new SchedulerViewBase[] { DayView, WorkWeekView, FullWeekView, WeekView, GanttView };
    }

    public class AppointmentDisplayTextEventArgs : EventArgs
    {
        public AppointmentDisplayTextEventArgs(Appointment apt, string text) { Appointment = apt; Text = text; }
        public Appointment Appointment { get; }
        public string Text { get; set; }
    }

    public class AppointmentFormEventArgs : EventArgs
    {
        public AppointmentFormEventArgs(Appointment apt, bool openRecurrenceForm) { Appointment = apt; OpenRecurrenceForm = openRecurrenceForm; }
        public Appointment Appointment { get; }
        public bool OpenRecurrenceForm { get; }
        public DialogResult DialogResult { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void AppointmentDisplayTextEventHandler(object sender, AppointmentDisplayTextEventArgs e);
    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

    public partial class SchedulerControl : Control, ISupportInitialize
    {
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        private readonly Label _caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ComboBox _viewBox = new ComboBox { Dock = DockStyle.Right, DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
        private SchedulerDataStorage _storage;
        private DateTime _start = DateTime.Today;
        private SchedulerViewType _activeViewType = SchedulerViewType.Day;
        private TimeInterval _selectedInterval;
        private int _updating;

        public SchedulerControl()
        {
            foreach (var v in Views.All) v.Control = this;
            _list.Columns.Add("Asunto", 220);
            _list.Columns.Add("Inicio", 120);
            _list.Columns.Add("Fin", 120);
            _list.Columns.Add("Ubicación", 100);
            _list.Columns.Add("Recurso", 100);
            _list.DoubleClick += (s, e) => EditSelected();
            _list.KeyDown += ListKeyDown;
            _list.SelectedIndexChanged += (s, e) =>
            {
                if (SelectedAppointment != null) _selectedInterval = new TimeInterval(SelectedAppointment.Start, SelectedAppointment.End);
            };

            var bar = new Panel { Dock = DockStyle.Top, Height = 28 };
            var prev = new Button { Text = "<", Dock = DockStyle.Left, Width = 30 };
            var today = new Button { Text = "Hoy", Dock = DockStyle.Left, Width = 50 };
            var next = new Button { Text = ">", Dock = DockStyle.Left, Width = 30 };
            prev.Click += (s, e) => Start = VisibleStart.AddDays(-VisibleDays);
            next.Click += (s, e) => Start = VisibleStart.AddDays(VisibleDays);
            today.Click += (s, e) => Start = DateTime.Today;
            _viewBox.SelectedIndexChanged += (s, e) => { if (_updating == 0 && _viewBox.SelectedItem is ViewItem vi) ActiveViewType = vi.Type; };
            bar.Controls.Add(_caption);
            bar.Controls.Add(_viewBox);
            bar.Controls.Add(next);
            bar.Controls.Add(today);
            bar.Controls.Add(prev);
            Controls.Add(_list);
            Controls.Add(bar);
        }

        public SchedulerViewRepository Views { get; } = new SchedulerViewRepository();
        public DayView DayView => Views.DayView;

        public SchedulerDataStorage DataStorage
        {
            get => _storage;
            set
            {
                if (_storage != null) _storage.Changed -= StorageChanged;
                _storage = value;
                if (_storage != null) _storage.Changed += StorageChanged;
                RefreshData();
            }
        }

        public DateTime Start
        {
            get => _start;
            set { _start = value; _selectedInterval = null; RefreshData(); }
        }

        public SchedulerViewType ActiveViewType
        {
            get => _activeViewType;
            set
            {
                if (_activeViewType == value) return;
                _activeViewType = value;
                RefreshData();
                ActiveViewChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public SchedulerViewBase ActiveView => Views.All.First(v => v.Type == _activeViewType);

        public TimeInterval SelectedInterval
        {
            get
            {
                if (_selectedInterval != null) return _selectedInterval;
                var work = (ActiveView as DayView)?.WorkTime.Start ?? DayView.WorkTime.Start;
                var start = VisibleStart + work;
                return new TimeInterval(start, start.AddMinutes(30));
            }
        }

        public Appointment SelectedAppointment => _list.SelectedItems.Count > 0 ? _list.SelectedItems[0].Tag as Appointment : null;

        public event EventHandler ActiveViewChanged;
        public event AppointmentDisplayTextEventHandler InitAppointmentDisplayText;
        public event AppointmentFormEventHandler EditAppointmentFormShowing;
        internal event EventHandler StartChanged;

        internal DateTime VisibleStart
        {
            get
            {
                var d = _start.Date;
                switch (_activeViewType)
                {
                    case SchedulerViewType.Day: return d;
                    case SchedulerViewType.WorkWeek: return d.AddDays(-(((int)d.DayOfWeek + 6) % 7));
                    default:
                        var first = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
                        return d.AddDays(-(((int)d.DayOfWeek - (int)first + 7) % 7));
                }
            }
        }

        internal int VisibleDays => _activeViewType == SchedulerViewType.Day ? 1 : _activeViewType == SchedulerViewType.WorkWeek ? 5 : 7;

        public void ShowEditAppointmentForm(Appointment apt) => ShowEditAppointmentForm(apt, false);

        /// <summary>
        /// openRecurrenceForm only reaches handlers through the event args, and the built-in form
        /// has no recurrence editor; DevExpress opens its recurrence form when this is true.
        /// </summary>
        public void ShowEditAppointmentForm(Appointment apt, bool openRecurrenceForm)
        {
            if (apt == null || _storage == null) return;
            var appointments = _storage.Appointments;
            apt.Dirty = false;
            var e = new AppointmentFormEventArgs(apt, openRecurrenceForm);
            EditAppointmentFormShowing?.Invoke(this, e);
            if (!e.Handled)
            {
                using (var form = new AppointmentEditForm(apt))
                    e.DialogResult = form.ShowDialog(FindForm());
            }
            if (e.DialogResult == DialogResult.Abort && !appointments.IsNewAppointment(apt))
                appointments.Remove(apt);
            else if (e.DialogResult == DialogResult.OK)
            {
                if (appointments.IsNewAppointment(apt)) appointments.Add(apt);
                else appointments.CommitChanges(apt);
            }
            RefreshData();
            SelectAppointment(apt);
        }

        public void RefreshData()
        {
            if (IsDisposed) return;
            _updating++;
            try
            {
                _viewBox.Items.Clear();
                foreach (var v in Views.All.Where(v => v.Enabled || v.Type == _activeViewType))
                {
                    var item = new ViewItem(v.Type);
                    _viewBox.Items.Add(item);
                    if (v.Type == _activeViewType) _viewBox.SelectedItem = item;
                }
                var from = VisibleStart;
                var to = from.AddDays(VisibleDays);
                _caption.Text = "  " + (VisibleDays == 1 ? from.ToString("D") : from.ToString("d") + " - " + to.AddDays(-1).ToString("d"));

                _list.BeginUpdate();
                _list.Items.Clear();
                if (_storage != null)
                {
                    var resources = _storage.Resources.Loaded;
                    foreach (var apt in _storage.GetAppointments(from, to))
                    {
                        var text = apt.Subject ?? string.Empty;
                        if (InitAppointmentDisplayText != null)
                        {
                            var args = new AppointmentDisplayTextEventArgs(apt, text);
                            InitAppointmentDisplayText(this, args);
                            text = args.Text;
                        }
                        var resource = resources.FirstOrDefault(r => r.Id != null && apt.ResourceId != null &&
                            Convert.ToString(r.Id, CultureInfo.InvariantCulture) == Convert.ToString(apt.ResourceId, CultureInfo.InvariantCulture));
                        var item = new ListViewItem(new[]
                        {
                            text,
                            apt.AllDay ? apt.Start.ToString("d") : apt.Start.ToString("g"),
                            apt.AllDay ? string.Empty : apt.End.ToString("g"),
                            apt.Location ?? string.Empty,
                            resource?.Caption ?? string.Empty
                        }) { Tag = apt };
                        _list.Items.Add(item);
                    }
                }
                _list.EndUpdate();
            }
            finally { _updating--; }
            StartChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void SelectAppointment(Appointment apt)
        {
            if (apt == null) return;
            if (apt.Start < VisibleStart || apt.Start >= VisibleStart.AddDays(VisibleDays)) Start = apt.Start.Date;
            foreach (ListViewItem item in _list.Items)
                if (item.Tag == apt)
                {
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                }
            _selectedInterval = new TimeInterval(apt.Start, apt.End);
        }

        private void StorageChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && InvokeRequired) BeginInvoke((Action)RefreshData);
            else RefreshData();
        }

        private void EditSelected()
        {
            var apt = SelectedAppointment;
            if (apt != null) ShowEditAppointmentForm(apt);
        }

        private void ListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) EditSelected();
            else if (e.KeyCode == Keys.Insert && _storage != null)
            {
                var apt = _storage.CreateAppointment(AppointmentType.Normal);
                apt.Start = SelectedInterval.Start;
                apt.End = SelectedInterval.End;
                ShowEditAppointmentForm(apt);
            }
            else if (e.KeyCode == Keys.Delete && SelectedAppointment != null &&
                MessageBox.Show("¿Eliminar la cita seleccionada?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _storage.Appointments.Remove(SelectedAppointment);
                RefreshData();
            }
        }

        public void BeginInit() { _updating++; }
        public void EndInit() { _updating--; RefreshData(); }

        private sealed class ViewItem
        {
            public ViewItem(SchedulerViewType type) { Type = type; }
            public SchedulerViewType Type { get; }
            public override string ToString()
            {
                switch (Type)
                {
                    case SchedulerViewType.Day: return "Día";
                    case SchedulerViewType.WorkWeek: return "Semana laboral";
                    case SchedulerViewType.FullWeek: return "Semana completa";
                    case SchedulerViewType.Week: return "Semana";
                    default: return Type.ToString();
                }
            }
        }
    }

    /// <summary>The built-in editor for when the program does not show its own form: OK keeps, Delete removes.</summary>
    internal sealed class AppointmentEditForm : Form
    {
        /// <summary>
        /// Edits only subject, location, start, end, the all-day flag and description, unlike the
        /// DevExpress appointment form, which also edits the resource, label, status, reminder and
        /// recurrence.
        /// </summary>
        public AppointmentEditForm(Appointment apt)
        {
            Text = "Cita";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 300);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            var subject = new TextBox { Dock = DockStyle.Fill, Text = apt.Subject };
            var location = new TextBox { Dock = DockStyle.Fill, Text = apt.Location };
            const string format = "dd/MM/yyyy HH:mm";
            var start = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = format, Dock = DockStyle.Fill, Value = Clamp(apt.Start) };
            var end = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = format, Dock = DockStyle.Fill, Value = Clamp(apt.End) };
            var allDay = new CheckBox { Text = "Todo el día", Checked = apt.AllDay };
            var description = new TextBox { Dock = DockStyle.Fill, Multiline = true, Height = 80, Text = apt.Description };
            void Row(string label, Control c) { table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }); table.Controls.Add(c); }
            Row("Asunto", subject);
            Row("Ubicación", location);
            Row("Inicio", start);
            Row("Fin", end);
            Row("", allDay);
            Row("Descripción", description);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var ok = new Button { Text = "Aceptar", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
            var delete = new Button { Text = "Eliminar", DialogResult = DialogResult.Abort, Visible = apt.Storage != null && !apt.Storage.IsNewAppointment(apt) };
            buttons.Controls.AddRange(new Control[] { cancel, ok, delete });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(table);
            Controls.Add(buttons);
            FormClosing += (s, e) =>
            {
                if (DialogResult != DialogResult.OK) return;
                if (end.Value < start.Value) { MessageBox.Show(this, "La hora de fin es anterior a la de inicio."); e.Cancel = true; return; }
                if (apt.Subject != subject.Text) apt.Subject = subject.Text;
                if (apt.Location != location.Text) apt.Location = location.Text;
                if (apt.Description != description.Text) apt.Description = description.Text;
                if (apt.Start != start.Value) apt.Start = start.Value;
                if (apt.End != end.Value) apt.End = end.Value;
                if (apt.AllDay != allDay.Checked) apt.AllDay = allDay.Checked;
            };
        }

        private static DateTime Clamp(DateTime d) => d < DateTimePicker.MinimumDateTime ? DateTime.Now : d > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : d;
    }
}
