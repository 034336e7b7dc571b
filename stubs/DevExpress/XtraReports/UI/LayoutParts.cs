// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Control layout suspension, effective colours, shared brushes, the report's cross-band controls and the snapping flag alias.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    public partial class XRControl
    {
        static readonly Dictionary<Color, Brush> brushes = new Dictionary<Color, Brush>();

        /// <summary>A shared solid brush of the colour (not to be disposed by the caller).</summary>
        public static Brush GetBrush(Color color)
        {
            lock (brushes)
            {
                if (!brushes.TryGetValue(color, out var brush)) brushes[color] = brush = new SolidBrush(color);
                return brush;
            }
        }

        public virtual void SuspendLayout() { }
        public virtual void ResumeLayout() { }
        public Color GetEffectiveBorderColor() => BorderColor;
    }

    public partial class Band
    {
        /// <summary>Fits the band to its content after controls were added; the stand-in's bands keep their height.</summary>
        public void UpdateBoundsOnChangeContent() { }

        /// <summary>The band and all bands nested in it, parents first.</summary>
        public IEnumerable<Band> EnumBandsRecursive()
        {
            yield return this;
            foreach (var band in Controls.OfType<Band>())
                foreach (var inner in band.EnumBandsRecursive()) yield return inner;
        }
    }

    public partial class XtraReport : DevExpress.XtraReports.Native.IExtensionsProvider
    {
        /// <summary>The report's controls that span several bands.</summary>
        public IEnumerable<XRCrossBandControl> CrossBandControls => Controls.OfType<XRCrossBandControl>();
    }

    /// <summary>The snapping flags under their older name.</summary>
    public static class XRSnappingMode
    {
        public const SnappingMode SnapToGrid = SnappingMode.SnapToGrid;
    }
}
