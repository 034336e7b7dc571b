/*
 * Presents a report's band hierarchy as a tree of WeightedNode objects and routes the editor
 * view's buttons, focus changes and property edits to the designer services. When the edited
 * BandCollection changes, it finds the root report, unties group elements through all nested
 * reports, resets node IDs and rebuilds the tree. Each committed designer transaction triggers the
 * same incremental rebuild. The rebuild reuses nodes matched by band reference, prunes nodes whose
 * band, sub-band or placeholder condition is gone, and adds placeholder nodes for group headers
 * and footers that do not exist. Selection flows both ways: focusing a node selects its band in
 * the selection service and property grid, and after a rebuild the selection moves to the nearest
 * surviving sibling. Closing the view ties group elements again and detaches the transaction
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.Data.Extensions;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraReports.Design {
	class BandCollectionEditorPresenter {
		/// <summary>
		/// Alpha out of 255 given to a placeholder's fore color before DXColor.Blend mixes it with
		/// the back color, so placeholder rows draw fainter than real bands.
		/// </summary>
		internal static readonly byte PlaceHolderTransparency = 128;
		/// <summary>
		/// Source of WeightedNode IDs handed out by GetNextNodeId; OnEditValueChanged resets it to
		/// zero.
		/// </summary>
		int currentNodeId;

		/// <summary>
		/// True only while the view reloads its nodes, so focus events raised by the reload do not
		/// overwrite selectedNode.
		/// </summary>
		bool lockSelection;
		readonly IBandCollectionEditorView view;
		XtraReportBase rootReport;
		readonly IDesignerHost designerHost;
		readonly IMenuCreationService menuCreationService;
		readonly IMenuCommandService menuCommandService;
		readonly ISelectionService selectionService;
		readonly LockService lockService;
		WeightedNode selectedNode;
		WeightedNode rootNode;
		/// <summary>
		/// Flat list bound as the view's data source; AddNode appends here and RemoveNode takes a
		/// node and all its descendants out. rootNode is never added, so top-level bands appear as
		/// its children.
		/// </summary>
		readonly BindingList<WeightedNode> nodes = new BindingList<WeightedNode>();

		internal Band SelectedBand {
			get {
				return selectedNode == null ? null : selectedNode.Band;
			}
		}

		/// <summary>
		/// Pulls each dependency from the provider and delegates; a missing required service fails
		/// the Guard checks in the other constructor, while IMenuCreationService alone may be null.
		/// </summary>
		public BandCollectionEditorPresenter(IBandCollectionEditorView view, IServiceProvider serviceProvider) :
			this(view, serviceProvider.GetService<IDesignerHost>(),
				serviceProvider.GetService<IMenuCreationService>(),
				serviceProvider.GetService<IMenuCommandService>(),
				serviceProvider.GetService<ISelectionService>(),
				LockService.GetInstance(serviceProvider)) { }

		/// <summary>
		/// Binds the node list to the view and subscribes to host and view events; the host's
		/// TransactionClosed subscription is removed again in OnFormClosing.
		/// </summary>
		public BandCollectionEditorPresenter(IBandCollectionEditorView view, IDesignerHost designerHost,
			IMenuCreationService menuCreationService, IMenuCommandService menuCommandService,
			ISelectionService selectionService, LockService lockService) {
			Guard.ArgumentNotNull(view, "view");
			Guard.ArgumentNotNull(designerHost, "designerHost");
			Guard.ArgumentNotNull(menuCommandService, "menuCommandService");
			Guard.ArgumentNotNull(selectionService, "selectionService");
			Guard.ArgumentNotNull(lockService, "lockService");
			this.view = view;
			view.DataSource = nodes;
			this.designerHost = designerHost;
			designerHost.TransactionClosed += OnTransactionClosed;
			this.menuCreationService = menuCreationService;
			this.menuCommandService = menuCommandService;
			this.selectionService = selectionService;
			this.lockService = lockService;
			view.EditValueChanged += OnEditValueChanged;
			view.FocusedNodeChanged += FocusedNodeChanged;
			view.NodeCellStyle += NodeCellStyle;
			view.ButtonAddClick += ButtonAddClick;
			view.ButtonUpClick += MoveUpBand;
			view.ButtonDownClick += MoveDownBand;
			view.ButtonRemoveClick += RemoveBand;
			view.PropertyValueChanged += PropertyValueChanged;
			view.Closing += OnFormClosing;
		}

		/// <summary>
		/// Returns null when the collection or its report is null; otherwise climbs to the
		/// top-level report so nested detail reports are shown from the root.
		/// </summary>
		static XtraReportBase GetRootReport(BandCollection value) {
			return value == null || value.Report == null ? null : value.Report.RootReport;
		}

		/// <summary>
		/// Recurses depth-first through bands that are themselves XtraReportBase (detail reports);
		/// for any other band the cast yields null and the call does nothing. TieElementsOfGroups
		/// mirrors this on closing.
		/// </summary>
		static void UntieElementsOfGroups(XtraReportBase report) {
			if(report != null) {
				report.Groups.UntieElementsOfGroups();
				foreach(Band band in report.Bands) {
					UntieElementsOfGroups(band as XtraReportBase);
				}
			}
		}

		static void TieElementsOfGroups(XtraReportBase report) {
			if(report != null) {
				report.Groups.TieElementsOfGroups();
				foreach(Band band in report.Bands) {
					TieElementsOfGroups(band as XtraReportBase);
				}
			}
		}

		/// <summary>
		/// Rolled-back transactions leave the tree untouched; only committed ones refresh it.
		/// </summary>
		void OnTransactionClosed(object sender, DesignerTransactionCloseEventArgs e) {
			if(e.TransactionCommitted)
				OnTransactionClosed();
		}

		void OnTransactionClosed() {
			UpdateCollection();
			UpdateUpDownButtons();
			UpdateRemoveButton();
		}

		/// <summary>
		/// The optional menu creation service may rewrite the generated items for
		/// MenuKind.BandCollection before they are returned.
		/// </summary>
		IList<MenuItemDescription> GenerateMenuItems() {
			MenuItemDescriptionCollection menuItemDescrs = new MenuItemDescriptionCollection();
			SelectionMenu.FillBandsMenuItems(menuItemDescrs, designerHost,
				ReportStringId.UD_RptBand, ReportStringId.UD_SubBandDetail, ReportStringId.UD_SubBandDetailReport1, ReportStringId.UD_CodeComponentName);
			if(menuCreationService != null)
				menuCreationService.ProcessMenuItems(MenuKind.BandCollection, menuItemDescrs);
			return menuItemDescrs;
		}

		/// <summary>
		/// Groups are untied before the new root is stored. Node IDs restart at zero, but
		/// UpdateCollection keeps the existing rootNode when it still refers to the same report.
		/// </summary>
		void OnEditValueChanged(object sender, EventArgs e) {
			XtraReportBase report = GetRootReport(view.EditValue);
			UntieElementsOfGroups(report);
			rootReport = report;
			currentNodeId = 0;
			UpdateCollection();
			UpdateUpDownButtons();
			UpdateRemoveButton();
			UpdateAddButton();
		}

		void ButtonAddClick(object sender, EventArgs e) {
			IList<MenuItemDescription> items = GenerateMenuItems();
			// Items not supported by the menu command service are dropped before the popup shows.
			items.RemoveNotSupportedItems(menuCommandService);
			view.ShowPopupMenu(designerHost, items);
		}

		void FocusedNodeChanged(object sender, NodeEventArgs e) {
			if(lockSelection)
				return;
			// The tree node's Id is used as an index into the flat nodes list.
			selectedNode = nodes[e.Node.Id];
			AfterNodeSelect();
		}

		/// <summary>
		/// The selection service is updated first; the grid and buttons then read SelectedBand.
		/// </summary>
		internal void AfterNodeSelect() {
			SetSelectedComponent(SelectedBand);
			UpdatePropertyGrid();
			UpdateRemoveButton();
			UpdateUpDownButtons();
		}

		/// <summary>
		/// With no band, the root report becomes the selection instead.
		/// </summary>
		internal void SetSelectedComponent(object component) {
			if(component != null)
				selectionService.SetSelectedComponents(new object[] { component }, SelectionTypes.Replace);
			else
				selectionService.SetSelectedComponents(new object[] { rootReport });
		}

		void MoveUpBand(object sender, EventArgs e) {
			MoveBand(ReorderBandsCommands.MoveUp);
		}

		void MoveDownBand(object sender, EventArgs e) {
			MoveBand(ReorderBandsCommands.MoveDown);
		}

		/// <summary>
		/// The reorder commands are global, so SelectedBand is placed into the selection service
		/// before one is invoked.
		/// </summary>
		void MoveBand(CommandID cmdID) {
			selectionService.SetSelectedComponents(new object[] { SelectedBand });
			menuCommandService.GlobalInvoke(cmdID);
		}

		void RemoveBand(object sender, EventArgs e) {
			if(SelectedBand != null && CanRemove(SelectedBand)) {
				// The grid is cleared before disposal so it no longer shows the band being
				// removed.
				view.PropertyGridSelectedObject = null;
				RemoveFromContainer(SelectedBand);
			}
		}

		/// <summary>
		/// A disabled standard Delete command vetoes removal; if that command is absent, the lock
		/// service alone decides.
		/// </summary>
		bool CanRemove(XRControl control) {
			MenuCommand command = menuCommandService.FindCommand(StandardCommands.Delete);
			if(command != null && !command.Enabled)
				return false;
			return lockService.CanDeleteComponent(control);
		}

		/// <summary>
		/// Disposal runs inside a designer transaction committed in finally, even if Dispose
		/// throws; the commit raises TransactionClosed, whose handler rebuilds the tree and drops
		/// the removed node.
		/// </summary>
		void RemoveFromContainer(XRControl control) {
			DesignerTransaction transaction = designerHost.CreateTransaction("Delete components");
			try {
				control.Dispose();
			} finally {
				transaction.Commit();
			}
		}

		void PropertyValueChanged(object sender, PropertyValueChangedEventArgs e) {
			// Only a Name change alters the node's caption, so only then is the text recomputed
			// and the tree node refreshed.
			if(e.PropertyName == "Name") {
				selectedNode.UpdateText();
				view.RefreshTreeNode(selectedNode.ID);
			}
		}

		void NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e) {
			if(nodes[e.Node.Id].IsPlaceHolder) {
				e.Appearance.ForeColor = DXColor.Blend(Color.FromArgb(PlaceHolderTransparency, e.Appearance.ForeColor), e.Appearance.BackColor);
			}
		}

		/// <summary>
		/// Sorts the node's siblings by Weight and binary-searches for the node using
		/// WeightedNode's default comparison. A node still present keeps its index; a missing one
		/// yields the complemented insertion point, which picks the next sibling. With sorted
		/// siblings A, B, C and a node ordering after all of them, the point is 3, equal to the
		/// length, and is pulled back to C. With no siblings it retries on the parent; a null node
		/// falls back to the first entry of nodes, if any.
		/// </summary>
		void UpdateSelection(WeightedNode node) {
			if(node != null) {
				WeightedNode[] sortedSiblings = node.ParentNode.OrderBy(item => item.Weight).ToArray();
				if(sortedSiblings.Length == 0) {
					UpdateSelection(node.ParentNode);
					return;
				}
				int index = Array.BinarySearch(sortedSiblings, node);
				if(index < 0)
					index = ~index;
				if(index == sortedSiblings.Length)
					index--;
				selectedNode = sortedSiblings[index];
				view.SelectTreeNode(selectedNode.ID);
				AfterNodeSelect();
			} else {
				if(nodes.Count > 0)
					UpdateSelection(nodes[0]);
			}
		}

		/// <summary>
		/// Rebuilds with view reloads suspended. The root node is replaced only when the root
		/// report differs. lockSelection covers just UnlockReloadNodes, where the view refocuses
		/// nodes, and the selection is then restored.
		/// </summary>
		void UpdateCollection() {
			view.LockReloadNodes();
			if(rootNode == null || !ReferenceEquals(rootNode.Band, rootReport))
				rootNode = new WeightedNode(rootReport, GetNextNodeId());
			UpdateCollection(rootNode, rootReport);
			lockSelection = true;
			view.UnlockReloadNodes();
			lockSelection = false;
			UpdateSelection(selectedNode);
			if(SelectedBand != null)
				UpdatePropertyGrid();
		}

		void AddNode(WeightedNode node, WeightedNode parentNode) {
			parentNode.Add(node);
			nodes.Add(node);
		}

		/// <summary>
		/// Children are removed from the last index backwards, so each child detaching itself from
		/// this node does not shift the ones still to visit.
		/// </summary>
		void RemoveNode(WeightedNode node) {
			nodes.Remove(node);
			for(int i = node.Count - 1; i >= 0; i--) {
				RemoveNode(node[i]);
			}
			node.ParentNode.Remove(node);
		}

		/// <summary>
		/// For each report level: prune stale nodes, match or create a node per band, prune and add
		/// its sub-band nodes, recurse into detail reports, then add placeholders for this report's
		/// groups.
		/// </summary>
		void UpdateCollection(WeightedNode parentNode, XtraReportBase report) {
			RemoveUnnecessaryNodes(parentNode, report);
			foreach(Band band in report.Bands) {
				WeightedNode currentNode = UpdateCollectionCore(parentNode, band);
				RemoveUnnecessaryNodes(currentNode, band);
				foreach(SubBand subBand in band.SubBands) {
					UpdateCollectionCore(currentNode, subBand);
				}
				XtraReportBase subReport = band as XtraReportBase;
				if(subReport != null)
					UpdateCollection(currentNode, subReport);
			}
			InsertMissingPlaceHolders(parentNode, report.Groups);
		}

		/// <summary>
		/// Matching by reference reuses an existing node and only refreshes its text. A newly
		/// created node becomes selectedNode if its band is already selected in the designer.
		/// </summary>
		WeightedNode UpdateCollectionCore(WeightedNode parentNode, Band band) {
			WeightedNode node = parentNode.FirstOrDefault(item => ReferenceEquals(item.Band, band));
			if(node == null) {
				node = new WeightedNode(band, GetNextNodeId());
				AddNode(node, parentNode);
				if(selectionService.GetComponentSelected(band))
					selectedNode = node;
			} else {
				node.UpdateText();
			}
			return node;
		}

		/// <summary>
		/// A placeholder survives only while the group at its GroupBandLevel still exists and still
		/// lacks that header or footer. A real node is removed once its band leaves report.Bands.
		/// The reverse loop keeps indices valid during removal.
		/// </summary>
		void RemoveUnnecessaryNodes(WeightedNode parentNode, XtraReportBase report) {
			for(int i = parentNode.Count - 1; i >= 0; i--) {
				WeightedNode node = parentNode[i];
				if(node.IsPlaceHolder) {
					XRGroup group;
					report.Groups.TryGetValue(node.GroupBandLevel, out group);
					if(group != null) {
						if((node.BandKind == BandKind.GroupHeader ? group.Header : group.Footer) == null)
							continue;
					}
					RemoveNode(node);
				} else if(!report.Bands.Contains(node.Band)) {
					RemoveNode(node);
				}
			}
		}

		/// <summary>
		/// The argument's static type Band selects this overload even for detail reports, whose
		/// nodes are left to the report overload that UpdateCollection calls next. Otherwise
		/// sub-band nodes whose band is no longer in band.SubBands are removed.
		/// </summary>
		void RemoveUnnecessaryNodes(WeightedNode parentNode, Band band) {
			if(parentNode.BandKind == BandKind.DetailReport)
				return;
			for(int i = parentNode.Count - 1; i >= 0; i--) {
				WeightedNode node = parentNode[i];
				if(node.BandKind == BandKind.SubBand && !band.SubBands.Contains(node.Band)) {
					RemoveNode(node);
				}
			}
		}

		/// <summary>
		/// The level is the group's index in the collection. A group missing its header gets a
		/// header placeholder; one with a header but no footer gets a footer placeholder; one
		/// missing both gets only the header placeholder on this pass.
		/// </summary>
		void InsertMissingPlaceHolders(WeightedNode parentNode, XRGroupCollection groups) {
			foreach(XRGroup group in groups) {
				int level = groups.IndexOf(group);
				BandKind? placeholderKind = group.Header == null ? BandKind.GroupHeader : group.Footer == null ? BandKind.GroupFooter : (BandKind?)null;
				if(placeholderKind != null)
					AddPlaceholderAsNeeded(placeholderKind.Value, level, parentNode);
			}
		}
		/// <summary>
		/// Checks kind and level first, so repeated rebuilds never add a second placeholder for the
		/// same slot.
		/// </summary>
		void AddPlaceholderAsNeeded(BandKind placeholderKind, int level, WeightedNode parentNode) {
			if(!parentNode.Any(node => node.IsPlaceHolder && node.BandKind == placeholderKind && node.GroupBandLevel == level)) {
				AddNode(new WeightedNode(placeholderKind, level, GetNextNodeId(), view.GetPlaceHolderImage(placeholderKind)), parentNode);
			}
		}

		/// <summary>
		/// Post-increment: after a reset the first ID returned is 0, then 1, and so on.
		/// </summary>
		int GetNextNodeId() {
			return currentNodeId++;
		}

		/// <summary>
		/// The grid is disabled when the lock service forbids changing the band. If either step
		/// throws, the grid is simply cleared.
		/// </summary>
		void UpdatePropertyGrid() {
			try {
				view.PropertyGridEnabled = LockService.GetInstance(designerHost).CanChangeComponent(SelectedBand);
				view.PropertyGridSelectedObject = SelectedBand;
			} catch {
				view.PropertyGridSelectedObject = null;
			}
		}

		void UpdateRemoveButton() {
			view.ButtonRemoveEnabled = SelectedBand != null && CanRemove(SelectedBand);
		}

		void UpdateUpDownButtons() {
			// Only bands implementing IMoveableBand can enable the arrows; a null or other band
			// disables both.
			IMoveableBand movable = SelectedBand as IMoveableBand;
			if(movable != null) {
				view.ButtonUpEnabled = movable.CanBeMoved(BandReorderDirection.Up);
				view.ButtonDownEnabled = movable.CanBeMoved(BandReorderDirection.Down);
			} else {
				view.ButtonUpEnabled = false;
				view.ButtonDownEnabled = false;
			}
		}

		void UpdateAddButton() {
			view.ButtonAddEnabled = view.EditValue != null;
		}

		/// <summary>
		/// Reverses the untie done in OnEditValueChanged before the editor goes away.
		/// </summary>
		void OnFormClosing(object sender, CancelEventArgs e) {
			TieElementsOfGroups(rootReport);
			designerHost.TransactionClosed -= OnTransactionClosed;
		}
	}
}
