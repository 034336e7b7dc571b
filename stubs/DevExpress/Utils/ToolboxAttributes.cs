// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Where a component shows in the Visual Studio toolbox.
using System;

namespace DevExpress.Utils
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ToolboxTabNameAttribute : Attribute
    {
        public ToolboxTabNameAttribute(string tabName) { TabName = tabName; }
        public string TabName { get; }
    }

    public enum DXToolboxItemKind { Free }
}

namespace System.ComponentModel
{
    /// <summary>Whether a component shows in the toolbox (the pieces reach it through System.ComponentModel).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DXToolboxItemAttribute : Attribute
    {
        public DXToolboxItemAttribute(DevExpress.Utils.DXToolboxItemKind kind) { Kind = kind; }
        public DXToolboxItemAttribute(bool visible) { Visible = visible; }
        public DevExpress.Utils.DXToolboxItemKind Kind { get; }
        public bool Visible { get; } = true;
    }
}
