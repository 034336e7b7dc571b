/*
 * Drop-down panel for choosing a data source that can also start the designer's
 * add-new-data-source command from its hyperlink. CanAddNewDataSource decides for each edited
 * instance whether adding is offered. A click gets the extended menu command service through the
 * designer host and invokes AddNewDataSource with an owner window and the edited instance as data
 * container. It then closes the drop-down. The popup owner's closing is disabled only for the time
 * of that call. GetOwnerWindow supplies the parent window for whatever the command shows.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.Design.TypePickEditor;

namespace DevExpress.XtraReports.Design {
    public class DataSourcePickerPanel : DataSourcePickerPanelBase {
        public DataSourcePickerPanel(TypePickerTreeView treeView, string hyperLinkText)
            : base(treeView, hyperLinkText) {
        }
        /// <summary>
        /// Adding is refused for calculated fields and formatting rules. Otherwise it is allowed
        /// only when the report command service exists and lists AddNewDataSource with the Enabled
        /// flag. A missing service gives false.
        /// </summary>
        protected override bool CanAddNewDataSource(object instance) {
            ReportCommandService cs = this.Provider.GetService<ReportCommandService>();
            return !(instance is CalculatedField) && !(instance is FormattingRule) &&
                cs != null && (cs.GetCommandVisibility(ReportCommand.AddNewDataSource) & ReportCommandVisibility.Enabled) > 0;
        }
        protected override void OnHyperLinkClick(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                IDesignerHost host = this.Provider.GetService<IDesignerHost>();
                if(host != null) {
                    IPopupOwner owner = this.Provider.GetService<IWindowsFormsEditorService>() as IPopupOwner;
                    IWin32Window ownerWindow = this.GetOwnerWindow();
                    IMenuCommandServiceEx service = host.GetService<IMenuCommandService, IMenuCommandServiceEx>();
                    if(service != null) {
                        // Closing is re-enabled in the finally block, so the popup can close again
                        // even when the command throws.
                        if(owner != null) owner.DisableClosing();
                        try {
                            // With no context, or an instance that is not an IDataContainer, the
                            // command gets null as its container.
                            IDataContainer dataContainer = this.context == null ? null : context.Instance as IDataContainer;
                            service.GlobalInvoke(ReportCommands.AddNewDataSource, ownerWindow, dataContainer);
                        }
                        finally {
                            if(owner != null) owner.EnableClosing();
                        }
                    }
                }
                // Runs whether or not a host or command service was found, so the drop-down always
                // closes after a click that does not throw.
                this.CloseDropDown();
            }
            catch { }
        }
        /// <summary>
        /// Prefers a visible smart-tag popup as owner. Otherwise it uses the owner of the form
        /// hosting this panel, then that form itself. When the panel sits on no form, the panel
        /// itself is the owner.
        /// </summary>
        protected IWin32Window GetOwnerWindow() {
            XRSmartTagService tagService = Provider.GetService<XRSmartTagService>();
            if(tagService != null && tagService.PopupIsVisible)
                return tagService.PopupWindow;
            Form ownerForm = this.FindForm();
            return ownerForm == null ? this : ownerForm.Owner != null ? ownerForm.Owner : ownerForm;
        }
    }
}
