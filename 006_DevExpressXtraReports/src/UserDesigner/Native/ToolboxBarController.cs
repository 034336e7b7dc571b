/*
 * Keeps the designer's toolbox bars in step with the active design panel. On first activation it
 * lets an adapter decide whether the toolbox bars need configuring, then creates one
 * ToolboxBarLogic per bar. Every activation rebuilds the bar items and enables them only while the
 * panel's first tab is selected; deactivation clears them. Pressing a toolbox link unpresses items
 * on the other bars, passes the item's ToolboxItem to the toolbox service and prepares drag data.
 * Nested adapters separate an XRDesignBarManager, which records configuration in its Updates list,
 * from any other bar manager, which always reports that configuration is needed.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraReports.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class ToolboxBarController : ToolboxControllerBase {
		/// <summary>
		/// Created on the first activation and kept for later activations, so bars added after that
		/// get no logic.
		/// </summary>
		Dictionary<Bar, ToolboxBarLogic> logics;
		readonly Adapter managerAdapter;

		public ToolboxBarController(BarManager manager) : base(manager) {
			// The adapter is chosen once, from the manager's runtime type.
			this.managerAdapter = manager is XRDesignBarManager ? (Adapter)new DesignBarBanagerAdapter((XRDesignBarManager)manager) : new RibbonBarManagerAdapter(manager);
		}

		public override void OnActivated(XRDesignPanel panel) {
			base.OnActivated(panel);
			// Subscribed on each activation and removed on deactivation, so the two calls must
			// pair up or the handler runs more than once.
			panel.SelectedTabIndexChanged += SelectedTabIndexChanged;
			if(logics == null) {
				logics = new Dictionary<Bar, ToolboxBarLogic>();
				ForceToolboxBars();
				foreach (Bar bar in managerAdapter.ToolboxBars) {
					ToolboxBarLogic logic = new ToolboxBarLogic(Manager, bar);
					// Dictionary.Add throws if the adapter yields the same bar twice.
					logics.Add(bar, logic);
				}
			}
			// Items are rebuilt on every activation because deactivation clears them.
			ForceToolboxBarItems();
			UpdateToolboxActivity(panel);
		}

		void UpdateToolboxActivity(XRDesignPanel panel) {
			// Toolbox items are enabled only on tab index 0; any other tab disables them.
			bool value = panel.SelectedTabIndex == 0;
			SetToolboxItemsEnabled(value);
		}
		public override void OnDeactivated(XRDesignPanel panel) {
			base.OnDeactivated(panel);
			panel.SelectedTabIndexChanged -= SelectedTabIndexChanged;
			ClearToolboxBarItems();
		}
		void SelectedTabIndexChanged(object sender, System.EventArgs e) {
			UpdateToolboxActivity((XRDesignPanel)sender);
		}

		/// <summary>
		/// Yields nothing before the first activation, which makes the enable, clear and unpress
		/// helpers no-ops until then.
		/// </summary>
		IEnumerable<KeyValuePair<Bar, ToolboxBarLogic>> EnumerateLogics() {
			if(logics != null) {
				foreach (var keyValue in logics) {
					yield return keyValue;
				}
			}
		}

		void SetToolboxItemsEnabled(bool value) {
			foreach (var logicItem in EnumerateLogics()) {
				logicItem.Value.SetBarItemsEnabled(value);
			}
		}
		void ForceToolboxBarItems() {
			foreach (var logicItem in EnumerateLogics()) {
				logicItem.Value.ClearBarItems();
				// Each bar is refilled for the current panel, keyed by the bar itself and its
				// Text.
				ToolBoxBarItemsConfigurator creator = new ToolBoxBarItemsConfigurator(Manager, XRDesignPanel, logicItem.Key, logicItem.Key.Text);
				creator.ConfigInternal();
				logicItem.Value.ApplyBarItems();
			}
		}
		void ForceToolboxBars() {
			if (managerAdapter.ShouldConfigureBars) {
				new ToolBoxBarsConfigurator(Manager, XRDesignPanel).ConfigInternal();
				managerAdapter.SetBarsConfigured();
			}
		}

		/// <summary>
		/// The cleared items are rebuilt on the next OnActivated.
		/// </summary>
		public void PrepareSerialization() {
			ClearToolboxBarItems();
		}
		void ClearToolboxBarItems() {
			foreach (var logicItem in EnumerateLogics()) {
				logicItem.Value.ClearBarItems();
			}
		}
		protected override void Manager_PressedLinkChanged(object sender, HighlightedLinkChangedEventArgs e) {
			ToolboxBarLogic logic;
			// Links outside the toolbox bars, or links not backed by a BarCheckItem, are ignored.
			if(!TryGetLogic(e.Link, out logic)) return;

			BarCheckItem item = e.Link.Item as BarCheckItem;
			ToolboxItem toolboxItem = null;
			// Pressing the cursor item leaves toolboxItem null, which clears the service's
			// selection. Any other item selects the ToolboxItem in its Tag, or null if the Tag is
			// not one.
			if(item == logic.CursorBarItem) {
				PressCursorBarItem();
			} else {
				UnpressItemsExcept(logic, item);
				toolboxItem = item.Tag as ToolboxItem;
			}
			Manager.SelectLink(null);
			if(ToolboxService != null) {
				ToolboxService.SetSelectedToolboxItem(toolboxItem);
			}
			if(logic != null)
				logic.PrepareDragData(e.Link);
		}
		protected override bool AllowPickItem(BarItemLink link) {
			ToolboxBarLogic logic;
			return TryGetLogic(link, out logic);
		}
		bool TryGetLogic(BarItemLink link, out ToolboxBarLogic logic) {
			// Returns false for a null link, a link with no bar, or an item that is not a check
			// item, before the dictionary lookup.
			if (link == null || link.Bar == null || !(link.Item is BarCheckItem)) {
				logic = null;
				return false;
			}
			return logics.TryGetValue(link.Bar, out logic);
		}

		#region logic
		void UnpressItemsExcept(ToolboxBarLogic logic, BarCheckItem barButtonItem) {
			foreach (KeyValuePair<Bar, ToolboxBarLogic> logicItem in EnumerateLogics()) {
				// Every other bar is unpressed completely, and the owning bar keeps only the given
				// item pressed.
				if (logicItem.Value != logic)
					logicItem.Value.UnpressAllItems();
			}
			logic.UnpressItemsExcept(barButtonItem);
		}

		protected override void PressCursorBarItem() {
			foreach (KeyValuePair<Bar, ToolboxBarLogic> logicItem in EnumerateLogics()) {
				// Each bar is reset so that only its cursor item stays pressed.
				logicItem.Value.UnpressItemsExcept(logicItem.Value.CursorBarItem);
			}
		}
		#endregion

		#region managerAdapters

		public abstract class Adapter {
			public abstract bool ShouldConfigureBars {
				get;
			}
			public abstract IEnumerable<Bar> ToolboxBars { get; }
			public abstract void SetBarsConfigured();
		}

		public class DesignBarBanagerAdapter : Adapter {
			XRDesignBarManager manager;

			public DesignBarBanagerAdapter(XRDesignBarManager manager) {
				this.manager = manager;
			}

			public override IEnumerable<Bar> ToolboxBars {
				get {
					foreach (var info in manager.BarInfos) {
						yield return info.Bar;
					}
				}
			}
			public override bool ShouldConfigureBars {
				// The "Toolbox" entry is stored in the manager's Updates, so bars are configured
				// once per manager, even for later controllers.
				get { return !manager.Updates.Contains("Toolbox"); }
			}
			public override void SetBarsConfigured() {
				manager.Updates.Add("Toolbox");
			}
		}

		public class RibbonBarManagerAdapter : Adapter {
			BarManager manager;

			public RibbonBarManagerAdapter(BarManager manager) {
				this.manager = manager;
			}

			public override IEnumerable<Bar> ToolboxBars {
				get {
					return manager.Bars.Cast<Bar>();
				}
			}
			public override bool ShouldConfigureBars {
				// Any other bar manager keeps no marker, so its bars are configured whenever a
				// controller first activates, and SetBarsConfigured does nothing.
				get { return true; }
			}
			public override void SetBarsConfigured() {
			}
		}
		#endregion
	}
}
