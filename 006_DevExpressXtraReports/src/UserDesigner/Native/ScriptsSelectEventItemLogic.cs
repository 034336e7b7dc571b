/*
 * Fills the scripts-tab event selector, a sorted combo box of script event names for the single
 * selected scriptable component. The list is rebuilt, and the value cleared, whenever the
 * selection changes while the item is enabled. It is also rebuilt when the design panel switches
 * to tab index 3, where the script editor gets focus as well. Choosing an entry runs the command
 * with that item's event name. Selection and tab handlers are attached when a panel activates and
 * removed from the panel that deactivates.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraReports.Design;
	using DevExpress.XtraReports.UI;
	internal class ScriptsSelectEventItemLogic : EditItemLogic {
		protected override bool UseComponentChangedLogic { get { return false; } }
		public ScriptsSelectEventItemLogic(CommandBarEditItem barEditItem)
			: base(barEditItem) {
		}
		public override void Init() {
			RepositoryItemComboBox editor = BarEditItem.Edit as RepositoryItemComboBox;
			editor.TextEditStyle = TextEditStyles.HideTextEditor;
			editor.Sorted = true;
			editor.Appearance.Font = new System.Drawing.Font(editor.Appearance.Font, editor.Appearance.Font.Style | System.Drawing.FontStyle.Bold);
			editor.DropDownRows = 30;
		}
		/// <summary>
		/// Always null, so a selection never presets an event and the editor starts empty.
		/// </summary>
		protected override object GetValueFromComponent(object component) {
			return null;
		}
		/// <summary>
		/// Items are ScriptsComboBoxItem and the command receives only their EventName; any other
		/// value passes through unchanged.
		/// </summary>
		protected override object GetArgsFromValue(object editValue) {
			if(!(editValue is ScriptsComboBoxItem))
				return base.GetArgsFromValue(editValue);
			return ((ScriptsComboBoxItem)editValue).EventName;
		}
		protected override void OnDesignPanelActivated(object sender, EventArgs e) {
			base.OnDesignPanelActivated(sender, e);
			if(SelectionService != null)
				SelectionService.SelectionChanged += new EventHandler(SelectionService_SelectionChanged);
			DesignPanel.SelectedTabIndexChanged += DesignPanel_SelectedTabIndexChanged;
		}
		protected override void OnDesignPanelDeactivated(object sender, EventArgs e) {
			base.OnDesignPanelDeactivated(sender, e);
			XRDesignPanel panel = (XRDesignPanel)sender;
			// The selection service is taken from the panel passed as sender, so handlers are
			// removed from the panel being deactivated.
			ISelectionService ss = panel.GetService<ISelectionService>();
			if(ss != null)
				ss.SelectionChanged -= new EventHandler(SelectionService_SelectionChanged);
			panel.SelectedTabIndexChanged -= DesignPanel_SelectedTabIndexChanged;
		}
		void SelectionService_SelectionChanged(object sender, EventArgs e) {
			// The list is not rebuilt while the item is disabled.
			if(BarEditItem.Enabled)
				UpdateItems();
		}
		private void DesignPanel_SelectedTabIndexChanged(object sender, EventArgs e) {
			if(DesignPanel.SelectedTabIndex == 3) {
				var editor = DesignPanel.View.ScriptEditor;
				if(editor != null && editor.SyntaxEditor != null) 
					editor.SyntaxEditor.Focus();
				UpdateItems();
			}
		}
		void UpdateItems() {
			RepositoryItemComboBox editor = BarEditItem.Edit as RepositoryItemComboBox;
			editor.Items.Clear();
			// Resetting goes through the set/reset guard, so emptying the list does not run the
			// command.
			ResetBarItemValue();
			XRScriptsBase scripts = GetControlScripts();
			if(scripts == null)
				return;
			// Names come from the scripts' property descriptors by DisplayName, and each is
			// wrapped together with its XRScriptsBase.
			ScriptsComboBoxItem[] items = Array.ConvertAll(
				GetScriptsNames(scripts, x => x.DisplayName),
				s => ScriptsComboBoxItem.Create(scripts, s));
			editor.Items.AddRange(items);
		}
		XRScriptsBase GetControlScripts() {
			object[] components = DesignPanel.GetSelectedComponents();
			if(components.Length == 1) {
				IScriptable scriptable = components[0] as IScriptable;
				if(scriptable != null)
					return scriptable.Scripts;
			}
			// Null when no component or several are selected, or when the one selected is not
			// IScriptable; the list then stays empty.
			return null;
		}
		string[] GetScriptsNames(XRScriptsBase scripts, Func<PropertyDescriptor, string> getPropertyName) {
			return scripts.GetScriptsNames(getPropertyName);
		}
   }
}
