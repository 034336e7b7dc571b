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

    [AttributeUsage(AttributeTargets.Class)]
    public class DXToolboxItemAttribute : Attribute
    {
        public DXToolboxItemAttribute(DXToolboxItemKind kind) { Kind = kind; }
        public DXToolboxItemKind Kind { get; }
    }
}
