/*
 * Turns appointments into layout descriptors and assigns their positions.
 * CreateAppointmentDescriptors converts each appointment to client time, maps it onto cell indexes
 * and fractional in-cell offsets, and widens short ones to the minimum size. The CalculateLayout
 * methods then feed the descriptors through one or more position calculators. Each calculator gets
 * CalculateFirstPosition for every descriptor and a final CalculateLastPosition for its set. Every
 * loop checks the layout info's cancellation token and stops early.
 */
namespace DevExpress.XtraScheduler.Internal {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using DevExpress.Utils;
	using DevExpress.XtraScheduler.Native;
	class AppointmentDescriptorCalculator {
		public AppointmentDescriptorCalculator(ICustomAppointmentLayoutInfo appointmentLayoutInfo) {
			this.AppointmentLayoutInfo = appointmentLayoutInfo as CustomAppointmentLayoutInfo;
		}
		/// <summary>
		/// Supplies the interval, resource, time zone helper, cell geometry, size settings and
		/// cancellation token that every method reads.
		/// </summary>
		CustomAppointmentLayoutInfo AppointmentLayoutInfo { get; set; }
		/// <summary>
		/// Appointments starting before minAppointmentStart are skipped; this check uses the
		/// appointment's own Start, before conversion to client time. On cancellation an empty
		/// collection is returned, not the partial result.
		/// </summary>
		public AppointmentDescriptorCollection CreateAppointmentDescriptors(AppointmentBaseCollection appointments, DateTime minAppointmentStart) {
			AppointmentDescriptorCollection result = new AppointmentDescriptorCollection(AppointmentLayoutInfo.Interval, AppointmentLayoutInfo.Resource);
			foreach (Appointment apt in appointments) {
				if (AppointmentLayoutInfo.Token.IsCancellationRequested)
					return new AppointmentDescriptorCollection(AppointmentLayoutInfo.Interval, AppointmentLayoutInfo.Resource);
				if (apt.Start < minAppointmentStart)
					continue;
				IAppointmentDescriptor descriptor = CreateAppointmentDescriptor(apt);
				result.Add(descriptor);
			}
			return result;
		}
		/// <summary>
		/// Splits the sequence into runs of consecutive overlapping descriptors and lays each run
		/// out with a fresh calculator. prevStart holds the latest end seen so far. For example,
		/// with A 9:00–10:00, B 9:30–11:00 and C 11:00–11:30, B joins A's run because 9:30 is not
		/// after 10:00, and C starts a new run. A zero-length item at 11:00 would instead stay in
		/// the run.
		/// </summary>
		public void CalculateLayoutGroupedByTime(AppointmentDescriptorCollection appointmentDescriptorCollection, bool stretchedAppointment) {
			AppointmentPositionCalculator calc = CreateAppointmentPositionCalculator(0, stretchedAppointment);
			DateTime prevStart = DateTime.MinValue;
			AppointmentDescriptorCollection lastCalculated = new AppointmentDescriptorCollection();
			int count = appointmentDescriptorCollection.Count;
			for (int i = 0; i < count; i++) {
				if (AppointmentLayoutInfo.Token.IsCancellationRequested)
					return;
				IAppointmentDescriptor descriptor = appointmentDescriptorCollection[i];
				TimeInterval interval = descriptor.Interval;
				if (prevStart < interval.Start || ((prevStart == interval.Start) && (interval.Start != interval.End))) {
					// Skipped for the first descriptor, so an empty run is never closed.
					if (prevStart != DateTime.MinValue) {
						calc.CalculateLastPosition(lastCalculated);
						calc = CreateAppointmentPositionCalculator(0, stretchedAppointment);
						lastCalculated = new AppointmentDescriptorCollection();
					}
				}
				calc.CalculateFirstPosition(descriptor, Int32.MaxValue);
				lastCalculated.Add(descriptor);
				prevStart = DateTimeHelper.Max(interval.End, prevStart);
			}
			if (AppointmentLayoutInfo.Token.IsCancellationRequested)
				return;
			// Closes the final run; with an empty input this runs on an empty collection.
			calc.CalculateLastPosition(lastCalculated);
		}
		/// <summary>
		/// Uses one calculator for the whole collection: first positions one by one, then a single
		/// CalculateLastPosition over everything.
		/// </summary>
		public void CalculateLayout(AppointmentDescriptorCollection appointmentDescriptorCollection, bool stretchedAppointment) {
			AppointmentPositionCalculator calc = CreateAppointmentPositionCalculator(0, stretchedAppointment);
			foreach (IAppointmentDescriptor descriptor in appointmentDescriptorCollection) {
				if (AppointmentLayoutInfo.Token.IsCancellationRequested)
					return;
				calc.CalculateFirstPosition(descriptor, int.MaxValue);
			}
			if (AppointmentLayoutInfo.Token.IsCancellationRequested)
				return;
			calc.CalculateLastPosition(appointmentDescriptorCollection);
		}
		/// <summary>
		/// Each group's calculator starts where the previous one's BusyIntervals count ended, so
		/// the groups stack their positions. The group sequence is enumerated twice, so it must
		/// yield the same groups each time.
		/// </summary>
		public void CalculateLayout(IEnumerable<AppointmentDescriptorCollection> appointmentDescriptorGroups, bool stretchedAppointment) {
			int startPosition = 0;
			foreach (AppointmentDescriptorCollection group in appointmentDescriptorGroups) {
				AppointmentPositionCalculator calc = CreateAppointmentPositionCalculator(startPosition, stretchedAppointment);
				foreach (IAppointmentDescriptor descriptor in group) {
					if (AppointmentLayoutInfo.Token.IsCancellationRequested)
						return;
					calc.CalculateFirstPosition(descriptor, int.MaxValue);
				}
				if (AppointmentLayoutInfo.Token.IsCancellationRequested)
					return;
				calc.CalculateLastPosition(group);
				startPosition = calc.BusyIntervals.Count;
			}
			foreach (AppointmentDescriptorCollection group in appointmentDescriptorGroups) {
				foreach (IAppointmentDescriptor descriptor2 in group) {
					if (AppointmentLayoutInfo.Token.IsCancellationRequested)
						return;
					// Every descriptor gets the same PositionCount, one less than the final
					// busy-interval count. For example, a final count of 3 gives 2.
					descriptor2.PositionCount = startPosition - 1;
				}
			}
		}
		public IAppointmentDescriptor CreateAppointmentDescriptor(Appointment appointment) {
			IAppointmentDescriptor appointmentDescriptor = new AppointmentDescriptor(appointment, AppointmentLayoutInfo.Resource);
			// The conversion to client time must come before the cell lookups, because cell
			// indexes are computed from the converted interval.
			appointmentDescriptor.Interval = AppointmentLayoutInfo.TimeZoneHelper.ToClientTime(appointmentDescriptor.Interval);
			appointmentDescriptor.StartCellIndex = AppointmentLayoutInfo.GetCellIndexByStart(appointmentDescriptor.Interval);
			appointmentDescriptor.EndCellIndex = AppointmentLayoutInfo.GetCellIndexByEnd(appointmentDescriptor.Interval);
			CalculateAppointmentDescriptorInterval(appointmentDescriptor);
			return appointmentDescriptor;
		}
		/// <summary>
		/// Either snaps the interval to whole cells or keeps it as fractions of its first and last
		/// cells. An interval shorter than AppointmentMinSize/CellMinSize cells is extended.
		/// Example, not snapped: min size 30 and cell size 20 give 1.5 cells. Start offset 0.25 and
		/// end offset 0.5 in cell 4 give 0.25 cells. endCellOffset becomes 1.75, so the end moves
		/// to cell 5 with offset 0.75, and EndCellOffset is stored as 0.25.
		/// </summary>
		void CalculateAppointmentDescriptorInterval(IAppointmentDescriptor appointmentDescriptor) {
			int startIndex = appointmentDescriptor.StartCellIndex;
			int endIndex = appointmentDescriptor.EndCellIndex;
			TimeInterval startCellInterval = AppointmentLayoutInfo.GetCellIntervalByIndex(startIndex);
			TimeInterval endCellInterval = AppointmentLayoutInfo.GetCellIntervalByIndex(endIndex);
			TimeInterval cellInterval = new TimeInterval(startCellInterval.Start, endCellInterval.End);
			CustomAppointmentLayoutInfo info = AppointmentLayoutInfo;
			// The Auto snap check uses the cell indexes from before any minimum-size extension.
			if (info != null && ShouldSnapToCells(appointmentDescriptor, info.AppointmentSnapToCells)) {
				appointmentDescriptor.Interval.Start = cellInterval.Start;
				appointmentDescriptor.Interval.End = cellInterval.End;
				return;
			}
			TimeInterval intersection = appointmentDescriptor.Interval.Intersect(cellInterval);
			double startCellOffset = CalculateOffset(intersection.Start, startCellInterval);
			double endCellOffset = CalculateOffset(intersection.End, endCellInterval); ;
			if (info != null) {
				double appointmentCellIndexCount = (double)info.AppointmentMinSize / (double)info.CellMinSize;
				if (appointmentCellIndexCount > 0) {
					double appointmentCells = (endIndex + endCellOffset) - startIndex - startCellOffset;
					if (appointmentCells < appointmentCellIndexCount) {
						endCellOffset += appointmentCellIndexCount - appointmentCells;
						if (endCellOffset > 1) {
							appointmentDescriptor.EndCellIndex += (int)endCellOffset;
							endCellOffset -= (int)endCellOffset;
							// Past the last cell, the end is clamped to the end of the last cell
							// (offset 1).
							if (appointmentDescriptor.EndCellIndex > AppointmentLayoutInfo.LastCellIndex) {
								appointmentDescriptor.EndCellIndex = AppointmentLayoutInfo.LastCellIndex;
								endCellOffset = 1;
							}
							endCellInterval = AppointmentLayoutInfo.GetCellIntervalByIndex(appointmentDescriptor.EndCellIndex);
						}
						endCellOffset = Math.Min(1, endCellOffset);
						intersection.End = CalculateDateTimeFromOffset(endCellOffset, endCellInterval);
					}
				}
			}
			appointmentDescriptor.Interval.Start = intersection.Start;
			appointmentDescriptor.Interval.End = intersection.End;
			appointmentDescriptor.StartCellOffset = startCellOffset;
			// Stored as the unused fraction of the end cell, measured back from its end, not as
			// the fraction covered.
			appointmentDescriptor.EndCellOffset = 1 - endCellOffset;
		}
		/// <summary>
		/// Snaps when the mode is Always, or when it is Auto and the end index is less than two
		/// cells past the start index.
		/// </summary>
		bool ShouldSnapToCells(IAppointmentDescriptor appointmentDescriptor, AppointmentSnapToCellsMode appointmentSnapToCells) {
			return (appointmentSnapToCells == AppointmentSnapToCellsMode.Always || 
				appointmentSnapToCells == AppointmentSnapToCellsMode.Auto && appointmentDescriptor.EndCellIndex - appointmentDescriptor.StartCellIndex < 2);
		}
		/// <summary>
		/// Offset 0 returns the interval start. Otherwise the offset multiplies the duration in
		/// ticks and the product is truncated to a whole tick.
		/// </summary>
		DateTime CalculateDateTimeFromOffset(double offset, TimeInterval interval) {
			DateTime day = interval.Start;
			if (offset == 0)
				return day;
			long lengthInTicks = interval.Duration.Ticks;
			return day.AddTicks((long)(lengthInTicks * offset));
		}
		/// <summary>
		/// Gives the time's position in the cell as a fraction of the cell's length. For example,
		/// 9:15 in a 9:00–10:00 cell gives 0.25. A zero-length cell gives 0, and times before the
		/// cell clamp to 0; there is no upper clamp.
		/// </summary>
		double CalculateOffset(DateTime start, TimeInterval interval) {
			long cellLengthInTicks = interval.Duration.Ticks;
			if (cellLengthInTicks == 0)
				return 0;
			long ticksOffset = start.Ticks - interval.Start.Ticks;
			double result = (double)ticksOffset / (double)cellLengthInTicks;
			return Math.Max(0, result);
		}
		/// <summary>
		/// Both calculator kinds receive the same start position and the layout's cancellation
		/// token.
		/// </summary>
		AppointmentPositionCalculator CreateAppointmentPositionCalculator(int startPosition, bool stretchedAppointment) {
			return stretchedAppointment ?
				new StretchedAppointmentPositionCalculator(startPosition, AppointmentLayoutInfo.Token):
				new AppointmentPositionCalculator(startPosition, AppointmentLayoutInfo.Token);
		}	   
	}
}
