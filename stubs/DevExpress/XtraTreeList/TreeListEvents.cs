// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.XtraTreeList
{
    /// <summary>Data of an event about one node of a tree list.</summary>
    public partial class NodeEventArgs : EventArgs { }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    /// <summary>Data of the event that lets a handler style one cell of a tree list.</summary>
    public partial class GetCustomNodeCellStyleEventArgs : EventArgs { }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
}
