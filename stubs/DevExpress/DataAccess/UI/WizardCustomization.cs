// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.DataAccess.UI.Wizard
{
    /// <summary>What a customization service may change in a wizard working on a model of type TModel.</summary>
    public interface IWizardCustomization<TModel>
    {
        /// <summary>The wizard's registered instance of the type.</summary>
        object Resolve(System.Type type);
        /// <summary>The page the wizard starts on.</summary>
        System.Type StartPage { get; set; }
        /// <summary>Makes the wizard show pages of view type TView with TViewImpl.</summary>
        void RegisterPageView<TView, TViewImpl>();
    }
}

namespace DevExpress.DataAccess.Wizard.Model
{
    /// <summary>What the data source wizard collects.</summary>
    public interface IDataSourceModel
    {
        string DataSourceName { get; }
    }
}
