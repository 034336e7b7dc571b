/*
 * Shows at most one appointment flyout for a scheduler control at a time. ShowFlyout ignores the
 * appointment already recorded, closes any visible panel and builds the content. Two control
 * events let handlers customize the data, then replace or cancel the content. When no handler
 * supplies a control, a default flyout control is bound to a controller. The content goes into a
 * new FlyoutPanel anchored at the appointment's on-screen bounds. The recorded appointment is held
 * only through a weak reference, closing disposes and forgets the panel, and Dispose clears every
 * reference.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler {
	#region FlyoutController
	public class FlyoutController : IDisposable {
		#region Fields
		SchedulerControl owner;
		FlyoutPanel flyoutPanel;
		/// <summary>
		/// A weak reference, so the controller does not keep an appointment alive.
		/// GetActiveAppointment yields null once the appointment has been collected.
		/// </summary>
		WeakReference activeAppointment;
		#endregion

		public FlyoutController(SchedulerControl owner) {
			Guard.ArgumentNotNull(owner, "owner");
			this.owner = owner;
		}

		#region Properties
		internal FlyoutPanel FlyoutPanel { get { return flyoutPanel; } }
		internal SchedulerControl Owner { get { return owner; } }
		internal WeakReference ActiveAppointment { get { return activeAppointment; } }
		internal virtual bool IsFlyoutVisible { get { return FlyoutPanel != null && FlyoutPanel.Visible; } }
		#endregion

		public virtual void ShowFlyout(IAppointmentView aptView) {
			Guard.ArgumentNotNull(aptView, "aptView");
			// The comparison is by reference. CloseAllFlyouts(false) keeps the recorded
			// appointment, so after a plain close, showing the same appointment again does
			// nothing. This lasts until another appointment is shown or CloseAllFlyouts(true)
			// runs.
			Appointment activeApt = GetActiveAppointment();
			if(activeApt == aptView.Appointment)
				return;
			if(IsFlyoutVisible)
				CloseAllFlyouts(false);
			Control aptFlyoutControl = CreateFlyoutControl(aptView);
			// A cancelled showing creates no panel and leaves the recorded appointment unchanged,
			// though any visible flyout was already closed above.
			if(aptFlyoutControl == null)
				return;
			flyoutPanel = new FlyoutPanel();
			InitializeFlyoutPanel(FlyoutPanel);
			FlyoutPanel.Controls.Add(aptFlyoutControl);
			// Binding Size makes the panel follow the content control's size whenever it changes.
			FlyoutPanel.BindProperty("Size", "Size", aptFlyoutControl, DataSourceUpdateMode.OnPropertyChanged, null, null);
			activeAppointment = new WeakReference(aptView.Appointment);
			ShowFlyoutCore(aptFlyoutControl, aptView);
		}
		public virtual void CloseFlyout(IAppointmentView aptView) {
			CloseAllFlyouts(false);
		}
		/// <summary>
		/// Passing true also forgets the recorded appointment, so ShowFlyout will accept it again.
		/// Passing false only closes.
		/// </summary>
		public virtual void CloseAllFlyouts(bool allowRecurrence) {
			if(allowRecurrence)
				ResetActiveAppointment();
			CloseAll();
		}
		/// <summary>
		/// Closes only when a panel is currently visible.
		/// </summary>
		public void EnsureFlyoutsClosed() {
			if (IsFlyoutVisible)
				CloseAllFlyouts(false);
		}
		public void Dispose() {
			Dispose(true);
		}
		internal Appointment GetActiveAppointment() {
			Appointment appointment = null;
			if(activeAppointment != null)
				appointment = activeAppointment.Target as Appointment;
			return appointment;
		}
		/// <summary>
		/// The data is customized first, so AppointmentFlyoutShowing handlers see the final values.
		/// Cancel wins even when a handler also set Control. A null Control falls back to the
		/// default content.
		/// </summary>
		protected internal virtual Control CreateFlyoutControl(IAppointmentView aptView) {
			IAppointmentFlyoutData flyoutData = CreateFlyoutData(aptView, new AppearanceObject(), GetSubjectAppearance(aptView));
			AppointmentFlyoutShowingEventArgs args = new AppointmentFlyoutShowingEventArgs(flyoutData);
			RaiseAppointmentFlyoutShowing(args);
			if(args.Cancel)
				return null;
			return args.Control ?? CreateDefaultFlyoutControl(aptView, flyoutData);
		}
		/// <summary>
		/// The returned object is the customize event args itself, so any handler edits are carried
		/// into the flyout data.
		/// </summary>
		protected internal virtual IAppointmentFlyoutData CreateFlyoutData(IAppointmentView aptView, AppearanceObject appearance, AppearanceObject subjectAppearance) {
			Appointment appointment = aptView.Appointment;
			CustomizeAppointmentFlyoutEventArgs args = new CustomizeAppointmentFlyoutEventArgs();
			args.Fill(appointment, appearance, subjectAppearance);
			RaiseCustomizeAppointmentFlyout(args);
			return args;
		}
		protected internal virtual void RaiseCustomizeAppointmentFlyout(CustomizeAppointmentFlyoutEventArgs flyoutData) {
			Owner.RaiseCustomizeAppointmentFlyout(flyoutData);
		}
		protected internal virtual void RaiseAppointmentFlyoutShowing(AppointmentFlyoutShowingEventArgs e) {
			Owner.RaiseAppointmentFlyoutShowing(e);
		}
		/// <summary>
		/// The beak sits on the left unless the control's RightToLeft is exactly Yes, so Inherit
		/// counts as left to right.
		/// </summary>
		protected internal BeakPanelBeakLocation GetFlyoutPosition() {
			if(Owner.RightToLeft != RightToLeft.Yes)
				return BeakPanelBeakLocation.Left;
			else
				return BeakPanelBeakLocation.Right;
		}
		/// <summary>
		/// The flyout opens at the current mouse position, anchored to the clipped appointment
		/// bounds. Its close-on-mouse-move decision is delegated to a new
		/// AppointmentFlyoutVisibilityController.
		/// </summary>
		protected virtual void ShowFlyoutCore(Control flyoutControl, IAppointmentView aptView) {
			FlyoutPanel.ShowBeakForm(GetAppointmentBounds(aptView), Control.MousePosition, false, Owner, Point.Empty, new AppointmentFlyoutVisibilityController(flyoutControl, flyoutPanel));
		}
		protected virtual void InitializeFlyoutPanel(FlyoutPanel flyout) {
			flyout.RightToLeft = Owner.RightToLeft;
			flyout.OptionsBeakPanel.BeakLocation = GetFlyoutPosition();
			flyout.OptionsBeakPanel.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.Fade;
			flyout.OptionsBeakPanel.CloseOnOuterClick = false;
		}
		/// <summary>
		/// The band drawer, a controller over the flyout data and drawer, the fixed size and the
		/// bindings are all set up before the control is returned.
		/// </summary>
		protected virtual Control CreateDefaultFlyoutControl(IAppointmentView aptView, IAppointmentFlyoutData flyoutData) {
			AppointmentBandDrawerBase aptBandDrawer = AppointmentBandDrawerFactory.Create(owner, aptView);
			AppointmentFlyoutControlController aptFlyoutControlController = new AppointmentFlyoutControlController(flyoutData, aptBandDrawer);
			AppointmentFlyoutControl aptFlyoutControl = CreateDefaultFlyoutControlInstance();
			InitializeAppointmentFlyoutControl(aptFlyoutControl);
			InitializeBindings(aptFlyoutControlController, aptFlyoutControl);
			return aptFlyoutControl;
		}
		protected virtual AppointmentFlyoutControl CreateDefaultFlyoutControlInstance() {
			return new AppointmentFlyoutControl();
		}
		/// <summary>
		/// Does nothing when the panel is null or hidden, so a hidden panel is not disposed here.
		/// Dispose handles that case through DestroyFlyoutPanel.
		/// </summary>
		protected virtual void CloseAll() {
			if(IsFlyoutVisible) {
				FlyoutPanel.HideBeakForm(true);
				DestroyFlyoutPanel();
			}
		}
		/// <summary>
		/// CloseAll hides and destroys a visible panel, and DestroyFlyoutPanel then disposes one
		/// that was hidden. The fields are cleared either way, so further use of the controller
		/// after disposal would fail on the null owner.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				CloseAll();
				DestroyFlyoutPanel();
			}
			owner = null;
			flyoutPanel = null;
			activeAppointment = null;
		}
		void ResetActiveAppointment() {
			activeAppointment = null;
		}
		void InitializeAppointmentFlyoutControl(AppointmentFlyoutControl aptFlyoutControl) {
			// Starting size 252 by 180 pixels. The panel follows any later size change through its
			// Size binding.
			aptFlyoutControl.Size = new Size(252, 180);
			aptFlyoutControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			aptFlyoutControl.SubjectAutoHeight = owner.OptionsFlyout.SubjectAutoHeight;
		}
		/// <summary>
		/// Each call pairs a property of the flyout control with a property of the controller,
		/// updating on property change.
		/// </summary>
		void InitializeBindings(AppointmentFlyoutControlController aptFlyoutControlController, AppointmentFlyoutControl aptFlyoutControl) {
			aptFlyoutControl.BindProperty("StartDateText", "StartDate", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("EndDateText", "EndDate", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("StartTimeText", "StartTime", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("EndTimeText", "EndTime", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("Subject", "Subject", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("AppointmentBandDrawer", "AppointmentBandDrawer", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("LocationText", "LocationText", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("ReminderText", "ReminderText", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("SubjectAppearance", "SubjectAppearance", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("ControlAppearance", "Appearance", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("ShowLocationField", "ShowLocationField", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("ShowReminderField", "ShowReminderField", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("ShowSubjectBand", "ShowSubjectBand", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("ShowStatusBand", "ShowStatusBand", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("ShowStartDateField", "ShowStartDateField", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
			aptFlyoutControl.BindProperty("ShowEndDateField", "ShowEndDateField", aptFlyoutControlController, DataSourceUpdateMode.OnPropertyChanged, null, null);
		}
		/// <summary>
		/// The cast throws InvalidCastException for other view types. Cloning keeps flyout
		/// customizations off the appointment's own display item. Without a text item, a fresh
		/// default appearance is used.
		/// </summary>
		AppearanceObject GetSubjectAppearance(IAppointmentView aptView) {
			AppointmentViewInfo aptViewInfo = (AppointmentViewInfo)aptView;
			if(aptViewInfo.DisplayTextItem == null)
				return new AppearanceObject();
			return (AppearanceObject)aptViewInfo.DisplayTextItem.Appearance.Clone();
		}
		void DestroyFlyoutPanel() {
			if (FlyoutPanel != null)
				FlyoutPanel.Dispose();
			flyoutPanel = null;
		}
		/// <summary>
		/// Clipping to ViewBounds keeps the anchor inside the visible view. Example: bounds
		/// (50,-20,100,60) with ViewBounds (0,0,400,300) give (50,0,100,40). With no overlap,
		/// Intersect returns Rectangle.Empty, so the anchor is the view's origin with zero size.
		/// </summary>
		Rectangle GetAppointmentBounds(IAppointmentView aptView) {
			AppointmentViewInfo aptViewInfo = aptView as AppointmentViewInfo;
			if (aptViewInfo == null)
				throw new InvalidOperationException("appointmentView");
			Rectangle bounds = aptViewInfo.GetVisualBounds();
			return RectangleToScreen(Rectangle.Intersect(bounds, Owner.ViewBounds));
		}
		Rectangle RectangleToScreen(Rectangle rect) {
			// Only the location is mapped through the active view's PointToScreen; the size is
			// kept as it is.
			return new Rectangle(Owner.ActiveView.PointToScreen(rect.Location), rect.Size);
		}
	}
	#endregion
}
