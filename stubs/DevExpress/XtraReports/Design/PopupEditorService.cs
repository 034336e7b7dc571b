// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The editor service a popup editor gives the picker it drops down: closing the drop-down closes the popup.
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;

namespace DevExpress.XtraReports.Design
{
    public class PopupEditorService : IServiceProvider, IWindowsFormsEditorService
    {
        readonly PopupContainerEdit edit;
        readonly IServiceProvider serviceProvider;

        public PopupEditorService(PopupContainerEdit edit, IServiceProvider serviceProvider)
        {
            this.edit = edit;
            this.serviceProvider = serviceProvider;
        }

        public object GetService(Type serviceType) =>
            serviceType == typeof(IWindowsFormsEditorService) ? this : serviceProvider?.GetService(serviceType);

        public void CloseDropDown() => edit.ClosePopup();
        public void DropDownControl(Control control) { }
        public DialogResult ShowDialog(Form dialog) => dialog.ShowDialog(edit);
    }
}

namespace DevExpress.Data.Browsing.Design
{
    /// <summary>The designer's data sources a picker lists.</summary>
    public interface IDataSourceCollectionProvider
    {
        object[] GetDataSourceCollection(IServiceProvider serviceProvider);
    }
}
