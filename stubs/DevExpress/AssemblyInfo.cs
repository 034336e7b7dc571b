// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The names of the assemblies that type names in attributes point to: in the stand-in, all of them are this one.
public static class AssemblyInfo
{
    public const string SRAssemblyUtilsUI = "DevExpress";
    public const string SRAssemblyReportDesignExtensions = "DevExpress";
}
