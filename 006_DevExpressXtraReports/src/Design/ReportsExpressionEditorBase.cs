/*
 * Runs the expression editor for a report property. It chooses between the legacy editor in the
 * base class and the newer ReportExpressionEditorRunner, configured by settings from the subclass.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Data;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UserDesigner;
namespace DevExpress.XtraReports.Design {
	public abstract class ReportsExpressionEditorBase : XtraEditors.Design.ExpressionEditorBase {
		protected abstract ExpressionEditorSettings CreateExpressionEditorSettings(ITypeDescriptorContext context);
	    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			// Without a context or provider, no editor opens and the value is kept.
			if(context == null || provider == null)
				return value;
			if(XRDesignMdiControllerDesignSettings.GetUseLegacyExpressionEditorActual(provider))
				return base.EditValue(context, provider, value);
			ExpressionEditorSettings args = CreateExpressionEditorSettings(context);
			// A subclass can return null settings to leave the value unchanged.
			if( args == null )
				return value;
			// A value that is not a string is passed as a null expression.
			string expression = value as string;
			// The edited instance must implement IDataContainerBase2, or the cast throws.
			return ReportExpressionEditorRunner.Run((IDataContainerBase2)context.Instance, provider, expression, args);
	    }
	}
}
