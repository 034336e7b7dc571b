// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.XtraReports.UI
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RootClassAttribute : Attribute { }
}

namespace DevExpress.XtraReports.Design
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultCollectionNameAttribute : Attribute
    {
        public DefaultCollectionNameAttribute(string name) { Name = name; }
        public string Name { get; }
    }
}
