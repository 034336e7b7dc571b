/*
 * Base logic for ribbon edit items bound to a report command. A user edit raises EditValueChanged,
 * which converts the value with GetArgsFromValue and runs the command. Updates from code go
 * through SetBarItemValue or ResetBarItemValue, which set a flag so that echoing the selection
 * into the editor does not run the command again. SpinEditItemLogic adds a numeric editor that
 * posts on every spin, fails validation for negative values and passes decimals on as float.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	internal abstract class EditItemLogic : CommandBarItemLogicBase {
		private bool inSetResetTransaction = false;
		protected CommandBarEditItem BarEditItem { get { return (CommandBarEditItem)this.BarItem; } }
		protected bool InSetResetTransaction { get { return inSetResetTransaction; } }
		protected override ReportCommand Command { get { return BarEditItem.Command; } }
		protected override bool UseComponentChangedLogic { get { return true; } }
		protected override bool UseSelectionChangedLogic { get { return true; } }
		public EditItemLogic(CommandBarEditItem barEditItem)
			: base(barEditItem) {
			BarEditItem.EditValueChanged  += new EventHandler(BarEditItem_EditValueChanged);
		}
		public override void Init(){
		}
		/// <summary>
		/// The command is skipped while the value is being set from code; otherwise syncing the
		/// editor to a new selection would apply that value back to the selection.
		/// </summary>
		private void BarEditItem_EditValueChanged(object sender, EventArgs e) {
			if(!InSetResetTransaction)
				ExecCommand(GetArgsFromValue(BarEditItem.EditValue));
		}
		protected virtual object GetArgsFromValue(object editValue) {
			return editValue;
		}
		protected override void SetBarItemValue(object value) {
			SetValueCore(value);
		}
		protected override void ResetBarItemValue() {
			SetValueCore(null);
		}
		private void SetValueCore(object value) {
			inSetResetTransaction = true;
			// Assigning only when the value differs avoids raising a change event for an unchanged
			// value.
			if(!object.Equals(BarEditItem.EditValue, value))
				BarEditItem.EditValue = value;
			inSetResetTransaction = false;
		}
		public override void Dispose() {
			BarEditItem.EditValueChanged -= new EventHandler(BarEditItem_EditValueChanged);
			base.Dispose();
		}
	}
	internal abstract class SpinEditItemLogic : EditItemLogic {
		protected RepositoryItemSpinEdit Editor {
			get { return BarEditItem.Edit as RepositoryItemSpinEdit; }
		}
		public SpinEditItemLogic(CommandBarEditItem barEditItem)
			: base(barEditItem) {
			if(Editor != null) {
				// Accepted range is zero up to decimal.MaxValue.
				Editor.MinValue = 0M;
				Editor.MaxValue = decimal.MaxValue;
				Editor.Spin += new SpinEventHandler(SpinEdit_Spin);
				Editor.Validating += new System.ComponentModel.CancelEventHandler(SpinEdit_Validating);
			}
		}
		protected override object GetArgsFromValue(object editValue) {
			if(!(editValue is decimal))
				return base.GetArgsFromValue(editValue);
			// The spin editor's decimal is narrowed to float, so 2.5m becomes 2.5f; non-decimal
			// values pass through unchanged.
			return (float)(decimal)editValue;
		}
		void SpinEdit_Spin(object sender, SpinEventArgs e) {
			// Posting the active editor commits each spun value at once, so every spin step raises
			// EditValueChanged and runs the command.
			if(BarEditItem.Manager != null && BarEditItem.Manager.ActiveEditItemLink != null)
				BarEditItem.Manager.ActiveEditItemLink.PostEditor();
		}
		void SpinEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// Validation fails for any value below zero.
			e.Cancel = (((DevExpress.XtraEditors.SpinEdit)sender).Value < 0);
		}
		public override void Dispose() {
			if(Editor != null) {
				Editor.Spin -= new SpinEventHandler(SpinEdit_Spin);
				Editor.Validating -= new System.ComponentModel.CancelEventHandler(SpinEdit_Validating);
			}
			base.Dispose();
		}
	}
}
