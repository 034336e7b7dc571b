// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.DataAccess
{
    /// <summary>A data source component a report can hold.</summary>
    public interface IDataComponent
    {
        string Name { get; }
    }
}
