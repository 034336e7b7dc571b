// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The parameter interfaces that filter and expression editors see.
using System;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>A parameter as a filter sees it: its value type.</summary>
    public interface IFilterParameter
    {
        Type Type { get; }
    }
}

namespace DevExpress.Data
{
    /// <summary>A parameter with a value.</summary>
    public interface IParameter
    {
        object Value { get; }
    }
}
