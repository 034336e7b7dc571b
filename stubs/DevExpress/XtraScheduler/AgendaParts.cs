// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// What the agenda grid and the preliminary appointment layout use: the agenda's grid view and rows, the
// control's click forwarding, accessibility and selection, message helpers and the custom layout event.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Internal;

namespace DevExpress.Accessibility
{
    /// <summary>An accessible element of a control.</summary>
    public class BaseAccessible
    {
        public AccessibleStates AdditionalState { get; set; }
    }
}

namespace DevExpress.Utils.Drawing.Helpers
{
    public static class NativeUtils
    {
        public static int SignedLOWORD(IntPtr n) => unchecked((short)((long)n & 0xFFFF));
        public static int SignedHIWORD(IntPtr n) => unchecked((short)(((long)n >> 16) & 0xFFFF));
        public static IntPtr MakeLParam(Point pt) => (IntPtr)unchecked((pt.Y << 16) | (pt.X & 0xFFFF));
        /// <summary>Delivers the message to the control's window procedure.</summary>
        public static void SendMessage(Control target, Message m)
        {
            if (target == null || !target.IsHandleCreated) return;
            m.HWnd = target.Handle;
            SendMessage(m.HWnd, m.Msg, m.WParam, m.LParam);
        }
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}

namespace DevExpress.XtraScheduler.Accessibility
{
    /// <summary>The control's accessible tree; the stand-in builds none, so no appointment is found.</summary>
    public class SchedulerControlAccessible
    {
        public DevExpress.Accessibility.BaseAccessible FindByAppointment(Appointment appointment) => null;
    }
}

namespace DevExpress.XtraScheduler.Native
{
    /// <summary>Which appointments are selected; raises SelectionChanged when that changes.</summary>
    public class AppointmentSelectionController
    {
        readonly List<Appointment> selected = new List<Appointment>();
        public event EventHandler SelectionChanged;
        public bool IsAppointmentSelected(Appointment apt) => selected.Contains(apt);
        public void SetSelection(IEnumerable<Appointment> appointments)
        {
            selected.Clear();
            selected.AddRange(appointments);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>An appointment as a row of the agenda.</summary>
    public class AgendaAppointmentViewInfo : AppointmentViewInfo
    {
        public AgendaAppointmentViewInfo(Appointment appointment) : base(appointment) { }
        public bool BackgroundCustomized { get; set; }
        public Color LabelColor { get; set; }
    }
}

namespace DevExpress.XtraScheduler.Internal
{
    /// <summary>The agenda's grid view.</summary>
    public partial class SchedulerGridView : XtraGrid.Views.Grid.GridView
    {
        public SchedulerGridView(SchedulerControl scheduler) { Scheduler = scheduler; }
        public SchedulerControl Scheduler { get; }
        /// <summary>Takes the scheduler's skin settings; the stand-in draws no skins.</summary>
        public void UpdateSkinProperties() { }
    }

    /// <summary>Registers the agenda's grid view with the grid.</summary>
    public class SchedulerGridInfoRegistrator : XtraGrid.Registrator.BaseInfoRegistrator
    {
        public SchedulerGridInfoRegistrator(SchedulerControl scheduler) { Scheduler = scheduler; }
        public SchedulerControl Scheduler { get; }
    }

    public class SchedulerGridDataRowInfo : XtraGrid.Views.Grid.ViewInfo.GridDataRowInfo
    {
        public AgendaAppointmentViewInfo AppointmentViewInfo { get; set; }
    }

    /// <summary>The accessible object of the agenda grid: the grid control's own.</summary>
    public class AgendaGridControlAccessibleObject
    {
        readonly Control owner;
        AccessibleObject accessible;
        public AgendaGridControlAccessibleObject(Control owner) { this.owner = owner; }
        public AccessibleObject Accessible => accessible ?? (accessible = new Control.ControlAccessibleObject(owner));
    }
}

namespace DevExpress.XtraScheduler
{
    public class CustomAppointmentLayoutHelper { }

    public class CustomAppointmentLayoutEventArgs : EventArgs
    {
        public CustomAppointmentLayoutEventArgs(AppointmentDescriptorCollection descriptors, ICustomAppointmentLayoutInfo layoutInfo, CustomAppointmentLayoutHelper helper)
        {
            AppointmentDescriptors = descriptors; LayoutInfo = layoutInfo; Helper = helper;
        }
        public AppointmentDescriptorCollection AppointmentDescriptors { get; }
        public ICustomAppointmentLayoutInfo LayoutInfo { get; }
        public CustomAppointmentLayoutHelper Helper { get; }
        /// <summary>Set when the handler laid the appointments out itself.</summary>
        public bool Handled { get; set; }
    }

    public delegate void CustomAppointmentLayoutEventHandler(object sender, CustomAppointmentLayoutEventArgs e);

    public partial class SchedulerViewBase
    {
        public event CustomAppointmentLayoutEventHandler CustomAppointmentLayout;
        public bool RaiseCustomAppointmentLayout(CustomAppointmentLayoutEventArgs e)
        {
            CustomAppointmentLayout?.Invoke(this, e);
            return e.Handled;
        }
        public LayoutContextBase LayoutContext { get; set; }
    }

    public partial class SchedulerControl
    {
        Accessibility.SchedulerControlAccessible accessible;
        public Utils.ToolTipController ToolTipController { get; set; }
        public bool AccessibleEnabled { get; set; }
        public Accessibility.SchedulerControlAccessible SchedulerControlAccessible => accessible ?? (accessible = new Accessibility.SchedulerControlAccessible());
        public void AccessibleNotifyClients(AccessibleEvents accEvent, DevExpress.Accessibility.BaseAccessible accessible) => AccessibilityNotifyClients(accEvent, -1);
        public void RaiseClick(EventArgs e) => OnClick(e);
        public void RaiseMouseClick(MouseEventArgs e) => OnMouseClick(e);
        public void RaiseDoubleClick(EventArgs e) => OnDoubleClick(e);
        public void RaiseMouseDoubleClick(MouseEventArgs e) => OnMouseDoubleClick(e);
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    public partial class SchedulerViewCellContainer
    {
        /// <summary>The container's interval with its resource.</summary>
        public IEnumerable<IntervalResource> IntervalResources { get { yield return new IntervalResource(Interval, Resource); } }
    }

    public partial class PreliminaryLayoutResult
    {
        public bool Calculated { get; set; }
    }

    public partial class SchedulerViewInfoBase
    {
        /// <summary>Drops the first layout pass so that it is computed again.</summary>
        public void InvalidatePreliminaryLayout()
        {
            PreliminaryLayoutResult.AppointmentDescriptors.Clear();
            PreliminaryLayoutResult.Calculated = false;
        }
        /// <summary>Lays out the navigation buttons after the first pass; the stand-in shows none.</summary>
        public void CalcPreliminaryNavigationButtons(CancellationToken token) { }
    }

    public partial class DayViewInfo
    {
        /// <summary>The smallest height of a time cell row; the stand-in sets no minimum.</summary>
        public int CalculateMinRowHeight() => 0;
    }

    public partial class TimelineViewInfo
    {
        /// <summary>The size of a cell of the base time scale.</summary>
        public Size BaseScale { get; set; }
    }
}

namespace DevExpress.XtraScheduler.Internal
{
    public abstract partial class LayoutContextBase
    {
        /// <summary>The storage's appointments of the interval and resource (a null or id-less resource takes all).</summary>
        public AppointmentBaseCollection GetAppointmentsWithEdited(TimeInterval interval, Resource resource, CancellationToken token)
        {
            var storage = View.Control?.DataStorage;
            var result = new AppointmentBaseCollection();
            if (storage == null) return result;
            foreach (var apt in storage.GetAppointments(interval.Start, interval.End))
                if (resource?.Id == null || Equals(resource.Id, apt.ResourceId)) result.Add(apt);
            return result;
        }
    }
}

namespace DevExpress.Skins
{
    public enum SkinImageStretch { NoResize, Stretch, Tile }

    /// <summary>The image of a skin element (the stand-in's elements have none).</summary>
    public class SkinImage
    {
        public Image Image { get; set; }
        public SkinImageStretch Stretch { get; set; }
        /// <summary>
        /// The index is ignored here, so every index gives the whole image at the origin, or an
        /// empty rectangle when there is no image; in DevExpress a skin image can hold several
        /// frames, one per element state, and the index picks one of them.
        /// </summary>
        public Rectangle GetImageBounds(int index) => new Rectangle(Point.Empty, Image?.Size ?? Size.Empty);
    }

    public class SkinElement
    {
        public SkinElement(string name) { Name = name; }
        public string Name { get; }
        public SkinImage Image { get; } = new SkinImage();
        public SkinColor Color { get; } = new SkinColor();
        public SkinPaddingEdges DrawingPadding { get; } = new SkinPaddingEdges();
        public SkinPaddingEdges ContentMargins { get; } = new SkinPaddingEdges();
    }

    public class SkinElementInfo : Utils.Drawing.ObjectInfoArgs
    {
        public SkinElementInfo(SkinElement element, Rectangle bounds) { Element = element; Bounds = bounds; }
        public SkinElement Element { get; }
        /// <summary>Whether the element's border parts are drawn too.</summary>
        public bool BorderPartsAllowed { get; private set; }
        public void AllowBorderParts() => BorderPartsAllowed = true;
        public int ImageIndex { get; set; }
        public bool RightToLeft { get; set; }
        public SkinPaddingEdges GlyphPadding { get; set; }
    }

    /// <summary>Draws a skin element's image into its bounds.</summary>
    public class SkinElementPainter : Utils.Drawing.ObjectPainter
    {
        public static readonly SkinElementPainter Default = new SkinElementPainter();
        public override void DrawObject(Utils.Drawing.GraphicsCache cache, Utils.Drawing.ObjectInfoArgs info)
        {
            var image = (info as SkinElementInfo)?.Element?.Image.Image;
            // The image is stretched over the whole of Bounds. Stretch, DrawingPadding,
            // ContentMargins, ImageIndex and the element's colour are ignored, whereas the
            // DevExpress skin painter draws a single frame and honours the element's stretch mode
            // and margins.
            if (image != null) cache.Graphics.DrawImage(image, info.Bounds);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class ObjectPainter
    {
        public virtual void DrawObject(GraphicsCache cache, ObjectInfoArgs info) { }
        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs info) => painter.DrawObject(cache, info);
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    public partial class ColoredSkinElementCache
    {
        /// <summary>The skin element of that name tinted with the colour; the stand-in's carry no image.</summary>
        public Skins.SkinElement GetAppointmentSkinElement(string name, Color color, LookAndFeel.UserLookAndFeel lookAndFeel) => new Skins.SkinElement(name);
    }

    public partial class SchedulerCoordConverter
    {
        public static SchedulerCoordConverter CreateCoordConverter(bool isRightToLeft) => new SchedulerCoordConverter();
    }
}

namespace DevExpress.XtraScheduler.Drawing.Internal
{
    public static class SchedulerAsyncSkinInfo
    {
        /// <summary>Guards skin element lookups made from layout threads.</summary>
        public static readonly object GlobalLock = new object();
    }
}

namespace DevExpress.XtraScheduler.Native
{
    public static partial class RectUtils
    {
        public static Rectangle UnionNonEmpty(Rectangle a, Rectangle b) => a.IsEmpty ? b : b.IsEmpty ? a : Rectangle.Union(a, b);
    }
}

namespace DevExpress.XtraScheduler.Internal
{
    public partial class SchedulerGridView
    {
        public Padding StatusLinePadding { get; set; }
        public int StatusLineWidth { get; set; }
    }
}

namespace DevExpress.XtraScheduler
{
    public class AgendaViewAppointmentDisplayOptions : AppointmentDisplayOptions
    {
        public bool ShowLabel { get; set; }
    }

    public partial class AgendaView
    {
        public new AgendaViewAppointmentDisplayOptions AppointmentDisplayOptions => (AgendaViewAppointmentDisplayOptions)base.AppointmentDisplayOptions;
        protected override AppointmentDisplayOptions CreateAppointmentDisplayOptions() => new AgendaViewAppointmentDisplayOptions();
    }

    public class CustomDrawObjectEventArgs : EventArgs
    {
        public CustomDrawObjectEventArgs(object objectInfo, Rectangle bounds, Utils.Drawing.DefaultDrawDelegate defaultDraw) { ObjectInfo = objectInfo; Bounds = bounds; DefaultDraw = defaultDraw; }
        public object ObjectInfo { get; }
        public Rectangle Bounds { get; }
        public Utils.Drawing.DefaultDrawDelegate DefaultDraw { get; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);

    public partial class SchedulerControl
    {
        public AgendaView AgendaView { get; } = new AgendaView();
        public bool IsRightToLeft => RightToLeft == RightToLeft.Yes;
        public AppointmentLabel GetLabel(object labelKey) => DataStorage?.Appointments.Labels.GetById(labelKey);
        public event CustomDrawObjectEventHandler CustomDrawAppointment;
        public event CustomDrawObjectEventHandler CustomDrawAppointmentBackground;
        public void RaiseCustomDrawAppointment(CustomDrawObjectEventArgs e) => CustomDrawAppointment?.Invoke(this, e);
        public void RaiseCustomDrawAppointmentBackground(CustomDrawObjectEventArgs e) => CustomDrawAppointmentBackground?.Invoke(this, e);
    }
}
