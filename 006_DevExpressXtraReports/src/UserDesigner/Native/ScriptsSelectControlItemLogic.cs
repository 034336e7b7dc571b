/*
 * Fills the scripts-tab control selector, a lookup editor that lists the report's scriptable
 * components by name and type. The list is rebuilt each time the design panel switches to tab
 * index 3, from the container that the report's site provides, and then sorted. Picking an entry
 * runs the command with the component itself as the value. A single current selection that appears
 * in the list is shown as selected. Component-changed refresh is off; the tab handler is attached
 * when a panel activates and removed when it deactivates.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Linq;
	using DevExpress.CodeParser;
	using DevExpress.Utils;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraBars.Ribbon.Gallery;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.ViewInfo;
	using DevExpress.XtraPrinting.Native;
	using DevExpress.XtraReports.Design;
	using DevExpress.XtraReports.UI;
	internal class ScriptsSelectControlItemLogic : EditItemLogic {
		protected override bool UseComponentChangedLogic { get { return false; } }
		public ScriptsSelectControlItemLogic(CommandBarEditItem barEditItem)
			: base(barEditItem) {
		}
		public override void Init() {
			RepositoryItemLookUpEdit editor = BarEditItem.Edit as RepositoryItemLookUpEdit;
			// Hiding the text box makes the editor work as a dropdown only.
			editor.TextEditStyle = TextEditStyles.HideTextEditor;
			editor.Appearance.Font = new Font(editor.Appearance.Font, editor.Appearance.Font.Style | FontStyle.Bold);
			editor.DropDownRows = 30;
			editor.AutoHeight = true;
			editor.Columns.Add(new LookUpColumnInfo("Name", "Control Name"));
			editor.Columns.Add(new LookUpColumnInfo("DisplayTypeName", "Control Type"));
			// DisplayText and Component columns stay hidden but are bound below: DisplayText gives
			// the shown text and Component is the EditValue.
			editor.Columns.Add(new LookUpColumnInfo("DisplayText") { Visible = false });
			editor.Columns.Add(new LookUpColumnInfo("Component") { Visible = false });
			editor.DisplayMember = "DisplayText";
			editor.ValueMember = "Component";
		}
		protected override void OnDesignPanelActivated(object sender, EventArgs e) {
			base.OnDesignPanelActivated(sender, e);
		   // Subscribed on the active panel and removed from the sender on deactivation, so each
		   // panel holds the handler only while it is active.
		   DesignPanel.SelectedTabIndexChanged += DesignPanel_SelectedTabIndexChanged;
		}
		protected override void OnDesignPanelDeactivated(object sender, EventArgs e) {
			base.OnDesignPanelDeactivated(sender, e);
			XRDesignPanel panel = (XRDesignPanel)sender;
			panel.SelectedTabIndexChanged -= DesignPanel_SelectedTabIndexChanged;
		}
		void DesignPanel_SelectedTabIndexChanged(object sender, EventArgs e) {
			if(DesignPanel.SelectedTabIndex == 3)
				UpdateItems();
		}
		/// <summary>
		/// The component itself is the editor value, matching ValueMember "Component".
		/// </summary>
		protected override object GetValueFromComponent(object component) {
			return component;
		}
		void UpdateItems() {
			if(DesignPanel.Report != null && DesignPanel.Report.Site != null) {
				IContainer container = DesignPanel.Report.Site.GetService(typeof(IContainer)) as IContainer;
				if(container == null)
					return;
				List<ComponentComboBoxItem> components = container.Components.Cast<IComponent>().Where(x => IsValidComponent(x)).Select(x => new ComponentComboBoxItem(x)).ToList();
				// Order follows ComponentComboBoxItem's own comparison.
				components.Sort();
				RepositoryItemLookUpEdit editor = (RepositoryItemLookUpEdit)BarEditItem.Edit;
				editor.DataSource = components;
				object[] selComponents = DesignPanel.GetSelectedComponents();
				// Preselects only when exactly one component is selected and it is in the list;
				// with none or several selected, the editor keeps its previous value.
				if(selComponents.Length == 1 && components.Any(x => object.Equals(x.Component, selComponents[0])))
					SetBarItemValue(selComponents[0]);
			}
		}
		/// <summary>
		/// Only IScriptable components have scripts, so all others are left out of the list.
		/// </summary>
		bool IsValidComponent(IComponent component) {
			return component != null && component is IScriptable;
		}
	}
}
