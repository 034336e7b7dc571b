/*
 * Builds and runs a report-creation wizard from whatever services a host supplies. It also keeps a
 * layer of thin subclasses over the wizard presenters and views in DevExpress.XtraReports.Wizards.
 * XtraReportModelUI.CreateReportModel pulls each service out of an IServiceProvider and packs them
 * into a wizard client. It then runs a modal wizard seeded with an empty XtraReportModel and
 * returns the filled model, or null when the run fails. The presenter and view subclasses add no
 * state and forward every constructor argument to their base. Each public type here carries
 * Obsolete and EditorBrowsableState.Never, which hides it from IntelliSense.
 */
namespace DevExpress.XtraReports.Wizards3 {
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Linq;
    using System;
    using DevExpress.Data;
    using DevExpress.Data.Browsing;
    using DevExpress.Data.Browsing.Design;
    using DevExpress.Data.Entity;
    using DevExpress.Data.Utils;
    using DevExpress.XtraReports.Wizards;
    using DevExpress.XtraReports.Wizards.Presenters;
    using DevExpress.XtraReports.Wizards.Views;
    using DevExpress.XtraEditors;
    using DevExpress.LookAndFeel.DesignService;
    using DevExpress.DataAccess.Wizard;
    using DevExpress.DataAccess.Wizard.Services;
    using DevExpress.DataAccess.Wizard.Native;
    using DevExpress.DataAccess.Sql;
    using DevExpress.DataAccess.UI.Wizard.Services;
    using DevExpress.DataAccess.Native;
    using DevExpress.DataAccess.Wizard.Presenters;
    using DevExpress.DataAccess.Native.EntityFramework;
    using DevExpress.DataAccess.UI.Native.EntityFramework;
    using DevExpress.Entity.ProjectModel;
    using DevExpress.DataAccess.UI.Wizard;
    using DevExpress.XtraReports.Wizards.Native;
    using DevExpress.DataAccess.UI.Design;

    /// <summary>
    /// Turns an IServiceProvider into a finished report model by running the wizard once per
    /// CreateReportModel call. The only state kept between calls is the connection storage service
    /// given to the constructor.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.XtraReportModelUI class instead.")]
    public class XtraReportModelUI {
        /// <summary>
        /// May be null. In that case CreateReportModel builds a new ConnectionStorageService for
        /// each wizard run instead of sharing one across calls.
        /// </summary>
        readonly IConnectionStorageService connectionStorageService;

        /// <summary>
        /// Stores the service as given; no null check is made here, because the null case is
        /// handled when the wizard client is built.
        /// </summary>
        public XtraReportModelUI(IConnectionStorageService connectionStorageService) {
            this.connectionStorageService = connectionStorageService;
        }

        /// <summary>
        /// Runs the wizard modally and returns the model it produced, or null when Run returns
        /// false. Most services come from GetService, which by convention returns null when nothing
        /// is registered. Those nulls reach the wizard client and pages as they are, except the
        /// connection strings provider and the connection storage service, which get fallbacks.
        /// </summary>
        public XtraReportModel CreateReportModel(IServiceProvider serviceProvider) {
            // Public key token of the assembly holding this class. The type filter below compares
            // each candidate type's assembly token against it with SequenceEqual and drops the
            // type on a match. So types from assemblies signed with this same key never reach the
            // wizard's type lists.
            var key = GetType().Assembly.GetName().GetPublicKeyToken();
            // The scan of the entry assembly is wrapped in a delegate. It runs only when the
            // provider invokes it, not at this line, and can run again on each invocation.
            ISolutionTypesProvider provider = new RuntimeSolutionTypesProvider(() =>
                    EntityServiceHelper.GetTypes(Assembly.GetEntryAssembly(), type => 
                    !key.SequenceEqual(type.Assembly.GetName().GetPublicKeyToken())));

            // Handed to the wizard client, which uses it when pages need report parameters.
            IParameterService parameterService = serviceProvider.GetService<IParameterService>();
            ILookAndFeelService lookAndFeelService = serviceProvider.GetService<ILookAndFeelService>();
            IUIService uiService = serviceProvider.GetService<IUIService>();
            // The null-conditional operator leaves the owner window null when no IUIService is
            // registered. The null owner then goes into the runner context as is.
            IWin32Window dialogOwnerWindow = uiService?.GetDialogOwnerWindow();
            // Falls back to a RuntimeConnectionStringsProvider when the host registers none, so
            // the client never receives a null connection strings provider.
            IConnectionStringsProvider connectionStringsProvider = serviceProvider.GetService<IConnectionStringsProvider>() ??
                                                                   new RuntimeConnectionStringsProvider();
            // Both schema provider interfaces are looked up separately and passed to the client
            // side by side; either may be null independently of the other.
            IDBSchemaProvider dbSchemaProvider = serviceProvider.GetService<IDBSchemaProvider>();
            IDBSchemaProviderEx dbSchemaProviderEx = serviceProvider.GetService<IDBSchemaProviderEx>();
            IRepositoryItemsProvider itemsProvider = serviceProvider.GetService<IRepositoryItemsProvider>();
            // GetSqlWizardOptions is an extension on the service provider rather than a plain
            // GetService call. Its result becomes the client's Options.
            SqlWizardOptions optionsProvider = serviceProvider.GetSqlWizardOptions();
            IEFWizardOptionsProvider efOptionsProvider = serviceProvider.GetService<IEFWizardOptionsProvider>();
            // The literal 0 converts implicitly to the enum, so the conditional has type
            // EFWizardOptions. When no IEFWizardOptionsProvider is registered, the options take
            // the member with numeric value zero. Otherwise they take whatever the provider
            // reports.
            EFWizardOptions efOptions = (EFWizardOptions)(efOptionsProvider != null ? efOptionsProvider.EFWizardOptions : 0);

            // The client gathers everything the wizard pages need. Connection storage falls back
            // to a new instance when the field is null. DataSourceTypes is set to
            // XRDataSourceType.All, which enables every source kind that value covers. The service
            // provider itself doubles as PropertyGridServices.
            XtraReportWizardClient<XtraReportModel> wizardClient = new XtraReportWizardClient<XtraReportModel>(connectionStorageService ?? new ConnectionStorageService(),
                parameterService,
                provider,
                connectionStringsProvider,
                dbSchemaProvider,
                dbSchemaProviderEx) {
                    RepositoryItemsProvider = itemsProvider,
                    PropertyGridServices = serviceProvider,
                    DataSourceTypes = XRDataSourceType.All,
                    Options = optionsProvider,
                    EFOptions = efOptions,
                };

            // The custom query validator is optional.
            ICustomQueryValidator customQueryValidator = serviceProvider.GetService<ICustomQueryValidator>();
            // The validator is assigned only when one is registered; otherwise the client keeps
            // whatever value it had after construction.
            if(customQueryValidator != null) {
                wizardClient.CustomQueryValidator = customQueryValidator;
            }


            // The context carries the look and feel and the dialog owner found above. The runner
            // is built from it and disposed by the using block after Run returns.
            var wizardContext = new DefaultWizardRunnerContext(lookAndFeelService.LookAndFeel, dialogOwnerWindow);
            using(var wizard = new XtraReportWizardRunner<XtraReportModel>(wizardContext)) {
                // Looked up once before Run and captured by the customization callback below.
                IWizardCustomizationService serv = serviceProvider.GetService<IWizardCustomizationService>();

                // Starts the run from a new, empty XtraReportModel. Run's boolean result decides
                // whether the caller receives the model.
                bool ok = wizard.Run(wizardClient, new XtraReportModel(), customization => {
                    // Passes the wizard's customization object to the host's
                    // CustomizeReportWizard. When no such service is registered, the callback does
                    // nothing.
                    if(serv != null) serv.CustomizeReportWizard(customization);
                });
                // WizardModel is read inside the using block, before the runner is disposed. On a
                // false result the caller gets null instead of a partly filled model.
                return ok ? wizard.WizardModel : null;
            }
        }
    }

    /// <summary>
    /// Wizard runner whose first page is ChooseReportTypePage&lt;TModel&gt; and whose window title
    /// is the localized report wizard title. TModel must be XtraReportModel, or a subclass of it,
    /// with a public parameterless constructor.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("This class is no longer used in the current Report Wizard implementation.")]
    public class XtraReportWizardRunner<TModel, TClient> :
        DataSourceWizardRunnerBase<TModel>
        where TModel : XtraReportModel, new() {
        /// <summary>
        /// Passes the look and feel and the owner window straight to the base, then sets the title.
        /// The base call runs first, so the title assignment follows whatever the base constructor
        /// sets up.
        /// </summary>
        public XtraReportWizardRunner(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, System.Windows.Forms.IWin32Window owner)
            : base(typeof(DevExpress.XtraReports.Wizards.Presenters.ChooseReportTypePage<TModel>), lookAndFeel, owner) {
            WizardTitle = DevExpress.XtraReports.Wizards.Localization.ReportDesignerLocalizer.GetString(DevExpress.XtraReports.Wizards.Localization.ReportBoxDesignerStringId.Wizard_WindowTitleReport);
        }

        /// <summary>
        /// Internal overload for callers that already hold an IWizardRunnerContext. It uses the
        /// same start page and sets the same title as the public constructor.
        /// </summary>
        internal XtraReportWizardRunner(IWizardRunnerContext context)
            : base(typeof(DevExpress.XtraReports.Wizards.Presenters.ChooseReportTypePage<TModel>), context) {
            WizardTitle = DevExpress.XtraReports.Wizards.Localization.ReportDesignerLocalizer.GetString(DevExpress.XtraReports.Wizards.Localization.ReportBoxDesignerStringId.Wizard_WindowTitleReport);
        }
    }
}
namespace DevExpress.XtraReports.Wizards3.Presenters {


    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Reflection;
    using System.Linq;
    using System.Text;
    using DevExpress.Data.Browsing;
    using DevExpress.Data.Browsing.Design;
    using DevExpress.Data.Entity;
    using DevExpress.Data.Utils;
    using DevExpress.DataAccess.ConnectionParameters;
    using DevExpress.DataAccess.Sql;
    using DevExpress.DataAccess.UI.Native.EntityFramework;
    using DevExpress.DataAccess.Wizard.Services;
    using DevExpress.DataAccess.Wizard.Views;
    using DevExpress.DataAccess.Wizard.Presenters;
    using DevExpress.DataAccess.UI.Services;
    using DevExpress.Entity.ProjectModel;
    using DevExpress.XtraEditors;
    using DevExpress.DataAccess.Wizard;
    using DevExpress.DataAccess.UI.Wizard.Services;
    using DevExpress.DataAccess.Native;
    using System.Windows.Forms.Design;
    using DevExpress.DataAccess.UI.Native.StoredProcedureParameters;
    using DevExpress.DataAccess.UI.Wizard.Presenters;
    using DevExpress.DataAccess.Native.Sql;
    using DevExpress.XtraReports.Wizards;

    /// <summary>
    /// Each presenter in this namespace subclasses the matching presenter in
    /// DevExpress.XtraReports.Wizards.Presenters. It adds no members, keeps TModel constrained to
    /// XtraReportModel, and forwards every constructor argument to the base in the same order.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ChooseEFConnectionStringPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ChooseEFConnectionStringPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ChooseEFConnectionStringPageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// Connection strings provider and storage service are passed unchanged, so their null
        /// handling is entirely the base's.
        /// </summary>
        public ChooseEFConnectionStringPageEx(IChooseEFConnectionStringPageView view, IWizardRunnerContext context, IConnectionStringsProvider connectionStringsProvider, IConnectionStorageService connectionStorageService) : base(view, context, connectionStringsProvider, connectionStorageService) { }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ChooseObjectBindingModePageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ChooseObjectBindingModePageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ChooseObjectBindingModePageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// The OperationMode value is forwarded untouched; this subclass places no limit on it.
        /// </summary>
        public ChooseObjectBindingModePageEx(IWizardRunnerContext wizardRunnerContext, IChooseObjectBindingModePageView view, OperationMode operationMode) : base(wizardRunnerContext, view, operationMode) { }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ChooseObjectConstructorPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ChooseObjectConstructorPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ChooseObjectConstructorPageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// Takes no runner context, unlike the other object-binding pages here, because its base
        /// constructor asks for only the view and the mode.
        /// </summary>
        public ChooseObjectConstructorPageEx(IChooseObjectConstructorPageView view, OperationMode operationMode) : base(view, operationMode) { }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ChooseObjectMemberPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ChooseObjectMemberPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ChooseObjectMemberPageEx<TModel>
        where TModel : XtraReportModel {
        public ChooseObjectMemberPageEx(IChooseObjectMemberPageView view, IWizardRunnerContext context, OperationMode operationMode) : base(view, context, operationMode) { }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ChooseObjectTypePageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ChooseObjectTypePageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ChooseObjectTypePageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// Same argument shape as ChooseObjectMemberPageEx: view, runner context and operation
        /// mode.
        /// </summary>
        public ChooseObjectTypePageEx(IChooseObjectTypePageView view, IWizardRunnerContext context, OperationMode operationMode) : base(view, context, operationMode) { }
    }

    /// <summary>
    /// Unlike the other subclasses, this one derives from ChooseReportTypePage rather than a class
    /// with the Ex suffix, and its type parameter is named TReportModel.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ChooseReportTypePage<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ChooseReportTypePageEx<TReportModel> : DevExpress.XtraReports.Wizards.Presenters.ChooseReportTypePage<TReportModel>
        where TReportModel : XtraReportModel {
        /// <summary>
        /// Five arguments go to the base in order: view, connection storage service, data source
        /// types, runner context and solution types provider.
        /// </summary>
        public ChooseReportTypePageEx(DevExpress.XtraReports.Wizards.Views.IChooseReportTypePageView view, IConnectionStorageService connectionStorageService, DataSourceTypes dataSourceTypes, IWizardRunnerContext context, ISolutionTypesProvider solutionTypesProvider) : base(view, connectionStorageService, dataSourceTypes, context, solutionTypesProvider) {}
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ChooseEFDataMemberPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ChooseEFDataMemberPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ChooseEFDataMemberPageEx<TModel>
        where TModel : XtraReportModel {
        public ChooseEFDataMemberPageEx(IChooseEFDataMemberPageView view, IWizardRunnerContext context)
            : base(view, context) {
        }
    }

    /// <summary>
    /// Two constructors mirror the base's two overloads.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.MultiQueryConfigurePageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class MultiQueryConfigurePageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.MultiQueryConfigurePageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// The overload without an IResultSchemaProvider lets the base decide where result schemas
        /// come from.
        /// </summary>
        public MultiQueryConfigurePageEx(IWizardRunnerContext context, IMultiQueryConfigurePageView view, IDBSchemaProviderEx dbSchemaProviderEx, IParameterService parameterService) : base(context, view, dbSchemaProviderEx, parameterService) { }

        /// <summary>
        /// Same as the overload above, with an IResultSchemaProvider inserted between the schema
        /// provider and the parameter service.
        /// </summary>
        public MultiQueryConfigurePageEx(IWizardRunnerContext context, IMultiQueryConfigurePageView view, IDBSchemaProviderEx dbSchemaProviderEx, IResultSchemaProvider resultSchemaProvider, IParameterService parameterService) : base(context, view, dbSchemaProviderEx, resultSchemaProvider, parameterService) { }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ConfigureEFStoredProceduresPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ConfigureEFStoredProceduresPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ConfigureEFStoredProceduresPageEx<TModel>
    where TModel : XtraReportModel {
        /// <summary>
        /// View, runner context and parameter service are forwarded; the parameter service is used
        /// by the base for stored procedure parameters.
        /// </summary>
        public ConfigureEFStoredProceduresPageEx(IConfigureEFStoredProceduresPageView view, IWizardRunnerContext context, IParameterService parameterService)
            : base(view, context, parameterService) { }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ConfigureExcelFileColumnsPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ConfigureExcelFileColumnsPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ConfigureExcelFileColumnsPageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// Needs only the view and the runner context.
        /// </summary>
        public ConfigureExcelFileColumnsPageEx(IConfigureExcelFileColumnsPageView view, IWizardRunnerContext context) : base(view, context) { }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ConfigureSqlParametersPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ConfigureSqlParametersPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ConfigureSqlParametersPageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// Six arguments, ending with the custom query validator and the SQL wizard options; both
        /// can be the values carried by the wizard client.
        /// </summary>
        public ConfigureSqlParametersPageEx(IConfigureParametersPageView view, IWizardRunnerContext context, IParameterService parameterService, IDBSchemaProviderEx dbSchemaProvider, ICustomQueryValidator customQueryValidator, SqlWizardOptions options)
            : base(view, context, parameterService, dbSchemaProvider, customQueryValidator, options) {
        }

        /// <summary>
        /// Adds an IResultSchemaProvider right after the schema provider; the rest of the list
        /// matches the overload above.
        /// </summary>
        public ConfigureSqlParametersPageEx(IConfigureParametersPageView view, IWizardRunnerContext context, IParameterService parameterService, IDBSchemaProviderEx dbSchemaProvider, IResultSchemaProvider resultSchemaProvider, ICustomQueryValidator customQueryValidator, SqlWizardOptions options)
            : base(view, context, parameterService, dbSchemaProvider, resultSchemaProvider, customQueryValidator, options) {
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ConfigureQueryPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ConfigureQueryPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ConfigureQueryPageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// Options come third here, unlike ConfigureSqlParametersPageEx, where they come last.
        /// Callers must match this order because the types of neighbouring arguments differ.
        /// </summary>
        public ConfigureQueryPageEx(IConfigureQueryPageView view, IWizardRunnerContext context, SqlWizardOptions options, IDBSchemaProviderEx dbSchemaProviderEx, IParameterService parameterService, ICustomQueryValidator customQueryValidator)
            : base(view, context, options, dbSchemaProviderEx, parameterService, customQueryValidator) {
        }

        /// <summary>
        /// The IResultSchemaProvider goes after the schema provider and before the parameter
        /// service, matching the base signature.
        /// </summary>
        public ConfigureQueryPageEx(IConfigureQueryPageView view, IWizardRunnerContext context, SqlWizardOptions options, IDBSchemaProviderEx dbSchemaProviderEx, IResultSchemaProvider resultSchemaProvider, IParameterService parameterService, ICustomQueryValidator customQueryValidator)
            : base(view, context, options, dbSchemaProviderEx, resultSchemaProvider, parameterService, customQueryValidator) {
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ConfigureEFConnectionStringPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ConfigureEFConnectionStringPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ConfigureEFConnectionStringPageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// Forwards the connection storage service so the base can read or save connections.
        /// </summary>
        public ConfigureEFConnectionStringPageEx(IConfigureEFConnectionStringPageView view, IWizardRunnerContext context, IConnectionStorageService connectionStorageService) : base(view, context, connectionStorageService) { }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.MultiQueryConfigureParametersPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class MultiQueryConfigureParametersPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.MultiQueryConfigureParametersPageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// Takes the raw IServiceProvider alongside the individual services and passes both kinds
        /// to the base.
        /// </summary>
        public MultiQueryConfigureParametersPageEx(IMultiQueryConfigureParametersPageView view, IParameterService parameterService, IServiceProvider serviceProvider, IDBSchemaProviderEx dbSchemaProviderEx, ICustomQueryValidator customQueryValidator, IWizardRunnerContext context, SqlWizardOptions options)
            : base(view, parameterService, serviceProvider, dbSchemaProviderEx, customQueryValidator, context, options) {
        }

        /// <summary>
        /// Same list as above, with IResultSchemaProvider placed after the schema provider.
        /// </summary>
        public MultiQueryConfigureParametersPageEx(IMultiQueryConfigureParametersPageView view, IParameterService parameterService, IServiceProvider serviceProvider, IDBSchemaProviderEx dbSchemaProviderEx, IResultSchemaProvider resultSchemaProvider, ICustomQueryValidator customQueryValidator, IWizardRunnerContext context, SqlWizardOptions options)
            : base(view, parameterService, serviceProvider, dbSchemaProviderEx, resultSchemaProvider, customQueryValidator, context, options) {
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ObjectConstructorParametersPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ObjectConstructorParametersPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ObjectConstructorParametersPageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// Runner context first and view second, the reverse of most pages here; the order follows
        /// the base constructor.
        /// </summary>
        public ObjectConstructorParametersPageEx(IWizardRunnerContext wizardRunnerContext, IObjectConstructorParametersPageView view, IParameterService parameterService) : base(wizardRunnerContext, view, parameterService) { }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.ObjectMemberParametersPageEx<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class ObjectMemberParametersPageEx<TModel> : DevExpress.XtraReports.Wizards.Presenters.ObjectMemberParametersPageEx<TModel>
        where TModel : XtraReportModel {
        /// <summary>
        /// Operation mode is the last argument and is forwarded unchanged.
        /// </summary>
        public ObjectMemberParametersPageEx(IObjectMemberParametersPageView view, IParameterService parameterService, OperationMode operationMode) : base(view, parameterService, operationMode) { }
    }

    /// <summary>
    /// Two constructors, one of which takes a column info cache.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the DevExpress.XtraReports.Wizards.Presenters.SelectColumnsPage<TModel> class from the DevExpress.XtraReports assembly instead.")]
    public class SelectColumnsPage<TModel> : DevExpress.XtraReports.Wizards.Presenters.SelectColumnsPage<TModel> where TModel : XtraReportModel {
        /// <summary>
        /// View only; any cache is left for the base to supply.
        /// </summary>
        public SelectColumnsPage(DevExpress.XtraReports.Wizards.Views.ISelectColumnsPageView view) : base(view) {}
        /// <summary>
        /// Passes a caller-owned IColumnInfoCache to the base.
        /// </summary>
        public SelectColumnsPage(DevExpress.XtraReports.Wizards.Views.ISelectColumnsPageView view, IColumnInfoCache columnInfoCache) : base(view, columnInfoCache) { }
    }
}

namespace DevExpress.XtraReports.Wizards3.Views {

    using DevExpress.Data.Browsing;
    using System.ComponentModel.Design;
    using System.ComponentModel;
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraReports.Wizards.Native;
    using DevExpress.XtraReports.Wizards.Controls;
    using DevExpress.XtraReports.Wizards.Localization;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.Wizards.Builders;
    using DevExpress.XtraReports.Wizards.Builders.UI;
    using DevExpress.XtraReports.Wizards.Presenters;
    using DevExpress.XtraReports.Wizards.Switches;
    using DevExpress.XtraReports.UserDesigner;
    using DevExpress.XtraReports.UI;
    using DevExpress.DataAccess.Wizard.Views;
    using DevExpress.DataAccess.UI.Wizard.Views;
    using DevExpress.DataAccess.Native;
    using DevExpress.DataAccess.Native.ObjectBinding;
    using System.Linq;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.Data.Controls;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraFilterEditor;
    using DevExpress.DataAccess.UI;
    using DevExpress.XtraGrid.Filter;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.DataAccess.Native.EntityFramework;
    using DevExpress.XtraCharts.UI;
    using DevExpress.DataAccess.Sql;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Customization;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.DataAccess.UI.Native.StoredProcedures;
    using DevExpress.DataAccess.Sql.DataApi;
    using System.Windows.Forms.Design;
    using DevExpress.DataAccess.UI.Native.StoredProcedureParameters;
    using DevExpress.DataAccess.UI.Wizard.Presenters;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.Utils.Menu;
    using System.Drawing.Design;
    using DevExpress.XtraReports.Native.Data;
    using DevExpress.DataAccess.Wizard;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;

    /// <summary>
    /// The only change from ChooseObjectConstructorPageView is the text shown for each constructor.
    /// Every other part of the page is inherited.
    /// </summary>
    [System.Obsolete("Use the DevExpress.XtraReports.Wizards.Views.ChooseObjectConstructorPageViewEx class instead."), EditorBrowsable(EditorBrowsableState.Never)]
    public class ChooseObjectConstructorPageViewEx : ChooseObjectConstructorPageView {
        /// <summary>
        /// Builds the label from the parameter list alone. For example, parameters a of type T1 and
        /// b of type T2 give "ctor(S1 a, S2 b)", where S1 and S2 are what TypeNamesHelper.ShortName
        /// returns for T1 and T2. A constructor with no parameters gives "ctor()".
        /// </summary>
        protected override string GetCtorDisplayText(ParametersViewInfo info, string defaultValue) {
            // Missing parameter data yields an empty label, not "ctor()".
            if(info.Data == null)
                return string.Empty;
            // Each item is the short type name, a space and the parameter name, and the items are
            // joined with a comma and a space. ToArray matches the string-array overload of
            // string.Join.
            string ps = string.Join(", ", info.Data.Select(pi => TypeNamesHelper.ShortName(pi.ParameterType) + " " + pi.Name).ToArray());
            return "ctor(" + ps + ")";
        }
    }

    /// <summary>
    /// Each view below is an empty subclass of the same-named view in
    /// DevExpress.XtraReports.Wizards.Views. ToolboxItem(false) keeps it out of the designer
    /// toolbox, and all behaviour is inherited unchanged.
    /// </summary>
    [System.Obsolete("Use the DevExpress.XtraReports.Wizards.Views.AddGroupingLevelPageView class instead."), EditorBrowsableAttribute(EditorBrowsableState.Never), ToolboxItem(false)]
    public class AddGroupingLevelPageView : DevExpress.XtraReports.Wizards.Views.AddGroupingLevelPageView { }

    [System.Obsolete("Use the DevExpress.XtraReports.Wizards.Views.ChooseReportLayoutPageView class instead."), EditorBrowsableAttribute(EditorBrowsableState.Never), ToolboxItem(false)]
    public class ChooseReportLayoutPageView : DevExpress.XtraReports.Wizards.Views.ChooseReportLayoutPageView { }

    [System.Obsolete("Use the DevExpress.XtraReports.Wizards.Views.ChooseReportStylePageView class instead."), EditorBrowsableAttribute(EditorBrowsableState.Never), ToolboxItem(false)]
    public class ChooseReportStylePageView : DevExpress.XtraReports.Wizards.Views.ChooseReportStylePageView { }

    [System.Obsolete("Use the DevExpress.XtraReports.Wizards.Views.ChooseReportTypePageView class instead."), EditorBrowsableAttribute(EditorBrowsableState.Never), ToolboxItem(false)]
    public class ChooseReportTypePageView : DevExpress.XtraReports.Wizards.Views.ChooseReportTypePageView { }

    [System.Obsolete("Use the DevExpress.XtraReports.Wizards.Views.ChooseSummaryOptionsPageView class instead."), EditorBrowsableAttribute(EditorBrowsableState.Never), ToolboxItem(false)]
    public class ChooseSummaryOptionsPageView : DevExpress.XtraReports.Wizards.Views.ChooseSummaryOptionsPageView { }

    [System.Obsolete("Use the DevExpress.XtraReports.Wizards.Views.CustomizeLabelPageView class instead."), EditorBrowsableAttribute(EditorBrowsableState.Never), ToolboxItem(false)]
    public class CustomizeLabelPageView : DevExpress.XtraReports.Wizards.Views.CustomizeLabelPageView { }

    /// <summary>
    /// Carries the same attributes as its neighbours; the empty body with braces on separate lines
    /// declares no members either.
    /// </summary>
    [System.Obsolete("Use the DevExpress.XtraReports.Wizards.Views.SelectColumnsPageView class instead."), EditorBrowsableAttribute(EditorBrowsableState.Never), ToolboxItem(false)]
    public class SelectColumnsPageView : DevExpress.XtraReports.Wizards.Views.SelectColumnsPageView {
    }

    [System.Obsolete("Use the DevExpress.XtraReports.Wizards.Views.SelectLabelTypePageView class instead."), EditorBrowsableAttribute(EditorBrowsableState.Never), ToolboxItem(false)]
    public class SelectLabelTypePageView : DevExpress.XtraReports.Wizards.Views.SelectLabelTypePageView { }
}
