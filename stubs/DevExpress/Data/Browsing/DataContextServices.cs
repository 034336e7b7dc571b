// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Services a field list is built with: the designer's data context service, the provider of a data
// member's properties, and the handler of the data browser's properties.
using DevExpress.XtraReports.Native;

namespace DevExpress.Data.Browsing
{
    public interface IDataBrowserPropertyHandler { }

    public class DataBrowserPropertyHandler : IDataBrowserPropertyHandler { }
}

namespace DevExpress.Data.Browsing.Design
{
    /// <summary>The designer service that gives the data contexts of the report's data sources.</summary>
    public interface IDataContextService { }

    /// <summary>Lists the properties of a data member.</summary>
    public interface IPropertiesProvider { }

    /// <summary>Lists a data member's properties sorted by name, as the data context service gives them.</summary>
    public class DataSortedPropertiesNativeProvider : IPropertiesProvider
    {
        public DataSortedPropertiesNativeProvider(IDataContextService dataContextService, DataContextOptions options, XRTypeSpecificService typeSpecificService) { }
    }
}
