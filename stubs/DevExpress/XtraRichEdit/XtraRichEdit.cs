/*
 * Part of the DevExpress stand-in (written from this repo's callers only): the main form imports
 * DevExpress.XtraRichEdit but uses none of its types; this keeps the namespace present.
 */
namespace DevExpress.XtraRichEdit
{
    internal static class NamespaceMarker { }
}
