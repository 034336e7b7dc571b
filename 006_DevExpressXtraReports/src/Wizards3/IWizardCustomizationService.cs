/*
 * Obsolete wizard customization contract in the Wizards3 namespace. Its members and signatures
 * match DevExpress.XtraReports.Wizards.IWizardCustomizationService one for one, so an
 * implementation of one maps member for member onto the other.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards;

#region obsolete 17.2
namespace DevExpress.XtraReports.Wizards3 {
    /// <summary>
    /// Using this interface triggers an obsolete warning that names the replacement, and
    /// EditorBrowsable Never hides it from IntelliSense.
    /// </summary>
    [Obsolete("Use the DevExpress.XtraReports.Wizards.IWizardCustomizationService interface instead."), EditorBrowsable(EditorBrowsableState.Never)]
    public interface IWizardCustomizationService {
        void CustomizeReportWizard(IWizardCustomization<XtraReportModel> tool);
        void CustomizeDataSourceWizard(IWizardCustomization<XtraReportModel> tool);
        bool TryCreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember);
        bool TryCreateReport(IDesignerHost designerHost, XtraReportModel model, object dataSource, string dataMember);
    }
}
#endregion
