/*
 * Runs the report designer's gallery commands and reports whether each one is available.
 * Gallery-wide commands are adding the designer selection, loading and saving gallery XML files,
 * and renaming; item commands are cut, copy, paste, delete, new folder, and applying an item to
 * the report as a layout, styles or components. ExecCommand handles the gallery-wide commands
 * first; every other command needs a GalleryItem as the first entry of the parameters array and
 * otherwise does nothing. Edits to the item list run inside IReportGalleryService.ChangeGallery,
 * whose callback copies the list into the Gallery and stores it through
 * ReportGalleryExtension.Instance. OnCommandStatus sets Supported and Enabled for the same
 * commands from the gallery selection, the designer selection or the clipboard.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.IO;
using DevExpress.Data;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.Import;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.Utils.CommonDialogs.Internal;
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.DataAccess;
namespace DevExpress.XtraReports.Design.ReportGallery {
    /// <summary>
    /// designerHost, selectionServ, changeServ, parameters and RootReport are not declared in this
    /// class, so they come from CommandExecutorBase.
    /// </summary>
    class GalleryCommandExecutor : CommandExecutorBase {
        /// <summary>
        /// The Open and Save dialogs share this filter: the first entry shows only .xml files and
        /// the second shows every file.
        /// </summary>
        const string fileFilter = "Report Gallery files (*.xml)|*.xml|All files (*.*)|*.*";
        public GalleryCommandExecutor(IDesignerHost host) : base(host) {
        }
        /// <summary>
        /// The checks run in order and each branch returns. AddToGallery, LoadGallery and
        /// SaveGalleryAs come before the item lookup because they do not need a GalleryItem
        /// parameter.
        /// </summary>
        public override void ExecCommand(CommandID cmdID) {
            if(cmdID == GalleryCommands.AddToGallery) {
                AddToGallery(selectionServ.GetSelectedComponents());
                return;
            }
            if(cmdID == GalleryCommands.LoadGallery) {
                // A failed load, for example a file that does not parse as a gallery, is shown in
                // a message box and does not escape the command.
                try {
                    UAlgoHelper.SendInteractionWithGalleryData("LoadGallery", string.Empty);
                    LoadGallery();
                } catch(Exception ex) {
                    ShowError(ex);
                }
                return;
            }
            if(cmdID == GalleryCommands.SaveGalleryAs) {
                try {
                    UAlgoHelper.SendInteractionWithGalleryData("SaveGallery", string.Empty);
                    SaveGalleryAs();
                } catch(Exception ex) {
                    ShowError(ex);
                }
                return;
            }
            // All commands below this line need a GalleryItem at parameters[0]. With no parameters
            // the lookup returns null and the command is dropped silently.
            var item = GetParameter<GalleryItem>(0);
            if(item == null)
                return;
            if(cmdID == GalleryCommands.ApplyLayoutToReport) {
                // The layout replaces the report's contents, so it runs only after the user
                // confirms, and it runs outside the undo stack.
                if(CanApplyLayout()) {
                    UAlgoHelper.SendInteractionWithGalleryData("ApplyToReport", item.ItemKind);
                    designerHost.ExecuteWithoutUndo(() => ApplyLayoutToReport(item));
                }
                return;
            }
            if(cmdID == GalleryCommands.AddToReportStyleSheet) {
                UAlgoHelper.SendInteractionWithGalleryData("ApplyToReport", item.ItemKind);
                AddToReportStyleSheet(item, GetGalleryItems());
                return;
            }
            if(cmdID == GalleryCommands.AddToReportComponents) {
                UAlgoHelper.SendInteractionWithGalleryData("ApplyToReport", item.ItemKind);
                // A second parameter, when present, names the data container that receives the
                // added data component as its DataSource.
                var dataContainer = GetParameter<IDataContainer>(1);
                if(dataContainer != null)
                    AddToReportComponents(item, dataContainer);
                else
                    AddToReportComponents(item);
                return;
            }
            if(cmdID == GalleryCommands.AddGalleryFolder) {
                UAlgoHelper.SendInteractionWithGalleryData("Add", item.ItemKind);
                AddGalleryFolder(item);
                return;
            }
            // A cut serializes the item and its nested items to the clipboard before removing
            // them. parameters[1], if given, is the item to select afterwards.
            if(cmdID == GalleryCommands.CutGalleryItem) {
                UAlgoHelper.SendInteractionWithGalleryData("Cut", item.ItemKind);
                CopyGalleryItem(item, GetGalleryItems());
                DeleteGalleryItem(item, GetParameter<GalleryItem>(1));
                return;
            }
            if(cmdID == GalleryCommands.CopyGalleryItem) {
                UAlgoHelper.SendInteractionWithGalleryData("Copy", item.ItemKind);
                CopyGalleryItem(item, GetGalleryItems());
                return;
            }
            if(cmdID == GalleryCommands.PasteGalleryItem) {
                UAlgoHelper.SendInteractionWithGalleryData("Paste", item.ItemKind);
                PasteGalleryItem(item);
                return;
            }
            if(cmdID == GalleryCommands.DeleteGalleryItem) {
                UAlgoHelper.SendInteractionWithGalleryData("Delete", item.ItemKind);
                DeleteGalleryItem(item, GetParameter<GalleryItem>(1));
                return;
            }
            if(cmdID == GalleryCommands.RenameGalleryItem) {
                UAlgoHelper.SendInteractionWithGalleryData("Rename", item.ItemKind);
                RenameGalleryItem();
            }
        }
        /// <summary>
        /// Returns default(T) when the array is too short for the index. For example, with one
        /// parameter and index 1 it returns null for a reference type. Otherwise it casts the entry
        /// directly.
        /// </summary>
        T GetParameter<T>(int index) {
            if(this.parameters.Length <= index) return default(T);
            return (T)parameters[index];
        }
        /// <summary>
        /// Shows the exception message with an error icon, owned by the designer's dialog window
        /// when an IUIService exists.
        /// </summary>
        void ShowError(Exception ex) {
            IUIService ui = designerHost.GetService<IUIService>();
            IWin32Window owner = ui != null ? ui.GetDialogOwnerWindow() : null;
            XtraMessageBox.Show(designerHost.GetLookAndFeel(), owner, ex.Message,
                ReportStringId.MSG_VSR_Warning.GetString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Builds a new Gallery from the service's current items and writes it to the chosen file.
        /// File.Create overwrites an existing file. Cancelling the dialog writes nothing.
        /// </summary>
        void SaveGalleryAs() {
            using(ISaveFileDialog dialog = DialogCreator.CreateSaveFileDialog()) {
                dialog.Filter = fileFilter;
                if(DialogRunner.ShowDialog(dialog, this.designerHost) != DialogResult.OK) return;
                Gallery gallery = new Gallery();
                gallery.Items.AddRange(GetGalleryItems());
                using(Stream stream = File.Create(dialog.FileName))
                    gallery.SaveTo(stream);
            }
        }
        /// <summary>
        /// Replaces the contents of the live item list returned by the service and does not swap in
        /// a new list. The callback clears it, refills it from the file in file order, and persists
        /// it through Save. With no gallery service, a cancelled dialog or a missing file, nothing
        /// changes.
        /// </summary>
        void LoadGallery() {
            IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
            if (serv == null) return;
            using(IOpenFileDialog dialog = DialogCreator.CreateOpenFileDialog()) {
                dialog.Filter = fileFilter;
                if(DialogRunner.ShowDialog(dialog, this.designerHost) != DialogResult.OK) return;
                if(!File.Exists(dialog.FileName)) return;
                // The file stream stays open until ChangeGallery returns, because the parsed
                // gallery is read inside the callback.
                using(Stream stream = File.OpenRead(dialog.FileName)) {
                    Gallery gallery = Gallery.CreateFrom(stream);
                    IList<GalleryItem> items = serv.GetGalleryItems();
                    serv.ChangeGallery((g) => {
                        items.Clear();
                        foreach(GalleryItem item in gallery.Items) {
                            items.Add(item);
                        }
                        Save(g, items);
                    });
                }
            }
        }
        /// <summary>
        /// Makes two checks in order. If the designer cannot clear its components, an error is
        /// shown and the result is false. Otherwise a Yes/No warning decides, with No as the
        /// default button, so pressing Enter cancels.
        /// </summary>
        bool CanApplyLayout() {
            IUIService ui = designerHost.GetService<IUIService>();
            IWin32Window owner = ui != null ? ui.GetDialogOwnerWindow() : null;
            if (!designerHost.CanClearComponents()) {
                XtraMessageBox.Show(designerHost.GetLookAndFeel(), owner,
                     ReportStringId.ReportWizardCanNotLoadScheme.GetString(),
                     ReportStringId.ExtenderCaptionInfo.GetString(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return XtraMessageBox.Show(DevExpress.LookAndFeel.DesignService.DesignLookAndFeelHelper.GetLookAndFeel(designerHost), owner,
                ReportStringId.RPConfirmUnsafeEntityAction.GetString(),
                ReportStringId.MSG_VSR_Warning.GetString(),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }
        /// <summary>
        /// Returns null when no gallery service is registered. Callers pass this value straight on,
        /// so the result depends on the service being present.
        /// </summary>
        IEnumerable<GalleryItem> GetGalleryItems() {
            IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
            if (serv == null) return null;
            return serv.GetGalleryItems();
        }
        /// <summary>
        /// Creates a folder item with a localized default name and the same ItemKind as the target
        /// container, and inserts it under that container. AddGalleryItems selects the new item,
        /// and then the service's rename is started with a callback that saves the gallery.
        /// </summary>
        void AddGalleryFolder(GalleryItem container) {
            IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
            if(serv != null) {
                GalleryItem item = new GalleryItem() { DisplayName = ReportStringId.GalleryNewContainer.GetString(), ItemKind = container.ItemKind };
                AddGalleryItems(serv, new GalleryItem[] { item }, container);
                serv.RenameGalleryItem((g) => ReportGalleryExtension.Instance.SaveGallery(g));
            }
        }
        /// <summary>
        /// items[0] is the top-level item and any later entries are its descendants, in the order
        /// CopyGalleryItem produced. Only items[0] is re-parented to the container and renamed
        /// through NameCreationService against the existing items. New IDs are assigned inside
        /// ChangeGallery, so the selection reads items[0].ID only after that call.
        /// </summary>
        void AddGalleryItems(IReportGalleryService serv, IList<GalleryItem> items, GalleryItem container) {
            IList<GalleryItem> galleryItems = serv.GetGalleryItems();
            items[0].SID = container.ID;
            items[0].DisplayName = new NameCreationService(galleryItems).GetDisplayName(items[0].DisplayName, items[0].SID);
            serv.ChangeGallery((g) => {
                SetGalleryItemIDs(items, g);
                foreach(GalleryItem i in items) galleryItems.Add(i);
                Save(g, galleryItems);
            });
            serv.SetSelectedItem(items[0].ID);
        }
        /// <summary>
        /// Gives every item a fresh ID from the gallery and points the SID of later items from the
        /// old ID to the new one, so parent links survive a paste. Example: folder A has ID "3" and
        /// style B has SID "3"; if A gets "17", B.SID becomes "17". The inner loop starts at 1, so
        /// items[0] keeps the container SID set by AddGalleryItems.
        /// </summary>
        static void SetGalleryItemIDs(IList<GalleryItem> items, Gallery gallery) {
            for(int i = 0; i < items.Count; i++) {
                string prev = items[i].ID;
                string next = gallery.GetNextID();
                items[i].ID = next;
                for(int j = 1; j < items.Count; j++)
                    if(string.Equals(items[j].SID, prev))
                        items[j].SID = next;
            }
        }
        /// <summary>
        /// The selected item goes first and its nested items follow. Paste relies on this order and
        /// treats the first entry as the root of the pasted subtree.
        /// </summary>
        void CopyGalleryItem(GalleryItem galleryItem, IEnumerable<GalleryItem> galleryItems) {
            var items = new List<GalleryItem> { galleryItem };
            items.AddRange(galleryItem.GetNestedItems(galleryItems));
            byte[] data = CreateDataObject(items);
            SetClipboardData(data);
        }
        /// <summary>
        /// Reads the bytes stored under DataFormat, deserializes them, and inserts them under the
        /// given container, which becomes the parent of the first item.
        /// </summary>
        void PasteGalleryItem(GalleryItem container) {
            byte[] data = Clipboard.GetData(DataFormat) as byte[];
            List<GalleryItem> items = CreateGalleryItems(data);
            IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
            if(serv != null)
                AddGalleryItems(serv, items, container);
        }
        /// <summary>
        /// The selection moves before the removal: to prevItem if one is given, otherwise to the
        /// deleted item's parent, identified by its SID. Nested items are collected before the
        /// parent is removed, then each one is removed and the rest is saved.
        /// </summary>
        void DeleteGalleryItem(GalleryItem item, GalleryItem prevItem) {
            IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
            if(serv == null) return;
            serv.SetSelectedItem(prevItem != null ? prevItem.ID : item.SID);
            serv.ChangeGallery((g) => {
                IList<GalleryItem> galleryItems = serv.GetGalleryItems();
                var nested = new List<GalleryItem>(item.GetNestedItems(galleryItems));
                galleryItems.Remove(item);
                nested.ForEach(gi => galleryItems.Remove(gi));
                Save(g, galleryItems);
            });
        }
        /// <summary>
        /// The Gallery is overwritten from the given items first, so the saved gallery matches the
        /// service's list.
        /// </summary>
        static void Save(Gallery gallery, IEnumerable<GalleryItem> items) {
            gallery.CopyFrom(items);
            ReportGalleryExtension.Instance.SaveGallery(gallery);
        }
        void RenameGalleryItem() {
            IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
            if(serv != null)
                serv.RenameGalleryItem((g) => ReportGalleryExtension.Instance.SaveGallery(g));
        }
        /// <summary>
        /// Both the copy and the paste paths use this clipboard format name, the type name of
        /// GalleryItem.
        /// </summary>
        static string DataFormat { get { return typeof(GalleryItem).Name; } }
        /// <summary>
        /// The clipboard can throw ExternalException when another process holds it. In that case
        /// the copy is dropped without any message.
        /// </summary>
        static void SetClipboardData(byte[] data) {
            try {
                Clipboard.Clear();
                Clipboard.SetData(DataFormat, data);
            } catch(System.Runtime.InteropServices.ExternalException) {
            }
        }
        /// <summary>
        /// Serializes the whole list as a List&lt;GalleryItem&gt; in XML and returns the buffer
        /// contents.
        /// </summary>
        static byte[] CreateDataObject(List<GalleryItem> items) {
            using(MemoryStream stream = new MemoryStream()) {
                XmlSerializer serializer = XRXmlSerializerFactory.CreateSerializer(typeof(List<GalleryItem>));
                serializer.Serialize(stream, items);
                return stream.ToArray();
            }
        }
        /// <summary>
        /// Returns null for missing clipboard data, and both the paste command and the paste status
        /// check handle that case.
        /// </summary>
        static List<GalleryItem> CreateGalleryItems(byte[] data) {
            if(data == null) return null;
            using(MemoryStream stream = new MemoryStream(data)) {
                XmlSerializer serializer = XRXmlSerializerFactory.CreateSerializer(typeof(List<GalleryItem>));
                return serializer.Deserialize(stream) as List<GalleryItem>;
            }
        }
        /// <summary>
        /// The item's Content bytes are read as a report layout by RepxConverter.
        /// ReportConverterRunner applies the converted layout to the root report through the
        /// designer host.
        /// </summary>
        void ApplyLayoutToReport(GalleryItem galleryItem) {
            using(Stream stream = new MemoryStream(galleryItem.Content))
                new ReportConverterRunner(RootReport, designerHost).
                    Run(() => new RepxConverter().Convert(stream));
        }
        /// <summary>
        /// A "Style" item gives its own styles, a "StyleContainer" gives the styles of all its
        /// nested "Style" items, and any other kind gives nothing. The list is built before the
        /// transaction starts, so an empty result opens no transaction.
        /// </summary>
        void AddToReportStyleSheet(GalleryItem galleryItem, IEnumerable<GalleryItem> items) {
            IEnumerable<XRControlStyle> styles = string.Equals(galleryItem.ItemKind, "Style") ? GetStyles(galleryItem) :
                string.Equals(galleryItem.ItemKind, "StyleContainer") ? GetStyles(galleryItem, items) : new XRControlStyle[0];
            List<XRControlStyle> list = new List<XRControlStyle>(styles);
            if(list.Count == 0) return;
            string description = string.Format("Add {0} object", typeof(XRControlStyle).Name);
            // Each style is added as a designer component and to the StyleSheet between change
            // notifications, so the designer records the edit. The commit sits in finally, so the
            // transaction closes even if an add throws.
            DesignerTransaction transaction = designerHost.CreateTransaction(description);
            try {
                PropertyDescriptor pd = XRAccessor.GetPropertyDescriptor(RootReport, "StyleSheet");
                changeServ.OnComponentChanging(RootReport, pd);
                foreach(XRControlStyle style in list) {
                    designerHost.AddToContainer(style, style.Name, true);
                    RootReport.StyleSheet.Add(style);
                }
                changeServ.OnComponentChanged(RootReport, pd, null, null);
            } finally {
                transaction.Commit();
            }
            // The last style added becomes the selected component.
            selectionServ.SetSelectedComponents(new object[] { list.Last() });
        }
        /// <summary>
        /// Fails at once for any kind other than "Style". It returns only the XRControlStyle
        /// entries of the component the extension creates from the item.
        /// </summary>
        static IEnumerable<XRControlStyle> GetStyles(GalleryItem galleryItem) {
            if(!string.Equals(galleryItem.ItemKind, "Style"))
                throw new ArgumentException("galleryItem");
            IEnumerable gallery = ReportGalleryExtension.Instance.CreateComponent(galleryItem) as IEnumerable;
            return gallery.OfType<XRControlStyle>();
        }
        /// <summary>
        /// This is an iterator, so the kind check and the walk over nested items run only when the
        /// result is enumerated, here in the List constructor. Nested items of other kinds are
        /// skipped.
        /// </summary>
        static IEnumerable<XRControlStyle> GetStyles(GalleryItem galleryItem, IEnumerable<GalleryItem> gallery) {
            if(!string.Equals(galleryItem.ItemKind, "StyleContainer"))
                throw new ArgumentException("galleryItem");
            foreach(GalleryItem nested in galleryItem.GetNestedItems(gallery))
                if(string.Equals(nested.ItemKind, "Style"))
                    foreach(XRControlStyle style in GetStyles(nested))
                        yield return style;
        }
        /// <summary>
        /// Every created IComponent is added to the designer container without default settings,
        /// and the last one becomes the selection. With no components, the selection stays as it
        /// was.
        /// </summary>
        void AddToReportComponents(GalleryItem galleryItem) {
            IEnumerable gallery = ReportGalleryExtension.Instance.CreateComponent(galleryItem) as IEnumerable;
            List<IComponent> list = new List<IComponent>(gallery.OfType<IComponent>());
            foreach(IComponent component in list)
                AddToContainer(component, false);
            if(list.Count > 0)
                selectionServ.SetSelectedComponents(new object[] { list.Last() });
        }
        /// <summary>
        /// The first created component must implement IList or IListSource. If it does not, or if
        /// there are no components, the method returns before adding anything. All components are
        /// added, then the first one is assigned as the container's DataSource, all in one
        /// transaction, and the data container becomes the selection.
        /// </summary>
        void AddToReportComponents(GalleryItem galleryItem, IDataContainer dataContainer) {
            IEnumerable gallery = ReportGalleryExtension.Instance.CreateComponent(galleryItem) as IEnumerable;
            List<IComponent> list = new List<IComponent>(gallery.OfType<IComponent>());
            IComponent dataComponent = list.Count > 0 ? list[0] : null;
            if(!(dataComponent is IList) && !(dataComponent is IListSource))
                return;
            string description = string.Format("Add {0} object", dataComponent.GetType().Name);
            DesignerTransaction transaction = designerHost.CreateTransaction(description);
            try {
                foreach(IComponent component in list)
                    AddToContainer(component, false);

                PropertyDescriptor pd = XRAccessor.GetPropertyDescriptor(dataContainer, "DataSource");
                changeServ.OnComponentChanging(dataContainer, pd);
                dataContainer.DataSource = dataComponent;
                changeServ.OnComponentChanged(dataContainer, pd, null, null);
            } finally {
                transaction.Commit();
            }

            selectionServ.SetSelectedComponents(new object[] { dataContainer });
        }
        /// <summary>
        /// IDataComponent instances keep their own Name in the container. Other components are
        /// added without a name.
        /// </summary>
        void AddToContainer(IComponent c, bool useDefaultSettings) {
            string name;
            if(TryGetName(c, out name))
                designerHost.AddToContainer(c, name, useDefaultSettings);
            else
                designerHost.AddToContainer(c, useDefaultSettings);
        }
        /// <summary>
        /// The out value is an empty string whenever the result is false.
        /// </summary>
        static bool TryGetName(IComponent c, out string name) {
            if(c is IDataComponent) {
                name = ((IDataComponent)c).Name;
                return true;
            }

            name = string.Empty;
            return false;
        }
        /// <summary>
        /// When the selection contains any XRControl, only the XRControls are kept and they are
        /// ordered left to right by LeftF; for example, a control at 120 comes after one at 40.
        /// Other components are dropped in that case. The new item goes into the default container
        /// for its kind, and its ID is assigned inside ChangeGallery before it is appended and
        /// saved.
        /// </summary>
        void AddToGallery(IEnumerable components) {
            IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
            if (serv == null) return;
            IEnumerable<XRControl> controls = components.OfType<XRControl>();
            if(controls.Count() > 0)
                components = controls.OrderBy(control => control.LeftF);
            GalleryItem item = ReportGalleryExtension.Instance.CreateGalleryItem(components);
            // The extension can decline to build an item from the selection, and then the command
            // ends before touching the gallery.
            if(item == null) return;
            UAlgoHelper.SendInteractionWithGalleryData("Add", item.ItemKind);
            IList<GalleryItem> items = serv.GetGalleryItems();
            item.SID = ItemKind.GetContainerID(item.ItemKind);
            item.DisplayName = new NameCreationService(items).GetDisplayName(components, item.SID);
            serv.ChangeGallery((g) => {
                item.ID = g.GetNextID();
                items.Add(item);
                Save(g, items);
            });
            serv.SetSelectedItem(item.ID);
        }
        /// <summary>
        /// Cut, Copy and Delete share one rule. Load, Save As and Rename are always enabled. The
        /// remaining commands depend on the selected gallery item, the clipboard or the designer
        /// selection.
        /// </summary>
        public void OnCommandStatus(object sender, EventArgs e) {
            MenuCommand cmd = (MenuCommand)sender;
            if(cmd.CommandID == GalleryCommands.AddToGallery) {
                OnStatusAddToGallery(cmd);
                return;
            }
            if(cmd.CommandID == GalleryCommands.ApplyLayoutToReport) {
                OnStatusGalleryItemKind(cmd, "Report");
                return;
            }
            if(cmd.CommandID == GalleryCommands.AddToReportStyleSheet) {
                OnStatusAddToReportStyleSheet(cmd);
                return;
            }
            if(cmd.CommandID == GalleryCommands.AddToReportComponents) {
                OnStatusGalleryItemKind(cmd, "Component");
                return;
            }
            if(cmd.CommandID == GalleryCommands.AddGalleryFolder) {
                OnStatusGalleryItemKind(cmd, ItemKind.Containers);
                return;
            }
            if(cmd.CommandID == GalleryCommands.CutGalleryItem) {
                OnStatusCutGalleryItem(cmd);
                return;
            }
            if(cmd.CommandID == GalleryCommands.CopyGalleryItem) {
                OnStatusCutGalleryItem(cmd);
                return;
            }
            if(cmd.CommandID == GalleryCommands.PasteGalleryItem) {
                OnStatusPasteGalleryItem(cmd);
                return;
            }
            if(cmd.CommandID == GalleryCommands.DeleteGalleryItem) {
                OnStatusCutGalleryItem(cmd);
                return;
            }
            if(cmd.CommandID == GalleryCommands.LoadGallery) {
                OnStatusAlwaysEnabled(cmd);
                return;
            }
            if(cmd.CommandID == GalleryCommands.SaveGalleryAs) {
                OnStatusAlwaysEnabled(cmd);
                return;
            }
            if(cmd.CommandID == GalleryCommands.RenameGalleryItem) {
                OnStatusAlwaysEnabled(cmd);
                return;
            }
        }
        void OnStatusAlwaysEnabled(MenuCommand cmd) {
            cmd.Supported = cmd.Enabled = true;
        }
        /// <summary>
        /// A "StyleContainer" is enabled only if at least one nested item is a "Style". Otherwise
        /// the command is enabled only when a "Style" item is selected.
        /// </summary>
        void OnStatusAddToReportStyleSheet(MenuCommand cmd) {
            GalleryItem selectedItem = GetSelectedItem();
            if(selectedItem != null && selectedItem.ItemKind == "StyleContainer") {
                IEnumerable<GalleryItem> allItems = GetGalleryItems();
                bool anyStyle = selectedItem.GetNestedItems(allItems).Any(gi => string.Equals(gi.ItemKind, "Style"));
                cmd.Supported = cmd.Enabled = anyStyle;
            } else
                cmd.Supported = cmd.Enabled = selectedItem != null && selectedItem.ItemKind == "Style";
        }
        /// <summary>
        /// Enabled when a gallery item is selected and it matches at least one of the given kinds.
        /// </summary>
        void OnStatusGalleryItemKind(MenuCommand cmd, params string[] kinds) {
            GalleryItem selectedItem = GetSelectedItem();
            cmd.Supported = cmd.Enabled = selectedItem != null && selectedItem.AnyKind(kinds);
        }
        /// <summary>
        /// The clipboard is deserialized on every status query. Paste is enabled only when the
        /// first item there may sit inside the selected gallery item.
        /// </summary>
        void OnStatusPasteGalleryItem(MenuCommand cmd) {
            byte[] data = Clipboard.GetData(DataFormat) as byte[];
            List<GalleryItem> items = CreateGalleryItems(data);
            GalleryItem selectedItem = GetSelectedItem();
            cmd.Supported = cmd.Enabled = items != null && items.Count > 0 && selectedItem != null &&
                CanPasteToContainer(items[0], selectedItem);
        }
        /// <summary>
        /// The pasted root's kind is mapped to its container kind, which must equal the target's
        /// ItemKind. Root containers themselves can never be pasted.
        /// </summary>
        static bool CanPasteToContainer(GalleryItem item, GalleryItem container) {
            string kind;
            ItemKind.TryGetContainerKind(item.ItemKind, out kind);
            return !item.IsRootContainer && string.Equals(kind, container.ItemKind);
        }
        /// <summary>
        /// Root containers cannot be cut, copied or deleted. Any other selected item can.
        /// </summary>
        void OnStatusCutGalleryItem(MenuCommand cmd) {
            GalleryItem selectedItem = GetSelectedItem();
            cmd.Supported = cmd.Enabled = selectedItem != null && !selectedItem.IsRootContainer;
        }
        /// <summary>
        /// Returns null when the gallery service is missing, which disables every command that
        /// depends on the selection.
        /// </summary>
        GalleryItem GetSelectedItem() {
            IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
            if(serv == null) return null;
            return serv.GetSelectedItem();
        }
        /// <summary>
        /// Needs both a designer selection the extension can turn into a gallery item and a
        /// registered gallery service.
        /// </summary>
        void OnStatusAddToGallery(MenuCommand cmd) {
            IReportGalleryService serv = designerHost.GetService(typeof(IReportGalleryService)) as IReportGalleryService;
            cmd.Supported = cmd.Enabled = ReportGalleryExtension.Instance.CanCreateGalleryItem(selectionServ.GetSelectedComponents()) && serv != null;
        }
    }
}
