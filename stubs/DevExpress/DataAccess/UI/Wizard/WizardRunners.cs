// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Wizard runners: the runner keeps the start page type, the window title and size, and the context
// (window, messages, exception handlers, wait form) the wizard runs in.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.WizardFramework;
using DevExpress.DataAccess.UI.Wizard.Services;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.LookAndFeel;

namespace DevExpress.DataAccess.Wizard
{
    /// <summary>Messages, exception handlers and the wait form a wizard's pages use.</summary>
    public interface IUIRunnerContext
    {
        void ShowMessage(string message);
        void ShowMessage(string message, string caption);
        bool Confirm(string message);
        IExceptionHandler CreateExceptionHandler(ExceptionHandlerKind kind);
        IExceptionHandler CreateExceptionHandler(ExceptionHandlerKind kind, string caption);
        IWaitFormActivator WaitFormActivator { get; }
    }

    /// <summary>Where a wizard runs: it makes the wizard's window and shows it.</summary>
    public interface IWizardRunnerContext : IUIRunnerContext
    {
        bool Run<TModel>(Wizard<TModel> wizard) where TModel : IWizardModel;
        IWizardView CreateWizardView(string wizardTitle, Size wizardSize);
    }
}

namespace DevExpress.DataAccess.Wizard.Services
{
    public enum ExceptionHandlerKind { Default, Connection, Loading }

    /// <summary>Shows the errors of a wizard step.</summary>
    public interface IExceptionHandler { }
}

namespace DevExpress.DataAccess.UI.Wizard.Services
{
    /// <summary>Shows and hides the wait form of a long wizard step.</summary>
    public interface IWaitFormActivator { }

    /// <summary>A wait form activator that shows nothing.</summary>
    public class EmptyWaitFormActivator : IWaitFormActivator
    {
        public static EmptyWaitFormActivator Instance { get; } = new EmptyWaitFormActivator();
    }

    /// <summary>Shows a wait form of the given type over the owner form.</summary>
    public class WaitFormActivator : IWaitFormActivator
    {
        public WaitFormActivator(Form owner, Type waitFormType, bool useFadeEffect)
        {
            Owner = owner;
            WaitFormType = waitFormType;
        }
        public Form Owner { get; }
        public Type WaitFormType { get; }
    }
}

namespace DevExpress.DataAccess.Native
{
    /// <summary>An exception handler that shows nothing.</summary>
    public class EmptyExceptionHandler : DevExpress.DataAccess.Wizard.Services.IExceptionHandler { }
}

namespace DevExpress.DataAccess.UI.Native
{
    /// <summary>The owner, look and feel and caption an exception would be shown with; the stand-in shows none.</summary>
    public class ExceptionHandler : IExceptionHandler
    {
        public ExceptionHandler(UserLookAndFeel lookAndFeel, IWin32Window owner, string caption)
        {
            LookAndFeel = lookAndFeel;
            Owner = owner;
            Caption = caption;
        }
        public UserLookAndFeel LookAndFeel { get; }
        public IWin32Window Owner { get; }
        public string Caption { get; }
    }

    /// <summary>The messages for errors of loading data (or of a connection); the stand-in shows none.</summary>
    public class LoaderExceptionHandler : ExceptionHandler
    {
        public LoaderExceptionHandler(IWin32Window owner, UserLookAndFeel lookAndFeel) : base(lookAndFeel, owner, null) { }
        public string ErrorsMessage { get; set; }
        public string CanceledMessage { get; set; }
    }

    /// <summary>The wait form with a cancel button.</summary>
    public class WaitFormWithCancel : DevExpress.XtraEditors.XtraForm { }
}

namespace DevExpress.DataAccess.UI.Localization
{
    public enum DataAccessUIStringId { TestConnectionErrorsMessage, ChooseDataSourceTypePage_NoDataCaption }

    /// <summary>The stand-in carries no translations: a string is its identifier's name.</summary>
    public static class DataAccessUILocalizer
    {
        public static string GetString(DataAccessUIStringId id) => id.ToString();
    }
}

namespace DevExpress.DataAccess.UI.Wizard
{
    /// <summary>Runs a wizard from its start page in a context; the stand-in keeps the settings.</summary>
    public class DataSourceWizardRunnerBase<TModel> : IDisposable
    {
        protected DataSourceWizardRunnerBase(Type startPage, UserLookAndFeel lookAndFeel, IWin32Window owner)
            : this(startPage, new DefaultWizardRunnerContext(lookAndFeel, owner)) { }
        protected DataSourceWizardRunnerBase(Type startPage, IWizardRunnerContext context)
        {
            StartPage = startPage;
            Context = context;
        }
        public Type StartPage { get; }
        public IWizardRunnerContext Context { get; }
        public string WizardTitle { get; set; }
        public Size WizardSize { get; set; }
        /// <summary>Whether Back goes through every page visited before (true) or the pages' own order.</summary>
        public bool ShouldMoveToTheEndOfHistory { get; set; } = true;
        /// <summary>The model of the last run.</summary>
        public TModel WizardModel { get; private set; }
        /// <summary>
        /// Runs the wizard for the client over the model: the client registers its parts in the wizard's
        /// container. The stand-in's pages show nothing, so the wizard is never finished (false).
        /// </summary>
        public bool Run(IWizardClient client, TModel model, Action<IWizardCustomization<TModel>> customize)
        {
            WizardModel = model;
            using (var container = new DevExpress.Utils.IoC.IntegrityContainer())
                client?.RegisterDependencies(container);
            return false;
        }
        public void Dispose() { }
    }

    public class DataSourceWizardRunner<TModel> : DataSourceWizardRunnerBase<TModel>
    {
        public DataSourceWizardRunner(Type startPage, UserLookAndFeel lookAndFeel, IWin32Window owner) : base(startPage, lookAndFeel, owner) { }
    }
}

namespace DevExpress.DataAccess.UI.Wizard
{
    /// <summary>Runs a wizard in a skinned modal dialog over the owner; done when the wizard completes.</summary>
    public class DefaultWizardRunnerContext : IWizardRunnerContext
    {
        readonly UserLookAndFeel lookAndFeel;
        readonly IWin32Window owner;
        DevExpress.XtraEditors.XtraForm view;
        public DefaultWizardRunnerContext(UserLookAndFeel lookAndFeel, IWin32Window owner)
        {
            this.lookAndFeel = lookAndFeel;
            this.owner = owner;
        }
        public bool Run<TModel>(Wizard<TModel> wizard) where TModel : IWizardModel
        {
            if (view == null) CreateWizardView(null, Size.Empty);
            wizard.Completed += (s, e) => { view.DialogResult = DialogResult.OK; view.Close(); };
            return view.ShowDialog(owner) == DialogResult.OK;
        }
        public IWizardView CreateWizardView(string wizardTitle, Size wizardSize)
        {
            var form = new WizardForm { Text = wizardTitle };
            if (wizardSize != Size.Empty) form.Size = wizardSize;
            form.LookAndFeel.ParentLookAndFeel = lookAndFeel;
            view = form;
            return form;
        }
        public void ShowMessage(string message) => ShowMessage(message, view?.Text);
        public void ShowMessage(string message, string caption) =>
            DevExpress.XtraEditors.XtraMessageBox.Show(lookAndFeel, (IWin32Window)view ?? owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        public bool Confirm(string message) =>
            DevExpress.XtraEditors.XtraMessageBox.Show(lookAndFeel, (IWin32Window)view ?? owner, message, view?.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK;
        public IExceptionHandler CreateExceptionHandler(ExceptionHandlerKind kind) => CreateExceptionHandler(kind, view?.Text);
        public IExceptionHandler CreateExceptionHandler(ExceptionHandlerKind kind, string caption) =>
            owner == null ? (IExceptionHandler)new DevExpress.DataAccess.Native.EmptyExceptionHandler() : new DevExpress.DataAccess.UI.Native.ExceptionHandler(lookAndFeel, view, caption);
        public IWaitFormActivator WaitFormActivator => EmptyWaitFormActivator.Instance;

        class WizardForm : DevExpress.XtraEditors.XtraForm, IWizardView { }
    }
}
