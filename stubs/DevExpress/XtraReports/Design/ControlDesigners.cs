// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public class XRControlDesignerBase : XRComponentDesigner
    {
        public virtual void OnKeyCancel(CancelEventArgs e) { }

        /// <summary>Raised around a change of a band's expanded state.</summary>
        public event EventHandler ExpandedChanging, ExpandedChanged;
        public static void RaiseExpandedChanging(XRControlDesignerBase designer) => designer?.ExpandedChanging?.Invoke(designer, EventArgs.Empty);
        public static void RaiseExpandedChanged(XRControlDesignerBase designer) => designer?.ExpandedChanged?.Invoke(designer, EventArgs.Empty);

        /// <summary>Whether the control is locked against changes in the designer.</summary>
        public bool Locked { get; set; }

        /// <summary>Whether the mouse cursor currently shown is the given one.</summary>
        public static bool CursorEquals(System.Windows.Forms.Cursor cursor) => System.Windows.Forms.Cursor.Current == cursor;

        /// <summary>Whether a control of the type may be dropped into this designer's control.</summary>
        public virtual bool CanAddControl(Type controlType) => (Component as XRControl)?.CanAddControl(controlType, null) ?? false;

        /// <summary>Moves the control's given coordinates to the point, rounded to the grid.</summary>
        public void SetLocation(System.Drawing.PointF point, System.Drawing.SizeF gridSize, RectangleSpecified specified, bool raiseChanged)
        {
            if (!(Component is XRControl c)) return;
            var loc = c.LocationF;
            if ((specified & RectangleSpecified.X) != 0) loc.X = Snap(point.X, gridSize.Width);
            if ((specified & RectangleSpecified.Y) != 0) loc.Y = Snap(point.Y, gridSize.Height);
            Change(c, "LocationF", () => c.LocationF = loc, raiseChanged);
        }

        /// <summary>Moves the control's right and/or bottom edge to the point, rounded to the grid.</summary>
        public void SetRightBottom(System.Drawing.PointF point, System.Drawing.SizeF gridSize, RectangleSpecified specified, bool raiseChanged)
        {
            if (!(Component is XRControl c)) return;
            var size = c.SizeF;
            if ((specified & RectangleSpecified.Width) != 0) size.Width = System.Math.Max(0, Snap(point.X, gridSize.Width) - c.LeftF);
            if ((specified & RectangleSpecified.Height) != 0) size.Height = System.Math.Max(0, Snap(point.Y, gridSize.Height) - c.TopF);
            Change(c, "SizeF", () => c.SizeF = size, raiseChanged);
        }

        static float Snap(float value, float grid) => grid > 0 ? (float)System.Math.Round(value / grid) * grid : value;

        void Change(XRControl c, string property, Action set, bool raise)
        {
            var changes = raise ? GetService(typeof(IComponentChangeService)) as IComponentChangeService : null;
            var prop = TypeDescriptor.GetProperties(c)[property];
            changes?.OnComponentChanging(c, prop);
            set();
            changes?.OnComponentChanged(c, prop, null, null);
        }

        /// <summary>Removes the control from its parent and destroys it in the designer host.</summary>
        public virtual void DeleteComponent()
        {
            var host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            if (Component is XRControl c) c.Parent?.Controls.Remove(c);
            host?.DestroyComponent(Component);
        }

        public static void RaiseComponentChanging(IComponentChangeService changeService, object component, string propertyName) =>
            changeService?.OnComponentChanging(component, TypeDescriptor.GetProperties(component)[propertyName]);

        public static void RaiseComponentChanged(IComponentChangeService changeService, object component) =>
            changeService?.OnComponentChanged(component, null, null, null);

        public static void RaiseComponentChanged(IComponentChangeService changeService, object component, string propertyName, object oldValue, object newValue) =>
            changeService?.OnComponentChanged(component, TypeDescriptor.GetProperties(component)[propertyName], oldValue, newValue);

        public static void RaiseComponentChanged(IComponentChangeService changeService, object component, PropertyDescriptor property, object oldValue, object newValue) =>
            changeService?.OnComponentChanged(component, property, oldValue, newValue);

        public static void RaiseCollectionChanging(object component, IComponentChangeService changeService) =>
            changeService?.OnComponentChanging(component, TypeDescriptor.GetProperties(component)["Controls"]);

        public static void RaiseCollectionChanged(object component, IComponentChangeService changeService) =>
            changeService?.OnComponentChanged(component, TypeDescriptor.GetProperties(component)["Controls"], null, null);
    }

    public partial class XRControlDesigner : XRControlDesignerBase
    {
        /// <summary>How the control may be moved and sized: freely, unless it is locked.</summary>
        public virtual System.Windows.Forms.Design.SelectionRules GetSelectionRules() =>
            Locked ? System.Windows.Forms.Design.SelectionRules.Locked | System.Windows.Forms.Design.SelectionRules.Visible
                   : GetSelectionRulesCore() | System.Windows.Forms.Design.SelectionRules.Visible;

        /// <summary>Whether the control can be turned by an angle; the stand-in's controls cannot.</summary>
        public static bool IsControlRotatable(XRControl control, IDesignerHost host) => false;

        /// <summary>The text the designer's status bar shows for the control: its name.</summary>
        public virtual string GetStatus() => Component?.Site?.Name ?? string.Empty;

        /// <summary>Puts the control into the parent at the screen rectangle, turned into the parent's coordinates.</summary>
        public void MoveControl(XRControl parent, System.Drawing.RectangleF screenRect)
        {
            if (!(Component is XRControl control) || parent == null) return;
            if (control.Parent != parent) parent.Controls.Add(control);
            var bandViewSvc = GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;
            if (bandViewSvc != null) control.BoundsF = bandViewSvc.ScreenToControl(screenRect, parent);
        }
    }

    public static class XRComponentDesignerBase
    {
        /// <summary>Lets listeners filter a component's properties in the designer; the stand-in has none.</summary>
        public static void RaiseFilterComponentProperties(IComponent component, System.Collections.IDictionary properties) { }
    }

    /// <summary>The designer's adorners (snap lines drawn while a control moves); the stand-in draws none.</summary>
    public class AdornerService
    {
        public void DrawSnapLines(XRControl control, System.Drawing.RectangleF bounds, Band band, XtraReport report, XRControl[] selected) { }
        public void ResetSnapping() { }
    }

    public class XRComponentDesigner : ComponentDesigner
    {
        /// <summary>Adds the component's smart-tag action lists; the base adds none.</summary>
        protected virtual void RegisterActionLists(DesignerActionListCollection list) { }

        /// <summary>The name under which a style-backed property is changed; the stand-in keeps styles in the property itself.</summary>
        public static string GetStylePropertyName(string propertyName) => propertyName;

        public IDesignerHost DesignerHost => GetService(typeof(IDesignerHost)) as IDesignerHost;
        public T GetService<T>() where T : class => GetService(typeof(T)) as T;
        public XRControl XRControl => Component as XRControl;

        /// <summary>Announce a change of the component's Controls collection.</summary>
        public void OnCollectionChanging(object component) =>
            XRControlDesignerBase.RaiseCollectionChanging(component, GetService(typeof(IComponentChangeService)) as IComponentChangeService);
        public void OnCollectionChanged(object component) =>
            XRControlDesignerBase.RaiseCollectionChanged(component, GetService(typeof(IComponentChangeService)) as IComponentChangeService);
        /// <summary>The component's name with its parents' names before it, separated by dots.</summary>
        protected static string GetComponentPath(IComponent component)
        {
            string path = component?.Site?.Name ?? string.Empty;
            for (var parent = (component as XRControl)?.Parent; parent != null; parent = parent.Parent)
                path = (parent.Site?.Name ?? parent.Name) + "." + path;
            return path;
        }
    }

    public class XRCrossBandControlDesigner : XRControlDesigner { }

    public class XRShapeDesigner : XRControlDesigner
    {
        /// <summary>The shape the control draws.</summary>
        public DevExpress.XtraPrinting.Shape.Native.RotatedShape RotatedShape
        {
            get => (Component as XRShape)?.Shape;
            set { if (Component is XRShape shape) shape.Shape = value; }
        }
    }

    public partial class XRTextControlBaseDesigner : XRControlDesigner
    {
        /// <summary>Ends in-place text editing; the stand-in designer starts none.</summary>
        public virtual void CommitInplaceEditor() { }

        /// <summary>Whether the control's text is being edited in place; the stand-in designer never does.</summary>
        public bool IsInplaceEditingMode => false;
    }

    public partial class XRTextControlDesigner : XRTextControlBaseDesigner
    {
        /// <summary>Starts in-place text editing; the stand-in designer has no in-place editor.</summary>
        public virtual void OnEditText(object sender, EventArgs e) { }
    }

    public class XRLabelDesigner : XRTextControlDesigner { }

    /// <summary>Smart-tag items of a control's formatting rules; the stand-in offers none.</summary>
    public class XRFormattingControlDesignerActionList : XRComponentDesignerActionList
    {
        public XRFormattingControlDesignerActionList(XRComponentDesigner designer) : base(designer) { }
    }

    /// <summary>The smart-tag list of a band's sort fields; the stand-in lists none.</summary>
    public class SortFieldsBandDesignerActionList : XRComponentDesignerActionList
    {
        public SortFieldsBandDesignerActionList(XRComponentDesigner designer) : base(designer) { }
    }

    /// <summary>Type editor of the BorderSide flags; the stand-in keeps the value as it is.</summary>
    public class BordersEditor : System.Drawing.Design.UITypeEditor { }

    /// <summary>Converts the line styles a cross-band line offers.</summary>
    public class LineStyleTypeConverter : EnumConverter
    {
        public LineStyleTypeConverter() : base(typeof(System.Drawing.Drawing2D.DashStyle)) { }
    }

    public class XRRichTextBaseDesigner : XRControlDesigner
    {
        /// <summary>The in-place editor while the text is edited in place (null: the stand-in designer starts none).</summary>
        public DevExpress.XtraReports.Native.InplaceRichTextEditorBase Editor { get; protected set; }
        public virtual void OnClear(object sender, EventArgs e) { if (Component is XRControl c) c.Text = string.Empty; }
        public virtual void OnLoadFile(object sender, EventArgs e) { }
    }

}
