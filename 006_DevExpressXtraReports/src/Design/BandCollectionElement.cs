using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
}
