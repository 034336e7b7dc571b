/*
 * A deprecated alias of the report wizard client that passes four services to the base constructor
 * and adds nothing else.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Entity;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Entity.ProjectModel;
using DevExpress.XtraReports.Wizards;

namespace DevExpress.XtraReports.Wizards3 {
	[Obsolete("Use the DevExpress.XtraReports.Wizards.XtraReportWizardClient<TModel> class instead.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class XtraReportWizardPageFactory<TModel, TClient>
		: XtraReportWizardClient<TModel>
		where TModel : Wizards.XtraReportModel {
		/// <summary>
		/// These four services are passed on unchanged; every other client setting is left to the
		/// base constructor.
		/// </summary>
		public XtraReportWizardPageFactory(IConnectionStorageService connectionStorage, IParameterService parameterService,
			ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider)
			: base(connectionStorage, parameterService, solutionTypesProvider, connectionStringsProvider) { }
	}
}
