/*
 * Assigns appointment descriptors to stacked positions so that descriptors sharing a position
 * never overlap in time. BusyIntervals maps each position index to the intervals already placed
 * there, appended in order. FindFirstPosition puts a descriptor on the lowest position whose last
 * busy interval ends at or before the descriptor's start, and opens a new position when none fits.
 * Once first positions are set, CalculateLastPosition records the position count, and the
 * stretched subclass also widens descriptors across the free positions below them. Every loop
 * checks the cancellation token and stops early when it is set.
 */
#region Using Directives

using DevExpress.Utils.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

#endregion

namespace DevExpress.XtraScheduler.Internal {
	internal class AppointmentPositionCalculator {
		Dictionary<int, IList<TimeInterval>> busyIntervals;
		CancellationToken token;
		public AppointmentPositionCalculator(int startPosition, CancellationToken token) {
			this.busyIntervals = new Dictionary<int, IList<TimeInterval>>();
			this.token = token;
			// Positions below startPosition are reserved with an interval covering all time, so no
			// descriptor fits on them. The same list instance is shared by all reserved positions.
			IList<TimeInterval> intervalCollection = new List<TimeInterval>();
			intervalCollection.Add(new TimeInterval(DateTime.MinValue, DateTime.MaxValue));
			for (int i = 0; i < startPosition; i++) {
				BusyIntervals.Add(i, intervalCollection);
			}
		}
		protected internal Dictionary<int, IList<TimeInterval>> BusyIntervals { get { return busyIntervals; } }
		protected internal CancellationToken Token {
			get {
				return token;
			}
		}
		public void CalculateFirstPosition(IAppointmentDescriptor appointmentDescriptor, int maxPosition) {
			appointmentDescriptor.FirstPosition = FindFirstPosition(appointmentDescriptor, maxPosition);
		}
		public virtual void CalculateLastPosition(AppointmentDescriptorCollection appointmentDescriptorCollection) {
			CalculateLastPosition(appointmentDescriptorCollection, 0, appointmentDescriptorCollection.Count);
		}
		/// <summary>
		/// For descriptors in [start, end), sets a one-position width and sets PositionCount to the
		/// highest position index rather than the count: with three positions, PositionCount is 2.
		/// </summary>
		public virtual void CalculateLastPosition(AppointmentDescriptorCollection appointmentDescriptorCollection, int start, int end) {
			int lastPositionIndex = BusyIntervals.Count - 1;
			for (int i = start; i < end; i++) {
				if (Token.IsCancellationRequested)
					return;
				IAppointmentDescriptor appointmentDescriptor = appointmentDescriptorCollection[i];
				appointmentDescriptor.LastPosition = appointmentDescriptor.FirstPosition;
				appointmentDescriptor.PositionCount = lastPositionIndex;
			}
		}
		int FindFirstPosition(IAppointmentDescriptor appointmentDescriptor, int maxPosition) {
			TimeInterval interval = appointmentDescriptor.Interval;
			DateTime start = interval.Start;
			DateTime end = interval.End;
			int count = BusyIntervals.Count;
			for (int i = 0; i < count; i++) {
				if (Token.IsCancellationRequested) {
					// On cancellation, returns a position past the existing ones without
					// registering anything.
					return count;
				}
				IList<TimeInterval> intervalCollection = BusyIntervals[i];
				TimeInterval lastInterval = intervalCollection[intervalCollection.Count - 1];
				DateTime lastEnd = lastInterval.End;
				// Only the last busy interval of a position is compared, so a descriptor starting
				// before it can't use an earlier gap on that position. Worked cases against a last
				// interval of 9:00-10:00: 10:30-11:00 is appended; 10:00-11:00 extends the last
				// interval to 11:00; a zero-length 10:00-10:00 is rejected here and the search
				// moves to the next position.
				if (start >= lastEnd) {
					if (!(start == lastEnd && start == end)) {
						if (start > lastEnd) {
							intervalCollection.Add(new TimeInterval(start, end));
						} else {
							lastInterval.End = end;
						}
						return i;
					}
				}
			}
			// If no position fits and the count already exceeds maxPosition, the descriptor gets
			// an index past the existing positions, and no position is added.
			if (count > maxPosition)
				return count;
			IList<TimeInterval> newIntervalCollection = new List<TimeInterval>();
			newIntervalCollection.Add(new TimeInterval(start, end));
			BusyIntervals.Add(count, newIntervalCollection);
			return count;
		}
	}
	/// <summary>
	/// Widens each descriptor from its FirstPosition across the following positions for as long as
	/// they are free over its interval.
	/// </summary>
	internal class StretchedAppointmentPositionCalculator : AppointmentPositionCalculator {
		public StretchedAppointmentPositionCalculator(int startPosition, CancellationToken token)
			: base(startPosition, token) {
		}
		public override void CalculateLastPosition(AppointmentDescriptorCollection appointmentDescriptorCollection) {
			CalculateLastPosition(appointmentDescriptorCollection, 0, appointmentDescriptorCollection.Count);
		}
		/// <summary>
		/// Walks the descriptors in pairs, comparing each one with the next. Returns at once when
		/// start is past the collection.
		/// </summary>
		public override void CalculateLastPosition(AppointmentDescriptorCollection appointmentDescriptorCollection, int start, int end) {
			if (appointmentDescriptorCollection.Count <= start)
				return;
			int lastPositionIndex = BusyIntervals.Count - 1;
			IAppointmentDescriptor appointmentDescriptor = appointmentDescriptorCollection[start];
			for (int i = start + 1; i < end; i++) {
				if (Token.IsCancellationRequested)
					return;
				IAppointmentDescriptor nextAppointmentDescriptor = appointmentDescriptorCollection[i];
				// This must be set before FindLastPosition, which uses it as the highest position
				// to scan.
				appointmentDescriptor.PositionCount = lastPositionIndex;
				appointmentDescriptor.LastPosition = FindLastPosition(appointmentDescriptor, nextAppointmentDescriptor);
				appointmentDescriptor = nextAppointmentDescriptor;
			}
			appointmentDescriptor.PositionCount = lastPositionIndex;
			appointmentDescriptor.LastPosition = FindLastPosition(appointmentDescriptor);
		}
		/// <summary>
		/// When the next descriptor sits exactly one position further down, the current one is not
		/// widened. For example, first positions 2 and 3 give a LastPosition of 2.
		/// </summary>
		int FindLastPosition(IAppointmentDescriptor appointmentDescriptor, IAppointmentDescriptor nextAppointmentDescriptor) {
			int nextFirstPosition = nextAppointmentDescriptor.FirstPosition;
			int firstPosition = appointmentDescriptor.FirstPosition;
			if (nextFirstPosition - firstPosition == 1)
				return firstPosition;
			return FindLastPosition(appointmentDescriptor);
		}
		/// <summary>
		/// Scans the positions after FirstPosition, up to PositionCount, and stops just before the
		/// first one that overlaps the descriptor. For example, with FirstPosition 0, PositionCount
		/// 3 and an overlap at position 2, the result is 1. With no overlap, the result is
		/// PositionCount.
		/// </summary>
		int FindLastPosition(IAppointmentDescriptor appointmentDescriptor) {
			int positionCount = appointmentDescriptor.PositionCount;
			TimeInterval interval = appointmentDescriptor.Interval;
			int firstPosition = appointmentDescriptor.FirstPosition;
			for (int i = firstPosition + 1; i <= positionCount; i++) {
				if(Token.IsCancellationRequested) {
					return i;
				}
				IList<TimeInterval> busyIntervalCollection = BusyIntervals[i];
				if (IntersectsWithBusyIntervals(busyIntervalCollection, interval))
					return i - 1;
			}
			return positionCount;
		}
		/// <summary>
		/// Assumes the busy list is in ascending order. Bounds are exclusive: with busy intervals
		/// 9-10 and 12-13, an interval of 10-11 passes the first check, does not end after 9-10
		/// starts without 9-10 ending after 10, and ends before 12, so the result is false.
		/// </summary>
		bool IntersectsWithBusyIntervals(IList<TimeInterval> busyIntervalCollection, TimeInterval timeInterval) {
			if (timeInterval.Start >= busyIntervalCollection.Last().End)
				return false;
			int count = busyIntervalCollection.Count;
			for (int i = 0; i < count; i++) {
				TimeInterval busyInterval = busyIntervalCollection[i];
				if (timeInterval.End <= busyInterval.Start)
					return false;
				if (timeInterval.Start < busyInterval.End)
					return true;
			}
			return false;
		}
	}
}
