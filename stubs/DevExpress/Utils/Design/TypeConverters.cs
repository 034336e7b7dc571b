// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.ComponentModel;

namespace DevExpress.Utils.Design
{
    /// <summary>Shows an object's properties expanded in a property grid.</summary>
    public class LocalizableExpandableObjectTypeConverter : ExpandableObjectConverter { }
}

namespace System.ComponentModel
{
    /// <summary>A display name named by a resource key; the stand-in carries no such resources and shows
    /// the key's last part (the property or type name).</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DXDisplayNameAttribute : DisplayNameAttribute
    {
        public DXDisplayNameAttribute(Type resourceFinder, string resourceName)
            : base(resourceName == null ? string.Empty : resourceName.Substring(resourceName.LastIndexOf('.') + 1)) { }
    }
}
