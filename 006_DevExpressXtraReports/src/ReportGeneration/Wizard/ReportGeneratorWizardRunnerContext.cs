/*
 * Hosts the wizard in a skinned modal dialog and supplies it with message boxes, exception
 * handlers and a wait form. CreateWizardView must be called before Run, because Run uses the
 * stored view without creating one. Run shows the dialog modally and reports success only when the
 * wizard raises Completed, which sets the OK result and closes the form. A null owner switches
 * exception handling and the wait form to empty, do-nothing implementations.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.WizardFramework;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.UI.Native;
using DevExpress.DataAccess.UI.Wizard.Services;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;

namespace DevExpress.XtraReports.ReportGeneration.Wizard {
    public class ReportGeneratorWizardRunnerContext : IWizardRunnerContext, IUIRunnerContext {
        readonly UserLookAndFeel lookAndFeel;
        readonly IWin32Window owner;
        /// <summary>
        /// Set only by CreateWizardView; Run, ShowMessage and Confirm read its Text and use it as
        /// the dialog parent.
        /// </summary>
        ReportGeneratorWizardView view;
        IWaitFormActivator waitFormActivator;

        public ReportGeneratorWizardRunnerContext(UserLookAndFeel lookAndFeel, IWin32Window owner) {
            this.lookAndFeel = lookAndFeel;
            this.owner = owner;
        }

        public bool Run<TModel>(DevExpress.Data.WizardFramework.Wizard<TModel> wizard) where TModel : IWizardModel {
            SkinManager.EnableFormSkins();
            view.LookAndFeel.ParentLookAndFeel = lookAndFeel;
            // A new handler is attached on every Run call; it is the only place that sets
            // DialogResult.OK, so closing or cancelling the dialog any other way makes Run return
            // false.
            wizard.Completed += (sender, e) => {
                if(view != null) {
                    view.DialogResult = DialogResult.OK;
                    ((Form)view).Close();
                }
            };
            return view.ShowDialog(owner) == DialogResult.OK;
        }

        public IExceptionHandler CreateExceptionHandler(ExceptionHandlerKind kind) {
            // Uses the view's title as the caption, or null when no view has been created yet.
            return CreateExceptionHandler(kind, view == null ? null : ((Control)view).Text);
        }

        public IExceptionHandler CreateExceptionHandler(ExceptionHandlerKind kind, string caption) {
            if(owner == null)
                return new EmptyExceptionHandler();
            switch(kind) {
                case ExceptionHandlerKind.Connection:
                    // Connection errors get the localized test-connection message and a fixed
                    // English cancel message; loading errors use the handler's defaults.
                    return new LoaderExceptionHandler(view, lookAndFeel) { ErrorsMessage = DataAccessUILocalizer.GetString(DataAccessUIStringId.TestConnectionErrorsMessage), CanceledMessage = "Connection has been aborted." };
                case ExceptionHandlerKind.Loading:
                    return new LoaderExceptionHandler(view, lookAndFeel);
                default:
                    return new ExceptionHandler(lookAndFeel, view, caption);
            }
        }

        public IWizardView CreateWizardView(string wizardTitle, Size wizardSize) {
            view = new ReportGeneratorWizardView { Text = wizardTitle };
            if(wizardSize != Size.Empty)
                ((Form)view).Size = wizardSize;

            return view;
        }

        public void ShowMessage(string message) {
            ShowMessage(message, ((Control)view).Text);
        }

        public void ShowMessage(string message, string caption) {
            XtraMessageBox.Show(lookAndFeel, view, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public bool Confirm(string message) {
            return XtraMessageBox.Show(lookAndFeel, view, message, ((Control)view).Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK;
        }

        /// <summary>
        /// Created on first access and cached, so whether it is the empty activator or a real one
        /// is fixed by the owner and view present at that moment.
        /// </summary>
        public IWaitFormActivator WaitFormActivator { get { return waitFormActivator ?? (waitFormActivator = CreateWaitFormActivator()); } }

        IWaitFormActivator CreateWaitFormActivator() {
            if(owner == null)
                return EmptyWaitFormActivator.Instance;
            return new WaitFormActivator((Form)view, typeof(WaitFormWithCancel), true);
        }
    }
}
