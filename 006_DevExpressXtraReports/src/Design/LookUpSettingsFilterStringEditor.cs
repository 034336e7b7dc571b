/*
 * Edits the filter string of a parameter's look-up settings with the shared filter dialog. It uses
 * the look-up settings' own data source and data member rather than the report's. The work is
 * passed to FilterStringEditor.EditValueCore, and the new string is written back unless the dialog
 * is cancelled.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class LookUpSettingsFilterStringEditor : System.Drawing.Design.UITypeEditor {

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object objValue) {
			if(provider != null) {
				var dataContainer = context.Instance as IDataContainer;
				var lookUpSettings = context.Instance as LookUpSettings;
				var report = provider.GetService<IDesignerHost>().RootComponent as XtraReport;
				var editingParameter = lookUpSettings?.Parameter as Parameter;
				// Only parameters that come before the edited one in the report's collection are
				// offered. For parameters A, B and C, editing B lists only A. With no root report
				// the list is empty.
				var parameters = report?.Parameters
					.Cast<IParameter>()
					.TakeWhile(x => x != editingParameter) ?? Enumerable.Empty<IParameter>();
				var filterString = (string)objValue;
				string newFilterString;
				object ds = lookUpSettings?.DataSource;
				string dm = lookUpSettings?.DataMember;
				if(FilterStringEditor.EditValueCore(provider, report, ds, dm, parameters, true, filterString, out newFilterString) != DialogResult.Cancel) {
					objValue = newFilterString;
				}
			}
			return objValue;
		}

		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if(context != null && context.Instance != null)
				return System.Drawing.Design.UITypeEditorEditStyle.Modal;
			return base.GetEditStyle(context);
		}
	}
}
