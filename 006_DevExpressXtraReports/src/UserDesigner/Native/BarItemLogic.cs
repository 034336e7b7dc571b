/*
 * Keeps ribbon galleries, editors and gallery sub-items in step with the components selected in
 * the active report design panel. DesignComplexItemsLogic scans the ribbon's bar manager and
 * creates one logic per matching item, chosen by the item's command. It points every logic at the
 * controller's current design panel, and again whenever that panel changes. When a panel
 * activates, each logic hooks that panel's selection and change services. After that, selection or
 * property changes make the logic read values from the affected components and show them on its
 * bar item. Init must be called separately.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace DevExpress.XtraReports.UserDesigner.Native {
	#region Base
	/// <summary>
	/// Subclasses supply the command, the Init, reset and set steps, and GetValueFromComponent. The
	/// two Use flags decide whether selection changes and component changes update the bar item at
	/// all.
	/// </summary>
	public abstract class CommandBarItemLogicBase : IDisposable {
		private BarItem barItem;
		private XRDesignPanel designPanel;
		private ISelectionService selectionService;
		private IComponentChangeService changeService;
		protected abstract ReportCommand Command { get; }
		protected abstract bool UseSelectionChangedLogic { get; }
		protected abstract bool UseComponentChangedLogic { get; }
		public abstract void Init();
		protected abstract void ResetBarItemValue();
		protected abstract void SetBarItemValue(object value);
		protected ISelectionService SelectionService { get { return selectionService; } }
		protected IComponentChangeService ChangeService { get { return changeService; } }
		protected BarItem BarItem { get { return barItem; } }
		protected XRDesignPanel DesignPanel { get { return designPanel; } }
		public CommandBarItemLogicBase(BarItem barItem) {
			this.barItem = barItem;
		}
		protected SuperToolTip CreateToolTip(string title) {
			return CreateToolTip(title, string.Empty);
		}
		/// <summary>
		/// Blank parts are left out, so CreateToolTip("Bold") holds only a title item, and two
		/// empty strings give a tooltip with no items.
		/// </summary>
		protected SuperToolTip CreateToolTip(string title, string description) {
			SuperToolTip tooltip = new SuperToolTip();
			if(!string.IsNullOrEmpty(title)) {
				ToolTipTitleItem titleItem = new ToolTipTitleItem() { Text = title };
				tooltip.Items.Add(titleItem);
			}
			if(!string.IsNullOrEmpty(description)) {
				ToolTipItem descriptionItem = new ToolTipItem() { Text = description };
				tooltip.Items.Add(descriptionItem);
			}
			return tooltip;
		}
		/// <summary>
		/// A null result makes UpdateBarItemValueFromComponents reset the bar item, so without an
		/// override the item is always reset.
		/// </summary>
		protected virtual object GetValueFromComponent(object component) {
			return null;
		}
		/// <summary>
		/// Without an override no property change refreshes the item, even when
		/// UseComponentChangedLogic is true.
		/// </summary>
		protected virtual bool RefreshOnComponentChanged(object component, string propertyName) {
			return false;
		}
		protected internal virtual void ClearEditor() {
		}
		/// <summary>
		/// The Activated handler comes off the old panel before the field is replaced, so repeated
		/// calls with the same panel do not attach it twice. A null panel leaves nothing
		/// subscribed.
		/// </summary>
		internal void UpdateDesignPanel(XRDesignPanel designPanel) {
			this.UnsubscriveDesignPanelEvents();
			this.designPanel = designPanel;
			this.SubscribeDesignPanelEvents();
		}
		private void UnsubscriveDesignPanelEvents() {
			if(DesignPanel != null) {
				DesignPanel.Activated -= OnDesignPanelActivated;
				DesignPanel.Deactivated -= OnDesignPanelDeactivated;
			}
		}
		private void SubscribeDesignPanelEvents() {
			if(DesignPanel != null) {
				DesignPanel.Activated += OnDesignPanelActivated;
				DesignPanel.Deactivated += OnDesignPanelDeactivated;
			}
		}
		/// <summary>
		/// The services are kept in fields, so UpdateBarItemValueFromSelectedComponents needs at
		/// least one activation first. A missing service simply leaves its event unhooked.
		/// </summary>
		protected virtual void OnDesignPanelActivated(object sender, EventArgs e) {
			this.selectionService = DesignPanel.GetService<ISelectionService>();
			if(selectionService != null) {
				selectionService.SelectionChanged += OnSelectionChanged;
			}
			this.changeService = DesignPanel.GetService<IComponentChangeService>();
			if(changeService != null) {
				changeService.ComponentChanged += OnComponentChanged;
			}
		}
		/// <summary>
		/// The handlers come off services looked up from the sender rather than from the stored
		/// fields, so they are removed from the panel that raised the event.
		/// </summary>
		protected virtual void OnDesignPanelDeactivated(object sender, EventArgs e) {
			XRDesignPanel designPanel = (XRDesignPanel)sender;
			designPanel.Deactivated -= OnDesignPanelDeactivated;
			ISelectionService selectionService = designPanel.GetService<ISelectionService>();
			IComponentChangeService changeService = designPanel.GetService<IComponentChangeService>();
			if(selectionService != null) {
				selectionService.SelectionChanged -= OnSelectionChanged;
			}
			if(changeService != null) {
				changeService.ComponentChanged -= OnComponentChanged;
			}
		}
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		private void OnComponentChanged(object sender, ComponentChangedEventArgs e) {
			if(UseComponentChangedLogic) {
				if(RefreshOnComponentChanged(e.Component, e.Member != null ? e.Member.Name : null)) {
					UpdateBarItemValueFromComponents(new object[] { e.Component });
				}
			}
		}
		/// <summary>
		/// A disabled bar item is reset instead of reading the selection, so it shows no stale
		/// value.
		/// </summary>
		private void OnSelectionChanged(object sender, EventArgs e) {
			if(UseSelectionChangedLogic) {
				if(BarItem.Enabled) {
					UpdateBarItemValueFromSelectedComponents();
				} else {
					ResetBarItemValue();
				}
			}
		}
		/// <summary>
		/// The array must hold at least one element, and values are compared with object.Equals.
		/// Example: two labels that both give 10 set the item to 10. A pair giving 10 and 12 resets
		/// it, and so does a null from the first label.
		/// </summary>
		protected void UpdateBarItemValueFromComponents(object[] components) {
			object expectedValue = GetValueFromComponent(components[0]);
			if(expectedValue == null) {
				ResetBarItemValue();
				return;
			}
			for(int i = 1; i < components.Length; i++) {
				object value = GetValueFromComponent(components[i]);
				if(!object.Equals(expectedValue, value)) {
					ResetBarItemValue();
					return;
				}
			}
			SetBarItemValue(expectedValue);
		}
		/// <summary>
		/// An empty selection resets the item; otherwise every selected component takes part in the
		/// comparison.
		/// </summary>
		protected void UpdateBarItemValueFromSelectedComponents() {
			ICollection selectedComponents = SelectionService.GetSelectedComponents();
			if(selectedComponents.Count > 0) {
				var components = selectedComponents.Cast<object>().ToArray();
				UpdateBarItemValueFromComponents(components);
			} else {
				ResetBarItemValue();
			}
		}
		/// <summary>
		/// Nothing runs without a design panel; the argument is passed as the command's single
		/// parameter.
		/// </summary>
		protected void ExecCommand(object arg) {
			if(this.DesignPanel != null) {
				DesignPanel.ExecCommand(Command, new object[] { arg });
			}
		}
		public virtual void Dispose() {
			this.UnsubscriveDesignPanelEvents();
		}
	}
	/// <summary>
	/// Owns one logic per supported ribbon item and forwards Init, ClearEditors, panel changes and
	/// Dispose to all of them.
	/// </summary>
	public class DesignComplexItemsLogic : IDisposable {
		private XRDesignRibbonController controller;
		private XRDesignItemsLogicBase itemsLogic;
		private List<CommandBarItemLogicBase> logics;
		public DesignComplexItemsLogic(XRDesignRibbonController controller, XRDesignItemsLogicBase itemsLogic) {
			this.controller = controller;
			this.itemsLogic = itemsLogic;
			InitItems(controller.RibbonControl.Manager);
			controller.DesignPanelChanged += Controller_DesignPanelChanged;
		}
		/// <summary>
		/// The three type checks are independent, so an item that passes more than one gets a logic
		/// for each. Items that pass none are ignored.
		/// </summary>
		private void InitItems(BarManager manager) {
			logics = new List<CommandBarItemLogicBase>();
			foreach(BarItem item in manager.Items) {
				CommandGalleryBarItem galleryItem = item as CommandGalleryBarItem;
				if(galleryItem != null) {
					logics.Add(CreateGalleryItemLogic(galleryItem));
				}
				CommandBarEditItem editController = item as CommandBarEditItem;
				if(editController != null) {
					logics.Add(CreateBarEditItemLogic(editController));
				}
				CommandBarItem commandBarItem = item as CommandBarItem;
				// A plain command item gets a logic only when its command is one of the gallery
				// sub-item commands.
				if(commandBarItem != null && XRDesignItemsLogicBase.IsGallerySubItemCommands(commandBarItem.Command)) {
					logics.Add(CreateGallerySubItemLogic(commandBarItem, controller.RibbonControl));
				}
			}
			UpdateLogicsDesignPanel();
		}
		/// <summary>
		/// Every gallery item on the ribbon needs a case here. An unknown command throws and aborts
		/// construction of the whole DesignComplexItemsLogic, and the same holds for the two
		/// factories below.
		/// </summary>
		GalleryItemLogic CreateGalleryItemLogic(CommandGalleryBarItem galleryItem) {
			switch(galleryItem.Command) {
				case ReportCommand.BarCodeSymbology:
					return new BarCodeSymbologyItemLogic(galleryItem);
				case ReportCommand.StyleName:
					return new StyleNameGalleryItemLogic(galleryItem);
				case ReportCommand.ChartAppearanceName:
					return new ChartAppearanceNameItemLogic(galleryItem);
				case ReportCommand.ShapeType:
					return new ShapeTypeItemLogic(galleryItem);
				case ReportCommand.SparklineView:
					return new SparklineViewItemLogic(galleryItem);
				case ReportCommand.GaugeViewTypeStyle:
					return new GaugeViewTypeStyleItemLogic(galleryItem);
				default:
					throw new Exception("Missing Gallery logic for " + galleryItem.Command);
			}
		}
		EditItemLogic CreateBarEditItemLogic(CommandBarEditItem barEditItem) {
			switch(barEditItem.Command) {
				case ReportCommand.CharacterCombCellWidth:
					return new CcCellWidthItemLogic(barEditItem);
				case ReportCommand.CharacterCombCellHeight:
					return new CcCellHeightItemLogic(barEditItem);
				case ReportCommand.CharacterCombCellHorizontalSpacing:
					return new CcCellHorzSpacingItemLogic(barEditItem);
				case ReportCommand.CharacterCombCellVerticalSpacing:
					return new CcCellVertSpacingItemLogic(barEditItem);
				case ReportCommand.BorderDashStyle:
					return new BorderDashStyleItemLogic(barEditItem);
				case ReportCommand.ScriptsSelectControl:
					return new ScriptsSelectControlItemLogic(barEditItem);
				case ReportCommand.ScriptsSelectEvent:
					return new ScriptsSelectEventItemLogic(barEditItem);
				default:
					throw new Exception("Missing Edit logic for " + barEditItem.Command);
			}
		}
		GallerySubItemLogic CreateGallerySubItemLogic(CommandBarItem commandBarItem, DevExpress.XtraBars.Ribbon.RibbonControl ribbon) {
			switch(commandBarItem.Command) {
				case ReportCommand.BorderWidth:
					return new BorderWidthItemLogic(commandBarItem, ribbon);
				case ReportCommand.PageSize:
					return new PageSizeItemLogic(commandBarItem, ribbon);
				case ReportCommand.PageOrientation:
					return new PageOrientationItemLogic(commandBarItem, ribbon);
				case ReportCommand.PageMargins:
					return new PageMarginsItemLogic(commandBarItem, ribbon);
				case ReportCommand.ChartAddSeriesViewBar:
					return new BarSeriesViewItemLogic(commandBarItem, ribbon);
				case ReportCommand.ChartAddSeriesViewArea:
					return new AreaSeriesViewItemLogic(commandBarItem, ribbon);
				case ReportCommand.ChartAddSeriesViewLine:
					return new LineSeriesViewItemLogic(commandBarItem, ribbon);
				case ReportCommand.ChartAddSeriesViewRange:
					return new RangeSeriesViewItemLogic(commandBarItem, ribbon);
				case ReportCommand.ChartAddSeriesViewPieAndDoughnut:
					return new PieDoughnutSeriesViewItemLogic(commandBarItem, ribbon);
				case ReportCommand.ChartAddSeriesViewRadarAndPolar:
					return new RadarPolarSeriesViewItemLogic(commandBarItem, ribbon);
				case ReportCommand.ChartAddSeriesViewOther:
					return new OtherSeriesViewItemLogic(commandBarItem, ribbon);
				case ReportCommand.ChartPaletteName:
					return new ChartPalleteNameItemLogic(commandBarItem, ribbon);
				case ReportCommand.PivotGridAddField:
					return new PivotGridFieldItemLogic(commandBarItem, ribbon);
				default:
					throw new Exception("Missing SubItem logic for " + commandBarItem.Command);
			}
		}
		private void Controller_DesignPanelChanged(object sender, EventArgs e) {
			UpdateLogicsDesignPanel();
		}
		/// <summary>
		/// Each logic receives the controller's current panel, which may be null, and moves its
		/// Activated subscription to that panel.
		/// </summary>
		private void UpdateLogicsDesignPanel() {
			foreach(CommandBarItemLogicBase logic in logics) {
				logic.UpdateDesignPanel(controller.XRDesignPanel);
			}
		}
		/// <summary>
		/// The constructor does not call this, and it cannot run after Dispose, which nulls the
		/// list.
		/// </summary>
		public void Init() {
			foreach(CommandBarItemLogicBase logic in logics) {
				logic.Init();
			}
		}
		public void ClearEditors() {
			foreach(CommandBarItemLogicBase logic in logics) {
				logic.ClearEditor();
			}
		}
		/// <summary>
		/// The controller event is unhooked first, so a later panel change cannot reach the
		/// disposed logics. Nulling the list makes a second Dispose skip the loop.
		/// </summary>
		public void Dispose() {
			controller.DesignPanelChanged -= Controller_DesignPanelChanged;
			if(logics != null) {
				foreach(CommandBarItemLogicBase logic in logics) {
					logic.Dispose();
				}
				logics = null;
			}
		}
	}
	#endregion
}
