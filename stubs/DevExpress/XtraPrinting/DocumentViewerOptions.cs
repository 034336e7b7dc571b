// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Which page borders a document viewer draws.
namespace DevExpress.DocumentView
{
    public enum PageBorderVisibility { None, All, AllWithoutSelection }
}
