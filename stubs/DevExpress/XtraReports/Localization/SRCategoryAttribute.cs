// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A property grid category named by one of the designer's strings.
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Localization
{
    [AttributeUsage(AttributeTargets.All)]
    public class SRCategoryAttribute : CategoryAttribute
    {
        public SRCategoryAttribute(ReportStringId id) : base(id.GetString()) { }
    }
}
