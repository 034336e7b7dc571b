/*
 * Base for drop-down editors that pick an XRControl from a tree. EditValue asks the subclass for a
 * root control and builds a DrillDownController over it. It binds the controller to an
 * XRControlTreeView, starts it with the current value, and shows the tree in the editor service's
 * drop-down. The controller's EditValue after the drop-down closes is the result. Without a
 * context, provider, editor service or root control, the incoming value is returned unchanged.
 */
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Expressions;
using DevExpress.Utils;
namespace DevExpress.XtraReports.Design
{
    abstract class DrillDownControlEditorBase : UITypeEditor
    {
        #region Overrides       
        public override bool IsDropDownResizable
        {
            get { return true; }
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null && context != null)
            {
                IWindowsFormsEditorService edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                XRControl rootControl = GetRootControl(context.Instance as XRControl);
                if (edSvc != null && rootControl != null)
                {
                    using (DrillDownController treeViewController = new DrillDownController(provider, rootControl))
                    {
                        // Because && binds tighter than ||, this cancels a change to any SubBand
                        // or to the root control itself. Neither can therefore become the chosen
                        // value.
                        CancelEventHandler onEditValueChanging = (s, e) =>
                        {
                            if (treeViewController.EditValue != null && treeViewController.EditValue is SubBand || rootControl == treeViewController.EditValue)
                                e.Cancel = true;
                        };
                        treeViewController.EditValueChanging += onEditValueChanging;
                        using (XRControlTreeView treeView = new XRControlTreeView(provider))
                        {
                            try
                            {
                                // The tree view is attached to the controller before Start hands
                                // it the context, service and current control.
                                treeViewController.CaptureTreeList(treeView);
                                treeViewController.Start(context, edSvc, value as XRControl);
                                // DropDownControl blocks until the drop-down closes, so the
                                // EditValue read on the next line is the user's final choice.
                                edSvc.DropDownControl(treeView);
                                return treeViewController.EditValue;
                            }
                            finally
                            {
                                // The handler is detached in finally, so it is removed even if
                                // showing the drop-down throws.
                                treeViewController.EditValueChanging -= onEditValueChanging;
                            }
                        }
                    }
                }
            }
            return value;
        }
        #endregion
        /// <summary>
        /// Returns the control whose subtree is offered for selection. Returning null makes
        /// EditValue leave the value unchanged.
        /// </summary>
        protected abstract XRControl GetRootControl(XRControl control);
    }
}
