/*
 * Opens the report expression editor for a report component. Run creates a disposable
 * IntegrityContainer, and Bootstrap registers into it the report, settings, services, data source
 * pair, field and parameter lists, and the concrete reports-specific view, control, controller and
 * validator types. The container then resolves ReportExpressionEditorInternalRunner, which pulls
 * its dependencies from these registrations. The container is disposed when the session ends, so
 * everything it holds lives only for one editing session. The third Run overload accepts an
 * already-bootstrapped container.
 */
extern alias DataAccessUI;
extern alias DataAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms.Design;
using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils.IoC;
using DevExpress.Data.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DataAccessUI::DevExpress.DataAccess.UI.ExpressionEditor;
using DataAccessUI::DevExpress.DataAccess.UI.Native.ExpressionEditor;
using DataAccess::DevExpress.DataAccess;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Expressions.Native;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	public static class ReportExpressionEditorRunner {
		public static string Run(IDataContainerBase2 component, IServiceProvider serviceProvider, string stringExpression, ExpressionEditorSettings settings) {
			var services = ReportExpressionEditorRunnerServices.Create(serviceProvider);
			return Run(component, services, stringExpression, settings);
		}
		public static string Run(IDataContainerBase2 component, ReportExpressionEditorRunnerServices services, string stringExpression, ExpressionEditorSettings settings) {
			// The using block ties the container, and whatever it created, to the length of this
			// single call.
			using(var container = new IntegrityContainer()) {
				Bootstrap(container, component, services, settings);
				var result = Run(container, stringExpression);
				return result;
			}
		}
        static void Bootstrap(IntegrityContainer container, IDataContainerBase2 component, ReportExpressionEditorRunnerServices services, ExpressionEditorSettings settings) {
			Guard.ArgumentNotNull(container, "container");
			Guard.ArgumentNotNull(component, "component");
			// The data source and data member the editor browses are the component's effective
			// values, not necessarily the ones set directly on it.
			DataPair dataPair = new DataPair(component.GetEffectiveDataSource(), component.GetEffectiveDataMember());
			XtraReport report = services.GetReport();
			// With no designer host, or a root that is not an XtraReport, the report is null and
			// empty sequences stand in for calculated fields and parameters.
			IEnumerable<ICalculatedField> calculatedFields = report != null ? report.CalculatedFields : Enumerable.Empty<ICalculatedField>();
			IEnumerable<IParameter> parameters = report != null ? report.Parameters : Enumerable.Empty<IParameter>();
			container.RegisterInstance(report);
			container.RegisterType<IExpressionEditorView, ReportsExpressionEditorView>();
			container.RegisterInstance(settings);
			container.RegisterInstance(services.ExpressionFieldNamePickerServices);
			container.RegisterType<ICriteriaOperatorValidatorProvider, ReportsCriteriaOperatorValidatorProvider>();
			// The factory delegates let consumers resolve the validator provider and validator
			// lazily, at the moment they need one, from this same container.
			container.RegisterInstance<Func<ICriteriaOperatorValidatorProvider>>(() => container.Resolve<ICriteriaOperatorValidatorProvider>());
			// AsTransient makes each resolve of the validator return a new instance.
			container.RegisterType<ErrorsEvaluatorCriteriaValidator, ReportsCriteriaOperatorValidator>().AsTransient();
			container.RegisterInstance<Func<ErrorsEvaluatorCriteriaValidator>>(() => container.Resolve<ErrorsEvaluatorCriteriaValidator>());
			// If the skin provider is not a UserLookAndFeel, the "as" cast registers null for the
			// UserLookAndFeel type.
			container.RegisterInstance((services.SkinProvider as UserLookAndFeel));
			container.RegisterInstance(services.SkinProvider);
			container.RegisterInstance(services.DataContextService);
			container.RegisterInstance(services.WindowsFormsEditorService);
			// The explicit cast means component must implement IDisplayNamePropertyContainer,
			// otherwise an InvalidCastException is thrown here. The internal runner uses this
			// interface for its name conversions.
			container.RegisterInstance<IDisplayNamePropertyContainer>((IDisplayNamePropertyContainer)component);
			container.RegisterInstance(dataPair);
			container.RegisterType<IReportStyleSheetProvider, ReportStyleSheetProvider>();
			container.RegisterInstance(calculatedFields);
			container.RegisterInstance(parameters);
			container.RegisterType<IDataBrowserPropertyHandler, DataBrowserPropertyHandler>();
			// When settings.HideReportItems is set, null is passed instead of the report, so the
			// designer handlers are built without report items.
			container.RegisterInstance(ExpressionEvaluatorFactory.GetDesignerHandlers(settings.HideReportItems ? null : report ));
			container.RegisterType<ExpressionEditorControl, ReportsExpressionEditorControl>();
			// The view interfaces are resolved through the registered concrete control, so the
			// view and control are the same object. The same holds for the documentation control
			// below.
			container.RegisterFactory<IReportsExpressionEditorControlView>(x => (IReportsExpressionEditorControlView)x.GetService<ExpressionEditorControl>());
			container.RegisterType<IExpressionEditorColorProvider, ExpressionEditorColorProvider>();
			container.RegisterType<ExpressionDocumentationControl, ReportsExpressionDocumentationControl>();
			container.RegisterFactory<IReportsExpressionDocumentationControlView>(x => (ReportsExpressionDocumentationControl)x.GetService<ExpressionDocumentationControl>());
            container.RegisterInstance<Func<ExpressionDocumentationControl>>(() => container.Resolve<ExpressionDocumentationControl>());
			container.RegisterType<IReportsExpressionDocumentationControlController, ReportsExpressionDocumentationControlController>();
			container.RegisterInstance(services.CustomizationService);
			container.RegisterType<ExpressionEditorContextFactoryCore>();
			// The editor context is built from the component cast to IComponent; a component that
			// is not an IComponent passes null.
			container.RegisterFactory<ExpressionEditorContext>(x => x.GetService<ExpressionEditorContextFactoryCore>().Create(component as IComponent));
			container.RegisterFactory<IPropertiesProvider>(x => new DataSortedPropertiesNativeProvider(x.GetService<IDataContextService>(), new DataContextOptions(true, true), new XRTypeSpecificService()));
			container.RegisterInstance(services.DataBindingService);
			container.RegisterType<ReportExpressionEditorInternalRunner>();
		}
		/// <summary>
		/// Expects a container already filled by Bootstrap; otherwise the runner or its
		/// dependencies cannot be resolved.
		/// </summary>
		public static string Run(IntegrityContainer container, string expressionString) {
			var runner = container.Resolve<ReportExpressionEditorInternalRunner>();
			return runner.Run(expressionString);
		}
	}
}
