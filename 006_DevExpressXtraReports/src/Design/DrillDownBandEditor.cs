/*
 * Edits a band's drill-down control as a drop-down tree of controls. The drop-down is offered only
 * when the band directly before this one is a GroupHeaderBand. GetRootControl returns that same
 * group header as the root of the tree that DrillDownControlEditorBase shows.
 */
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing.Design;
namespace DevExpress.XtraReports.Design
{
    class DrillDownBandEditor : DrillDownControlEditorBase
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            bool isDrillDownEnabled = GetDrillDownControlEnabled(context);
            // When drill-down is not possible, the inherited edit style is used instead of a
            // drop-down.
            if (!isDrillDownEnabled) return base.GetEditStyle(context);
            return UITypeEditorEditStyle.DropDown;
        }
        private bool GetDrillDownControlEnabled(ITypeDescriptorContext context)
        {
            // A null context, a non-band instance, or a band not attached to a report all count as
            // disabled.
            if (context == null || context.Instance == null) return false;
            Band owner = context.Instance as Band;
            if (owner == null || owner.Report == null) return false;
            Band previousBand = BandExtension.GetPreviousBand(owner);
            if (previousBand is GroupHeaderBand) return true;
            return false;
        }
        #region Overrides
        protected override XRControl GetRootControl(XRControl control)
        {
            if (!(control is Band)) return null;
            // The "as" cast yields null when the previous band is of another kind. The base
            // EditValue then returns the value unchanged.
            return BandExtension.GetPreviousBand((Band)control) as GroupHeaderBand;
        }
        #endregion
    }
}
