/*
 * Draws the band at the top of an appointment flyout: a background, a thin status strip and the
 * subject text. The factory builds the default drawer from a scheduler control. The drawer's
 * constructor asks its subclass for one view info and one painter and keeps both. Each DrawBand
 * call first recomputes the view info from the given arguments, then passes it to the painter. The
 * painter raises a custom-draw event with delegates for the default drawing, and draws itself only
 * when no handler marks the event handled.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils.Extensions;
using DevExpress.Utils;

namespace DevExpress.XtraScheduler {
	#region AppointmentBandDrawerFactory
	static class AppointmentBandDrawerFactory {
		/// <summary>
		/// Both arguments are checked before use. The fore-color adjust mode comes from the active
		/// view's display options at creation time and is stored in the drawer's readonly field.
		/// </summary>
		public static AppointmentBandDrawerBase Create(SchedulerControl owner, IAppointmentView view) {
			Guard.ArgumentNotNull(owner, "owner");
			Guard.ArgumentNotNull(view, "view");
			return new DefaultAppointmentBandDrawer(view, owner.LookAndFeel, owner, owner.ActiveView.AppointmentDisplayOptions.AutoAdjustForeColor);
		}
	}
	#endregion

	#region AppointmentBandDrawerBase (abstract class)
	public abstract class AppointmentBandDrawerBase : IAppointmentBandDrawer {
		#region Fields
		readonly AppointmentViewInfo view;
		readonly UserLookAndFeel lookAndFeel;
		readonly ISupportCustomDraw customDrawProvider;
		readonly AppointmentBandDrawerViewInfoBase viewInfo;
		readonly AppointmentBandDrawerPainterBase painter;
		readonly AdjustColorMode adjustForeColorMode;
		#endregion
		/// <summary>
		/// The cast throws InvalidCastException for any IAppointmentView that is not an
		/// AppointmentViewInfo. All fields are assigned before CreateViewInfo and CreatePainter
		/// run, because the default override reads View, LookAndFeel and AdjustForeColorMode. These
		/// virtual calls run before a subclass constructor body, so overrides must not rely on the
		/// subclass's own fields.
		/// </summary>
		public AppointmentBandDrawerBase(IAppointmentView view, UserLookAndFeel lookAndFeel, ISupportCustomDraw customDrawProvider, AdjustColorMode adjustForeColorMode) {
			this.view = (AppointmentViewInfo)view;
			this.lookAndFeel = lookAndFeel;
			this.customDrawProvider = customDrawProvider;
			this.adjustForeColorMode = adjustForeColorMode;
			this.viewInfo = CreateViewInfo();
			this.painter = CreatePainter();
		}
		/// <summary>
		/// The order matters: the painter reads DrawArgs, Bounds and StatusBandRect, which exist
		/// only after CalcViewInfo. The same view info object is reused and overwritten by every
		/// draw.
		/// </summary>
		public void DrawBand(GraphicsCache cache, AppointmentBandDrawArgs drawArgs) {
			ViewInfo.CalcViewInfo(cache, drawArgs);
			Painter.Draw(cache, ViewInfo);
		}
		protected AppointmentBandDrawerViewInfoBase ViewInfo { get { return viewInfo; } }
		protected AppointmentBandDrawerPainterBase Painter { get { return painter; } }
		protected AdjustColorMode AdjustForeColorMode { get { return adjustForeColorMode; } }
		#region IAppointmentBandDrawer Members
		public AppointmentViewInfo View { get { return view; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public DevExpress.XtraScheduler.Drawing.ISupportCustomDraw CustomDrawProvider { get { return customDrawProvider; } }
		#endregion
		protected abstract AppointmentBandDrawerViewInfoBase CreateViewInfo();
		protected abstract AppointmentBandDrawerPainterBase CreatePainter();
	}
	#endregion

	#region AppointmentBandDrawerViewInfoBase (abstract class)
	/// <summary>
	/// Holds per-draw geometry and flags; Bounds and Cache come from the ObjectInfoArgs base.
	/// </summary>
	public abstract class AppointmentBandDrawerViewInfoBase : ObjectInfoArgs {
		#region Fields
		Rectangle statusBandRect;
		readonly AppointmentViewInfo view;
		readonly UserLookAndFeel lookAndFeel;
		AppointmentBandDrawArgs drawArgs;
		readonly AppointmentBandDrawerBase owner;
		readonly Brush statusBrush;
		readonly AdjustColorMode adjustForeColorMode;
		#endregion
		public AppointmentBandDrawerViewInfoBase(AppointmentBandDrawerBase owner, AppointmentViewInfo view, UserLookAndFeel lookAndFeel, AdjustColorMode adjustForeColorMode) {
			this.owner = owner;
			this.view = view;
			this.lookAndFeel = lookAndFeel;
			this.adjustForeColorMode = adjustForeColorMode;
			// The brush is taken once from the appointment's status at construction. When it is
			// null, CanDrawStatusBand stays false for every draw.
			this.statusBrush = AppointmentStatusExtension.GetBrush(view.Status);
		}
		#region Properties
		public AppointmentBandDrawerBase Owner { get { return owner; } }
		/// <summary>
		/// DrawArgs is null until the first CalcViewInfo, so this property and CanDrawSubject throw
		/// if read earlier.
		/// </summary>
		public bool CanDrawStatusBand { get { return DrawArgs.AllowDrawStatus && StatusBrush != null; } }
		public bool CanDrawSubject { get { return DrawArgs.AllowDrawSubject; } }
		public DevExpress.XtraScheduler.Drawing.ISupportCustomDraw CustomDrawProvider { get { return Owner.CustomDrawProvider; } }
		public AppointmentBandDrawArgs DrawArgs { get { return drawArgs; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public Rectangle StatusBandRect { get { return statusBandRect; } }
		public Brush StatusBrush { get { return statusBrush; } }
		public AppointmentViewInfo View { get { return view; } }
		/// <summary>
		/// DrawCore uses this, together with a non-empty background color, to decide whether the
		/// subject fore color may be changed.
		/// </summary>
		public virtual bool CanAdjustForeColor { get { return (bool)adjustForeColorMode; } }
		protected AdjustColorMode AdjustForeColorMode { get { return adjustForeColorMode; } }
		/// <summary>
		/// Width of the status strip in pixels.
		/// </summary>
		protected virtual int StatusBandWidth { get { return 4; } }
		#endregion
		public virtual void CalcViewInfo(GraphicsCache cache, AppointmentBandDrawArgs drawArgs) {
			this.drawArgs = drawArgs;
			Bounds = drawArgs.Bounds;
			statusBandRect = CalcStatusBandRect();
		}
		/// <summary>
		/// Example: Bounds (10,20,100,30) shrunk by one pixel per side gives (11,21,98,28). Left to
		/// right, the strip is (11,21,4,28). With RightToLeft, the 4-pixel strip is taken from the
		/// right edge instead.
		/// </summary>
		protected virtual Rectangle CalcStatusBandRect() {
			Rectangle result = Bounds.WithInflate(-1, -1);
			if (DrawArgs.RightToLeft)
				return result.TakeRightBoundRect(StatusBandWidth);
			else
				return result.WithWidth(StatusBandWidth);
		}
	}
	#endregion

	#region AppointmentBandDrawerPainterBase (abstract class)
	public abstract class AppointmentBandDrawerPainterBase {
		/// <summary>
		/// The delegates capture cache and viewInfo, so a handler can run the full default drawing,
		/// only the status strip, or only the background. If the handler reports Handled, nothing
		/// more is drawn here.
		/// </summary>
		public void Draw(GraphicsCache cache, AppointmentBandDrawerViewInfoBase viewInfo) {
			DefaultDrawDelegate drawDelegate = delegate {
				DrawCore(cache, viewInfo);
			};
			DefaultDrawDelegate drawStatusDelegate = delegate {
				DrawStatus(cache, viewInfo);
			};
			DefaultDrawDelegate drawBackgroundDelegate = delegate {
				DrawBackground(cache, viewInfo);
			};
			if (RaiseCustomDrawAppointmentFlyoutSubject(cache, viewInfo, drawDelegate, drawStatusDelegate, drawBackgroundDelegate))
				return;
			drawDelegate();
		}
		public AppointmentBandDrawerPainterBase() {
		}
		#region protected API
		protected internal virtual bool RaiseCustomDrawAppointmentFlyoutSubject(GraphicsCache cache, AppointmentBandDrawerViewInfoBase viewInfo, DefaultDrawDelegate drawDelegate, DefaultDrawDelegate drawStatusDelegate, DefaultDrawDelegate drawBackgroundDelegate) {
			// The cache is attached only while handlers run. The finally block clears it even when
			// a handler throws.
			viewInfo.Cache = cache;
			try {
				CustomDrawAppointmentFlyoutSubjectEventArgs args = new CustomDrawAppointmentFlyoutSubjectEventArgs(viewInfo, viewInfo.View.Appointment, viewInfo.Bounds, viewInfo.StatusBandRect,
				  drawDelegate, drawStatusDelegate, drawBackgroundDelegate);
				viewInfo.CustomDrawProvider.RaiseCustomDrawAppointmentFlyoutSubject(args);
				return args.Handled;
			}
			finally {
				viewInfo.Cache = null;
			}
		}
		protected abstract Color DrawBackground(GraphicsCache cache, AppointmentBandDrawerViewInfoBase viewInfo);
		#endregion
		/// <summary>
		/// The background is painted first so the status strip and subject land on top. Its
		/// returned color drives the contrast check below.
		/// </summary>
		protected virtual void DrawCore(GraphicsCache cache, AppointmentBandDrawerViewInfoBase viewInfo) {
			Color backgroundColor = DrawBackground(cache, viewInfo);
			if (viewInfo.CanDrawStatusBand)
				DrawStatus(cache, viewInfo);
			if (viewInfo.CanDrawSubject) {
				// Color.Empty means no known background color, so the text color is left alone.
				// The new color is written into the SubjectAppearance object itself, so it stays
				// there after this draw.
				if (backgroundColor != Color.Empty && viewInfo.CanAdjustForeColor)
					viewInfo.DrawArgs.SubjectAppearance.ForeColor = AdjustForeColor(backgroundColor, viewInfo.DrawArgs.SubjectAppearance.ForeColor);
				DrawSubject(cache, viewInfo);
			}
		}
		protected virtual void DrawStatus(GraphicsCache cache, AppointmentBandDrawerViewInfoBase viewInfo) {
			cache.FillRectangle(viewInfo.StatusBrush, viewInfo.StatusBandRect);
		}
		protected virtual void DrawSubject(GraphicsCache cache, AppointmentBandDrawerViewInfoBase viewInfo) {
			viewInfo.DrawArgs.SubjectAppearance.DrawString(cache, viewInfo.DrawArgs.Subject, viewInfo.DrawArgs.SubjectBounds);
		}
		/// <summary>
		/// Both colors are reduced to grayscale, and 127 splits light from dark. The foreground is
		/// inverted only when both fall on the same side. Example: background 255 with text 200 are
		/// both at least 127, so the text is inverted. Background 255 with text 0 keeps the text as
		/// it is.
		/// </summary>
		Color AdjustForeColor(Color backgroundColor, Color foregroundColor) {
			int backgroundGrayScale = backgroundColor.ToGrayscale();
			int foregroundGrayScale = foregroundColor.ToGrayscale();
			if (((backgroundGrayScale >= 127) && (foregroundGrayScale >= 127)) || ((backgroundGrayScale < 127) && (foregroundGrayScale < 127)))
				return foregroundColor.Invert();
			return foregroundColor;
		}
	}
	#endregion

	#region DefaultAppointmentBandDrawer
	/// <summary>
	/// Pairs DefaultAppointmentBandDrawerViewInfo with DefaultAppointmentBandDrawerPainter through
	/// the base class's factory methods.
	/// </summary>
	public class DefaultAppointmentBandDrawer : AppointmentBandDrawerBase {
		public DefaultAppointmentBandDrawer(IAppointmentView view, UserLookAndFeel lookAndFeel, ISupportCustomDraw customDrawProvider, AdjustColorMode adjustForeColorMode)
			: base(view, lookAndFeel, customDrawProvider, adjustForeColorMode) {
		}
		protected override AppointmentBandDrawerViewInfoBase CreateViewInfo() {
			return new DefaultAppointmentBandDrawerViewInfo(this, View, LookAndFeel, AdjustForeColorMode);
		}
		protected override AppointmentBandDrawerPainterBase CreatePainter() {
			return new DefaultAppointmentBandDrawerPainter();
		}
	}
	#endregion
}
