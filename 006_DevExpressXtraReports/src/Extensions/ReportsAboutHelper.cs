/*
 * Shows the product About dialog for the reporting suite; the class is hidden from designers and
 * IntelliSense.
 */
using DevExpress.Utils;
using DevExpress.Utils.About;
using System.ComponentModel;

namespace DevExpress.XtraReports.Extensions {
    [
    DXBrowsable(false),
    EditorBrowsable(EditorBrowsableState.Never)
    ]
    public static class ReportsAboutHelper {
        public static void About() {
            AboutHelper.Show(ProductKind.DXperienceReporting, new ProductStringInfo("Reporting Solution"));
        }
    }
}
