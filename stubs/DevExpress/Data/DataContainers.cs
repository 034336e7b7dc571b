// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.Data
{
    /// <summary>An object with a data source and a data member of it.</summary>
    public interface IDataContainerBase
    {
        string DataMember { get; set; }
        object DataSource { get; set; }
    }

    /// <summary>A data container that may take its data from elsewhere (e.g. a parent report).</summary>
    public interface IDataContainerBase2 : IDataContainerBase
    {
        object GetEffectiveDataSource();
        string GetEffectiveDataMember();
    }

    /// <summary>A field computed from an expression over a data source.</summary>
    public interface ICalculatedField { }
}
