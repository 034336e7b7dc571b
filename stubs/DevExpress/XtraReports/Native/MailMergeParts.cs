// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Fields embedded in a control's text ("[Importe!{0:c}]": a data member, then an optional format after
// '!'), the in-place text editor that edits them, and the data sources a binding may be picked from.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native
{
    public static partial class EmbeddedFieldsHelper
    {
        static readonly Regex EmbeddedField = new Regex(@"\[([^\[\]!]+)(?:!([^\[\]]*))?\]");

        /// <summary>The fields embedded in the control's text, in the order they stand.</summary>
        public static MailMergeFieldInfoCollection GetEmbeddedFieldInfos(XRControl control)
        {
            var infos = new MailMergeFieldInfoCollection();
            if (control == null) return infos;
            foreach (Match m in EmbeddedField.Matches(control.Text ?? string.Empty))
                infos.Add(new MailMergeFieldInfo(m.Groups[1].Value, m.Groups[2].Value, m.Index, m.Length));
            return infos;
        }

        /// <summary>The format alone: "c" for "{0:c}"; other text as it is.</summary>
        public static string GetClearFormatString(string formatString)
        {
            var m = Regex.Match(formatString ?? string.Empty, @"^\{0:(.*)\}$");
            return m.Success ? m.Groups[1].Value : formatString ?? string.Empty;
        }

        /// <summary>Writes the format into the given field of the control's text.</summary>
        public static void ChangeFormatString(XRControl control, MailMergeFieldInfo info, string formatString) =>
            ReplaceField(control, info, MailMergeFieldInfo.WrapColumnInfoInBrackets(info.DisplayName, formatString));

        internal static void ReplaceField(XRControl control, MailMergeFieldInfo info, string text)
        {
            string current = control.Text ?? string.Empty;
            if (info.Start + info.Length <= current.Length && current.Substring(info.Start, info.Length) == WrapField(info))
                control.Text = current.Substring(0, info.Start) + text + current.Substring(info.Start + info.Length);
        }

        static string WrapField(MailMergeFieldInfo info) => MailMergeFieldInfo.WrapColumnInfoInBrackets(info.DisplayName, info.FormatString);
    }

    /// <summary>Changes the field of a control with one embedded field; a control with none or several gets the new text as a whole.</summary>
    public class EmbeddedBindingHelper
    {
        readonly XRControl control;
        EmbeddedBindingHelper(XRControl control) { this.control = control; }
        public static EmbeddedBindingHelper CreateInstance(XRControl control) => new EmbeddedBindingHelper(control);

        public void ChangeBinding(string text)
        {
            var infos = EmbeddedFieldsHelper.GetEmbeddedFieldInfos(control);
            if (infos.Count == 1) EmbeddedFieldsHelper.ReplaceField(control, infos[0], text);
            else control.Text = text;
        }
    }

    /// <summary>The in-place editor of a text control's text.</summary>
    public class InplaceTextEditorBase
    {
        public InplaceTextEditorBase(TextBoxBase control) { Control = control; }
        public TextBoxBase Control { get; }

        /// <summary>The embedded field the caret stands in (null when none).</summary>
        public MailMergeFieldInfo GetCurrentMailMergeFieldInfo()
        {
            if (Control == null) return null;
            int caret = Control.SelectionStart;
            var probe = new XRLabel { Text = Control.Text };
            return EmbeddedFieldsHelper.GetEmbeddedFieldInfos(probe).FirstOrDefault(i => caret >= i.Start && caret <= i.Start + i.Length);
        }
    }

    /// <summary>The text box of an in-place editor, which knows whether the edited text comes from an expression.</summary>
    public class EditableFieldTextBox : TextBox
    {
        public bool HasExpressionBinding { get; set; }
        public static bool ControlHasExpressionBinding(Control control) => (control as EditableFieldTextBox)?.HasExpressionBinding ?? false;
    }

    /// <summary>Reads the embedded fields of a control being edited in place.</summary>
    public class InplaceEditorHelper
    {
        readonly XRFieldEmbeddableControl control;
        public InplaceEditorHelper(XRFieldEmbeddableControl control) { this.control = control; }

        public MailMergeFieldInfo GetCurrentFieldInfo(InplaceTextEditorBase editor) => editor?.GetCurrentMailMergeFieldInfo();

        /// <summary>The report's data source and the field's data member below the report's (null outside a report).</summary>
        public DataPair GetDataPair(MailMergeFieldInfo info)
        {
            var report = control?.Report;
            if (report == null || info == null) return null;
            return new DataPair(report.GetEffectiveDataSource(), EmbeddedFieldsHelper.GetDataMember(report.DataMember, info.DisplayName));
        }
    }

    public static class StringHelper
    {
        /// <summary>Throws a FormatException for a format string that string.Format cannot use.</summary>
        public static void ValidateFormatString(string formatString)
        {
            if (!string.IsNullOrEmpty(formatString)) string.Format(formatString, string.Empty);
        }
    }

    /// <summary>The data sources of a report a binding may be picked from.</summary>
    public class DataSourceCollector
    {
        readonly XtraReport report;
        public DataSourceCollector(XtraReport report) { this.report = report; }

        public object[] Collect()
        {
            var dataSources = new ArrayList();
            CollectCore(dataSources);
            AddSchemaDataSource(dataSources);
            return dataSources.ToArray();
        }

        /// <summary>Adds the report's own data source.</summary>
        protected virtual void CollectCore(ArrayList dataSources) => AddDataSource(dataSources, ValidateDataSource(report?.DataSource));
        /// <summary>Adds a data source read from a schema; the stand-in's reports have none.</summary>
        protected virtual void AddSchemaDataSource(ArrayList dataSources) { }
        protected void AddDataSource(ArrayList dataSources, object dataSource)
        {
            if (dataSource != null && !dataSources.Contains(dataSource)) dataSources.Add(dataSource);
        }
        /// <summary>The data source as it can be listed (the stand-in lists any as it is).</summary>
        protected object ValidateDataSource(object dataSource) => dataSource;
    }
}

namespace DevExpress.Data
{
    /// <summary>One field embedded in a control's text, and where in the text it stands.</summary>
    public class MailMergeFieldInfo
    {
        public MailMergeFieldInfo(string displayName, string formatString, int start, int length)
        {
            DisplayName = displayName;
            FormatString = formatString ?? string.Empty;
            Start = start;
            Length = length;
        }
        public string DisplayName { get; }
        public string FormatString { get; }
        public int Start { get; }
        public int Length { get; }

        public static string WrapColumnInfoInBrackets(string columnInfo) => "[" + columnInfo + "]";
        /// <summary>"[name]", or "[name!format]" when there is a format.</summary>
        public static string WrapColumnInfoInBrackets(string columnInfo, string formatString) =>
            string.IsNullOrEmpty(formatString) ? "[" + columnInfo + "]" : "[" + columnInfo + "!" + formatString + "]";

        public override bool Equals(object obj) => obj is MailMergeFieldInfo other && other.DisplayName == DisplayName && other.FormatString == FormatString && other.Start == Start && other.Length == Length;
        public override int GetHashCode() => (DisplayName, FormatString, Start, Length).GetHashCode();
    }

    public class MailMergeFieldInfoCollection : Collection<MailMergeFieldInfo> { }
}

namespace DevExpress.XtraReports.Native.Data
{
    public partial class XRDataContextBase
    {
        readonly DevExpress.XtraReports.UI.CalculatedFieldCollection calculatedFields;
        public XRDataContextBase() { }
        public XRDataContextBase(DevExpress.XtraReports.UI.CalculatedFieldCollection calculatedFields, bool suppressListFilling) { this.calculatedFields = calculatedFields; }

        /// <summary>The member's path below the data member ("Importe" for "Pagos.Importe" below "Pagos").</summary>
        public string GetDataMemberDisplayName(object dataSource, string dataMember, string member)
        {
            if (string.IsNullOrEmpty(member)) return string.Empty;
            return !string.IsNullOrEmpty(dataMember) && member.StartsWith(dataMember + ".") ? member.Substring(dataMember.Length + 1) : member;
        }
    }
}

namespace DevExpress.XtraReports.Native.Parameters
{
    public static class ParametersReplacer
    {
        /// <summary>How a field names a parameter: "Parameters.name".</summary>
        public static string GetParameterFullName(string parameterName) => "Parameters." + parameterName;
    }
}

namespace DevExpress.XtraReports.Expressions.Native
{
    /// <summary>A summary function an expression may call.</summary>
    public class SummaryCustomFunction
    {
        SummaryCustomFunction(string name) { Name = name; }
        public string Name { get; }
        /// <summary>One function per summary kind: "sumSum", "sumCount", ...</summary>
        public static IEnumerable<SummaryCustomFunction> StandardFunctions =>
            Enum.GetNames(typeof(SummaryFunc)).Select(n => new SummaryCustomFunction("sum" + n));
    }
}
