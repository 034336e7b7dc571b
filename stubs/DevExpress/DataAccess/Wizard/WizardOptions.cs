// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;

namespace DevExpress.DataAccess.Wizard
{
    /// <summary>What the SQL data source wizard lets the user do.</summary>
    [Flags]
    public enum SqlWizardOptions
    {
        None = 0,
        AllowParameterizedQueries = 1,
        AllowRelationsEditing = 2,
        DisableCalculatedFields = 4,
        DisableParameters = 8,
        EnableCustomQuery = 16,
        ReadOnlyParameters = 32
    }

    /// <summary>What the Entity Framework data source wizard lets the user do.</summary>
    [Flags]
    public enum EFWizardOptions { None = 0 }
}

namespace DevExpress.DataAccess.UI.Native.Sql
{
    public interface ISqlWizardOptionsProvider
    {
        DevExpress.DataAccess.Wizard.SqlWizardOptions SqlWizardOptions { get; }
    }
}

namespace DevExpress.DataAccess.UI.Native.EntityFramework
{
    public interface IEFWizardOptionsProvider
    {
        DevExpress.DataAccess.Wizard.EFWizardOptions EFWizardOptions { get; }
    }
}
