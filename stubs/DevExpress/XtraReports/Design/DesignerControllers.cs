// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    /// <summary>The drop-down tree of the report's controls a property editor picks a control from.</summary>
    public class XRControlTreeViewController
    {
        public XRControlTreeViewController(IServiceProvider serviceProvider) { ServiceProvider = serviceProvider; }
        protected IServiceProvider ServiceProvider { get; }
        protected ITypeDescriptorContext Context { get; private set; }
        protected IWindowsFormsEditorService EditorService { get; private set; }
        public XRControl EditValue { get; protected set; }

        public void Start(ITypeDescriptorContext context, IWindowsFormsEditorService editorService, XRControl editValue)
        {
            Context = context;
            EditorService = editorService;
            EditValue = editValue;
        }

        protected virtual void CloseDropDown() => EditorService?.CloseDropDown();
    }

    /// <summary>The smart-tag glyph shown beside a selected control.</summary>
    public class SmartTagSelectionItem
    {
        public SmartTagSelectionItem(XRControl control, XRControlDesignerBase designer, bool rightToLeft)
        {
            fControl = control;
            Designer = designer;
            RightToLeft = rightToLeft;
        }

        protected XRControl fControl;
        protected XRControlDesignerBase Designer { get; }
        protected bool RightToLeft { get; }
        protected IBandViewInfoService svcBandViewInfo =>
            fControl?.Site?.GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;

        /// <summary>Where the glyph goes, given its rectangle at the control's corner.</summary>
        protected virtual RectangleF GetRectangleRelativeToView(RectangleF baseRect) => baseRect;
    }
}
