/*
 * Wraps a designer host to act on the report being designed. It commits open in-place text editors
 * and validates the root report's scripts against the root component's assembly file.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Data.Utils;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Native {
    public class DesignerHostExtensions {
        IDesignerHost designerHost;
        public DesignerHostExtensions(IDesignerHost designerHost) {
            this.designerHost = designerHost;
        }
        /// <summary>
        /// Does nothing without a host or selection service, and selected components whose designer
        /// is not a text control designer are skipped.
        /// </summary>
        public void CommitInplaceEditors() {
            if(designerHost == null)
                return;
            ISelectionService selectionService = designerHost.GetService<ISelectionService>();
            if(selectionService == null)
                return;
            foreach(IComponent component in selectionService.GetSelectedComponents()) {
                XRTextControlBaseDesigner designer = designerHost.GetDesigner(component) as XRTextControlBaseDesigner;
                if(designer != null)
                    designer.CommitInplaceEditor();
            }
        }
        /// <summary>
        /// Any failure, including a null host, yields an empty string instead of an exception.
        /// </summary>
        public string RootReference {
            get {
                try {
                    Type type = designerHost.GetType(designerHost.RootComponentClassName);
                    return type != null ? type.Assembly.Location : string.Empty;
                }
                catch {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Returns null, not an empty collection, when there is no host, the root is not a report,
        /// it is still loading, or it has no scripts.
        /// </summary>
        public CompilerErrorCollection ValidateReportScripts() {
            if(designerHost != null) {
                XtraReport report = designerHost.RootComponent as XtraReport;
                if(report != null && !report.ReportIsLoading && !string.IsNullOrEmpty(report.ScriptsSource))
                    return report.ValidateScripts(new string[] { RootReference });
            }
            return null;
        }
    }
}
