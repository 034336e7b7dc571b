/*
 * Builds report controls from a gallery item of kind "Control" and drops them into a container
 * inside one designer transaction. CreateControls splits what the gallery creates into the
 * controls array and the other components. AddControlsOnDrop then adds each control, its nested
 * children and any pivot fields to the host and moves it into place. The separate components are
 * added last. HandleDragDrop runs the base drop with the chart designer and wizard settings turned
 * off, then restores them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Configuration;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.PivotGrid;
using System.ComponentModel;
using System.Collections;

namespace DevExpress.XtraReports.Design.ReportGallery {
    class GalleryControlDragHandler : TbxItemDragHandlerBase {
        /// <summary>
        /// Components created with the item that are not XRControl; PostProcessControls adds them
        /// after the controls.
        /// </summary>
        IList<IComponent> components;

        public GalleryControlDragHandler(IDesignerHost host) : base(host) { }

        protected override XRControl[] CreateControls(IDataObject data) {
            GalleryItem galleryItem;
            if(data.TryGetGalleryItem(out galleryItem) && galleryItem.ItemKind == "Control") {
                // The created object is treated as a sequence. The inherited controls field keeps
                // its XRControl items for AddControlsOnDrop and HandleDragDrop.
                var root = ReportGalleryExtension.Instance.CreateComponent(galleryItem) as IEnumerable;
                controls = root.OfType<XRControl>().ToArray();
                components = root.OfType<IComponent>().Where(c => !(c is XRControl)).ToArray();
                // SnappingMode is a flag set, so sizes snap only when its SnapToGrid bit is on.
                if((RootReport.SnappingMode & XRSnappingMode.SnapToGrid) != 0)
                    foreach(var ctrl in controls)
                        ctrl.SizeF = GetSnappedToGridSize(ctrl.SizeF);
                ClearInappropriateBindings(controls);
                return controls;
            }
            return null;
        }
        /// <summary>
        /// Keeps one binding style. A Bindings mode clears expression bindings, and an Expressions
        /// mode clears the classic DataBindings. Without the service, nothing is cleared.
        /// </summary>
        void ClearInappropriateBindings(IEnumerable<XRControl> controls) {
            var bindingService = host.GetService<IDataBindingService>();
            if(bindingService != null && bindingService.Mode.HasBindings()) {
                foreach(var control in controls)
                    control.ExpressionBindings.Clear();
            } else if(bindingService != null && bindingService.Mode.HasExpressions()) {
                foreach(var control in controls)
                    control.DataBindings.Clear();
            }
        }

        public override void HandleDragDrop(object sender, DragEventArgs e) {
            // Passes the first created control, or null when none exist.
            UAlgoHelper.SendAddControlData(controls!=null && controls.Length!=0?controls[0]:null, "Gallery");
            bool showDesigner = DesignSettings.Default.ChartOptions.ShowDesigner;
            bool showWizard = DesignSettings.Default.ChartOptions.ShowWizard;
            // These global settings are turned off only while the base drop runs; the finally
            // block restores the saved values even if it throws.
            DesignSettings.Default.ChartOptions.ShowDesigner = false;
            DesignSettings.Default.ChartOptions.ShowWizard = false;
            try {
                base.HandleDragDrop(sender, e);
            }
            finally {
                DesignSettings.Default.ChartOptions.ShowDesigner = showDesigner;
                DesignSettings.Default.ChartOptions.ShowWizard = showWizard;
            }
        }
        protected override void AddControlsOnDrop(XRControl container, System.Drawing.PointF basePoint, System.Drawing.RectangleF[] relRects)
        {
            // Any exception inside the action resumes layout and cancels the transaction, and it
            // is not rethrown.
            PerformInTransacton(
                () =>
                {
                    container.SuspendLayout();
                    // relRects[i] belongs to controls[i]. It is offset by basePoint in band view
                    // space and then converted to screen space for the designer move.
                    for(int i = 0; i < controls.Length; i++)
                    {
                        var control = controls[i];
                        host.AddToContainer(control, control.Name);
                        var screenPoint = relRects[i];
                        screenPoint.Offset(basePoint.X, basePoint.Y);
                        var screenRect = bandViewSvc.ControlViewToScreen(screenPoint, (XRControl)container.Band);
                        DoMoveControl(container, control, screenRect);
                        // Sites nested children that the host does not hold yet.
                        ProcessAllControls(control);
                        if(control is XRPivotGrid)
                            ProcessPivotGrid((XRPivotGrid)control);
                    }
                    container.ResumeLayout();
                    // Band bounds are updated after layout resumes so the new content is measured.
                    if(container is Band)
                        ((Band)container).UpdateBoundsOnChangeContent();
                    PostProcessControls();
                },
                () => container.ResumeLayout(),
                "Add {0} object");
            // Selection runs after the transaction, whether it was committed or cancelled.
            ReportDesigner.SelectComponents(controls);
        }
        void DoMoveControl(XRControl parent, XRControl control, System.Drawing.RectangleF controlScreenRect) {
            var designer = host.GetDesigner(control) as XRControlDesigner;
            if(designer != null)
                designer.MoveControl(parent, controlScreenRect);
        }
        /// <summary>
        /// With no fields there is nothing to site, so no change events are raised. Otherwise
        /// unsited fields are added between the Fields changing and changed notifications.
        /// </summary>
        void ProcessPivotGrid(XRPivotGrid pivot) {
            if(pivot.Fields.Count == 0)
                return;
            var ccs = host.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            XRControlDesignerBase.RaiseComponentChanging(ccs, pivot, "Fields");
            foreach(XRPivotGridField field in pivot.Fields) {
                if(field.Site == null)
                    host.AddToContainer(field, field.Name, false);
            }
            XRControlDesignerBase.RaiseComponentChanged(ccs, pivot, XRAccessor.GetPropertyDescriptor(pivot, "Fields"), null, null);
        }

        void PostProcessControls() {
            if(components == null)
                return;
            foreach(var component in components)
                host.AddToContainer(component, false);
        }
        /// <summary>
        /// Recursive and depth-first. For a panel holding two labels: the panel is sited,
        /// OnCollectionChanging(panel) runs, each label is sited, then OnCollectionChanged(panel)
        /// runs. The designer cast throws if it is not an XRComponentDesigner.
        /// </summary>
        void ProcessAllControls(XRControl c) {
            if(c.Site == null)
                host.AddToContainer(c, c.Name, false);
            if(c.Controls.Count == 0)
                return;
            var componentDesigner = (XRComponentDesigner)host.GetDesigner(c);
            componentDesigner.OnCollectionChanging(c);
            foreach(XRControl control in c.Controls) {
                ProcessAllControls(control);
            }
            componentDesigner.OnCollectionChanged(c);
        }

        /// <summary>
        /// Commits when the action succeeds. Any exception runs catchAction and then cancels the
        /// transaction.
        /// </summary>
        void PerformInTransacton(Action action, Action catchAction, string description) {
            var trans = host.CreateTransaction(description);
            try {
                action();
                trans.Commit();
            } catch {
                catchAction();
                trans.Cancel();
            }
        }
    }
}
