// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    /// <summary>The designer of a band.</summary>
    public class BandDesigner : XRControlDesigner
    {
        protected ISelectionService selectionService => GetService(typeof(ISelectionService)) as ISelectionService;

        /// <summary>The control a new band goes into: the band's report.</summary>
        protected virtual XRControl FindParent() => (Component as XRControl)?.Parent;

        /// <summary>Whether a band of the kind may be added from this band's designer.</summary>
        protected internal virtual bool CanAddBand(BandKind bandKind) => true;

        public Band Band => Component as Band;
        /// <summary>The band's caption on the design surface: its name.</summary>
        public virtual string Text => Component?.Site?.Name ?? string.Empty;
        /// <summary>Whether the band is shown expanded on the design surface.</summary>
        public virtual bool Expanded
        {
            get => Band?.Expanded ?? true;
            set { if (Band != null) Band.Expanded = value; }
        }

        /// <summary>Sets the band's height, raising the designer's change notifications.</summary>
        public void SetBandHeight(float height)
        {
            if (!(Component is Band band)) return;
            var changes = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            var prop = TypeDescriptor.GetProperties(band)["SizeF"];
            changes?.OnComponentChanging(band, prop);
            band.HeightF = height;
            changes?.OnComponentChanged(band, prop, null, null);
        }
    }

    /// <summary>The designer of a table row.</summary>
    public class XRTableRowDesigner : XRControlDesigner
    {
        public void SetSpecifiedRowBounds(RectangleF bounds)
        {
            if (Component is XRTableRow row) row.BoundsF = bounds;
        }
    }
}
