/*
 * Internal report storage contract: GetNewUrl and SetNewData each return a url string, SetNewData
 * taking a report and a default url; GetStandardUrlsSupported tells whether GetStandardUrls
 * applies for a given context.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.Data.Utils.ServiceModel;
using DevExpress.Data.Design;

namespace DevExpress.XtraReports.Native {
    interface IReportStorageToolInteractive {
        string GetNewUrl();
        string SetNewData(XtraReport report, string defaultUrl);
        string[] GetStandardUrls(ITypeDescriptorContext context);
        bool GetStandardUrlsSupported(ITypeDescriptorContext context);
    }
}
