/*
 * Supplies the smart-tag items for a label's text formatting and summary settings, and chooses
 * them by how the label's text is bound. FillActionItemCollection picks the items and stores a
 * format-string extender for the current binding mode. FormatString reads through that extender,
 * writes either into the in-place editor or through FormatStringSetter, and then refreshes the
 * extender from the current mail-merge field. Running also rewrites the text expression: it wraps
 * a bare field reference in sumSum(...), or unwraps a standard summary function when running is
 * turned off, with FunctionArgsHelper inspecting the parsed expression.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;

using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraPrinting;
using DevExpress.Services;
using System.Drawing.Design;

using DevExpress.XtraReports.Design.SmartTags;
using DevExpress.XtraReports.Internal;
using DevExpress.XtraPrinting.Design;
using DevExpress.XtraReports.Design.Commands.UI;
using DevExpress.Data.Filtering;
using DevExpress.XtraReports.Native.Data;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.UI.PivotGrid;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Design.Templates;
using DevExpress.XtraReports.Design.Templates.DetailedGetStarted;
using DevExpress.XtraReports.Design.Templates.BlankGetStarted;
using System.Linq;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data;
using DevExpress.XtraPrinting.Native;
using DevExpress.Data.Utils;
#endregion

namespace DevExpress.XtraReports.Design {
    /// <summary>
    /// Containts XRLabel design-time actions.
    /// </summary>
    public class XRLabelDesignerActionList1 : XRControlTextDesignerActionList {

        /// <summary>
        /// Replaced on every FillActionItemCollection call and left null for binding modes without
        /// a format-string item; every reader treats null as having no format string.
        /// </summary>
        XRControlTextDesignerActionListBase.IFormatStringExtender formatStringExtender;

        MailMergeFieldInfo MailMergeInfo {
            get { return formatStringExtender == null ? null : formatStringExtender.MailMergeInfo; }
        }

        XRLabel Label { get { return (XRLabel)Component; } }

        [Editor(typeof(FormatStringEditor), typeof(UITypeEditor))]
        public string FormatString {
            get { return formatStringExtender == null ? string.Empty : formatStringExtender.GetFormatString(); }
            set {
                UAlgoHelper.SendSetPropertyFromSmartTagData(Component, "FormatString");
                StringHelper.ValidateFormatString(value);
                // While a mail-merge field is being edited in place, the editor's current
                // selection is replaced with the text from GetEditorFormatString. Otherwise the
                // label, or its summary, is updated through FormatStringSetter; in both cases the
                // value has already been validated.
                if (IsInplaceEditingMode && MailMergeInfo != null) {
                    TextControlDesigner.ReplaceSelection(GetEditorFormatString(MailMergeInfo, value));
                } else {
                    new FormatStringSetter(Label, ServiceProvider).SetFormatString(MailMergeInfo, value);
                }
                // Rebuilds the mail-merge extender so the getter reflects the field as it now
                // reads; for any other extender this does nothing.
                UpdateMailMergeInfo();
            }
        }

        class FormatStringSetter : XRControlTextDesignerActionListBase.FormatStringSetterBase {

            XRLabel label;

            public FormatStringSetter(XRLabel label, IServiceProvider servProvider)
                : base(label, servProvider) {
                this.label = label;
            }
            /// <summary>
            /// Skips the assignment when there is no summary or when its format string already
            /// equals the value.
            /// </summary>
            protected override void SetSummaryFormatString(string value) {
                var summary = label.Summary;
                if(summary != null && summary.FormatString != value) {
                    summary.FormatString = value;
                }
            }
        }

        /// <summary>
        /// Changing Running can also change TextExpression, so the whole property grid is
        /// refreshed.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        public SummaryRunning Running {
            get { return Label.Summary.Running; }
            set {
                SetPropertyValue(Label.Summary, "Running", value);

                // The expression is parsed after Running is stored. Only two shapes are rewritten,
                // and any other expression is left as it is.
                FunctionArgsHelper helper = new FunctionArgsHelper(CriteriaOperator.TryParse(TextExpression));
                // Turning running on over a bare field reference wraps it, so [UnitPrice] becomes
                // sumSum([UnitPrice]).
                if (value != SummaryRunning.None && helper.ConsistsOfArgs()) {
                    TextExpression = "sumSum(" + TextExpression + ")";
                } else {
                    string args;
                    // Turning running off unwraps a custom function whose name is one of the
                    // standard summary functions and keeps the text of its argument. A change
                    // between two non-None values matches neither branch and leaves the expression
                    // alone.
                    if (value == SummaryRunning.None && helper.TryExtractArgs(out args)) {
                        TextExpression = args;
                    }
                }
            }
        }

        [TypeConverter(typeof(SummaryFuncConverter))]
        public SummaryFunc Func {
            get { return Label.Summary.Func; }
            set {
                SetPropertyValue(Label.Summary, "Func", value);
            }
        }

        class FunctionArgsHelper {
            /// <summary>
            /// Computed once for the type; TryExtractArgs only unwraps calls to these names.
            /// </summary>
            static readonly string[] summaryFuncNames = SummaryCustomFunction.StandardFunctions.Select(x => x.Name).ToArray();

            CriteriaOperator criteriaOperator;

            public FunctionArgsHelper(CriteriaOperator criteriaOperator) {
                this.criteriaOperator = criteriaOperator;
            }

            /// <summary>
            /// True only when the whole expression is a single property reference, not when one
            /// appears inside a larger expression.
            /// </summary>
            public bool ConsistsOfArgs() {
                OperandProperty operandProperty = criteriaOperator as OperandProperty;
                return operandProperty != null;
            }

            public bool TryExtractArgs(out string value) {
                FunctionOperator funcOper = criteriaOperator as FunctionOperator;
                // Only custom function operators qualify, and their first operand is read as the
                // function name.
                if(funcOper != null && funcOper.OperatorType == FunctionOperatorType.Custom && summaryFuncNames.Contains(GetFuncName(funcOper))) {
                    value = GetFuncArgs(funcOper);
                    return true;
                } else {
                    value = string.Empty;
                    return false;
                }
            }

            static string GetFuncName(FunctionOperator funcOperator) {
                if(funcOperator.Operands.Count > 0) {
                    ConstantValue constantValue = funcOperator.Operands[0] as ConstantValue;
                    // A first operand that is not a constant, or a constant that is not a string,
                    // yields a name that cannot match the list.
                    return constantValue == null ? string.Empty : constantValue.Value as string;
                } else
                    return string.Empty;
            }

            static string GetFuncArgs(FunctionOperator funcOperator) {
                // Returns the criteria text of the second operand only; any further operands are
                // dropped, and a call with no argument operand yields an empty string.
                if(funcOperator.Operands.Count > 1)
                    return funcOperator.Operands[1].ToString();
                else
                    return string.Empty;
            }
        }


        public XRLabelDesignerActionList1(XRTextControlDesigner designer)
            : base(designer) {
        }
        protected override void FillActionItemCollection(DesignerActionItemCollection actionItems) {
            base.FillActionItemCollection(actionItems);
            MailMergeFieldInfo mailMergeInfo;
            var bindingMode = GetTextBindingMode(out mailMergeInfo);
            // Cleared before the switch, so a mode that adds no format-string item leaves no
            // extender from an earlier call.
            this.formatStringExtender = null;
            // Both mail-merge modes add only FormatString, and only when a field was found.
            // DataBinding adds FormatString, Running and Func. The two expression modes add
            // FormatString and Running but not Func. Any other mode adds nothing.
            switch(bindingMode) {
                case TextBindingMode.MailMergeEditing:
                    if (mailMergeInfo != null) {
                        actionItems.Add(XRComponentDesignerActionList.CreatePropertyItem("FormatString", ReportStringId.UD_FormatString));
                        this.formatStringExtender = new MailMergeFormatStringExtender(mailMergeInfo);
                    }
                    break;
                case TextBindingMode.MailMerge:
                    if (mailMergeInfo != null) {
                        actionItems.Add(XRComponentDesignerActionList.CreatePropertyItem("FormatString", ReportStringId.UD_FormatString));
                        this.formatStringExtender = new MailMergeFormatStringExtender(mailMergeInfo);
                    }
                    break;
                case TextBindingMode.DataBinding:
                    actionItems.Add(XRComponentDesignerActionList.CreatePropertyItem("FormatString", ReportStringId.UD_FormatString));
                    actionItems.Add(XRComponentDesignerActionList.CreatePropertyItem("Running", ReportStringId.UD_Running));
                    actionItems.Add(XRComponentDesignerActionList.CreatePropertyItem("Func", ReportStringId.UD_Func));
                    this.formatStringExtender = new FormatStringExtender(Control, Label.Summary);
                    break;
                case TextBindingMode.ExpressionBinding: case TextBindingMode.ExpressionBindingEditing:
                    actionItems.Add(XRComponentDesignerActionList.CreatePropertyItem("FormatString", ReportStringId.UD_FormatString));
                    actionItems.Add(XRComponentDesignerActionList.CreatePropertyItem("Running", ReportStringId.UD_Running));
                    this.formatStringExtender = new FormatStringExtender(Control, Label.Summary);
                    break;
            }
        }
        void UpdateMailMergeInfo() {
            if(formatStringExtender is MailMergeFormatStringExtender) {
                // In-place editing takes the editor's current field; otherwise the control's first
                // embedded field is used, which is null when it has none.
                var mailMergeInfo = IsInplaceEditingMode ? TextControlDesigner.Editor.GetCurrentMailMergeFieldInfo()
                    : EmbeddedFieldsHelper.GetEmbeddedFieldInfos(TextControlDesigner.XRControl).FirstOrDefault();
                formatStringExtender = new MailMergeFormatStringExtender(mailMergeInfo);
            }
        }
    }
}
