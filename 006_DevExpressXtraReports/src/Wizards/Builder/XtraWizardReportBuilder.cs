/*
 * Builds a wizard report inside a designer host, so that the report and everything the base
 * builder creates end up registered with the host's container. Build clears the report, lets the
 * base builder lay it out, and wraps that work in one changing/changed notification pair. The base
 * builder calls the Before hooks first; they hand over the data source and member given at
 * construction. The After hooks then add the report's styles, or any components found in a
 * template, to the container. ControlDestroyer removes the template's existing bands first, but
 * only those that are not inherited.
 */
namespace DevExpress.XtraReports.Wizards.Builder {
	using System;
	using DevExpress.XtraReports.UI;
	using DevExpress.XtraReports.UserDesigner.Native;
	using System.ComponentModel.Design;
	using DevExpress.XtraReports.Wizards;
	using DevExpress.XtraReports.Design;
	using DevExpress.XtraPrinting.Native;
	using DevExpress.XtraReports.Wizards.Native;
	using DevExpress.XtraReports.Native;
	using DevExpress.DataAccess.Wizard.Model;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	public class XtraWizardReportBuilder : WizardReportBuilder {
		readonly IDesignerHost designerHost;
		readonly IComponentChangeService componentChangeService;
		readonly object dataSource;
		readonly string dataMember;
		/// <summary>
		/// Null when the host's change service is not this type, so every use checks for null
		/// first.
		/// </summary>
		XRComponentChangeService XRComponentChangeService {
			get { return componentChangeService as XRComponentChangeService; }
		}
		public XtraWizardReportBuilder(IDesignerHost designerHost, object dataSource, string dataMember)
			: base(CreateDefaultComponentFactory, false) {
			this.designerHost = designerHost;
			componentChangeService = designerHost.GetService<IComponentChangeService>();
			this.dataSource = dataSource;
			this.dataMember = dataMember;
		}
		protected override void BeforeBuildLabelReport(XtraReport report, ReportModel model) {
			AssignReportDataSource(report, model);
		}
		protected override void BeforeBuildVerticalReport(XtraReport report, ReportModel model) {
			AssignReportDataSource(report, model);
		}
		protected override void AfterBuildVerticalReport(XtraReport report) {
			AddReportStylesToContainer(report);
		}
		protected override void BeforeBuildStandardReport(XtraReport report, ReportModel model) {
			AssignReportDataSource(report, model);
		}
		protected override void AfterBuildStandardReport(XtraReport report) {
			AddReportStylesToContainer(report);
		}
		protected override void BeforeBuildTemplateReport(XtraReport report, ReportModel model) {
			// A null data source leaves the template's own source in place, but DataMember is
			// always overwritten, even with null.
			if (dataSource != null) {
				report.DataSource = dataSource;
			}
			report.DataMember = dataMember;
			// Any exception from removing the bands is ignored, so the template build goes on.
			try {
				ControlDestroyer.Destroy(report.Bands, designerHost);
			} catch {
			}
		}
		protected override void AfterBuildTemplateReport(XtraReport report) {
			PerformAfterBuildTemplateReport(report);
		}
		void PerformAfterBuildTemplateReport(XtraReport report) {
			try {
				VsComponentLoadHelper helper = new VsComponentLoadHelper();
				// Each component found in the report is added under a name from
				// ComponentLoadHelper; if one fails, the rest of the loop is skipped and the
				// exception is ignored.
				foreach (KeyValuePair<IComponent, string> entry in helper.GetComponentsFromReport(report)) {
					string name = ComponentLoadHelper.GetComponentName(entry.Key, entry.Value, designerHost);
					designerHost.Container.Add(entry.Key, name);
				}
			} catch { }
		}
		public override void Build(XtraReport report, ReportModel model) {
			// Changing is raised before the lock, and Changed only after the unlock. Because
			// Changed sits outside the finally block, it is not raised when the build throws.
			componentChangeService.OnComponentChanging(report, null);
			if (XRComponentChangeService != null)
				XRComponentChangeService.LockComponentChanged();
			try {
				ReportDesigner.ClearReport(report, designerHost);
				base.Build(report, model);
				// The vertical flag decides which set of missing bands is added to a vertical
				// report.
				AddMissingBands(report, model.ReportType == ReportType.Vertical);
				report.Font = DefaultReportHelper.DefaultFont;
				DesignToolHelper.AddReportComponents(report, designerHost, null);
			} finally {
				if (XRComponentChangeService != null)
					XRComponentChangeService.UnlockComponentChanged();
			}
			componentChangeService.OnComponentChanged(report, null, null, null);
		}
		void AddMissingBands(XtraReport report, bool isVerticalReport) {
			IComponentFactory componentFactory = CreateComponentFactory();
			// The factory is disposed only if it implements IDisposable; otherwise the using block
			// gets null and does nothing.
			using(componentFactory as IDisposable) {
				ReportComponentFactory factory = new ReportComponentFactory(report, componentFactory);
				ReportLayoutBuilderBase.AddMissingBands(report, factory, isVerticalReport);
			}
		}
		void AssignReportDataSource(XtraReport report, ReportModel model) {
			if(dataSource == null) return;
			report.DataSource = dataSource;
			report.DataMember = dataMember;
			IComponent component = dataSource as IComponent;
			IDataSourceModel dataSourceModel = model as IDataSourceModel;
			// The data source becomes a container component only when it is an IComponent and the
			// model names it through IDataSourceModel.
			if(component != null && dataSourceModel != null)
				DesignToolHelper.ForceAddToContainer(designerHost.Container, component, dataSourceModel.DataSourceName);
		}
		void AddReportStylesToContainer(XtraReport report) {
			foreach (XRControlStyle style in report.StyleSheet) {
				// Each style is added in its own try, so one failing add does not stop the other
				// styles.
				try {
					designerHost.Container.Add(style, style.Name);
				} catch {
				}
			}
		}
		protected override void AfterBuild(XtraReport report, ReportModel model) {
			base.AfterBuild(report, model);
			UpdateView();
		}
		void UpdateView() {
			// The view is refreshed only when the host offers the band view service.
			IBandViewInfoService service = designerHost.GetService<IBandViewInfoService>();
			if (service != null)
				service.UpdateView();
		}
	}
	static class ControlDestroyer {
		public static void Destroy(ICollection controls, IDesignerHost designerHost) {
			// Copies the collection first, so destroying components does not disturb the loop.
			ArrayList list = new ArrayList(controls);
			foreach(IComponent component in list)
				if(CanDestroyComponent(component))
					designerHost.DestroyComponent(component);
		}
		static bool CanDestroyComponent(IComponent component) {
			InheritanceAttribute attribute = (InheritanceAttribute)TypeDescriptor.GetAttributes(component)[typeof(InheritanceAttribute)];
			// Components with no InheritanceAttribute, or with NotInherited, can be destroyed;
			// inherited ones are kept.
			return attribute == null || attribute.InheritanceLevel == InheritanceLevel.NotInherited;
		}
	}
}
