// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.XtraReports.Native
{
    /// <summary>Finds the components a report carries; IsEnabledType says which types it takes.</summary>
    public class ComponentLoadHelper
    {
        public ComponentLoadHelper() { }
        protected virtual bool IsEnabledType(Type type) => true;
    }
}
