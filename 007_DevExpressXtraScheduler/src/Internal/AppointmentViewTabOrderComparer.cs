/*
 * Orders appointment views for tab navigation. The order is start date, then multi-day
 * appointments before shorter ones on the same date, then start time, then later end first, then
 * row handle. Last comes the recurrence pattern's row handle, with appointments that have a
 * pattern placed before those without.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraScheduler.Drawing;

#endregion

namespace DevExpress.XtraScheduler.Internal {
	#region AppointmentViewTabOrderComparer
	internal class AppointmentViewTabOrderComparer : IComparer<IAppointmentView> {
		public int Compare(IAppointmentView x, IAppointmentView y) {
			Appointment aptX = x.Appointment;
			Appointment aptY = y.Appointment;
			int result = Comparer.Default.Compare(aptX.Start.Date, aptY.Start.Date);
			if (result != 0)
				return result;
			// The subtraction is reversed (y minus x), so a multi-day x (1) against a single-day y
			// (0) gives -1 and puts x first.
			result = SeveralDaysAppointmentCore(aptY) - SeveralDaysAppointmentCore(aptX);
			if (result != 0)
				return result;
			result = Comparer.Default.Compare(aptX.Start.TimeOfDay, aptY.Start.TimeOfDay);
			if (result != 0)
				return result;
			result = -Comparer.Default.Compare(aptX.End, aptY.End);
			if (result != 0)
				return result;
			// Row handles are compared only when at least one of them is IComparable; otherwise
			// result stays 0 and the tie falls through to the patterns.
			if (((IPersistentObject)aptX).RowHandle is IComparable || ((IPersistentObject)aptY).RowHandle is IComparable)
				result = Comparer.Default.Compare(((IPersistentObject)aptX).RowHandle, ((IPersistentObject)aptY).RowHandle);
			if (result != 0)
				return result;
			aptX = aptX.RecurrencePattern;
			aptY = aptY.RecurrencePattern;
			if (aptX == null)
				return aptY == null ? 0 : 1;
			if (aptY == null)
				return -1;
			return Comparer.Default.Compare(((IPersistentObject)aptX).RowHandle, ((IPersistentObject)aptY).RowHandle);
		}
		protected internal virtual int SeveralDaysAppointmentCore(Appointment apt) {
			if (!apt.LongerThanADay)
				return 0;
			return 1;
		}
	}
	#endregion
}
