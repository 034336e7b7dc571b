// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraReports.Security
{
    public static class ScriptPermissionManager
    {
        /// <summary>The stand-in runs no report scripts.</summary>
        public static bool ScriptsAreDisabled => true;
    }
}
