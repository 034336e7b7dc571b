// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The report's data context and the helper that lists the properties shown for a data member.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.Native.Data;

namespace DevExpress.XtraReports.Native.Data
{
    public class XRDataContext : XRDataContextBase
    {
        public XRDataContext(DevExpress.XtraReports.UI.CalculatedFieldCollection calculatedFields, bool suppressListFilling) : base(calculatedFields, suppressListFilling) { }
    }
}

namespace DevExpress.Data.Browsing
{
    public class DataContextUtils
    {
        readonly XRDataContextBase context;
        public DataContextUtils(XRDataContextBase context) { this.context = context; }
        /// <summary>The properties of the items of the data member's list (none when the member is missing).</summary>
        public PropertyDescriptor[] GetDisplayedProperties(object dataSource, string dataMember)
        {
            var browser = context.GetDataBrowser(dataSource, dataMember, true);
            if (browser == null) return new PropertyDescriptor[0];
            var properties = ListBindingHelper.GetListItemProperties(dataSource, browser.ListAccessors);
            var result = new PropertyDescriptor[properties.Count];
            properties.CopyTo(result, 0);
            return result;
        }
    }
}
