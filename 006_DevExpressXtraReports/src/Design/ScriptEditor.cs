/*
 * Shows a drop-down for picking a method name for the edited property, plus two small helpers for
 * value drop-downs. ScriptEditor fills a MethodPicker and shows it through the editor service.
 * When a different listed item is chosen, it switches the designer to its scripts view before
 * storing the name. ValuePicker is a borderless list box that records the clicked or
 * Enter-confirmed item and closes the drop-down. ValueItem pairs a value with the text a list
 * shows for it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design {
	public class ScriptEditor : System.Drawing.Design.UITypeEditor {
		/// <summary>
		/// True for the new-item entry and for the literal "(Current)" entry; these are resolved
		/// through SelectScript instead of being stored as shown.
		/// </summary>
		static bool IsNewOrCurrent(string value) { return value == DesignSR.DataGridNewString || value == "(Current)"; }
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(provider == null) return value;
			MethodPicker picker = new MethodPicker();
			picker.SelectionMode = SelectionMode.One;
			string oldValue = value as string ?? string.Empty;
			XRDesignPanel designPanel = provider.GetService<XRDesignPanel>();
			ReportTabControl reportTabControl = provider.GetService<ReportTabControl>();
			IWindowsFormsEditorService wfes = provider.GetService<IWindowsFormsEditorService>();
			try {
				picker.Start(context, wfes, context.PropertyDescriptor.DisplayName);
				// Preselects the current value, or the first item when IndexOf returns -1 because
				// the value is not listed.
				picker.SetSelected(Math.Max(picker.Items.IndexOf(value), 0), true);
				wfes.DropDownControl(picker);
				// Only a changed selection that is present in the list is applied; closing without
				// a new choice leaves the value as it was.
				if(oldValue != picker.ItemName && picker.Items.Contains(picker.ItemName)) {
					// The design panel's command is preferred; without a panel, the tab control is
					// switched directly to index 3.
					if(designPanel != null)
						designPanel.ExecCommand(ReportCommand.ShowScriptsTab);
					else if(reportTabControl != null)
						reportTabControl.SelectedIndex = 3;
					try {
						value = IsNewOrCurrent(picker.ItemName) ?
							reportTabControl.SelectScript(context, context.PropertyDescriptor.DisplayName, picker.ItemName == DesignSR.DataGridNewString) : picker.ItemName;
					}
					catch {
						return value;
					}
				}
			}
			catch {
			}
			finally {
				// End runs on every path, including the swallowed exceptions above.
				picker.End();
			}
			return value;
		}
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			if(context != null && context.Instance != null)
				return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
			return base.GetEditStyle(context);
		}
	}
	class ValuePicker : ListBox {
		IWindowsFormsEditorService editServ;
		object editValue;
		public object EditValue {
			get { return editValue; }
		}
		public ValuePicker() {
			BorderStyle = BorderStyle.None;
		}
		public void Start(IWindowsFormsEditorService editServ, object editValue, object[] values) {
			this.editServ = editServ;
			this.editValue = editValue;
			this.Items.Clear();
			foreach(object value in values) {
				this.Items.Add(value);
				if(object.Equals(value, editValue))
					this.SelectedItem = editValue;
			}
			editServ.DropDownControl(this);
		}
		protected override bool IsInputKey(Keys key) {
			if(key == Keys.Return)
				CloseDropDown(SelectedItem);
			return base.IsInputKey(key);
		}
		protected override void OnDoubleClick(System.EventArgs e) {
			base.OnDoubleClick(e);
			CloseDropDown();
		}
		protected override void OnClick(System.EventArgs e) {
			base.OnClick(e);
			CloseDropDown();
		}
		void CloseDropDown() {
			CloseDropDown(FindItem(PointToClient(System.Windows.Forms.Control.MousePosition)));
		}
		void CloseDropDown(object item) {
			if(item != null) editValue = item;
			editServ.CloseDropDown();
		}
		protected object FindItem(System.Drawing.Point pt) {
			for(int i = 0; i < Items.Count; i++)
				if(GetItemRectangle(i).Contains(pt)) return Items[i];
			return null;
		}
	}
	class ValueItem<T> {
		string displayName;
		public T Value { get; private set; }
		public ValueItem(T value, string displayName) {
			Value = value;
			this.displayName = displayName;
		}
		public override string ToString() { return displayName; }
	}
}
