/*
 * Part of the DevExpress stand-in (written from this repo's callers only): DateNavigator is a
 * MonthCalendar that moves its SchedulerControl to the picked date.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public class DateNavigatorCellAppearanceOptions
    {
        public bool UseFont { get; set; }
    }

    public class DateNavigatorCellAppearance
    {
        public FontStyle FontStyleDelta { get; set; }
        public DateNavigatorCellAppearanceOptions Options { get; } = new DateNavigatorCellAppearanceOptions();
    }

    public class DateNavigatorAppearance
    {
        public DateNavigatorCellAppearance DayCellSpecial { get; } = new DateNavigatorCellAppearance();
    }

    /// <summary>Settings of the navigator's time editor; Buttons takes the editor buttons the designer adds.</summary>
    public class DateNavigatorTimeProperties : ISupportInitialize
    {
        public ArrayList Buttons { get; } = new ArrayList();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DateNavigator : MonthCalendar, ISupportInitialize
    {
        private SchedulerControl _scheduler;

        public DateNavigator()
        {
            MaxSelectionCount = 1;
            DateSelected += (s, e) => { if (_scheduler != null && _scheduler.Start.Date != e.Start.Date) _scheduler.Start = e.Start.Date; };
        }

        public DateNavigatorAppearance CalendarAppearance { get; } = new DateNavigatorAppearance();
        public DateNavigatorTimeProperties CalendarTimeProperties { get; } = new DateNavigatorTimeProperties();

        /// <summary>The layout or style controller the designer assigns; the stand-in keeps it only.</summary>
        public object StyleController { get; set; }

        public SchedulerControl SchedulerControl
        {
            get => _scheduler;
            set
            {
                if (_scheduler != null) _scheduler.StartChanged -= SchedulerStartChanged;
                _scheduler = value;
                if (_scheduler != null) _scheduler.StartChanged += SchedulerStartChanged;
            }
        }

        public DateTime DateTime
        {
            get => SelectionStart;
            set { if (value >= MinDate && value <= MaxDate) SetDate(value); }
        }

        /// <summary>
        /// Maps MonthCalendar's Day enum, which counts from Monday = 0, onto DayOfWeek, which
        /// counts from Sunday = 0. For example, Day.Sunday (6) reads as (6 + 1) % 7 = 0, which is
        /// Sunday, and setting DayOfWeek.Sunday (0) stores (0 + 6) % 7 = 6. Day.Default (7) reads
        /// back as Monday.
        /// </summary>
        public new DayOfWeek FirstDayOfWeek
        {
            get => (DayOfWeek)(((int)base.FirstDayOfWeek + 1) % 7);
            set => base.FirstDayOfWeek = (Day)(((int)value + 6) % 7);
        }

        private void SchedulerStartChanged(object sender, EventArgs e)
        {
            var d = _scheduler.Start.Date;
            if (SelectionStart.Date != d && d >= MinDate && d <= MaxDate) SetDate(d);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
