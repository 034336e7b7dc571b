// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.XtraReports.Design
{
    public class MouseWheelZoomEventArgs : EventArgs { }

    public partial class PropertyValueChangedEventArgs : EventArgs { }

    /// <summary>Where the splitter being dragged is (screen coordinates) and where the mouse is.</summary>
    public class SplitEventArgs : EventArgs
    {
        public SplitEventArgs(int x, int y, float splitX, float splitY)
        {
            X = x; Y = y; SplitX = splitX; SplitY = splitY;
        }
        public int X { get; }
        public int Y { get; }
        public float SplitX { get; }
        public float SplitY { get; }
        public int RoundedSplitX => (int)System.Math.Round(SplitX);
        public int RoundedSplitY => (int)System.Math.Round(SplitY);
    }
}
