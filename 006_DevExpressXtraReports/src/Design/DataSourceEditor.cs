/*
 * Property editor for picking a data source from the design surface. Its tree lists existing
 * objects of type DataSet under the localized existing-data-sources caption. The tree is wrapped
 * in a DataSourcePickerPanel, so the same drop-down can also start the add-new-data-source
 * command. The base editor builds the drop-down through these two factory methods.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms.Design;
using DevExpress.Data.Native;
using DevExpress.Utils.Design;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Native.Data.ObjectBinding;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.Localization;
using System.Windows.Forms;
using DevExpress.XtraReports.Native.UI;
using DevExpress.Utils;
using System.Data.SqlClient;
using System.Design;
using System.ComponentModel.Design;
using DevExpress.Data.Utils.ServiceModel;
using DevExpress.Design.TypePickEditor;

namespace DevExpress.XtraReports.Design {
    public class DataSourceEditor : TreeViewTypePickEditor {
        protected override TypePickerTreeView CreateTypePicker(IServiceProvider provider) {
            return new TypePickerTreeView(typeof(DataSet), ReportStringId.UD_ExistingDataSources.GetString());
        }
        protected override TypePickerPanel CreatePickerPanel(TypePickerTreeView picker, IServiceProvider provider) {
            // The hyperlink text comes from the localized add-new-data-sources string.
            return new DataSourcePickerPanel(picker, ReportStringId.UD_AddNewDataSources.GetString());
        }
    }
}
