// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The dialogs and drop-downs that the report designer's property editors open (format string, filter
// string, formatting rules, script picker), as plain forms and lists, and their small helpers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design
{
    /// <summary>Design-time strings of the report designer.</summary>
    public static class DesignSR
    {
        public const string DataGridNewString = "(New)";
        public const string PivotGridFrame_Appearances_DescriptionText = nameof(PivotGridFrame_Appearances_DescriptionText);
        public const string PivotGridFrame_Fields_ColumnsText = nameof(PivotGridFrame_Fields_ColumnsText);
        public const string PivotGridFrame_Fields_DescriptionText1 = nameof(PivotGridFrame_Fields_DescriptionText1);
        public const string PivotGridFrame_Fields_DescriptionText2 = nameof(PivotGridFrame_Fields_DescriptionText2);
    }

    /// <summary>An editor that ends with a filter string.</summary>
    public interface IFilterStringContainer
    {
        string FilterString { get; }
    }

    /// <summary>A modal dialog with one text box; OK keeps the text.</summary>
    public class TextEditorDialog : DevExpress.XtraEditors.XtraForm
    {
        protected readonly TextBox textBox = new TextBox { Dock = DockStyle.Fill, Multiline = true };

        public TextEditorDialog(string text)
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(textBox);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            textBox.Text = text ?? string.Empty;
        }
    }

    public class XRFormatStringEditorForm : TextEditorDialog
    {
        public XRFormatStringEditorForm(string formatString, IServiceProvider provider, ITypeDescriptorContext context) : base(formatString) { }
        public string EditValue => textBox.Text;
    }

    public class FilterStringEditorForm : TextEditorDialog, IFilterStringContainer
    {
        public FilterStringEditorForm(IServiceProvider provider, object dataSource, string dataMember, IEnumerable<IParameter> parameters, XtraReport report, string filterString)
            : base(filterString) { }
        public string FilterString => textBox.Text;
    }

    public class ReportFilterStringEditorForm : TextEditorDialog
    {
        /// <summary>Keeps the filter string the form edits.</summary>
        public class ReportFilterStringEditorFormPresenter : IFilterStringContainer
        {
            public ReportFilterStringEditorFormPresenter(string filterString, DevExpress.XtraReports.UserDesigner.ReportExpressionEditorCustomizationService customizationService)
            {
                FilterString = filterString;
            }
            public string FilterString { get; internal set; }
        }

        public ReportFilterStringEditorForm(IServiceProvider provider, object dataSource, string dataMember, IEnumerable<IParameter> parameters,
            XtraReport report, XtraReport rootReport, ReportFilterStringEditorFormPresenter presenter)
            : base(presenter.FilterString)
        {
            FormClosed += (s, e) => { if (DialogResult == DialogResult.OK) presenter.FilterString = textBox.Text; };
        }
    }

    /// <summary>The formatting rules dialog of a set of controls; the stand-in shows the rule names.</summary>
    public class FormattingRulesEditorForm : TextEditorDialog
    {
        public FormattingRulesEditorForm(IServiceProvider provider, XRControl[] controls) : base(null) { }
        public object EditValue { get; protected set; }
    }

    /// <summary>The drop-down list of script (event handler) names.</summary>
    [ToolboxItem(false)]
    public class MethodPicker : ListBox
    {
        private IWindowsFormsEditorService editorService;

        public MethodPicker() { BorderStyle = BorderStyle.None; }

        public void Start(ITypeDescriptorContext context, IWindowsFormsEditorService editorService, string eventName)
        {
            this.editorService = editorService;
            Items.Clear();
            Items.Add(DesignSR.DataGridNewString);
        }

        public string ItemName => SelectedItem as string;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            editorService?.CloseDropDown();
        }

        public void End() => editorService = null;
    }

    public partial class ReportTabControl
    {
        /// <summary>Shows the script for the event of the context's component and returns its name.</summary>
        public string SelectScript(ITypeDescriptorContext context, string eventName, bool createNew)
        {
            string component = (context?.Instance as IComponent)?.Site?.Name ?? (context?.Instance as XRControl)?.Name;
            string name = component + "_" + eventName;
            ScriptEditor.SelectScript(name);
            return name;
        }
    }

    /// <summary>Whether an object carries a data binding.</summary>
    public static class DataBinding
    {
        public static bool IsThereBinding(object instance) =>
            instance is XRBinding binding && !string.IsNullOrEmpty(binding.DataMember);
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>A hook the host may register to adjust the expression and filter editors before they open.</summary>
    public class ReportExpressionEditorCustomizationService
    {
        /// <summary>Called before the expression editor opens, to customize it; the base does nothing.</summary>
        public virtual void BeforeRun(string expression, DevExpress.Data.Controls.ExpressionEditor.IExpressionEditorView view, DevExpress.Data.Controls.ExpressionEditor.ExpressionEditorContext context) { }
    }
}

namespace DevExpress.XtraReports.Native
{
    public static class GroupFieldHelper
    {
        /// <summary>The report the context's object belongs to: the object itself, its report, or the designed report.</summary>
        public static XtraReportBase GetReport(ITypeDescriptorContext context)
        {
            if (context?.Instance is XtraReportBase report) return report;
            if (context?.Instance is XRControl control && control.Report != null) return control.Report;
            return (context?.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) as System.ComponentModel.Design.IDesignerHost)?.RootComponent as XtraReportBase;
        }
    }
}
