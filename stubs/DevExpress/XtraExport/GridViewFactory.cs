// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraExport.Helpers
{
    /// <summary>Makes the grid views a report is generated from.</summary>
    public interface IGridViewFactoryBase { }
}
