// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The object a type descriptor context edits.
using System.ComponentModel;

namespace DevExpress.Utils.Design
{
    public static class DXObjectWrapper
    {
        /// <summary>The context's instance (the stand-in wraps no objects).</summary>
        public static object GetInstance(ITypeDescriptorContext context) => context?.Instance;
    }
}
