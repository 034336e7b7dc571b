// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress
{
    /// <summary>Marks a member the product's help leaves out.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DXHelpExcludeAttribute : Attribute
    {
        public DXHelpExcludeAttribute(bool exclude) { Exclude = exclude; }
        public bool Exclude { get; }
    }
}

namespace DevExpress.XtraReports.Extensions
{
    /// <summary>The report templates a template provider hands back.</summary>
    public class TemplatesInfo { }

    /// <summary>The data a template provider hands back for a request.</summary>
    public class ResponseInfo { }
}
