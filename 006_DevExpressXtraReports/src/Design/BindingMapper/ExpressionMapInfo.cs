/*
 * Maps expression bindings of a control to editable rows. The expression is stored with real field
 * names and shown with display names, both converted against the control's report through
 * CriteriaFieldNameConverter. Setting Destination converts display names back, updates Expression,
 * clears the cached display text and invokes the callback captured by CreateRepositoryItem.
 * ExpressionRepositoryItemEdit is the button editor for such rows. Clicking it opens the report
 * expression editor for the focused ExpressionMapInfo in the parent TreeList and writes any
 * changed result back to that row.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Design.BindingMapper {
    using DevExpress.XtraTreeList;
    using System.Windows.Forms;
    using ExpressionBinding = DevExpress.XtraReports.UI.ExpressionBinding;

    public class ExpressionMapInfo : BindingMapInfo {
        readonly ExpressionBinding binding;
        string expression;
        /// <summary>
        /// Set only by CreateRepositoryItem; until then RaiseValueChanged does nothing.
        /// </summary>
        Action onValueChanged;

        /// <summary>
        /// Assigning the same string is a no-op. A real change resets the cached Destination and
        /// notifies the editor callback.
        /// </summary>
        public string Expression {
            get { return expression; }
            set {
                if(expression != value) {
                    expression = value;
                    ResetDestination();
                    RaiseValueChanged();
                }
            }
        }

        public string ExpressionBindingPropertyName { get { return binding.PropertyName; } }
        public string ExpressionBindingEventName { get { return binding.EventName; } }

        /// <summary>
        /// Reading returns display names (via the base cache); writing converts display names to
        /// real names before storing. For example, typing a display field name stores its real name
        /// in Expression.
        /// </summary>
        public override string Destination {
            get { return base.Destination; }
            set { Expression = ToRealName(value); }
        }

        /// <summary>
        /// The backing field is set directly rather than through Expression, so construction raises
        /// no change notification. Control is dereferenced by ToDisplayName, so it must be
        /// non-null.
        /// </summary>
        public ExpressionMapInfo(string controlName, string propertyName, ExpressionBinding binding, bool isValid, XRControl control, IServiceProvider serviceProvider) : base(controlName, propertyName, isValid, control, serviceProvider) {
            this.binding = binding;
            SourcePropertyName = "ExpressionBindings";
            Source = ToDisplayName(binding.Expression);
            expression = binding.Expression;
        }

        public void RaiseValueChanged() {
            if (onValueChanged != null) {
                onValueChanged();
            }
        }

        protected override string ToDisplayName() {
            return ToDisplayName(expression);
        }

        string ToDisplayName(string value) {
            return CriteriaFieldNameConverter.ToDisplayNames(Control.Report, value, false);
        }
        string ToRealName(string value) {
            return CriteriaFieldNameConverter.ToRealNames(Control.Report, value, false);
        }

        /// <summary>
        /// A null or empty expression removes the binding from the control instead of storing an
        /// empty expression.
        /// </summary>
        public override void UpdateSourceBinding() {
            if(!string.IsNullOrEmpty(expression))
                binding.Expression = expression;
            else
                Control.ExpressionBindings.Remove(binding);
        }

        /// <summary>
        /// Only the callback from the most recent call is kept.
        /// </summary>
        public override RepositoryItem CreateRepositoryItem(Action onValueChanged) {
            this.onValueChanged = onValueChanged;
            return new ExpressionRepositoryItemEdit(ServiceProvider) { AllowFocused = false };
        }
    }

    class ExpressionRepositoryItemEdit : RepositoryItemButtonEdit {
        readonly IServiceProvider serviceProvider;
        public ExpressionRepositoryItemEdit(IServiceProvider serviceProvider) {
            this.serviceProvider = serviceProvider;
            ButtonClick += OnButtonClick;
        }

        /// <summary>
        /// The row comes from the focused row of the button editor's parent TreeList. Nothing
        /// happens if the parent is not a TreeList or the focused row is not an ExpressionMapInfo.
        /// </summary>
        void OnButtonClick(object sender, XtraEditors.Controls.ButtonPressedEventArgs e) {
            var buttonEdit = (XtraEditors.ButtonEdit)sender;
            var row = GetEditRow(buttonEdit.Parent as TreeList);
            if (row == null) return;
            var control = row.Control;
            PropertyDescriptor property = ExpressionBindingHelper.GetProperty(control, row.ExpressionBindingPropertyName);
            // Summary functions are offered only for an XRLabel whose HasSummary is true.
            var summarySupported = control is XRLabel && ((XRLabel)control).HasSummary;
            var expressionEditorSettings = ExpressionEditorSettings.CreateForExpressionBinding(property.PropertyType, summarySupported, null, row.ExpressionBindingEventName, null);
            var expression = ReportExpressionEditorRunner.Run(new ReportExpressionDataContainer(row.Control.Report, row.Control), serviceProvider, row.Expression, expressionEditorSettings);
            // Only a different result is written back. Setting row.Expression also fires the row's
            // value-changed callback, and IsModified marks the editor dirty.
            if(expression != row.Expression) {
                row.Expression = expression;
                buttonEdit.IsModified = true;
            }
        }

        static ExpressionMapInfo GetEditRow(TreeList treeList) {
            if (treeList == null) return null;
            return treeList.GetFocusedRow() as ExpressionMapInfo;
        }
    }
}
