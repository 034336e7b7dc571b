// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Toolbox images of a type, named as embedded resources of an assembly.
using System;
using System.IO;

namespace DevExpress.Utils.Design
{
    public abstract class ToolboxImageAttributeBase : Attribute
    {
        readonly Type type; readonly string resourceName;
        protected ToolboxImageAttributeBase(Type type, string resourceName) { this.type = type; this.resourceName = resourceName; }
        /// <summary>The resource's stream; null when the assembly has no such resource.</summary>
        public Stream GetStream() => type.Assembly.GetManifestResourceStream(resourceName);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ToolboxSvgImageAttribute : ToolboxImageAttributeBase
    {
        public ToolboxSvgImageAttribute(Type type, string resourceName) : base(type, resourceName) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ToolboxBitmap24Attribute : ToolboxImageAttributeBase
    {
        public ToolboxBitmap24Attribute(Type type, string resourceName) : base(type, resourceName) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ToolboxBitmap32Attribute : ToolboxImageAttributeBase
    {
        public ToolboxBitmap32Attribute(Type type, string resourceName) : base(type, resourceName) { }
    }
}
