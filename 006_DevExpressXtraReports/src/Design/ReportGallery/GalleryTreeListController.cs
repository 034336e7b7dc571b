/*
 * Shows the report gallery as a tree bound to a list of gallery items and handles that tree's
 * drag-and-drop moves, in-place renaming, context menus, Delete key and node icons. The
 * constructor subscribes every tree handler and loads the gallery. If loading fails, it starts a
 * fresh gallery holding the default root items. Collaborating services are not held; each handler
 * asks for them on demand by raising ServiceResolve. Edits run through ChangeGallery around the
 * shared Gallery object, a drop saves the bound item list back into it, and image containers map
 * item kinds to indices in the tree's state image list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Colors;
using DevExpress.Utils.Controls;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports;
using DevExpress.XtraReports.Configuration;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
namespace DevExpress.XtraReports.Design.ReportGallery {
    /// <summary>
    /// Serves two roles, the controller that persists expansion state and the service that commands
    /// use to read, select, rename and change gallery items; both work on the same tree and Gallery
    /// instance.
    /// </summary>
    public class GalleryTreeListController : IReportGalleryController, IReportGalleryService {
        private TreeList treeList;
        private Gallery gallery;
        private XtraContextMenu contextMenu;
        private ImageContainerBase imageContainer;
        private Action<Gallery> afterRename;
        /// <summary>
        /// Wraps a separate list copied from gallery.Items at construction, so edits to this list
        /// reach the Gallery only when Save copies them back with CopyFrom.
        /// </summary>
        private BindingList<GalleryItem> GalleryItems { get; set; }
        public event ServiceResolveEventHandler ServiceResolve;

        /// <summary>
        /// Calls each subscriber in turn instead of invoking the multicast delegate once, because a
        /// direct call would return only the last handler's result; the first result that casts to
        /// T wins, and null comes back when nobody is subscribed or no handler supplies a T.
        /// </summary>
        T OnResolveServiceEvent<T>() where T : class {
            if(ServiceResolve == null) {
                return null;
            }
            foreach(Delegate d in ServiceResolve.GetInvocationList()) {
                T serviceImplementer = ((ServiceResolveEventHandler)d)(this, new ServiceResolveEventArgs(typeof(T))) as T;
                if(serviceImplementer != null) {
                    return serviceImplementer;
                }
            }
            return null;
        }
        /// <summary>
        /// Points the state image list at the container's collection so the indices set in
        /// TreeList_GetStateImage refer to those images; the data source is assigned last, after
        /// every handler is attached.
        /// </summary>
        public GalleryTreeListController(TreeList treeList, ImageContainerBase imageContainer) {
            this.treeList = treeList;
            this.imageContainer = imageContainer;
            treeList.StateImageList = imageContainer.ImageCollection;
            treeList.GetStateImage += TreeList_GetStateImage;
            treeList.MouseUp += TreeList_MouseUp;
            treeList.DragOver += TreeList_DragOver;
            treeList.DragDrop += TreeList_DragDrop;
            treeList.GiveFeedback += TreeList_GiveFeedback;
            treeList.KeyDown += TreeList_KeyDown;
            treeList.FocusedNodeChanged += TreeList_FocusedNodeChanged;
            treeList.CompareNodeValues += TreeList_CompareNodeValues;
            treeList.CustomRowFilter += TreeList_CustomRowFilter;
            treeList.Load += TreeList_Load;
            treeList.CalcNodeDragImageIndex += TreeList_CalcNodeDragImageIndex;
            treeList.GotFocus += TreeList_GotFocus;
            // A load that throws or returns false both end here, giving a new gallery seeded with
            // the default root items.
            if(!TryLoadGallery(out gallery)) {
                gallery = new Gallery();
                gallery.Items.AddRange(Gallery.CreateRootItems());
            }
            // Copying into a new list keeps the Gallery's own collection out of the binding list,
            // which the tree edits directly.
            List<GalleryItem> innerItems = new List<GalleryItem>(gallery.Items);
            GalleryItems = new BindingList<GalleryItem>(innerItems);
            treeList.DataSource = GalleryItems;
        }

        /// <summary>
        /// Replaces the default filter (Handled = true): a top-level node is visible only when its
        /// item is a container, and every deeper node is always visible.
        /// </summary>
        void TreeList_CustomRowFilter(object sender, CustomRowFilterEventArgs e) {
            e.Visible = e.Node.Level > 0 || GetGalleryItemByNode(e.Node).IsContainer;
            e.Handled = true;
        }
        /// <summary>
        /// Registers the focus handler once and then unsubscribes; when the service cannot be
        /// resolved yet the handler stays attached, so the next focus tries again.
        /// </summary>
        void TreeList_GotFocus(object sender, EventArgs e) {
            var focusService = OnResolveServiceEvent<IFocusedControlService>();
            if(focusService != null) {
                focusService.RegisterHandler(
                    () => treeList.ContainsFocus,
                    x => new CommandAdjuster().AdjustGalleryCommands(x),
                    new object());
                treeList.GotFocus -= TreeList_GotFocus;
            }
        }
        /// <summary>
        /// An index of -1 removes the drop indicator image whenever CanDropItem refuses the drop,
        /// matching the None effect set in TreeList_DragOver.
        /// </summary>
        void TreeList_CalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e) {
            var args = e.DragArgs.GetDXDragEventArgs(treeList);
            if(!CanDropItem(args)) {
                e.ImageIndex = -1;
            }
        }

        /// <summary>
        /// Any exception from the extension is traced and reported as "not loaded", which makes the
        /// constructor fall back to default root items instead of failing.
        /// </summary>
        static bool TryLoadGallery(out Gallery gallery) {
            try {
                return ReportGalleryExtension.Instance.TryLoadGallery(out gallery);
            } catch(Exception exception) {
                Tracer.TraceError("DXperience.Reporting", exception);
                gallery = null;
                return false;
            }
        }
        /// <summary>
        /// Expansion is restored when the tree raises Load rather than in the constructor, and a
        /// state that cannot be loaded leaves every node as it is.
        /// </summary>
        void TreeList_Load(object sender, EventArgs e) {
            GalleryState state;
            if(TryLoadGalleryState(out state)) {
                SetGalleryState(state);
            }
        }

        /// <summary>
        /// Mirrors TryLoadGallery: a thrown exception is traced and treated as no saved state.
        /// </summary>
        static bool TryLoadGalleryState(out GalleryState state) {
            try {
                return ReportGalleryExtension.Instance.TryLoadGalleryState(out state);
            } catch(Exception exception) {
                Tracer.TraceError("DXperience.Reporting", exception);
                state = null;
                return false;
            }
        }

        /// <summary>
        /// Expands each node whose key matches a saved ID and skips IDs that no longer match a
        /// node; EndUpdate sits in finally so the tree is released from batch update even if
        /// expanding throws.
        /// </summary>
        void SetGalleryState(GalleryState state) {
            this.treeList.BeginUpdate();
            try {
                TreeListNode node;
                foreach(object id in state.ExpandedIDs) {
                    node = this.treeList.FindNodeByKeyID(id);
                    if(node != null) {
                        node.Expanded = true;
                    }
                }
            } finally {
                this.treeList.EndUpdate();
            }
        }
        /// <summary>
        /// A disposed tree is skipped. Otherwise the expansion operation runs over every node, its
        /// collected values become the saved IDs, and a save failure is only traced, never thrown
        /// to the caller.
        /// </summary>
        void IReportGalleryController.SaveState() {
            if(treeList.IsDisposed) {
                return;
            }
            TreeListOperationExpanded operation = new TreeListOperationExpanded();
            this.treeList.NodesIterator.DoOperation(operation);
            GalleryState state = new GalleryState();
            state.ExpandedIDs.AddRange(operation.Values);
            try {
                ReportGalleryExtension.Instance.SaveGalleryState(state);
            } catch(Exception exception) {
                Tracer.TraceError("DXperience.Reporting", exception);
            }
        }

        /// <summary>
        /// While a Style item is being dragged with a non-None effect and the mouse is inside the
        /// band view's screen rectangle, the formatting cursor replaces the default ones; every
        /// other case falls through to default cursors.
        /// </summary>
        void TreeList_GiveFeedback(object sender, GiveFeedbackEventArgs e) {
            var item = GetSelectedItem();
            if(e.Effect != DragDropEffects.None && item != null && item.ItemKind == "Style") {
                var viewInfoService = OnResolveServiceEvent<IBandViewInfoService>();
                if(viewInfoService != null) {
                    if(viewInfoService.View.RectangleToScreen(viewInfoService.View.ClientRectangle).Contains(Control.MousePosition)) {
                        e.UseDefaultCursors = false;
                        // Assigns the cursor only when it differs, so repeated feedback events do
                        // not reset the current cursor each time.
                        if(Cursor.Current != XRCursors.CanAssignFormattingComponentCursor) {
                            Cursor.Current = XRCursors.CanAssignFormattingComponentCursor;
                        }
                        return;
                    }
                }
            }
            e.UseDefaultCursors = true;
        }
        /// <summary>
        /// Two root containers are ordered by ID, e.g. IDs "b" and "a" give a positive result so
        /// "a" comes first. A container sorts before a non-container. For any other pair e.Result
        /// is left untouched, so the tree's default comparison decides.
        /// </summary>
        void TreeList_CompareNodeValues(object sender, CompareNodeValuesEventArgs e) {
            var item1 = GetGalleryItemByNode(e.Node1);
            var item2 = GetGalleryItemByNode(e.Node2);
            if(item1.IsRootContainer && item2.IsRootContainer) {
                e.Result = Comparer<string>.Default.Compare(item1.ID, item2.ID);
            } else if(item1.IsContainer && !item2.IsContainer) {
                e.Result = -1;
            } else if(!item1.IsContainer && item2.IsContainer) {
                e.Result = 1;
            }
        }
        /// <summary>
        /// Refreshes command status so that enabled menu commands follow the newly focused item.
        /// </summary>
        void TreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            var service = OnResolveServiceEvent<MenuCommandHandler>(); 
            if(service != null) {
                service.UpdateCommandStatus();
            }
        }
        /// <summary>
        /// Only the Delete key maps to a command. It is invoked with the selected item and the item
        /// of the preceding visible node, the same pair the context menu's Delete entry passes.
        /// </summary>
        void TreeList_KeyDown(object sender, KeyEventArgs e) {
            var service = OnResolveServiceEvent<IMenuCommandService>();
            if(service == null) {
                return;
            }
            var commandId = e.KeyCode == Keys.Delete ? GalleryCommands.DeleteGalleryItem : null;
            if(commandId == null) {
                return;
            }
            var command = service.FindCommand(commandId);
            if(command != null && command.Enabled) {
                command.Invoke(new object[] {
                    GetSelectedItem(), GetGalleryItemByNode(SelectedNode.PrevVisibleNode)
                });
            }
        }

        /// <summary>
        /// The remove-then-add pairs keep repeated rename requests from attaching the handlers more
        /// than once. Editing is switched on here and switched off again in TreeList_HiddenEditor.
        /// </summary>
        void IReportGalleryService.RenameGalleryItem(Action<Gallery> afterRename) {
            this.afterRename = afterRename;
            treeList.OptionsBehavior.Editable = true;
            treeList.OptionsBehavior.ReadOnly = false;
            treeList.HiddenEditor -= TreeList_HiddenEditor;
            treeList.HiddenEditor += TreeList_HiddenEditor;
            treeList.ValidatingEditor -= TreeList_ValidatingEditor;
            treeList.ValidatingEditor += TreeList_ValidatingEditor;
            treeList.Focus();
            treeList.ShowEditor();
        }
        /// <summary>
        /// Trims the typed name and writes the trimmed text back. It then asks a
        /// NameCreationService, built from every other item, for a display name for it. The edit is
        /// valid only when the service returns that same string, so any adjusted name rejects it.
        /// </summary>
        void TreeList_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) {
            var item = GetSelectedItem();
            if(item == null) {
                return;
            }
            var str = ((string)e.Value).Trim();
            e.Value = str;
            var nameService = new NameCreationService(GalleryItems.Where(gi => gi != item));
            var displayName = nameService.GetDisplayName(str, item.SID);
            e.Valid = string.Equals(displayName, str);
        }
        /// <summary>
        /// Closing the editor returns the tree to read-only and applies the stored rename callback
        /// through ChangeGallery.
        /// </summary>
        void TreeList_HiddenEditor(object sender, EventArgs e) {
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsBehavior.ReadOnly = true;
            if(afterRename != null) {
                ChangeGallery(afterRename);
            }
        }

        void IReportGalleryService.ChangeGallery(Action<Gallery> action) {
            this.ChangeGallery(action);
        }
        /// <summary>
        /// Locks node reloading while the action mutates the gallery and unlocks it in finally. A
        /// failure is traced and shown to the user rather than rethrown.
        /// </summary>
        void ChangeGallery(Action<Gallery> action) {
            treeList.LockReloadNodes();
            try {
                action.Invoke(gallery);
            } catch(Exception exception) {
                Tracer.TraceError("DXperience.Reporting", exception);
                NotificationService.ShowException<XtraReport>(treeList.LookAndFeel, treeList, exception);
            } finally {
                treeList.UnlockReloadNodes();
            }
        }

        void IReportGalleryService.SetSelectedItem(string id) {
            this.SetSelectedItem(id);
        }
        /// <summary>
        /// An ID with no matching node leaves the focus unchanged.
        /// </summary>
        void SetSelectedItem(string id) {
            var node = FindNode(id);
            if(node != null) {
                treeList.SetFocusedNode(node);
            }
        }

        /// <summary>
        /// Searches AllNodes, which yields children before their parent, and returns the first node
        /// whose item ID equals id, or null when none does.
        /// </summary>
        TreeListNode FindNode(string id) {
            return AllNodes(treeList.Nodes).FirstOrDefault(node => {
                var item = GetGalleryItemByNode(node);
                return item != null && string.Equals(id, item.ID);
            });
        }

        /// <summary>
        /// Copies the items into the gallery and then persists it. Exceptions are not caught here,
        /// unlike the load and state-save paths.
        /// </summary>
        static void Save(Gallery gallery, IEnumerable<GalleryItem> items) {
            gallery.CopyFrom(items);
            ReportGalleryExtension.Instance.SaveGallery(gallery);
        }
        IList<GalleryItem> IReportGalleryService.GetGalleryItems() {
            return GalleryItems;
        }
        GalleryItem IReportGalleryService.GetSelectedItem() {
            return GetSelectedItem();
        }
        GalleryItem GetSelectedItem() {
            return treeList.GetDataRecordByNode(SelectedNode) as GalleryItem;
        }
        /// <summary>
        /// Reads the first entry of the tree's selection. Both GetSelectedItem and the Delete key
        /// path depend on it.
        /// </summary>
        TreeListNode SelectedNode {
            get { return treeList.Selection[0]; }
        }
        /// <summary>
        /// Move is the only effect offered, and only when CanDropItem accepts the current target.
        /// </summary>
        void TreeList_DragOver(object sender, DragEventArgs e) {
            var args = e.GetDXDragEventArgs(treeList);
            args.Effect = CanDropItem(args) ? DragDropEffects.Move : DragDropEffects.None;
        }
        /// <summary>
        /// Rejects a missing item or target, a drop onto itself and a drop onto the item's current
        /// parent. Otherwise it accepts only when the container kind for the dragged item's kind
        /// equals the target's kind.
        /// </summary>
        bool CanDropItem(DXDragEventArgs args) {
            var item1 = GetGalleryItemByNode(args.Node);
            var item2 = GetTargetItem(args);
            if(item1 == null || item2 == null || item1 == item2 || item2.IsParentOf(item1)) {
                return false;
            }
            string parentType;
            return ItemKind.TryGetContainerKind(item1.ItemKind, out parentType) && string.Equals(parentType, item2.ItemKind);
        }
        /// <summary>
        /// Before and After positions yield no target, so items can be dropped only onto a node,
        /// never between nodes.
        /// </summary>
        GalleryItem GetTargetItem(DXDragEventArgs e) {
            if(e.DragInsertPosition == DragInsertPosition.After || e.DragInsertPosition == DragInsertPosition.Before) {
                return null;
            }
            return GetGalleryItemByNode(e.TargetNode);
        }
        /// <summary>
        /// Adjusts the display name with a NameCreationService built from all other items and the
        /// target's ID, and assigns it only when it changed. The save is posted with BeginInvoke so
        /// it runs after this drop handler has returned.
        /// </summary>
        void TreeList_DragDrop(object sender, DragEventArgs e) {
            DXDragEventArgs dxDragArgs = e.GetDXDragEventArgs(treeList);
            var item = GetGalleryItemByNode(dxDragArgs.Node);
            var targetItem = GetTargetItem(dxDragArgs);
            if(item == null || targetItem == null) {
                return;
            }
            var nameService = new NameCreationService(GalleryItems.Where(gi => gi != item));
            var displayName = nameService.GetDisplayName(item.DisplayName, targetItem.ID);
            if(!string.Equals(displayName, item.DisplayName)) {
                item.DisplayName = displayName;
            }
            treeList.BeginInvoke(new Action(() => { Save(gallery, GalleryItems); }));
        }
        /// <summary>
        /// No menu appears when the designer host refuses modification. A right-click on a node
        /// shows that item's menu, and a right-click elsewhere shows the gallery Load/Save menu.
        /// </summary>
        void TreeList_MouseUp(object sender, MouseEventArgs e) {
            TreeListNode node;
            var designerHost = OnResolveServiceEvent<IDesignerHost>();
            if(designerHost != null && !designerHost.CanModify()) {
                return;
            }
            // The menu for a node is shown only when the node maps to an item.
            if(e.Button.IsRight() && TryGetNode(e.X, e.Y, out node)) {
                var item = GetGalleryItemByNode(node);
                var prevItem = GetGalleryItemByNode(node.PrevVisibleNode);
                if(item != null) {
                    ShowContextMenu(CreateMenuItems(item, prevItem), treeList.PointToScreen(e.Location));
                }
            } else if(e.Button.IsRight()) {
                ShowContextMenu(CreateGalleryMenuItems(), treeList.PointToScreen(e.Location));
            }
        }
        bool TryGetNode(int x, int y, out TreeListNode node) {
            node = treeList.GetNodeAt(x, y);
            return node != null;
        }
        /// <summary>
        /// Disposes the previous menu before anything else. Unsupported entries are filtered out
        /// against the command service, and nothing is shown when no service resolves or no entries
        /// remain.
        /// </summary>
        void ShowContextMenu(IList<MenuItemDescription> items, Point point) {
            if(contextMenu != null) {
                contextMenu.Dispose();
                contextMenu = null;
            }
            var service = OnResolveServiceEvent<IXRMenuCommandService>();
            if(service == null) {
                return;
            }
            items.RemoveNotSupportedItems(service);
            if(items == null || items.Count == 0) {
                return;
            }
            contextMenu = new XtraContextMenu();
            contextMenu.AddMenuItems(items, null, null);
            service.ShowContextMenu(contextMenu, point.X, point.Y);
        }
        /// <summary>
        /// Cut and Delete receive the item together with the preceding visible item, and the other
        /// entries receive the item alone. Parameterless descriptions act as separators.
        /// </summary>
        MenuItemDescriptionCollection CreateMenuItems(GalleryItem item, GalleryItem prevItem) {
            var items = new MenuItemDescriptionCollection();
            items.Add(new MenuItemDescription(item, ReportStringId.Ext_AddGalleryFolder.GetString(), ContextMenuImageStorage.GetImage("AddGalleryFolder"), GalleryCommands.AddGalleryFolder));
            items.Add(new MenuItemDescription());
            items.Add(new MenuItemDescription(new object[] {item, prevItem}, ReportStringId.Ext_Cut.GetString(), ContextMenuImageStorage.GetImage("Cut"), GalleryCommands.CutGalleryItem));
            items.Add(new MenuItemDescription(item, ReportStringId.Ext_Copy.GetString(), ContextMenuImageStorage.GetImage("Copy"), GalleryCommands.CopyGalleryItem));
            items.Add(new MenuItemDescription(item, ReportStringId.Ext_Paste.GetString(), ContextMenuImageStorage.GetImage("Paste"), GalleryCommands.PasteGalleryItem));
            items.Add(new MenuItemDescription(new object[] {item, prevItem}, ReportStringId.Ext_Delete.GetString(), ContextMenuImageStorage.GetImage("Delete"), GalleryCommands.DeleteGalleryItem));
            items.Add(new MenuItemDescription(item, ReportStringId.Ext_Rename.GetString(), (Image)null, GalleryCommands.RenameGalleryItem));
            items.Add(new MenuItemDescription());
            items.Add(new MenuItemDescription(item, ReportStringId.Ext_ApplyLayoutToReport.GetString(), ContextMenuImageStorage.GetImage("ApplyLayoutToReport"), GalleryCommands.ApplyLayoutToReport));
            items.Add(new MenuItemDescription(item, ReportStringId.Ext_AddToStyleSheet.GetString(), ContextMenuImageStorage.GetImage("AddToReportStyleSheet"), GalleryCommands.AddToReportStyleSheet));
            items.Add(new MenuItemDescription(item, ReportStringId.Ext_AddToReport.GetString(), ContextMenuImageStorage.GetImage("AddToReportComponents"), GalleryCommands.AddToReportComponents));
            return items;
        }
        /// <summary>
        /// Holds only the gallery-wide commands, Load and Save As, without images.
        /// </summary>
        MenuItemDescriptionCollection CreateGalleryMenuItems() {
            var items = new MenuItemDescriptionCollection();
            items.Add(new MenuItemDescription(ReportStringId.Ext_Load.GetString(), (Image)null, GalleryCommands.LoadGallery));
            items.Add(new MenuItemDescription(ReportStringId.Ext_Save.GetString(), (Image)null, GalleryCommands.SaveGalleryAs));
            return items;
        }
        /// <summary>
        /// Kinds with no registered image leave the node's default image index unchanged.
        /// </summary>
        void TreeList_GetStateImage(object sender, GetStateImageEventArgs e) {
            var item = GetGalleryItemByNode(e.Node);
            int index;
            if(imageContainer.TryGetImageIndex(item.ItemKind, out index)) {
                e.NodeImageIndex = index;
            }
        }
        /// <summary>
        /// Uses a direct cast, so a record that is not a GalleryItem throws here, while
        /// GetSelectedItem returns null in that case.
        /// </summary>
        GalleryItem GetGalleryItemByNode(TreeListNode node) {
            return (GalleryItem)treeList.GetDataRecordByNode(node);
        }
        /// <summary>
        /// Recurses depth-first and yields each node's descendants before the node itself.
        /// </summary>
        IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes) {
            foreach (TreeListNode node in nodes) {
                foreach (TreeListNode inner_node in AllNodes(node.Nodes))
                    yield return inner_node;
                yield return node;
            }
        }
    }
    /// <summary>
    /// InitializeImages is called from this base constructor, so fields assigned in a derived
    /// constructor still hold their defaults while it runs.
    /// </summary>
    public abstract class ImageContainerBase {
        private ImageCollection imageCollection = new ImageCollection() { IsDpiAware = DefaultBoolean.False };
        private Dictionary<string, int> imageIndices = new Dictionary<string, int>();
        public ImageCollection ImageCollection { get { return imageCollection; } }
        public ImageContainerBase() {
            InitializeImages();
        }
        protected abstract void InitializeImages();
        /// <summary>
        /// The key maps to the index of the image just added, i.e. the count minus one. A duplicate
        /// key makes Dictionary.Add throw after the image is already in the collection.
        /// </summary>
        protected void AddImage(string key, Image bitmap) {
            imageCollection.AddImage(bitmap);
            imageIndices.Add(key, imageCollection.Images.Count - 1);
        }
        public bool TryGetImageIndex(string key, out int index) {
            return imageIndices.TryGetValue(key, out index);
        }
    }
    public class GalleryImageContainer : ImageContainerBase {
        /// <summary>
        /// The SVG container is created with a null look-and-feel.
        /// </summary>
        public static ImageContainerBase CreateInstance(bool useSvgImages, IServiceProvider provider) {
            return useSvgImages ? (ImageContainerBase)new GallerySvgImageContainer(null) : new GalleryImageContainer();
        }
        /// <summary>
        /// Registers ReportContainer, ControlContainer, StyleContainer and ComponentContainer in
        /// that order, at indices 0 to 3. The first two are single frames cut at 16x16 from image
        /// strip resources.
        /// </summary>
        protected override void InitializeImages() {
            var bandImages = ImageHelper.CreateImageCollectionFromResources(LocalResFinder.GetFullName("Images.BandsReportsIcons.png"), LocalResFinder.Assembly, new Size(16, 16));
            AddImage("ReportContainer", bandImages.Images[1]);

            var controlImages = ImageHelper.CreateImageCollectionFromResources(LocalResFinder.GetFullName("Images.ReportExplorerIcons.png"), LocalResFinder.Assembly, new Size(16, 16));
            AddImage("ControlContainer", controlImages.Images[6]);

            // Each row pairs an item-kind key with a resource path for its image.
            var resNames = new string[,] {
                {"StyleContainer", "Images.Containers16x16.StyleContainer.png"},
                {"ComponentContainer", "Images.Containers16x16.ComponentContainer.png"},
            };
            for(int i = 0; i < resNames.GetLength(0); i++) {
                var image = ResourceImageHelper.CreateImageFromResources(LocalResFinder.GetFullName(resNames[i, 1]), LocalResFinder.Assembly);
                AddImage(resNames[i, 0], image);
            }
        }
    }
    /// <summary>
    /// Registers the same four kind keys as GalleryImageContainer, but from SVG resources.
    /// </summary>
    class GallerySvgImageContainer : ImageContainerBase {
        UserLookAndFeel lookAndFeel;
        public GallerySvgImageContainer(UserLookAndFeel lookAndFeel) {
            this.lookAndFeel = lookAndFeel;
        }
        protected override void InitializeImages() {
            var resNames = new string[,] {
                { "ReportContainer", "SvgImages.Bands.XtraReport.svg" },
                { "ControlContainer", "SvgImages.Containers.ControlContainer.svg" },
                { "StyleContainer", "SvgImages.Containers.StyleContainer.svg" },
                { "ComponentContainer", "SvgImages.Containers.ComponentContainer.svg" },
            };

            for(int i = 0; i < resNames.GetLength(0); i++) {
                var image = CreateImage(LocalResFinder.GetFullName(resNames[i, 1]));
                AddImage(resNames[i, 0], image);
            }
        }
        /// <summary>
        /// Renders the SVG resource to a 16x16 image using the stored look-and-feel. The resource
        /// stream is disposed once the image is created.
        /// </summary>
        Image CreateImage(string resource) {
            using(System.IO.Stream stream = LocalResFinder.Assembly.GetManifestResourceStream(resource)) {
                var svgImage = DevExpress.Utils.Svg.SvgImage.FromStream(stream);
                return DevExpress.Utils.Controls.ImageHelper.CreateImageFromSvgImage(svgImage, new Size(16, 16), lookAndFeel);
            }
        }
    }
}
