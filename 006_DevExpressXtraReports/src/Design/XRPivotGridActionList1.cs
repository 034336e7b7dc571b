using DevExpress.Utils;
using DevExpress.XtraPivotGrid.Design;
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design {
}
