// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.XtraReports.Design
{
    public class MouseWheelZoomEventArgs : EventArgs { }

    public class PropertyValueChangedEventArgs : EventArgs { }

    public class SplitEventArgs : EventArgs { }
}
