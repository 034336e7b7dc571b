/*
 * Tree controller that runs without a drop-down editor service. Start passes null for the service,
 * and CloseDropDown is overridden to do nothing, so making a choice closes no drop-down.
 */
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
namespace DevExpress.XtraReports.Design
{
    class XRControlTreeViewExpressionController : XRControlTreeViewController
    {
        public XRControlTreeViewExpressionController(IServiceProvider serviceProvider) : base(serviceProvider)
        {
        }
        public void Start(ITypeDescriptorContext context, XRControl editValue)
        {
            Start(context, null, editValue);
        }
        protected override void CloseDropDown() { }
    }
}
