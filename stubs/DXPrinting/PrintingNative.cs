// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The printing assembly's native helpers namespace, which XtraMessageBoxWithLinkForm imports through
// `extern alias DXPrinting`; that file uses none of its types, so it holds only this marker.
namespace DevExpress.XtraPrinting.Native
{
    /// <summary>Names the assembly the DXPrinting alias stands for.</summary>
    public static class PrintingAssembly
    {
        public const string Name = "DevExpress.Printing.Core";
    }
}
