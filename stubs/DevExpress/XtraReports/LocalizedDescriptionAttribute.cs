// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports
{
    /// <summary>A description named by a resource key; the stand-in carries no such resources, so the
    /// description stays empty.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DevExpressXtraReportsExtensionsLocalizedDescriptionAttribute : DescriptionAttribute
    {
        public DevExpressXtraReportsExtensionsLocalizedDescriptionAttribute(string key) { Key = key; }
        public string Key { get; }
    }
}
