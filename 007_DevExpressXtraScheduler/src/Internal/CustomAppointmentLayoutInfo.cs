/*
 * Presents one cell container as ICustomAppointmentLayoutInfo: its resource, a window of its cells
 * from FirstCellIndex to LastCellIndex, and lookups that map an interval's start or end to a cell
 * index inside that window. The window starts as the whole cell collection; the token, time zone
 * helper and size settings are filled in through internal setters.
 */
using System;
using System.Threading;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler.Internal {
    class CustomAppointmentLayoutInfo : ICustomAppointmentLayoutInfo {
        readonly SchedulerViewCellContainer cellContainer;
        int firstCellIndex;
        int lastCellIndex;
        TimeZoneHelper timeZoneHelper;
        AppointmentSnapToCellsMode appointmentSnapToCells;
        int appointmentMinSize;
        int cellMinSize;
        CancellationToken token;
        public CustomAppointmentLayoutInfo(SchedulerViewCellContainer cellContainer) {
            this.cellContainer = cellContainer;
            firstCellIndex = 0;
            // With no cells this is -1, so Interval below returns Empty.
            lastCellIndex = Cells.Count - 1;
        }
        SchedulerViewCellBaseCollection Cells { get { return cellContainer.Cells; } }
        public TimeInterval Interval {
            // Runs from the start of the first window cell to the end of the last one; it is Empty
            // when there are no cells or either index is negative.
            get { return Cells.Count == 0 || FirstCellIndex < 0 || LastCellIndex < 0 ? TimeInterval.Empty : new TimeInterval(Cells[FirstCellIndex].Interval.Start, Cells[LastCellIndex].Interval.End); }
        }
        public Resource Resource { get { return cellContainer.Resource; } }
        public CancellationToken Token { 
            get { return token; } 
            internal set { token = value; } 
        }
        public TimeZoneHelper TimeZoneHelper { 
            get { return timeZoneHelper; } 
            internal set { timeZoneHelper = value; }
        }
        internal AppointmentSnapToCellsMode AppointmentSnapToCells { 
            get { return appointmentSnapToCells; } 
            set { appointmentSnapToCells = value; }
        }
        internal int AppointmentMinSize { 
            get { return appointmentMinSize; } 
            set { appointmentMinSize = value; }
        }
        internal int CellMinSize {
            get { return cellMinSize; }
            set { cellMinSize = value; }
        }
        internal int FirstCellIndex { 
            get { return firstCellIndex; } 
            set { firstCellIndex = value; }
        }
        internal int LastCellIndex { 
            get { return lastCellIndex; } 
            set { lastCellIndex = value; }
        }
        /// <summary>
        /// Scans from FirstCellIndex for the first cell ending after the interval's start. With
        /// cells 8-9, 9-10 and 10-11, a start of 9:00 or 9:30 gives 1. A start past every cell
        /// gives LastCellIndex, and an empty window (first greater than last) gives FirstCellIndex.
        /// </summary>
        public int GetCellIndexByStart(TimeInterval interval) {
            if (Cells.Count == 0)
                return -1;
            DateTime time = interval.Start;
            int cellIndex = FirstCellIndex;
            for (int i = cellIndex; i <= LastCellIndex; i++) {
                cellIndex = i;
                DateTime cellEnd = Cells[cellIndex].Interval.End;
                if (time < cellEnd)
                    break;
            }
            return cellIndex;
        }
        /// <summary>
        /// Moves forward while a cell starts at or before the interval's end, but stops at a cell
        /// starting exactly at the end unless the interval has zero length. With cells 8-9, 9-10
        /// and 10-11, 9:00-10:00 gives 1, while a zero-length interval at 10:00 gives 2.
        /// </summary>
        public int GetCellIndexByEnd(TimeInterval interval) {
            if (Cells.Count == 0)
                return -1;
            DateTime time = interval.End;
            int cellIndex = FirstCellIndex;
            for (int i = cellIndex + 1; i <= LastCellIndex; i++) {
                DateTime cellStart = Cells[i].Interval.Start;
                if (time < cellStart || (time == cellStart && interval.Duration != TimeSpan.Zero))
                    break;
                cellIndex = i;
            }
            return cellIndex;
        }
        /// <summary>
        /// Only the empty case is checked; the index is used as given.
        /// </summary>
        public TimeInterval GetCellIntervalByIndex(int index) {
            if (Cells.Count == 0)
                return TimeInterval.Empty;
            return Cells[index].Interval;
        }
    }
}
