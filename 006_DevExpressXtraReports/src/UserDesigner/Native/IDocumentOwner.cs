/*
 * Returns the BaseDocument for a given Windows Forms control.
 */
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraReports.UserDesigner.Native {
    public interface IDocumentOwner {
        BaseDocument GetDocument(System.Windows.Forms.Control control);
    }
}
