/*
 * Opens the expression editor for a calculated field. EditValue keeps a disposable
 * calculated-field filter in place while the base editor runs. The filter is created only when the
 * legacy expression editor setting is on; otherwise it is null, and the using block has nothing to
 * dispose. The base class then shows either the legacy form from CreateForm or the newer editor
 * configured by CreateExpressionEditorSettings.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.IO;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
namespace DevExpress.XtraReports.Design {
	public class CalculatedFieldExpressionEditor : ReportsExpressionEditorBase {
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			// The "as" cast passes null when the edited instance is not a CalculatedField. The
			// filter is disposed when base.EditValue returns or throws.
			using( CreateCalculatedFieldFilter(context.Instance as CalculatedField, provider) ) {
				return base.EditValue(context, provider, value);
			}
		}
		static IDisposable CreateCalculatedFieldFilter(CalculatedField calculatedField, IServiceProvider provider) {
			if( XRDesignMdiControllerDesignSettings.GetUseLegacyExpressionEditorActual(provider) )
				return ExpressionEditorContextFactoryCore.CalculatedFieldFilter.Create(calculatedField, provider.GetService<IDataContextService>());
			return null;
		}
		protected override ExpressionEditorForm CreateForm(object instance, System.ComponentModel.Design.IDesignerHost designerHost, object value) {
			// The direct cast requires the instance to be a CalculatedField; any other type throws
			// InvalidCastException.
			return new CalculatedFieldExpressionEditorForm((CalculatedField)instance, designerHost);
		}
		protected override Native.ExpressionEditor.ExpressionEditorSettings CreateExpressionEditorSettings(ITypeDescriptorContext context) {
			return Native.ExpressionEditor.ExpressionEditorSettings.CreateForCalculatedField();
		}
	}
}
