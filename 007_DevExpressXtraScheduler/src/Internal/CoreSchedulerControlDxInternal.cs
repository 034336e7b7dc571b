/*
 * Supports a scheduler's agenda view, which is shown as a grid.
 * SchedulerToGridSelectionSynchronizer copies the scheduler's appointment selection onto the grid
 * rows whenever that selection changes. AgendaGridControl routes keyboard and mouse window
 * messages and click events on to the owning SchedulerControl, with coordinates converted into the
 * scheduler's client space. AppointmentPreliminaryLayoutCalculator builds one appointment
 * descriptor collection for each cell container that does not have one yet. It runs either inline
 * or on the view's thread manager, and marks the preliminary layout calculated once every
 * container is done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Security;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.Accessibility;
using DevExpress.Utils.About;
using DevExpress.Utils.Controls;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Extensions;
using DevExpress.Utils.VisualEffects;
using DevExpress.Utils.Diagnostics;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.Utils.DragDrop;
using DevExpress.Skins;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Serializing;
using DevExpress.XtraScheduler.Accessibility;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Internal;
namespace DevExpress.XtraScheduler.Internal {
	#region SchedulerToGridSelectionSynchronizer
	/// <summary>
	/// Holds subscriptions to the grid's ViewRegistered event and the controller's SelectionChanged
	/// event, so Dispose must be called to detach them.
	/// </summary>
	public class SchedulerToGridSelectionSynchronizer : IDisposable {
		public SchedulerToGridSelectionSynchronizer(Native.AppointmentSelectionController selectionController, GridControl gridControl) {
			Guard.ArgumentNotNull(selectionController, "selectionController");
			Guard.ArgumentNotNull(gridControl, "gridControl");
			Grid = gridControl;
			SchedulerSelectionController = selectionController;
			Grid.ViewRegistered += OnGridControlViewRegistered;
			SchedulerSelectionController.SelectionChanged += AppointmentSelectionControllerSelectionChanged;
		}
		GridControl Grid { get; set; }
		GridView View { get { return Grid.MainView as GridView; } }
		Native.AppointmentSelectionController SchedulerSelectionController { get; set; }
		/// <summary>
		/// The grid's data source, read as a list of agenda view infos; each row's data index is
		/// its position in this list.
		/// </summary>
		List<AgendaAppointmentViewInfo> AppointmentViewInfos { get { return Grid.DataSource as List<AgendaAppointmentViewInfo>; } }
		#region IDisposable
		/// <summary>
		/// Each reference is null-checked and cleared after unsubscribing, so calling Dispose more
		/// than once does nothing further.
		/// </summary>
		public void Dispose() {
			if (Grid != null) {
				Grid.ViewRegistered -= OnGridControlViewRegistered;
				Grid = null;
			}
			if (SchedulerSelectionController != null) {
				SchedulerSelectionController.SelectionChanged -= AppointmentSelectionControllerSelectionChanged;
				SchedulerSelectionController = null;
			}
		}
		#endregion
		/// <summary>
		/// Rebuilds the grid selection from scratch: the current selection is cleared and each
		/// selected appointment's row is selected again, inside BeginSelection/EndSelection so the
		/// changes are applied as one batch. A view info at list index 2 is selected through
		/// GetRowHandle(2), which maps the data index to the row handle the view uses.
		/// </summary>
		public void SynchronizeWithGrid() {
			GridView view = View;
			List<AgendaAppointmentViewInfo> viewInfos = GetSelectedViewInfos();
			view.BeginSelection();
			view.ClearSelection();
			foreach (AgendaAppointmentViewInfo item in viewInfos) {
				int rowHandle = view.GetRowHandle(AppointmentViewInfos.IndexOf(item));
				view.SelectRow(rowHandle);
			}
			view.EndSelection();
		}
		/// <summary>
		/// Keeps the data source's order and keeps only the entries whose appointment the scheduler
		/// controller reports as selected.
		/// </summary>
		public List<AgendaAppointmentViewInfo> GetSelectedViewInfos() {
			return AppointmentViewInfos
				.Where(item => SchedulerSelectionController.IsAppointmentSelected(item.Appointment))
				.ToList();
		}
		void OnGridControlViewRegistered(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e) {
			GridView gridView = e.View as GridView;
		}
		/// <summary>
		/// Runs on every scheduler selection change, so the grid always follows the scheduler and
		/// not the other way round.
		/// </summary>
		void AppointmentSelectionControllerSelectionChanged(object sender, EventArgs e) {
			this.SynchronizeWithGrid();
		}
	}
	#endregion
	#region AgendaGridControl
	/// <summary>
	/// Grid control hosted inside a SchedulerControl for the agenda view; its input is routed to
	/// the scheduler so the scheduler's own handlers and events see it.
	/// </summary>
	[ToolboxItem(false)]
	public class AgendaGridControl : GridControl {
		/// <summary>
		/// Window message identifiers checked in WndProc to decide which messages are forwarded to
		/// the scheduler and which reach the grid itself.
		/// </summary>
		const int WM_CONTEXTMENU = 0x007B;
		const int WM_KEYDOWN = 0x0100;
		const int WM_KEYUP = 0x0101;
		const int WM_SYSKEYDOWN = 0x0104;
		const int WM_SYSKEYUP = 0x0105;
		const int WM_LBUTTONDOWN = 0x0201;
		const int WM_LBUTTONUP = 0x0202;
		const int WM_LBUTTONDBLCLK = 0x0203;
		const int WM_RBUTTONDOWN = 0x0204;
		const int WM_RBUTTONUP = 0x0205;
		const int WM_RBUTTONDBLCLK = 0x0206;
		const int WM_MBUTTONDOWN = 0x0207;
		const int WM_MBUTTONUP = 0x0208;
		const int WM_MBUTTONDBLCLK = 0x0209;
		const int WM_MOUSEWHEEL = 0x020A;
		const int WM_XBUTTONDOWN = 0x020B;
		const int WM_XBUTTONUP = 0x020C;
		const int WM_XBUTTONDBLCLK = 0x020D;
		const int WM_MOUSELEAVE = 0x02A3;
		SchedulerControl scheduler;
		AgendaGridControlAccessibleObject agendaGridControlAccessible;
		/// <summary>
		/// Field initializers run before the base constructor, so this is already true if the base
		/// constructor calls RegisterAvailableViewsCore. It is cleared there once a registrator has
		/// been added, so the constructor does not add a second one.
		/// </summary>
		bool shouldRegisterInConstructor = true;
		/// <summary>
		/// Shares the scheduler's tooltip controller, so grid tooltips use the scheduler's
		/// settings.
		/// </summary>
		public AgendaGridControl(SchedulerControl scheduler) {
			this.scheduler = scheduler;
			ToolTipController = this.scheduler.ToolTipController;
			if (this.shouldRegisterInConstructor)
				AvailableViews.Add(new SchedulerGridInfoRegistrator(this.scheduler));
		}
		AgendaGridControl() { }
		#region Properties
		public SchedulerControl Scheduler { get { return scheduler; } }
		/// <summary>
		/// Changing the direction refreshes the skin properties of the scheduler grid view.
		/// </summary>
		public override RightToLeft RightToLeft {
			get { return base.RightToLeft; }
			set {
				base.RightToLeft = value;
				UpdateSkinProperties();
			}
		}
		/// <summary>
		/// The accessible wrapper is created on first use and reused after that.
		/// </summary>
		AgendaGridControlAccessibleObject AgendaGridControlAccessible {
			get {
				if (this.agendaGridControlAccessible == null)
					this.agendaGridControlAccessible = CreateAccessibleInstance();
				return this.agendaGridControlAccessible;
			}
		}
		#endregion
		#region Overrides
		#region Core Methods
		protected override DevExpress.XtraGrid.Views.Base.BaseView CreateDefaultView() {
			return new SchedulerGridView(Scheduler);
		}
		#endregion
		#region Event Raising
		/// <summary>
		/// Moves the focused row by one handle: Down on handle 3 gives 4, unless the view reports
		/// the last row (or the first row, for Up). The base handler is not called, so the grid's
		/// own key processing does not run from here.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			SchedulerGridView gridView = this.MainView as SchedulerGridView;
			if (gridView == null)
				return;
			if (e.KeyCode == Keys.Down && !gridView.IsLastRow || e.KeyCode == Keys.Up && !gridView.IsFirstRow)
				gridView.FocusedRowHandle = e.KeyCode == Keys.Up ? gridView.FocusedRowHandle - 1 : gridView.FocusedRowHandle + 1;
		}
		/// <summary>
		/// Only focuses the row under the pointer; the base mouse-down handling is not called.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs ev) {
			FocusRowByPoint(ev.Location);
		}
		protected override void OnMouseUp(MouseEventArgs ev) {
		}
		/// <summary>
		/// Click events are raised on the scheduler instead of the grid.
		/// </summary>
		protected override void OnClick(EventArgs ev) {
			Scheduler.RaiseClick(ev);
		}
		/// <summary>
		/// The mouse coordinates are converted to scheduler client coordinates before the event is
		/// raised on the scheduler.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e) {
			Scheduler.RaiseMouseClick(PatchMouseEventArgs(e));
		}
		protected override void OnDoubleClick(EventArgs ev) {
			Scheduler.RaiseDoubleClick(ev);
		}
		protected override void OnMouseDoubleClick(MouseEventArgs e) {
			Scheduler.RaiseMouseDoubleClick(PatchMouseEventArgs(e));
		}
		/// <summary>
		/// Listed key, button, wheel and mouse-leave messages are sent to the scheduler first. The
		/// message then reaches the grid unless it is a context menu, system key or mouse-leave
		/// message. A context menu message matches neither list, so neither control processes it
		/// here.
		/// </summary>
		protected override void WndProc(ref Message m) {
			if (ShouldProcessMessage(m)) {
				// A copy is forwarded so that rewriting its lParam does not change the coordinates
				// the grid's own WndProc receives.
				Message forwardedMessage = Message.Create(m.HWnd, m.Msg, m.WParam, m.LParam);
				PatchClientAreaMessageLParam(ref forwardedMessage, this, Scheduler);
				NativeUtils.SendMessage(Scheduler, forwardedMessage);
			}
			if (ShouldDispatchMessage(m))
				base.WndProc(ref m);
		}
		#endregion
		#region Registration
		/// <summary>
		/// Adds the scheduler grid registrator when the scheduler is already known. It returns
		/// early while the field is still unset, which is the case during base construction.
		/// </summary>
		protected override void RegisterAvailableViewsCore(InfoCollection collection) {
			base.RegisterAvailableViewsCore(collection);
			if (scheduler == null)
				return;
			collection.Add(new SchedulerGridInfoRegistrator(scheduler));
			shouldRegisterInConstructor = false;
		}
		#endregion
		#region LookAndFeel
		protected override void OnLookAndFeelChanged(object sender, EventArgs e) {
			base.OnLookAndFeelChanged(sender, e);
			UpdateSkinProperties();
		}
		#endregion
		/// <summary>
		/// Painting is skipped while the scheduler's active view has no view info yet.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			if (scheduler.ActiveView.ViewInfo == null)
				return;
			base.OnPaint(e);
		}
		#region AccessibilityMetods
		protected override AccessibleObject CreateAccessibilityInstance() {
			return AgendaGridControlAccessible.Accessible;
		}
		#endregion
		#endregion #Overrides
		/// <summary>
		/// Paints the grid into the caller's Graphics by calling OnPaint directly with the given
		/// bounds.
		/// </summary>
		protected internal void DrawToBitmap(Graphics graphics, Rectangle rectangle) {
			this.OnPaint(new PaintEventArgs(graphics, rectangle));
		}
		/// <summary>
		/// Converts grid client coordinates to scheduler client coordinates through screen space.
		/// For example, with the grid placed at (10, 50) inside the scheduler, a point at (5, 5)
		/// becomes (15, 55).
		/// </summary>
		MouseEventArgs PatchMouseEventArgs(MouseEventArgs e) {
			Point converted = this.Scheduler.PointToClient(this.PointToScreen(new Point(e.X, e.Y)));
			return new MouseEventArgs(e.Button, e.Clicks, converted.X, converted.Y, e.Delta);
		}
		bool ShouldProcessMessage(Message m) {
			switch (m.Msg) {
				case WM_KEYDOWN:
				case WM_KEYUP:
				case WM_SYSKEYDOWN:
				case WM_SYSKEYUP:
				case WM_LBUTTONDOWN:
				case WM_LBUTTONUP:
				case WM_LBUTTONDBLCLK:
				case WM_RBUTTONDOWN:
				case WM_RBUTTONUP:
				case WM_RBUTTONDBLCLK:
				case WM_MBUTTONDOWN:
				case WM_MBUTTONUP:
				case WM_MBUTTONDBLCLK:
				case WM_MOUSEWHEEL:
				case WM_XBUTTONDOWN:
				case WM_XBUTTONUP:
				case WM_XBUTTONDBLCLK:
				case WM_MOUSELEAVE:
					return true;
			}
			return false;
		}
		bool ShouldDispatchMessage(Message m) {
			switch (m.Msg) {
				case WM_CONTEXTMENU:
				case WM_SYSKEYDOWN:
				case WM_SYSKEYUP:
				case WM_MOUSELEAVE:
					return false;
			}
			return true;
		}
		/// <summary>
		/// For mouse button and mouse-leave messages, reads x and y as signed low and high words of
		/// lParam and converts them from source to target client coordinates through screen space.
		/// Key and wheel messages are left unchanged.
		/// </summary>
		void PatchClientAreaMessageLParam(ref Message m, Control source, Control target) {
			switch (m.Msg) {
				case WM_LBUTTONDOWN:
				case WM_LBUTTONUP:
				case WM_LBUTTONDBLCLK:
				case WM_RBUTTONDOWN:
				case WM_RBUTTONUP:
				case WM_RBUTTONDBLCLK:
				case WM_MBUTTONDOWN:
				case WM_MBUTTONUP:
				case WM_MBUTTONDBLCLK:
				case WM_XBUTTONDOWN:
				case WM_XBUTTONUP:
				case WM_XBUTTONDBLCLK:
				case WM_MOUSELEAVE:
					Point point = new Point(NativeUtils.SignedLOWORD(m.LParam), NativeUtils.SignedHIWORD(m.LParam));
					Point loc = target.PointToClient(source.PointToScreen(point));
					m.LParam = NativeUtils.MakeLParam(loc);
					break;
			}
		}
		void UpdateSkinProperties() {
			SchedulerGridView gridView = this.MainView as SchedulerGridView;
			if (gridView != null)
				gridView.UpdateSkinProperties();
		}
		/// <summary>
		/// Focuses the row whose total bounds contain the point. When scheduler accessibility is
		/// enabled, the matching appointment's accessible object is also marked focused and clients
		/// are notified; this step stops quietly if no data row, view info or accessible object is
		/// found.
		/// </summary>
		void FocusRowByPoint(Point point) {
			SchedulerGridView gridView = this.MainView as SchedulerGridView;
			if (gridView == null)
				return;
			GridViewInfo viewInfo = this.MainView.GetViewInfo() as GridViewInfo;
			if (viewInfo == null)
				return;
			GridRowInfo ri = viewInfo.RowsInfo.Find(delegate(GridRowInfo rowInfo) { return rowInfo.TotalBounds.Contains(point); });
			if (ri != null) {
				gridView.FocusedRowHandle = ri.RowHandle;
			}
			if (Scheduler.AccessibleEnabled) {
				SchedulerGridDataRowInfo gridRowInfo = ri as SchedulerGridDataRowInfo;
				if (gridRowInfo == null)
					return;
				AgendaAppointmentViewInfo appointmentViewInfo = gridRowInfo.AppointmentViewInfo;
				if (appointmentViewInfo == null)
					return;
				BaseAccessible accessible = Scheduler.SchedulerControlAccessible.FindByAppointment(appointmentViewInfo.Appointment);
				if (accessible == null)
					return;
				accessible.AdditionalState = AccessibleStates.Focused | AccessibleStates.Focusable | AccessibleStates.Selectable;
				Scheduler.AccessibleNotifyClients(AccessibleEvents.Focus, accessible);
			}
		}
		AgendaGridControlAccessibleObject CreateAccessibleInstance() {
			return new AgendaGridControlAccessibleObject(this);
		}
	}
	#endregion
	#region AppointmentPreliminaryLayoutCalculator
	/// <summary>
	/// Builds the preliminary appointment layout for a view. It produces descriptors for each cell
	/// container and then finishes by computing navigation buttons and setting the Calculated flag.
	/// </summary>
	abstract class AppointmentPreliminaryLayoutCalculator {
		#region Fields
		readonly SchedulerViewInfoBase viewInfo;
		#endregion
		public AppointmentPreliminaryLayoutCalculator(SchedulerViewInfoBase viewInfo) {
			Guard.ArgumentNotNull(viewInfo, "viewInfo");
			this.viewInfo = viewInfo;
		}
		#region Properties
		protected SchedulerViewInfoBase ViewInfo { get { return viewInfo; } }
		internal AppointmentSnapToCellsMode AppointmentsSnapToCells { get { return ViewInfo.AppointmentDisplayOptions.SnapToCellsMode; } }
		/// <summary>
		/// Passed to CalculateLayoutGroupedByTime; subclasses can override it to stretch
		/// appointments.
		/// </summary>
		protected virtual bool StretchAppointments { get { return false; } }
		#endregion
		/// <summary>
		/// Skips containers that have no cells or that already have a descriptor collection with
		/// the same resource and interval, so only missing parts are calculated. Parallel mode is
		/// used for any async mode other than Disabled.
		/// </summary>
		public List<AppointmentDescriptorCollection> CalculatePreliminaryLayout() {
			SchedulerViewCellContainerCollection source = ViewInfo.PreliminaryLayoutResult.CellContainers;
			SchedulerViewCellContainerCollection cellContainers = new SchedulerViewCellContainerCollection();
			foreach (SchedulerViewCellContainer cellContainer in source) {
				if (cellContainer.Cells.Count > 0 && ViewInfo.PreliminaryLayoutResult.AppointmentDescriptors.Find(
						delegate(AppointmentDescriptorCollection par) { return par.Resource == cellContainer.Resource && par.Interval.Equals(cellContainer.Interval); }) == null)
					cellContainers.Add(cellContainer);
			}
			if (ViewInfo.UseAsyncMode != SchedulerAsyncMode.Disabled)
				return CalculatePreliminaryLayoutCoreParallel(cellContainers);
			return CalculatePreliminaryLayoutCoreSequential(cellContainers);
		}
		/// <summary>
		/// Each collection's signal is set as soon as the collection is filled, and the completion
		/// step runs once with no cancellation token.
		/// </summary>
		List<AppointmentDescriptorCollection> CalculatePreliminaryLayoutCoreSequential(SchedulerViewCellContainerCollection cellContainers) {
			List<AppointmentDescriptorCollection> result = new List<AppointmentDescriptorCollection>();
			foreach (SchedulerViewCellContainer cellContainer in cellContainers) {
				AppointmentDescriptorCollection descriptorCollection = CalculateAppointmentDescriptorCollection(cellContainer);
				descriptorCollection.Signal.Set();
				result.Add(descriptorCollection);
			}
			AfterPreliminaryLayoutCalculation(CancellationToken.None);
			return result;
		}
		/// <summary>
		/// Returns the collections at once in container order; they start empty and are filled by
		/// the workers. It returns an empty list when the view info is not an async accessor.
		/// </summary>
		List<AppointmentDescriptorCollection> CalculatePreliminaryLayoutCoreParallel(SchedulerViewCellContainerCollection cellContainers) {
			List<AppointmentDescriptorCollection> result = new List<AppointmentDescriptorCollection>();
			Native.IViewAsyncAccessor throttler = ViewInfo as Native.IViewAsyncAccessor;
			if (throttler == null)
				return result;
			int calculatedPreparedAppointmentsCount = 0;
			int preparedAppointmentsToCalculateCount = cellContainers.Count;
			object lastCalculationLockObject = new object();
			foreach (SchedulerViewCellContainer cellContainer in cellContainers) {
				AppointmentDescriptorCollection descriptorCollection = new AppointmentDescriptorCollection(cellContainer.Interval, cellContainer.Resource);
				result.Add(descriptorCollection);
				throttler.View.ThreadManager.Run(
				new Action<AppointmentDescriptorCollection>(
				iRes => {
					try {
						// Each signal is reset while its collection is being filled and is always
						// set in finally, so code waiting on it is released even after
						// cancellation or an error.
						iRes.Signal.Reset();
						AppointmentDescriptorCollection descriptors = CalculateAppointmentDescriptorCollection(cellContainer);
						iRes.AddRange(descriptors);
						// After cancellation the preliminary layout is invalidated and the counter
						// is not advanced, so the completion step never runs for this pass.
						if (ViewInfo.CancellationToken.IsCancellationRequested) {
							ViewInfo.InvalidatePreliminaryLayout();
							return;
						}
						bool lastCalculation = false;
						// The counter is advanced under the lock, so exactly one worker sees it
						// reach the total: with 3 containers, only the third increment gives 3 ==
						// 3.
						lock (lastCalculationLockObject)
							lastCalculation = ++calculatedPreparedAppointmentsCount == preparedAppointmentsToCalculateCount && !ViewInfo.CancellationToken.IsCancellationRequested;
						if (lastCalculation)
							AfterPreliminaryLayoutCalculation(ViewInfo.CancellationToken.Token);
					}
					catch (Exception e) {
						// Errors are dropped when cancellation was requested; otherwise they are
						// rethrown, wrapped with the same message.
						if (ViewInfo.CancellationToken.IsCancellationRequested) return; throw new Exception(e.Message, e);
					}
					finally { iRes.Signal.Set(); }
				}),
				descriptorCollection);
			}
			// With no containers there is no worker to run the completion step, so the caller runs
			// it.
			if (preparedAppointmentsToCalculateCount == 0 && !ViewInfo.CancellationToken.IsCancellationRequested)
				AfterPreliminaryLayoutCalculation(ViewInfo.CancellationToken.Token);
			// In Sync mode the call blocks until every worker has finished, so the returned
			// collections are complete.
			if (ViewInfo.UseAsyncMode == SchedulerAsyncMode.Sync)
				throttler.View.ThreadManager.WaitForAllThreads();
			return result;
		}
		/// <summary>
		/// Builds descriptors for each interval-resource in turn and passes along the end of the
		/// previous interval (MinValue for the first). For intervals 9–10 and 10–11, the second
		/// call receives 10:00. The combined descriptors are then positioned, and an empty
		/// collection is returned if cancellation was requested meanwhile.
		/// </summary>
		protected AppointmentDescriptorCollection CalculateAppointmentDescriptorCollection(SchedulerViewCellContainer cellContainer) {
			CustomAppointmentLayoutInfo customAppointmentLayoutInfo = CreateCustomAppointmentLayoutInfo(cellContainer);
			AppointmentDescriptorCalculator calculator = CreateAppointmentDescriptorCalculator(customAppointmentLayoutInfo);
			AppointmentDescriptorCollection descriptors = new AppointmentDescriptorCollection(cellContainer.Interval, cellContainer.Resource);
			DateTime previousIntervalResourceEnd = DateTime.MinValue;
			foreach (IntervalResource intervalResource in cellContainer.IntervalResources) {
				AppointmentDescriptorCollection descriptorCollection = calculator.CreateAppointmentDescriptors(
					GetAppointments(intervalResource, CancellationToken.None),
					previousIntervalResourceEnd);
				descriptors.AddRange(descriptorCollection);
				previousIntervalResourceEnd = intervalResource.Interval.End;
			}
			CalculateAppointmentDescriptorPosition(descriptors, customAppointmentLayoutInfo);
			if (ViewInfo.CancellationToken.IsCancellationRequested)
				return new AppointmentDescriptorCollection(cellContainer.Interval, cellContainer.Resource);
			return descriptors;
		}
		/// <summary>
		/// Copies the cancellation token, time zone helper and snap-to-cells mode from the view
		/// info into the layout info.
		/// </summary>
		protected virtual CustomAppointmentLayoutInfo CreateCustomAppointmentLayoutInfo(SchedulerViewCellContainer cellContainer) {
			CustomAppointmentLayoutInfo customAppointmentLayoutInfo = new CustomAppointmentLayoutInfo(cellContainer);
			customAppointmentLayoutInfo.Token = ViewInfo.CancellationToken.Token;
			customAppointmentLayoutInfo.TimeZoneHelper = ViewInfo.TimeZoneHelper;
			customAppointmentLayoutInfo.AppointmentSnapToCells = AppointmentsSnapToCells;
			return customAppointmentLayoutInfo;
		}
		/// <summary>
		/// If a custom layout handler reports that it did the positioning, the default time-grouped
		/// layout is skipped.
		/// </summary>
		void CalculateAppointmentDescriptorPosition(AppointmentDescriptorCollection appointmentDescriptorCollection, ICustomAppointmentLayoutInfo appointmentLayoutInfo) {
			if (RaiseCustomAppointmentLayout(appointmentDescriptorCollection, appointmentLayoutInfo))
				return;
			AppointmentDescriptorCalculator calculator = CreateAppointmentDescriptorCalculator(appointmentLayoutInfo);
			calculator.CalculateLayoutGroupedByTime(appointmentDescriptorCollection, StretchAppointments);
		}
		/// <summary>
		/// The default reports that nothing was handled, so the built-in layout always runs unless
		/// a subclass overrides this.
		/// </summary>
		protected virtual bool RaiseCustomAppointmentLayout(AppointmentDescriptorCollection appointmentDescriptorCollection, ICustomAppointmentLayoutInfo appointmentLayoutInfo) {
			return false;
		}
		/// <summary>
		/// Includes appointments that are being edited, fetched through the view's layout context
		/// for the interval and resource.
		/// </summary>
		internal AppointmentBaseCollection GetAppointments(IntervalResource intervalResource, CancellationToken token) {
			return ViewInfo.View.LayoutContext.GetAppointmentsWithEdited(intervalResource.Interval, intervalResource.Resource, token);
		}
		internal AppointmentDescriptorCalculator CreateAppointmentDescriptorCalculator(ICustomAppointmentLayoutInfo appointmentLayoutInfo) {
			return new AppointmentDescriptorCalculator(appointmentLayoutInfo);
		}
		/// <summary>
		/// Computes preliminary navigation buttons with the given token, then marks the preliminary
		/// layout result as calculated.
		/// </summary>
		void AfterPreliminaryLayoutCalculation(CancellationToken token) {
			if (this.ViewInfo != null) {
				this.ViewInfo.CalcPreliminaryNavigationButtons(token);
				this.ViewInfo.PreliminaryLayoutResult.Calculated = true;
			}
		}
	}
	#endregion
}
