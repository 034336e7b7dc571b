/*
 * Which designer menu is being built; it is passed to IMenuCreationService.ProcessMenuItems.
 */
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.UserDesigner {
    public enum MenuKind {
        Selection,
        FieldDrop, 
        BandCollection,
        FieldList,
        ReportExplorer
    }
}
