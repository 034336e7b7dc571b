/*
 * Property editor for picking a data adapter: its tree lists existing IDataAdapter objects. It
 * reuses the existing-data-sources caption. Unlike DataSourceEditor, it hosts the tree in a plain
 * TypePickerPanel with no hyperlink text, so only adapters that already exist can be chosen.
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
    public class DataAdapterEditor : TreeViewTypePickEditor {
        protected override TypePickerTreeView CreateTypePicker(IServiceProvider provider) {
            return new TypePickerTreeView(typeof(IDataAdapter), ReportStringId.UD_ExistingDataSources.GetString());
        }
        protected override TypePickerPanel CreatePickerPanel(TypePickerTreeView picker, IServiceProvider provider) {
            return new TypePickerPanel(picker);
        }
    }
}
