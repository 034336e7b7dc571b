// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Toolbox images of a type, named as embedded resources of an assembly.
using System;
using System.IO;

namespace DevExpress.Utils.Design
{
    public abstract class ToolboxImageAttributeBase : Attribute
    {
        readonly Type type; readonly string resourceName, assemblyName;
        protected ToolboxImageAttributeBase(Type type, string resourceName) { this.type = type; this.resourceName = resourceName; }
        /// <summary>From "resource name,assembly name": the resource is looked up in that assembly.</summary>
        protected ToolboxImageAttributeBase(string resourceAndAssembly)
        {
            int comma = resourceAndAssembly.IndexOf(',');
            resourceName = comma < 0 ? resourceAndAssembly : resourceAndAssembly.Substring(0, comma);
            assemblyName = comma < 0 ? null : resourceAndAssembly.Substring(comma + 1).Trim();
        }
        /// <summary>The resource's stream; null when the assembly has no such resource.</summary>
        public Stream GetStream() => type != null ? type.Assembly.GetManifestResourceStream(resourceName) : LoadAssembly()?.GetManifestResourceStream(resourceName);
        System.Reflection.Assembly LoadAssembly()
        {
            if (assemblyName == null) return null;
            try { return System.Reflection.Assembly.Load(assemblyName); }
            catch (IOException) { return null; }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ToolboxSvgImageAttribute : ToolboxImageAttributeBase
    {
        public ToolboxSvgImageAttribute(Type type, string resourceName) : base(type, resourceName) { }
        public ToolboxSvgImageAttribute(string resourceAndAssembly) : base(resourceAndAssembly) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ToolboxBitmap24Attribute : ToolboxImageAttributeBase
    {
        public ToolboxBitmap24Attribute(Type type, string resourceName) : base(type, resourceName) { }
        public ToolboxBitmap24Attribute(string resourceAndAssembly) : base(resourceAndAssembly) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ToolboxBitmap32Attribute : ToolboxImageAttributeBase
    {
        public ToolboxBitmap32Attribute(Type type, string resourceName) : base(type, resourceName) { }
        public ToolboxBitmap32Attribute(string resourceAndAssembly) : base(resourceAndAssembly) { }
    }
}
