/*
 * Builds and localizes the report designer's ribbon items from ReportCommand values.
 * CreateItemByCommand picks the bar item class for a command, and the AddBarItem overloads
 * register the new items with the base configurator. AddLink and AddLinks then find those
 * registered items by command and place links in page groups, so the Create…Items methods must run
 * before the Create…Group methods that link them. AssignShortcuts gives keyboard shortcuts to
 * items that already exist. LocalizeStrings and the GetLocalizedString overrides turn prefixed key
 * names into ReportStringId lookups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Keys = System.Windows.Forms.Keys;
namespace DevExpress.XtraReports.UserDesigner.Native {
    public abstract class XRDesignRibbonControllerConfiguratorBase : RibbonControllerConfiguratorBase {
        /// <summary>
        /// Used to build localization keys; with the RibbonPrefix set in the constructor, the
        /// Windows caption key becomes "RibbonXRDesign_Windows_Caption".
        /// </summary>
        protected const string WindowsItemName = "Windows";
        protected const string ScriptsItemName = "Scripts";
        /// <summary>
        /// Paired by index with commandShortcuts, so both arrays must keep the same length (16) and
        /// order. AssignShortcuts adds Control to each key: FontBold at index 0 gets Ctrl+B and
        /// ZoomIn at index 15 gets Ctrl+Add.
        /// </summary>
        private static readonly ReportCommand[] commandsWithShortcuts = new ReportCommand[]
            {
                ReportCommand.FontBold,
                ReportCommand.FontItalic,
                ReportCommand.FontUnderline,
                ReportCommand.NewReport,
                ReportCommand.OpenFile,
                ReportCommand.SaveFile,
                ReportCommand.SaveAll,
                ReportCommand.Cut,
                ReportCommand.Copy,
                ReportCommand.Paste,
                ReportCommand.Undo,
                ReportCommand.Redo,
                ReportCommand.NewReportWizard,
                ReportCommand.SelectAll,
                ReportCommand.ZoomOut,
                ReportCommand.ZoomIn
            };
        private static readonly Keys[] commandShortcuts = new Keys[]
            {
                Keys.B,
                Keys.I,
                Keys.U,
                Keys.N,
                Keys.O,
                Keys.S,
                Keys.L,
                Keys.X,
                Keys.C,
                Keys.V,
                Keys.Z,
                Keys.Y,
                Keys.W,
                Keys.A,
                Keys.Subtract,
                Keys.Add
            };
        /// <summary>
        /// These keys are assigned as they stand, without Control; for example ShowPreviewTab gets
        /// plain F5.
        /// </summary>
        static readonly Dictionary<ReportCommand, Keys> additionalCommandsWithShortcuts = new Dictionary<ReportCommand, Keys> {
                { ReportCommand.ShowDesignerTab, Keys.F4 },
                { ReportCommand.ShowPreviewTab, Keys.F5 },
                { ReportCommand.ShowScriptsTab, Keys.F6 }
            };
        /// <summary>
        /// Set by CreateMainBarItems and read by CreateApplicationMenu, which must run after it.
        /// </summary>
        BarItem newReportDropDownBarItem;
        BarItem saveReportBarItem;
        BarItem saveAllReportsBarItem;
        BarItem openReportBarItem;
        /// <summary>
        /// Set by CreateWindowsItem and linked by CreateViewGroup, which must run after it.
        /// </summary>
        BarDockPanelsListItem windowsItem;
        /// <summary>
        /// Set by CreateFontItems; these items have no command and are found later by their editor
        /// type.
        /// </summary>
        protected DevExpress.XtraBars.BarEditItem fontNameEditItem;
        protected DevExpress.XtraBars.BarEditItem fontSizeEditItem;
        /// <summary>
        /// The checks run in order, so a command that matches several predicates gets the first
        /// one: a check item, then a color popup, then a drop-down button for gallery sub-items,
        /// and otherwise a plain command button.
        /// </summary>
        protected static DevExpress.XtraBars.BarItem CreateItemByCommand(ReportCommand command) {
            if (XRDesignItemsLogicBase.IsCheckItemCommand(command)) {
                return new CommandBarCheckItem() { Command = command, CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText, };
            }
            if (XRDesignItemsLogicBase.IsColorPopupCommand(command)) {
                return new CommandColorBarItem() { Command = command, };
            }
            if (XRDesignItemsLogicBase.IsGallerySubItemCommands(command)) {
                return new CommandBarItem { Command = command, ButtonStyle = BarButtonStyle.DropDown, ActAsDropDown = true, };
            }
            return new CommandBarItem() { Command = command, };
        }
        protected static void AddLink(DevExpress.XtraBars.BarItemLinkCollection itemLinks, BarItem item, bool beginGroup) {
            itemLinks.Add(item).BeginGroup = beginGroup;
        }
        /// <summary>
        /// This overload also passes the buttonGroup flag to the link collection, with empty
        /// strings for the two text arguments.
        /// </summary>
        protected static void AddLink(DevExpress.XtraBars.BarItemLinkCollection itemLinks, BarItem item, bool beginGroup, bool buttonGroup) {
            itemLinks.Add(item, beginGroup, string.Empty, string.Empty, buttonGroup);
        }
        /// <summary>
        /// The result of CreateItemByCommand is cast to BarButtonItem, so a command whose item is
        /// not a BarButtonItem throws InvalidCastException here.
        /// </summary>
        protected DevExpress.XtraBars.BarItem AddBarItem(ReportCommand command, BarButtonStyle barButtonStyle) {
            BarButtonItem item = (BarButtonItem)CreateItemByCommand(command);
            item.ButtonStyle = barButtonStyle;
            AddBarItem(item, RibbonItemStyles.Default);
            return item;
        }
        /// <summary>
        /// Configures the gallery's image size, column count, check mode and text display before
        /// registering the item.
        /// </summary>
        protected void AddGalleryBarItem(ReportCommand command, ItemCheckMode checkMode, Size imageSize, int columnCount, bool showText) {
            CommandGalleryBarItem gItem = new CommandGalleryBarItem();
            gItem.Command = command;
            gItem.Gallery.ImageSize = imageSize;
            gItem.Gallery.ColumnCount = columnCount;
            gItem.Gallery.ItemCheckMode = checkMode;
            gItem.Gallery.ShowItemText = showText;
            AddBarItem(gItem, RibbonItemStyles.Default);
        }
        protected void AddBarEditItem(ReportCommand command, RepositoryItem repositoryItem, int width) {
            CommandBarEditItem item = new CommandBarEditItem();
            item.Command = command;
            item.Edit = repositoryItem;
            item.EditWidth = width;
            AddBarItem(item, RibbonItemStyles.Default);
        }
        /// <summary>
        /// Unlike AddBarEditItem, this assigns no command, so GetFontNameEditor and
        /// GetFontSizeEditor later find these items by their repository type.
        /// </summary>
        BarEditItem CreateFontBarEditItem(RepositoryItem rItem, int width) {
            BarEditItem item = new BarEditItem();
            item.Edit = rItem;
            item.EditWidth = width;
            AddBarItem(item, RibbonItemStyles.Default);
            return item;
        }
        /// <summary>
        /// Hides the base static method. The defaultInstance supplies the prefixes. The font
        /// editors, the Windows list and the Scripts item are localized by fixed keys, because the
        /// generic pass works through the item commands.
        /// </summary>
        protected new static void LocalizeStrings(XRDesignRibbonControllerConfiguratorBase defaultInstance, RibbonControl ribbonControl) {
            defaultInstance.LocalizeStrings<XRDesignRibbonPageGroup, CommandBarItem, ZoomRuntimeCommandBarItem, XRDesignRibbonPageGroupKind>(ribbonControl);
            // Each call scans the manager's items; the editor is looked up once to test it and
            // once to use it.
            if (GetFontNameEditor(ribbonControl.Manager) != null)
                defaultInstance.LocalizeSuperToolTipStrings(ribbonControl, GetFontNameEditor(ribbonControl.Manager).SuperTip, 
                    defaultInstance.RibbonPrefix + "FontName");
            if (GetFontSizeEditor(ribbonControl.Manager) != null)
                defaultInstance.LocalizeSuperToolTipStrings(ribbonControl, GetFontSizeEditor(ribbonControl.Manager).SuperTip, 
                    defaultInstance.RibbonPrefix + "FontSize");
            foreach (BarItem item in ribbonControl.Items) {
                if (item is BarDockPanelsListItem) {
                    item.Caption = defaultInstance.ConditionalLocalizeString(item.Caption, ribbonControl, defaultInstance.RibbonPrefix + WindowsItemName + "_Caption");
                    defaultInstance.LocalizeSuperToolTipStrings(ribbonControl, item.SuperTip, defaultInstance.RibbonPrefix + WindowsItemName);
                }
                if (item is ScriptsCommandBarItem) {
                    item.Caption = defaultInstance.ConditionalLocalizeString(item.Caption, ribbonControl, defaultInstance.RibbonPrefix + ScriptsItemName + "_Caption");
                    defaultInstance.LocalizeSuperToolTipStrings(ribbonControl, item.SuperTip, defaultInstance.RibbonPrefix + ScriptsItemName);
                }
            }
        }
        /// <summary>
        /// Returns the first BarEditItem whose editor is a RecentlyUsedItemsComboBox, or null if
        /// the manager has none.
        /// </summary>
        internal static BarEditItem GetFontNameEditor(BarManager manager) {
            foreach (BarItem item in manager.Items) {
                if (item is BarEditItem && (item as BarEditItem).Edit is RecentlyUsedItemsComboBox)
                    return item as BarEditItem;
            }
            return null;
        }
        /// <summary>
        /// Returns the first BarEditItem whose editor is a DesignRepositoryItemComboBox, or null if
        /// there is none.
        /// </summary>
        internal static BarEditItem GetFontSizeEditor(BarManager manager) {
            foreach(BarItem item in manager.Items) {
                if(item is BarEditItem && (item as BarEditItem).Edit is DesignRepositoryItemComboBox)
                    return item as BarEditItem;
            }
            return null;
        }
        /// <summary>
        /// With these prefixes, the font name tooltip key is "RibbonXRDesign_FontName" and image
        /// names start with "RibbonUserDesigner_".
        /// </summary>
        protected XRDesignRibbonControllerConfiguratorBase(RibbonControl ribbonControl, RibbonStatusBar ribbonStatusBar)
            : base(ribbonControl, ribbonStatusBar) {
            this.RibbonPrefix = "RibbonXRDesign_";
            this.RibbonImagesNamePrefix = "RibbonUserDesigner_";
            this.ReferencedNamePrefix = "ReportStringId.";
        }
        /// <summary>
        /// Every item passed in must implement ISupportReportCommand, or the cast throws.
        /// </summary>
        protected override string BarItemCommandToString(BarItem item) {
            return ((ISupportReportCommand)item).Command.ToString();
        }
        protected override string GetLocalizedString(string str) {
            // str must be the name of a ReportStringId member, or Enum.Parse throws
            // ArgumentException.
            return ReportLocalizer.GetString((ReportStringId)Enum.Parse(typeof(ReportStringId), str));
        }
        protected override string GetDefaultLocalizedString(string str) {
            // Unlike GetLocalizedString, an unknown key here yields null instead of an exception.
            if (!Enum.IsDefined(typeof(ReportStringId), str)) {
                return null;
            }
            return ReportLocalizer.Default.GetLocalizedString((ReportStringId)Enum.Parse(typeof(ReportStringId), str));
        }
        protected BarItem AddBarItem(ReportCommand command) {
            return AddBarItem(command, RibbonItemStyles.Default);
        }
        protected BarItem AddBarItem(ReportCommand command, RibbonItemStyles itemStyles) {
            BarItem item = CreateItemByCommand(command);
            AddBarItem(item, itemStyles);
            return item;
        }
        protected void AddBarItems(params ReportCommand[] commands) {
            foreach (ReportCommand command in commands)
                AddBarItem(command);
        }
        protected void AddLinks(RibbonPageGroup pageGroup, params ReportCommand[] commands) {
            AddLinks(pageGroup.ItemLinks, commands);
        }
        protected void AddLinks(DevExpress.XtraBars.BarItemLinkCollection itemLinks, params ReportCommand[] commands) {
            foreach (ReportCommand command in commands)
                AddLink(itemLinks, command, false);
        }
        protected void AddLink(RibbonPageGroup pageGroup, ReportCommand command, bool beginGroup) {
            AddLink(pageGroup.ItemLinks, command, beginGroup);
        }
        /// <summary>
        /// Links only to an item already registered for the command, using the first match. If no
        /// item has been created yet, nothing is added and there is no error.
        /// </summary>
        protected void AddLink(DevExpress.XtraBars.BarItemLinkCollection itemLinks, ReportCommand command, bool beginGroup) {
            BarItem[] items = XRDesignItemsLogicBase.GetBarItemsByReportCommand(ribbonControl.Manager, command);
            if (items.Length > 0)
                AddLink(itemLinks, items[0], beginGroup);
        }
        protected override string GetTextForRibbonPage(RibbonPage page) {
            XRRibbonPage xrpage = page as XRRibbonPage;
            if (xrpage == null) return null;
            // Designer, HTML and toolbox pages use RibbonPrefix, context pages use
            // RibbonContextPagePrefix, and other XR pages use RibbonPagePrefix. Pages that are not
            // XRRibbonPage get null from the check above.
            string prefix = (xrpage is XRDesignRibbonPage || xrpage is XRHtmlRibbonPage || xrpage is XRToolboxRibbonPage) ? RibbonPrefix : xrpage is XRRibbonContextPage ? RibbonContextPagePrefix : RibbonPagePrefix;
            return prefix + xrpage.GetPageTextSuffix();
        }
        protected override string GetTextForRibbonPageCategory(RibbonPageCategory pageCategory) {
            XRRibbonPageCategory xrpageCategory = pageCategory as XRRibbonPageCategory;
            // Toolbox categories and non-XR categories return null, just as non-XR pages do above.
            if (xrpageCategory == null || xrpageCategory is XRToolboxPageCategory) return null;
            return RibbonPageCategoryPrefix + xrpageCategory.GetPageCategoryTextSuffix();
        }
        /// <summary>
        /// The group's inner links point at items already registered for the commands. The group
        /// itself is registered as an item before it is linked into the page group.
        /// </summary>
        protected void AddButtonGroup(RibbonPageGroup pageGroup, params ReportCommand[] commands) {
            BarButtonGroup bgroup = new XRDesignBarButtonGroup();
            this.AddLinks(bgroup.ItemLinks, commands);
            this.AddBarItem(bgroup);
            pageGroup.ItemLinks.Add(bgroup);
        }
        /// <summary>
        /// Needs CreateMainBarItems to have run, so that the four stored items are set. Close and
        /// Exit are added with beginGroup true, so each starts a new separated group in the menu.
        /// </summary>
        protected void CreateApplicationMenu() {
            ApplicationMenu appMenu = new ApplicationMenu();
            appMenu.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesText;
            appMenu.Ribbon = ribbonControl;
            appMenu.ItemLinks.AddRange(new BarItem[] { newReportDropDownBarItem, openReportBarItem, saveReportBarItem, saveAllReportsBarItem });
            appMenu.ItemLinks.Add(AddCloseBarItem(), true);
            appMenu.ItemLinks.Add(AddBarItem(ReportCommand.Exit), true);
            BarManagerConfigurator.AddToContainer(ribbonControl.Container, appMenu);
            ribbonControl.ApplicationButtonDropDownControl = appMenu;
        }
        protected void AssignShortcuts() {
            for (int i = 0; i < commandsWithShortcuts.Length; i++) {
                foreach (BarItem item in XRDesignItemsLogicBase.GetBarItemsByReportCommand(ribbonControl.Manager, commandsWithShortcuts[i])) {
                    // Drop-down buttons are skipped. The drop-down NewReport item made in
                    // CreateMainBarItems gets no Ctrl+N, while the plain NewReport item does.
                    if (!(item is BarButtonItem) || ((BarButtonItem)item).ButtonStyle != DevExpress.XtraBars.BarButtonStyle.DropDown) {
                        item.ItemShortcut = new BarShortcut(Keys.Control | commandShortcuts[i]);
                    }
                }
            }
            // Items are looked up at call time, so shortcuts reach only items created before this
            // runs.
            foreach (KeyValuePair<ReportCommand, Keys> item in additionalCommandsWithShortcuts) {
                foreach (BarItem barItem in XRDesignItemsLogicBase.GetBarItemsByReportCommand(ribbonControl.Manager, item.Key)) {
                    barItem.ItemShortcut = new BarShortcut(item.Value);
                }
            }
        }
        BarItem AddCloseBarItem() {
            BarItem item = AddBarItem(ReportCommand.Close);
            // Close gets Ctrl+F4 here, because it is not in the shortcut arrays.
            item.ItemShortcut = new BarShortcut(Keys.F4 | Keys.Control);
            return item;
        }
        /// <summary>
        /// Creates two items each for NewReport and SaveFile. The drop-down ones are stored for the
        /// application menu, and the plain ones carry the localized descriptions.
        /// </summary>
        protected void CreateMainBarItems() {
            newReportDropDownBarItem = AddBarItem(ReportCommand.NewReport, BarButtonStyle.DropDown);
            saveReportBarItem = AddBarItem(ReportCommand.SaveFile, BarButtonStyle.DropDown);
            saveAllReportsBarItem = AddBarItem(ReportCommand.SaveAll);
            openReportBarItem = AddBarItem(ReportCommand.OpenFile);
            DevExpress.XtraBars.BarItem item = AddBarItem(ReportCommand.NewReport);
            item.Description = ReportLocalizer.GetString(ReportStringId.Menu_FileNewReportDescription);
            DevExpress.XtraBars.BarItem nrw = AddBarItem(ReportCommand.NewReportWizard);
            nrw.Description = ReportLocalizer.GetString(ReportStringId.Menu_FileNewReportWizardDescription);
            DevExpress.XtraBars.BarItem sf = AddBarItem(ReportCommand.SaveFile);
            sf.Description = ReportLocalizer.GetString(ReportStringId.Menu_FileSaveDescription);
            DevExpress.XtraBars.BarItem sfa = AddBarItem(ReportCommand.SaveFileAs);
            sfa.Description = ReportLocalizer.GetString(ReportStringId.Menu_FileSaveAsDescription);
        }
        protected void CreateWindowsItem() {
            windowsItem = new BarDockPanelsListItem();
            AddBarItem(windowsItem, RibbonItemStyles.Default);
        }
        protected void CreateZoomItems() {
            AddBarItem(ReportCommand.Zoom, BarButtonStyle.DropDown);
            AddBarItem(ReportCommand.ZoomIn);
            AddBarItem(ReportCommand.ZoomOut);
        }
        protected void CreateFontItems() {
            // The editor types chosen here are what GetFontNameEditor and GetFontSizeEditor match
            // on, with widths of 140 and 55.
            fontNameEditItem = CreateFontBarEditItem(new RecentlyUsedItemsComboBox(), 140);
            fontSizeEditItem = CreateFontBarEditItem(new DesignRepositoryItemComboBox(), 55);
        }
        /// <summary>
        /// Only registers the items; the links to them are placed by other code through AddLink or
        /// AddLinks.
        /// </summary>
        protected virtual void CreateLayoutBarItems() {
            AddBarItem(ReportCommand.AlignToGrid);
            AddBarItem(ReportCommand.AlignLeft);
            AddBarItem(ReportCommand.AlignVerticalCenters);
            AddBarItem(ReportCommand.AlignRight);
            AddBarItem(ReportCommand.AlignTop);
            AddBarItem(ReportCommand.AlignHorizontalCenters);
            AddBarItem(ReportCommand.AlignBottom);

            AddBarItem(ReportCommand.SizeToControlWidth);
            AddBarItem(ReportCommand.SizeToGrid);
            AddBarItem(ReportCommand.SizeToControlHeight);
            AddBarItem(ReportCommand.SizeToControl);

            AddBarItem(ReportCommand.HorizSpaceMakeEqual);
            AddBarItem(ReportCommand.HorizSpaceIncrease);
            AddBarItem(ReportCommand.HorizSpaceDecrease);
            AddBarItem(ReportCommand.HorizSpaceConcatenate);

            AddBarItem(ReportCommand.VertSpaceMakeEqual);
            AddBarItem(ReportCommand.VertSpaceIncrease);
            AddBarItem(ReportCommand.VertSpaceDecrease);
            AddBarItem(ReportCommand.VertSpaceConcatenate);

            AddBarItem(ReportCommand.CenterHorizontally);
            AddBarItem(ReportCommand.CenterVertically);

            AddBarItem(ReportCommand.BringToFront);
            AddBarItem(ReportCommand.SendToBack);

            AddBarItem(ReportCommand.SnapToGrid);
            AddBarItem(ReportCommand.SnapLines);
        }
        protected virtual void CreateFormattingBarItems() {
            AddBarItems(ReportCommand.FontBold, ReportCommand.FontItalic, ReportCommand.FontUnderline, ReportCommand.ForeColor,
                ReportCommand.BackColor, ReportCommand.JustifyLeft, ReportCommand.JustifyCenter, ReportCommand.JustifyRight,
                ReportCommand.JustifyJustify);
        }
        protected XRDesignRibbonPageGroup CreatePageGroup(RibbonPage ribbonPage, XRDesignRibbonPageGroupKind kind) {
            XRDesignRibbonPageGroup group = CreatePageGroup<XRDesignRibbonPageGroup, XRDesignRibbonPageGroupKind>(ribbonPage, kind);
            return group;
        }
        /// <summary>
        /// Links resolve to the items from CreateMainBarItems, so it must be called first.
        /// </summary>
        protected void CreateReportGroup(RibbonPage ribbonPage) {
            RibbonPageGroup group = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Report);
            AddLinks(group, ReportCommand.NewReport, ReportCommand.OpenFile, ReportCommand.SaveFile, ReportCommand.SaveAll);
        }
        protected void CreateZoomGroup(RibbonPage ribbonPage) {
            RibbonPageGroup pageGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.Zoom);
            AddLinks(pageGroup, ReportCommand.ZoomOut, ReportCommand.Zoom, ReportCommand.ZoomIn);
        }
        protected void CreateViewGroup(RibbonPage ribbonPage) {
            RibbonPageGroup pageGroup = CreatePageGroup(ribbonPage, XRDesignRibbonPageGroupKind.View);
            // Needs CreateWindowsItem to have set windowsItem before this runs.
            AddLink(pageGroup.ItemLinks, windowsItem, false);
        }
    }
}
