// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.DataAccess.Wizard.Services
{
    /// <summary>Where the data source wizard keeps the connections the user saved.</summary>
    public interface IConnectionStorageService
    {
    }
}
