// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Designer services and helpers the command executors reach through the designer host: look and feel,
// owner window, property descriptors, undo, zoom, capture painting, names, tab order and adding
// components to the host's container.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.LookAndFeel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    public static class DesignerUIExtensions
    {
        /// <summary>The look and feel the host offers as a service, else the default one.</summary>
        public static UserLookAndFeel GetLookAndFeel(this IServiceProvider provider) =>
            provider?.GetService(typeof(UserLookAndFeel)) as UserLookAndFeel ?? UserLookAndFeel.Default;

        /// <summary>The owner of the host's dialogs (IUIService), when the host has one.</summary>
        public static IWin32Window GetOwnerWindow(this IServiceProvider provider) =>
            (provider?.GetService(typeof(IUIService)) as IUIService)?.GetDialogOwnerWindow();

        /// <summary>Whether the designed components may be changed now: not while the host loads.</summary>
        public static bool CanModify(this IDesignerHost host) => host != null && !host.Loading;
    }

    public static class UndoEngineExtention
    {
        /// <summary>Runs the action with the host's undo engine (if any) switched off.</summary>
        public static void ExecuteWithoutUndo(this IServiceProvider provider, Action action)
        {
            var engine = provider.GetService(typeof(UndoEngine)) as UndoEngine;
            bool enabled = engine != null && engine.Enabled;
            if (engine != null) engine.Enabled = false;
            try { action(); }
            finally { if (engine != null) engine.Enabled = enabled; }
        }
    }

    /// <summary>The designer's zoom factor, one per host.</summary>
    public class ZoomService
    {
        public static ZoomService GetInstance(IServiceProvider provider)
        {
            if (provider.GetService(typeof(ZoomService)) is ZoomService service) return service;
            service = new ZoomService();
            (provider.GetService(typeof(IServiceContainer)) as IServiceContainer)?.AddService(typeof(ZoomService), service);
            return service;
        }

        public float ZoomFactor { get; set; } = 1f;
        /// <summary>The zoom factors offered in the zoom menu, in percent: none in the stand-in.</summary>
        public int[] PredefinedZoomFactorsInPercents { get; } = new int[0];

        /// <summary>Screen pixels per inch the design surface assumes (the usual 96).</summary>
        const float ScreenDpi = 96f;
        public float ToScaledPixels(float value, float dpi) => value * ScreenDpi / dpi * ZoomFactor;
        public float FromScaledPixels(float value, float dpi) => value * dpi / ScreenDpi / ZoomFactor;
        public int FromScaledPixels(int value, float dpi) => (int)System.Math.Round(FromScaledPixels((float)value, dpi));
        public System.Drawing.PointF ToScaledPixels(System.Drawing.PointF p, float dpi) => new System.Drawing.PointF(ToScaledPixels(p.X, dpi), ToScaledPixels(p.Y, dpi));
        public System.Drawing.PointF FromScaledPixels(System.Drawing.PointF p, float dpi) => new System.Drawing.PointF(FromScaledPixels(p.X, dpi), FromScaledPixels(p.Y, dpi));
        public System.Drawing.SizeF ToScaledPixels(System.Drawing.SizeF s, float dpi) => new System.Drawing.SizeF(ToScaledPixels(s.Width, dpi), ToScaledPixels(s.Height, dpi));
        public System.Drawing.RectangleF ToScaledPixels(System.Drawing.RectangleF r, float dpi) => new System.Drawing.RectangleF(ToScaledPixels(r.Location, dpi), ToScaledPixels(r.Size, dpi));
        public System.Drawing.RectangleF FromScaledPixels(System.Drawing.RectangleF r, float dpi) =>
            new System.Drawing.RectangleF(FromScaledPixels(r.Location, dpi), new System.Drawing.SizeF(FromScaledPixels(r.Width, dpi), FromScaledPixels(r.Height, dpi)));
        public float ScaleValueF(float value) => value * ZoomFactor;
        public void ZoomIn() => ZoomFactor *= 2f;
        public void ZoomOut() => ZoomFactor /= 2f;
    }

    /// <summary>The rulers' shadows of dragged controls; the stand-in draws none.</summary>
    public class RulerService
    {
        public void HideShadows() { }
    }

    /// <summary>A mouse capture (drag or frame) running in the designer; the stand-in starts none.</summary>
    public class CapturePaintService
    {
        public static CapturePaintService GetRunningService(IServiceProvider provider) =>
            provider.GetService(typeof(CapturePaintService)) as CapturePaintService;

        System.Action<System.Drawing.RectangleF> onCommit;

        /// <summary>Starts a capture over the control; when it ends without being cancelled, the dragged bounds go to onCommit.</summary>
        public void Start(System.Windows.Forms.Control view, System.Action<System.Drawing.RectangleF> onCommit)
        {
            this.onCommit = onCommit;
            IsRunning = true;
        }

        public virtual void EndServiceInternal(bool cancel)
        {
            var commit = onCommit;
            onCommit = null;
            IsRunning = false;
            if (!cancel) commit?.Invoke(DragBounds);
        }
        public bool IsRunning { get; protected set; }

        /// <summary>Where the mouse capture started (screen coordinates).</summary>
        public System.Drawing.Point StartPos { get; protected set; }
        public System.Drawing.RectangleF DragBounds { get; set; }

        /// <summary>The bounds dragged out by a running capture (empty when none runs).</summary>
        public static System.Drawing.RectangleF GetDragBounds(IServiceProvider provider) =>
            GetRunningService(provider)?.DragBounds ?? System.Drawing.RectangleF.Empty;
    }

    public static class FrameSelectionUIService
    {
        /// <summary>The component that contains the given one; the stand-in knows none besides report controls.</summary>
        public static IComponent GetComponentContainer(IDesignerHost host, IComponent component) => null;
    }

    public static class ComponentsTabOrder
    {
        /// <summary>The control after (or before) this one among its parent's controls.</summary>
        public static XRControl GetNextComponent(XRControl control) => Sibling(control, 1);
        public static XRControl GetPrevComponent(XRControl control) => Sibling(control, -1);

        static XRControl Sibling(XRControl control, int step)
        {
            if (control?.Parent == null) return null;
            var list = control.Parent.Controls;
            int i = list.IndexOf(control) + step;
            return i >= 0 && i < list.Count ? list[i] : null;
        }
    }

    public static class XRNameCreationService
    {
        /// <summary>The type's name followed by the first number no component of the collection uses.</summary>
        public static string CreateNameByType(ComponentCollection components, Type type)
        {
            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (IComponent c in components) if (c.Site?.Name != null) used.Add(c.Site.Name);
            string baseName = type.Name;
            for (int i = 1; ; i++) if (!used.Contains(baseName + i)) return baseName + i;
        }
    }

    public static class DesignToolHelper
    {
        public static void AddToContainer(IDesignerHost host, IComponent component, string name) => host.Container.Add(component, name);

        /// <summary>Destroys every component of the host but its root.</summary>
        public static void ClearComponents(IDesignerHost host)
        {
            foreach (IComponent c in new System.Collections.ArrayList(host.Container.Components))
                if (c != host.RootComponent) host.DestroyComponent(c);
        }

        /// <summary>Adds the report's bands and controls that are not in a container yet to the host's container.</summary>
        public static void AddReportComponents(XtraReport report, IDesignerHost host, object sourceReport)
        {
            foreach (var entry in new DevExpress.XtraReports.Native.ComponentLoadHelper().GetComponentsFromReport(report))
                if (entry.Key.Site == null)
                    host.Container.Add(entry.Key, DevExpress.XtraReports.Native.ComponentLoadHelper.GetComponentName(entry.Key, entry.Value, host));
        }

        /// <summary>Adds the component to the container under the name, or under none when the name is taken.</summary>
        public static void ForceAddToContainer(IContainer container, IComponent component, string name)
        {
            if (component.Site != null) return;
            try { container.Add(component, name); }
            catch (ArgumentException) { container.Add(component); }
        }
        public static void AddToContainer(IDesignerHost host, IComponent component) => host.Container.Add(component);
    }

    /// <summary>Whether the end-user designer lets a component change or go: not when it is locked.</summary>
    public class LockService
    {
        public static LockService GetInstance(IServiceProvider provider) =>
            provider.GetService(typeof(LockService)) as LockService ?? new LockService();

        public bool CanChangeComponent(object component) => !(component is XRControl c && c.ActualLockedInUserDesigner);
        public bool CanDeleteComponent(object component) => CanChangeComponent(component);
        public bool CanDeleteComponents(System.Collections.IEnumerable components)
        {
            foreach (object c in components) if (!CanDeleteComponent(c)) return false;
            return true;
        }
    }

    /// <summary>A drag of a band's or margin's splitter; the stand-in designer runs none.</summary>
    public class SplitService
    {
        public bool IsRunning { get; set; }
        public bool IsVerticalSplitting { get; set; }

        public event SplitEventHandler SplitterMove;
        public event SplitEventHandler SplitterMoved;
        public event EventHandler MoveCanceled;

        /// <summary>Starts dragging a vertical splitter over the control (left-right moves); the stand-in designer drags none, so no event follows.</summary>
        public void StartVMoving(Control control, System.Drawing.Rectangle screenBounds) { }
        /// <summary>Starts dragging a horizontal splitter (up-down moves); the stand-in designer drags none.</summary>
        public void StartHMoving(Control control, System.Drawing.RectangleF screenBounds, float minScroll) { }

        protected void OnSplitterMove(SplitEventArgs e) => SplitterMove?.Invoke(this, e);
        protected void OnSplitterMoved(SplitEventArgs e) => SplitterMoved?.Invoke(this, e);
        protected void OnMoveCanceled() => MoveCanceled?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A resize of controls with the mouse; the stand-in designer runs none.</summary>
    public class ResizeService
    {
        public bool IsRunning { get; set; }
    }

    /// <summary>The designer's tab control (designer, scripts, preview pages).</summary>
    public partial class ReportTabControl : DevExpress.XtraTab.XtraTabControl
    {
        /// <summary>The status text last shown (a wait message while the report is being converted).</summary>
        public string StatusValue { get; private set; }
        public void UpdateStatusValue(string value) => StatusValue = value;
        public ReportScriptEditor ScriptEditor { get; } = new ReportScriptEditor();
    }

    /// <summary>The scripts page's editor; the stand-in compiles no scripts.</summary>
    public class ReportScriptEditor
    {
        /// <summary>The script (event handler) last asked for.</summary>
        public string SelectedScript { get; private set; }
        public void ValidateScript() { }
        public void SelectScript(string name) => SelectedScript = name;
        /// <summary>Hides the script editors until the scripts page is shown; the stand-in shows none.</summary>
        public void HideEditors() { }
    }
}
