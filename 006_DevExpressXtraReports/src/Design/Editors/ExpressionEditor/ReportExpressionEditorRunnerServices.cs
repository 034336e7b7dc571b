/*
 * Gathers, from a service provider, the services the report expression editor needs, and exposes
 * them as settable properties that the runner registers in its container. The designer host is
 * kept privately and used only to locate the report being edited. When no Windows Forms editor
 * service is available, a FormsService adapter shows dialogs through IUIService instead.
 */
namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	using System;
	using System.ComponentModel.Design;
	using System.Windows.Forms.Design;
	using DevExpress.Data.Browsing.Design;
	using DevExpress.Data.Utils;
	using DevExpress.Skins;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.UserDesigner;

	public class ReportExpressionEditorRunnerServices {
		IDesignerHost designerHost;
		public static ReportExpressionEditorRunnerServices Create(IServiceProvider serviceProvider) {
			// If the provider lacks both services, FormsService's Guard rejects the null
			// IUIService.
			var windowsFormsEditorService = serviceProvider.GetService<IWindowsFormsEditorService>() ?? new FormsService(serviceProvider.GetService<IUIService>());
			return new ReportExpressionEditorRunnerServices() {
				designerHost = serviceProvider.GetService<IDesignerHost>(),
				CustomizationService = serviceProvider.GetService<ReportExpressionEditorCustomizationService>(),
				DataContextService = serviceProvider.GetService<IDataContextService>(),
				WindowsFormsEditorService = windowsFormsEditorService,
				SkinProvider = serviceProvider.GetLookAndFeel(),
				ExpressionFieldNamePickerServices = ExpressionFieldNamePickerServices.Create(serviceProvider),
				DataBindingService = serviceProvider.GetService<IDataBindingService>()
			};
		}
		public ReportExpressionEditorCustomizationService CustomizationService { get; internal set; }
		public IDataContextService DataContextService { get; internal set; }
		public IWindowsFormsEditorService WindowsFormsEditorService { get; internal set; }
		public ISkinProvider SkinProvider { get; internal set; }
		public ExpressionFieldNamePickerServices ExpressionFieldNamePickerServices { get; internal set; }
		public IDataBindingService DataBindingService { get; internal set; }
		/// <summary>
		/// Returns null when there is no designer host or its root component is not an XtraReport.
		/// </summary>
		public XtraReport GetReport() {
			if(designerHost == null)
				return null;
			return designerHost.RootComponent as XtraReport;
		}
	}
	/// <summary>
	/// Only dialogs are supported. Both drop-down members throw NotSupportedException, so this
	/// adapter must not be used by editors that need a drop-down.
	/// </summary>
	class FormsService : IWindowsFormsEditorService {
		IUIService uiService;
		public FormsService(IUIService uiService) {
			DevExpress.Utils.Guard.ArgumentNotNull(uiService, "uiService");
			this.uiService = uiService;
		}
		void IWindowsFormsEditorService.CloseDropDown() {
			throw new NotSupportedException();
		}
		void IWindowsFormsEditorService.DropDownControl(System.Windows.Forms.Control control) {
			throw new NotSupportedException();
		}
		System.Windows.Forms.DialogResult IWindowsFormsEditorService.ShowDialog(System.Windows.Forms.Form dialog) {
			return uiService.ShowDialog(dialog);
		}
	}
}
