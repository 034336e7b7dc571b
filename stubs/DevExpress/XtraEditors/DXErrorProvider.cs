// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from this repo's callers only.
// DevExpress.XtraEditors.DXErrorProvider: error marks next to controls (a Windows Forms ErrorProvider)
// and validation rules checked on request, or when a control is left in Auto mode.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }
    public enum ValidationMode { Default, Auto, Manual }
    public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }

    public class DXErrorProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider _provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private readonly Dictionary<Control, string> _errors = new Dictionary<Control, string>();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get => _provider.ContainerControl; set => _provider.ContainerControl = value; }
        public bool HasErrors => _errors.Count > 0;
        public void SetError(Control control, string errorText) => SetError(control, errorText, ErrorType.Default);
        /// <summary>
        /// The error type is ignored here, so every mark gets the Windows Forms error icon, while
        /// DevExpress's DXErrorProvider picks the icon by ErrorType.
        /// </summary>
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (control == null) return;
            if (string.IsNullOrEmpty(errorText)) _errors.Remove(control); else _errors[control] = errorText;
            _provider.SetError(control, errorText ?? string.Empty);
        }
        public string GetError(Control control) => control != null && _errors.TryGetValue(control, out var e) ? e : string.Empty;
        public void ClearErrors()
        {
            foreach (var c in new List<Control>(_errors.Keys)) _provider.SetError(c, string.Empty);
            _errors.Clear();
        }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) _provider.Dispose(); base.Dispose(disposing); }
    }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; } = string.Empty;
        public ErrorType ErrorType { get; set; } = ErrorType.Default;
        public abstract bool Validate(Control control, object value);
    }

    public abstract class ValidationRule : ValidationRuleBase { }

    public class ConditionValidationRule : ValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public bool CaseSensitive { get; set; }

        public override bool Validate(Control control, object value)
        {
            string text = value == null || value is DBNull ? string.Empty : Convert.ToString(value);
            var cmp = CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            string v1 = Convert.ToString(Value1) ?? string.Empty;
            switch (ConditionOperator)
            {
                case ConditionOperator.IsBlank: return text.Trim().Length == 0;
                case ConditionOperator.IsNotBlank: return text.Trim().Length > 0;
                case ConditionOperator.Equals: return string.Equals(text, v1, cmp);
                case ConditionOperator.NotEquals: return !string.Equals(text, v1, cmp);
                case ConditionOperator.BeginsWith: return text.StartsWith(v1, cmp);
                case ConditionOperator.EndsWith: return text.EndsWith(v1, cmp);
                case ConditionOperator.Contains: return text.IndexOf(v1, cmp) >= 0;
                case ConditionOperator.NotContains: return text.IndexOf(v1, cmp) < 0;
                // Any other operator, Between, Less, Greater, Like and AnyOf among them, passes in
                // this stub, and Value2 is never read, whereas DevExpress's
                // ConditionValidationRule checks these operators.
                default: return true;
            }
        }
    }

    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationRuleBase> _rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly DXErrorProvider _errors = new DXErrorProvider();
        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) { container?.Add(this); }
        public ValidationMode ValidationMode { get; set; }

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (control == null) return;
            bool had = _rules.ContainsKey(control);
            if (rule == null) _rules.Remove(control); else _rules[control] = rule;
            if (!had && rule != null) control.Validated += (s, e) => { if (ValidationMode == ValidationMode.Auto) Validate(control); };
        }

        public ValidationRuleBase GetValidationRule(Control control) => control != null && _rules.TryGetValue(control, out var r) ? r : null;

        public bool Validate()
        {
            bool ok = true;
            foreach (var c in _rules.Keys) ok &= Validate(c);
            return ok;
        }

        public bool Validate(Control control)
        {
            if (control == null || !_rules.TryGetValue(control, out var rule)) return true;
            object value = control.GetType().GetProperty("EditValue")?.GetValue(control, null) ?? control.Text;
            bool ok = rule.Validate(control, value);
            _errors.SetError(control, ok ? null : rule.ErrorText, rule.ErrorType);
            return ok;
        }

        public IList<Control> GetInvalidControls()
        {
            var list = new List<Control>();
            foreach (var c in _rules.Keys) if (!string.IsNullOrEmpty(_errors.GetError(c))) list.Add(c);
            return list;
        }

        public void RemoveControlError(Control control) => _errors.SetError(control, null);
        public void BeginInit() { }
        public void EndInit() { }
    }
}
