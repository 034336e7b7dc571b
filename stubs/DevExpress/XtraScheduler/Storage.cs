/*
 * Part of the DevExpress stand-in (written from this repo's callers only): scheduler storage.
 * Appointments and resources come from the bound DataSource (a BindingSource, DataTable, DataSet +
 * DataMember or any list) through the Mappings; an appointment that is added, changed or deleted is
 * written back to its row, and the storage raises AppointmentsInserted/Changed/Deleted so that the
 * program's own adapter saves the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Only Normal is declared, unlike DevExpress, which also has Pattern, Occurrence,
    /// ChangedOccurrence and DeletedOccurrence; ReadFrom casts any other number in a Type column to
    /// a value with no name.
    /// </summary>
    public enum AppointmentType { Normal }

    public class AppointmentMappingInfo
    {
        public string Start { get; set; }
        public string End { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string AllDay { get; set; }
        public string Label { get; set; }
        public string Status { get; set; }
        public string ResourceId { get; set; }
        public string Type { get; set; }
        public string RecurrenceInfo { get; set; }
        public string ReminderInfo { get; set; }
    }

    public class ResourceMappingInfo
    {
        private string _id, _caption;
        internal Action Changed;
        public string Id { get => _id; set { _id = value; Changed?.Invoke(); } }
        public string Caption { get => _caption; set { _caption = value; Changed?.Invoke(); } }
    }

    public class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping(string name, string member)
        {
            Name = name;
            Member = member;
        }

        public string Name { get; set; }
        public string Member { get; set; }

        public override bool Equals(object obj) =>
            obj is AppointmentCustomFieldMapping m && m.Name == Name && m.Member == Member;

        public override int GetHashCode() => (Name ?? string.Empty).GetHashCode() ^ (Member ?? string.Empty).GetHashCode();
    }

    public class AppointmentCustomFieldMappingCollection : List<AppointmentCustomFieldMapping> { }

    /// <summary>Custom field values of an appointment, by custom field name.</summary>
    public class CustomFieldCollection
    {
        private readonly Appointment _owner;
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        internal CustomFieldCollection(Appointment owner) { _owner = owner; }

        public object this[string name]
        {
            get => _values.TryGetValue(name, out var v) ? v : null;
            set
            {
                _values[name] = value;
                var mapping = _owner.Storage?.CustomFieldMappings.FirstOrDefault(m => m.Name == name);
                if (mapping != null) _owner.WriteField(mapping.Member, value);
            }
        }

        /// <summary>By position: the custom field mapped at that index.</summary>
        public object this[int index]
        {
            get
            {
                var mappings = _owner.Storage?.CustomFieldMappings;
                var name = mappings != null && index < mappings.Count ? mappings[index].Name : _values.Keys.ElementAtOrDefault(index);
                return name == null ? null : this[name];
            }
            set
            {
                var mappings = _owner.Storage?.CustomFieldMappings;
                var name = mappings != null && index < mappings.Count ? mappings[index].Name : _values.Keys.ElementAtOrDefault(index);
                if (name != null) this[name] = value;
            }
        }

        internal void Load(string name, object value) => _values[name] = value;
    }

    public partial class Appointment : IPersistentObject
    {
        /// <summary>The storage row the appointment is kept in (null until it is stored).</summary>
        object IPersistentObject.RowHandle => Row;
        /// <summary>Whether the appointment lasts more than a day.</summary>
        public bool LongerThanADay => End - Start > TimeSpan.FromDays(1);
        /// <summary>The pattern an occurrence of a recurring series comes from; the stand-in keeps no series.</summary>
        public Appointment RecurrencePattern => null;

        private DateTime _start, _end;
        private string _subject, _description, _location, _recurrenceInfo, _reminderInfo;
        private bool _allDay;
        private object _label, _status, _resourceId;
        private AppointmentType _type;

        internal AppointmentStorage Storage;
        internal object Row;
        internal bool Dirty;

        public Appointment() : this(AppointmentType.Normal) { }

        public Appointment(AppointmentType type)
        {
            _type = type;
            CustomFields = new CustomFieldCollection(this);
        }

        public CustomFieldCollection CustomFields { get; }

        public DateTime Start { get => _start; set { _start = value; Write(M?.Start, value); } }
        public DateTime End { get => _end; set { _end = value; Write(M?.End, value); } }
        public TimeSpan Duration { get => End - Start; set => End = Start + value; }
        public string Subject { get => _subject; set { _subject = value; Write(M?.Subject, value); } }
        public string Description { get => _description; set { _description = value; Write(M?.Description, value); } }
        public string Location { get => _location; set { _location = value; Write(M?.Location, value); } }
        public bool AllDay { get => _allDay; set { _allDay = value; Write(M?.AllDay, value); } }
        public object Label { get => _label; set { _label = value; Write(M?.Label, value); } }
        public object Status { get => _status; set { _status = value; Write(M?.Status, value); } }
        public object ResourceId { get => _resourceId; set { _resourceId = value; Write(M?.ResourceId, value); } }
        public AppointmentType Type { get => _type; set { _type = value; Write(M?.Type, (int)value); } }
        /// <summary>
        /// RecurrenceInfo and ReminderInfo are only kept as text and written back to the row.
        /// Nothing here turns a series into occurrences or raises reminder alerts, unlike
        /// DevExpress, which does both from these values.
        /// </summary>
        public string RecurrenceInfo { get => _recurrenceInfo; set { _recurrenceInfo = value; Write(M?.RecurrenceInfo, value); } }
        public string ReminderInfo { get => _reminderInfo; set { _reminderInfo = value; Write(M?.ReminderInfo, value); } }

        private AppointmentMappingInfo M => Storage?.Mappings;

        private void Write(string member, object value)
        {
            Dirty = true;
            if (Row != null && Storage != null) Storage.WriteValue(Row, member, value);
        }

        internal void WriteField(string member, object value) => Write(member, value);

        /// <summary>Copies every mapped value into a row (used when the appointment is first added).</summary>
        internal void WriteAll()
        {
            var m = Storage.Mappings;
            Storage.WriteValue(Row, m.Start, _start);
            Storage.WriteValue(Row, m.End, _end);
            Storage.WriteValue(Row, m.Subject, _subject);
            Storage.WriteValue(Row, m.Description, _description);
            Storage.WriteValue(Row, m.Location, _location);
            Storage.WriteValue(Row, m.AllDay, _allDay);
            Storage.WriteValue(Row, m.Label, _label);
            Storage.WriteValue(Row, m.Status, _status);
            Storage.WriteValue(Row, m.ResourceId, _resourceId);
            Storage.WriteValue(Row, m.Type, (int)_type);
            Storage.WriteValue(Row, m.RecurrenceInfo, _recurrenceInfo);
            Storage.WriteValue(Row, m.ReminderInfo, _reminderInfo);
            foreach (var cf in Storage.CustomFieldMappings) Storage.WriteValue(Row, cf.Member, CustomFields[cf.Name]);
        }

        internal void ReadFrom(AppointmentStorage s, object row)
        {
            var m = s.Mappings;
            _start = s.ReadValue(row, m.Start, DateTime.MinValue);
            _end = s.ReadValue(row, m.End, _start);
            _subject = s.ReadValue<string>(row, m.Subject, null);
            _description = s.ReadValue<string>(row, m.Description, null);
            _location = s.ReadValue<string>(row, m.Location, null);
            _allDay = s.ReadValue(row, m.AllDay, false);
            _label = s.ReadValue<object>(row, m.Label, null);
            _status = s.ReadValue<object>(row, m.Status, null);
            _resourceId = s.ReadValue<object>(row, m.ResourceId, null);
            _type = (AppointmentType)s.ReadValue(row, m.Type, 0);
            _recurrenceInfo = s.ReadValue<string>(row, m.RecurrenceInfo, null);
            _reminderInfo = s.ReadValue<string>(row, m.ReminderInfo, null);
            foreach (var cf in s.CustomFieldMappings) CustomFields.Load(cf.Name, s.ReadValue<object>(row, cf.Member, null));
        }
    }

    public class Resource
    {
        public object Id { get; set; }
        public string Caption { get; set; }
    }

    public class AppointmentBaseCollection : List<Appointment>
    {
        public AppointmentBaseCollection() { }
        public AppointmentBaseCollection(IEnumerable<Appointment> items) : base(items) { }
    }

    /// <summary>Objects read from a bound list: loaded again whenever the source or the list changes.</summary>
    public abstract class BoundStorageBase<T> : IEnumerable<T> where T : class
    {
        private object _dataSource;
        private string _dataMember;
        private IBindingList _watched;
        private List<T> _items = new List<T>();
        private bool _stale;
        internal int Writing;
        internal event EventHandler Reloaded;

        public object DataSource { get => _dataSource; set { _dataSource = value; Rebind(); } }
        public string DataMember { get => _dataMember; set { _dataMember = value; Rebind(); } }

        public int Count => Loaded.Count;
        public T this[int index] => Loaded[index];
        public IList<T> Items => Loaded.AsReadOnly();
        public void Clear() { _items = new List<T>(); _stale = false; }
        public IEnumerator<T> GetEnumerator() => Loaded.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal List<T> Loaded
        {
            get
            {
                if (_stale) Load();
                return _items;
            }
        }

        internal IList SourceList => _dataSource == null ? null : ListBindingHelper.GetList(_dataSource, _dataMember ?? string.Empty) as IList;

        protected void Rebind()
        {
            if (_watched != null) _watched.ListChanged -= SourceListChanged;
            _watched = SourceList as IBindingList;
            if (_watched != null) _watched.ListChanged += SourceListChanged;
            _stale = true;
            Reloaded?.Invoke(this, EventArgs.Empty);
        }

        private void SourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (Writing > 0) return;
            _stale = true;
            Reloaded?.Invoke(this, EventArgs.Empty);
        }

        private void Load()
        {
            _stale = false;
            _items = new List<T>();
            var list = SourceList;
            if (list == null) return;
            foreach (var row in list.Cast<object>().ToList()) _items.Add(CreateFrom(row));
        }

        protected abstract T CreateFrom(object row);

        private PropertyDescriptor Property(object row, string member) =>
            string.IsNullOrEmpty(member) || row == null ? null : TypeDescriptor.GetProperties(row).Find(member, true);

        internal TValue ReadValue<TValue>(object row, string member, TValue fallback)
        {
            var value = Property(row, member)?.GetValue(row);
            if (value == null || value is DBNull) return fallback;
            if (value is TValue t) return t;
            try { return (TValue)Convert.ChangeType(value, typeof(TValue), CultureInfo.InvariantCulture); }
            catch (Exception) { return fallback; }
        }

        internal void WriteValue(object row, string member, object value)
        {
            var prop = Property(row, member);
            if (prop == null || prop.IsReadOnly) return;
            var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
            object converted;
            if (value == null)
                converted = row is System.Data.DataRowView ? DBNull.Value
                    : type.IsValueType && prop.PropertyType == type ? Activator.CreateInstance(type) : null;
            else if (type.IsInstanceOfType(value) || type == typeof(object)) converted = value;
            else converted = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            Writing++;
            try
            {
                prop.SetValue(row, converted);
                (row as IEditableObject)?.EndEdit();
            }
            finally { Writing--; }
        }
    }

    public partial class AppointmentStorage : BoundStorageBase<Appointment>
    {
        internal SchedulerDataStorage Owner;

        public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; } = new AppointmentCustomFieldMappingCollection();

        public bool IsNewAppointment(Appointment apt) => apt != null && apt.Row == null && !Loaded.Contains(apt);

        public Appointment CreateAppointment(AppointmentType type) => new Appointment(type) { Storage = this };

        /// <summary>Adds the appointment, as a new row of the bound list when there is one.</summary>
        public int Add(Appointment apt)
        {
            apt.Storage = this;
            var list = SourceList;
            if (list != null && apt.Row == null)
            {
                Writing++;
                try
                {
                    object row = list is IBindingList bl && bl.AllowNew ? bl.AddNew() : null;
                    if (row != null)
                    {
                        apt.Row = row;
                        apt.WriteAll();
                        (row as IEditableObject)?.EndEdit();
                        (list as BindingSource)?.EndEdit();
                    }
                }
                finally { Writing--; }
            }
            Loaded.Add(apt);
            apt.Dirty = false;
            Owner?.OnAppointments(0, apt);
            return Loaded.Count - 1;
        }

        public void Remove(Appointment apt)
        {
            if (!Loaded.Remove(apt)) return;
            var list = SourceList;
            if (list != null && apt.Row != null && list.Contains(apt.Row))
            {
                Writing++;
                try { list.Remove(apt.Row); }
                finally { Writing--; }
            }
            Owner?.OnAppointments(2, apt);
        }

        /// <summary>Announces changes made to an appointment's fields (they are already in its row).</summary>
        internal void CommitChanges(Appointment apt)
        {
            if (!apt.Dirty) return;
            apt.Dirty = false;
            Owner?.OnAppointments(1, apt);
        }

        protected override Appointment CreateFrom(object row)
        {
            var apt = new Appointment { Storage = this, Row = row };
            apt.ReadFrom(this, row);
            return apt;
        }
    }

    public class ResourceStorage : BoundStorageBase<Resource>
    {
        public ResourceStorage() { Mappings.Changed = Rebind; }

        public ResourceMappingInfo Mappings { get; } = new ResourceMappingInfo();

        protected override Resource CreateFrom(object row) => new Resource
        {
            Id = ReadValue<object>(row, Mappings.Id, null),
            Caption = ReadValue<string>(row, Mappings.Caption, null)
        };
    }

    public class AppointmentDependencyStorage
    {
        public bool AutoReload { get; set; } = true;
    }

    public class PersistentObjectsEventArgs : EventArgs
    {
        public PersistentObjectsEventArgs(IList objects) { Objects = objects; }
        public IList Objects { get; }
    }

    public class PersistentObjectCancelEventArgs : CancelEventArgs
    {
        public PersistentObjectCancelEventArgs(object obj) { Object = obj; }
        public object Object { get; }
    }

    public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);
    public delegate void PersistentObjectCancelEventHandler(object sender, PersistentObjectCancelEventArgs e);

    public partial class SchedulerDataStorage : Component, ISupportInitialize
    {
        public SchedulerDataStorage()
        {
            Appointments = new AppointmentStorage { Owner = this };
            Appointments.Reloaded += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
            Resources.Reloaded += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        public SchedulerDataStorage(IContainer container) : this() { container?.Add(this); }

        public AppointmentStorage Appointments { get; }
        public ResourceStorage Resources { get; } = new ResourceStorage();
        public AppointmentDependencyStorage AppointmentDependencies { get; } = new AppointmentDependencyStorage();

        public event PersistentObjectsEventHandler AppointmentsInserted;
        public event PersistentObjectsEventHandler AppointmentsChanged;
        public event PersistentObjectsEventHandler AppointmentsDeleted;
        public event PersistentObjectCancelEventHandler FilterAppointment;
        internal event EventHandler Changed;

        public Appointment CreateAppointment(AppointmentType type) => Appointments.CreateAppointment(type);

        /// <summary>Appointments that overlap [start, end) and that FilterAppointment does not cancel.</summary>
        public AppointmentBaseCollection GetAppointments(DateTime start, DateTime end) =>
            new AppointmentBaseCollection(Appointments.Loaded
                .Where(a => a.Start < end && (a.End > start || (a.End <= a.Start && a.Start >= start)))
                .Where(a => !IsFiltered(a))
                .OrderBy(a => a.Start));

        internal bool IsFiltered(Appointment apt)
        {
            if (FilterAppointment == null) return false;
            var e = new PersistentObjectCancelEventArgs(apt);
            FilterAppointment(this, e);
            return e.Cancel;
        }

        /// <summary>kind: 0 inserted, 1 changed, 2 deleted.</summary>
        internal void OnAppointments(int kind, Appointment apt)
        {
            var handler = kind == 0 ? AppointmentsInserted : kind == 1 ? AppointmentsChanged : AppointmentsDeleted;
            handler?.Invoke(this, new PersistentObjectsEventArgs(new AppointmentBaseCollection { apt }));
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// BeginInit and EndInit do nothing here, so changes made between them are applied and
        /// announced at once, unlike DevExpress, which holds the storage's updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SchedulerStorage : SchedulerDataStorage
    {
        public SchedulerStorage() { }
        public SchedulerStorage(IContainer container) : base(container) { }
    }
}
