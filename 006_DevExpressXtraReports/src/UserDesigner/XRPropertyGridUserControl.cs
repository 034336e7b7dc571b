/*
 * Extends the report designer's property grid with two layouts and with editing of expression
 * bindings. In the Office view, the top-level property descriptors are sorted into tabs: by
 * PropertyGridTabAttribute, by a category-to-tab map, a Miscellaneous fallback, a Favorites tab,
 * or one plain Properties tab for other objects. In the classic view, a bar shows a Properties
 * button with a favorites drop-down and an Expressions toggle, and the descriptors are swapped to
 * match. Both views mark properties bound to expressions when drawing, and the row brick menu
 * gains items to edit or reset those expressions. The current DataBindingMode is refreshed on each
 * CustomPropertyDescriptors event and read by the menu and drawing handlers. Setting
 * ServiceProvider rebuilds the tabs and registers a command adjuster.
 */
namespace DevExpress.XtraReports.UserDesigner {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Linq;
    using DevExpress.Data.Native;
    using DevExpress.Data.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.ButtonPanel;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraReports.Design;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.Localization;
    using DevExpress.XtraReports.Design.Commands;
    using DevExpress.XtraReports.UI.PivotGrid;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Events;
    using DevExpress.XtraVerticalGrid.Rows;
    using DevExpress.XtraCharts.Designer.Native;
    using DevExpress.XtraCharts.Design;
    using DevExpress.XtraReports.Expressions;
    using DevExpress.XtraReports.UserDesigner.Native;
    using DevExpress.XtraReports.Design.Expressions;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraReports.FavoriteProperties;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraReports.UserConfiguration;
    using DevExpress.Utils.UI;
    using DevExpress.Utils.UI.Localization;
    using DevExpress.Utils;

    /// <summary>
    /// Most behaviour hangs off property grid events hooked in the constructor, and the bar items
    /// are created in CustomizeBarManger.
    /// </summary>
    class XRPropertyGridUserControl : PropertyGridUserControl {
        /// <summary>
        /// Defers the property grid service's RestoreItemState call until after the descriptor swap
        /// in the classic expressions view, and only when CanInvoke is true.
        /// </summary>
        MethodInvokeHelper invoker = new MethodInvokeHelper();

        /// <summary>
        /// Disposed in Dispose, and the disposal of the tab objects is gated on this field being
        /// non-null.
        /// </summary>
        System.ComponentModel.Container components = new System.ComponentModel.Container();

        /// <summary>
        /// Keys and values are localized strings resolved when the control is built, so lookups by
        /// PropertyDescriptor.Category match the displayed category text. Three categories share
        /// the Appearance tab, so grouping by value in CreatePredefinedTabs yields three tabs:
        /// Appearance, Data and Behavior.
        /// </summary>
        Dictionary<string, string> categoriesTabsDictionary = new Dictionary<string, string>() {
            { ReportStringId.UD_PropertyGridCategoryAppearance.GetString(), ReportStringId.UD_PropertyGridTab_Appearance.GetString() },
            { ReportStringId.UD_PropertyGridCategoryAccessibility.GetString(), ReportStringId.UD_PropertyGridTab_Appearance.GetString() },
            { ReportStringId.UD_PropertyGridCategoryForeground.GetString(), ReportStringId.UD_PropertyGridTab_Appearance.GetString() },
            { ReportStringId.UD_PropertyGridCategoryData.GetString(), ReportStringId.UD_PropertyGridTab_Data.GetString() },
            { ReportStringId.UD_PropertyGridCategoryBehavior.GetString(), ReportStringId.UD_PropertyGridTab_Behavior.GetString() }
        };

        /// <summary>
        /// Receives every property that has no PropertyGridTabAttribute and whose category is not a
        /// key of categoriesTabsDictionary.
        /// </summary>
        string miscellaneousCategoryTabName = ReportStringId.UD_PropertyGridTab_Miscellaneous.GetString();

        /// <summary>
        /// Holds all properties of objects for which CategoryTabsIsSupported is false.
        /// </summary>
        string defaultPropertiesTabName = ReportStringId.UD_PropertyGridTab_Properties.GetString();
        string favoritePropertiesTabName = ReportStringId.UD_PropertyGridTab_FavoriteProperties.GetString();

        /// <summary>
        /// Replaced with fresh Tab instances each time CreatePredefinedTabs runs.
        /// </summary>
        List<Tab> categoriesTabs = new List<Tab>();
        Tab tabMiscellaneous;
        Tab tabProperties;
        Tab tabFavorites;

        BarButtonItem buttonProperties;
        BarButtonItem buttonExpressions;
        BarButtonItem buttonShowFavorites;
        /// <summary>
        /// Written in OnCustomPropertyDescriptors from IDataBindingService, and keeps its last
        /// value when that service is missing.
        /// </summary>
        DataBindingMode mode;
        BarManager barManager;
        Bar bar;

        /// <summary>
        /// Identifies this control's handler when it is registered with IFocusedControlService.
        /// </summary>
        object adjusterKey = new object();
        /// <summary>
        /// Null means the setting has not been loaded from the user settings store yet.
        /// </summary>
        private bool? showFavorites;
        private IUserSettingsService userSettings;

        /// <summary>
        /// Field names whose rows get the read-only "No data" editor in place of their own editor.
        /// </summary>
        string[] AllowedBinaryProperties = new[] { "BinaryData" };

        /// <summary>
        /// True only when the Expressions button is pressed and the current mode supports
        /// expressions; it decides both the sort order and which descriptor set the classic view
        /// shows.
        /// </summary>
        bool ShowExpressions {
            get {
                return buttonExpressions.Down && mode.HasExpressions();
            }
        }

        /// <summary>
        /// Created lazily on first use when no service was assigned.
        /// </summary>
        IUserSettingsService UserSettings {
            get {
                if(userSettings == null)
                    userSettings = new UserSettingsService();
                return userSettings;
            }
        }
        /// <summary>
        /// The first read loads the "PropertyGrid"/"ShowFavorites" entry. If the entry is absent,
        /// the cache stays null, the getter returns false, and the store is queried again on later
        /// reads until a value is set. The setter writes to the store before updating the cache.
        /// </summary>
        public bool ShowFavorites {
            get {
                if(!showFavorites.HasValue) {
                    object value;
                    if(UserSettings.TryGetPropertyValue("PropertyGrid", "ShowFavorites", out value))
                        showFavorites = (bool)value;
                }
                return showFavorites.GetValueOrDefault(false);
            }
            set {
                UserSettings.SetPropertyValue("PropertyGrid", "ShowFavorites", value);
                showFavorites = value;
            }
        }
        /// <summary>
        /// Swaps the Properties button icon so that it shows whether the favorites filter is on.
        /// </summary>
        string ButtonPropertiesImageName {
            get {
                return ShowFavorites ? "FavoriteProperties" : "Properties";
            }
        }

        /// <summary>
        /// Tabs are rebuilt because CreateTab and UpdatePropertyTabs need services such as the
        /// icons provider. Every assignment registers the adjuster again under the same
        /// adjusterKey.
        /// </summary>
        public override System.IServiceProvider ServiceProvider {
            get {
                return base.ServiceProvider;
            }
            set {
                base.ServiceProvider = value;
                UpdatePropertyTabs();
                RegisterCommandAdjuster();
            }
        }

        /// <summary>
        /// The tooltip title always repeats the caption, and a description line is added only when
        /// one is given. Icons are applied only once a service provider with an icons provider is
        /// present.
        /// </summary>
        protected Tab CreateTab(string caption, string description) {
            Tab tab = new Tab();
            tab.Caption = caption;
            tab.SuperTip = new SuperToolTip();
            tab.SuperTip.Items.AddTitle(tab.Caption);
            if(!string.IsNullOrEmpty(description))
                tab.SuperTip.Items.Add(description);
            tab.FieldNames = new FieldNameCollection();

            var iconsProvider = ServiceProvider?.GetService<IPropertyGridIconsProvider>();
            if(iconsProvider != null)
                UpdateTabImageOptions(tab, iconsProvider);

            return tab;
        }

        /// <summary>
        /// Looks up the icon by tab caption. An SVG icon is shown at 20x20 and a bitmap as is.
        /// UseCaption is recomputed from the current images, so a tab without an icon entry and
        /// without an earlier image falls back to showing its text caption.
        /// </summary>
        void UpdateTabImageOptions(Tab tab, IPropertyGridIconsProvider iconsProvider) {
            IconImage icon;
            if(iconsProvider.Icons.TryGetValue(tab.Caption, out icon)) {
                if(icon.IsSvg) {
                    tab.ImageOptions.SvgImage = icon.SvgImage;
                    tab.ImageOptions.SvgImageSize = new Size(20, 20);
                } else
                    tab.ImageOptions.Image = icon.Image;
            }
            tab.UseCaption = tab.ImageOptions.SvgImage == null && tab.ImageOptions.Image == null;
        }

        /// <summary>
        /// buttonExpressions and buttonProperties must already exist here, because their
        /// DownChanged events are hooked below, and they are created in CustomizeBarManger.
        /// </summary>
        public XRPropertyGridUserControl() {
            // Turns on the row brick, whose menu and drawing are customized by the handlers hooked
            // below.
            PropertyGridControl.OptionsView.ShowRowBrick = DevExpress.Utils.DefaultBoolean.True;

            PropertyGridControl.ActiveViewTypeChanged += new EventHandler(PropertyGridControl_ActiveViewTypeChanged);
            PropertyGridControl.CustomPropertyDescriptors += new CustomPropertyDescriptorsEventHandler(OnCustomPropertyDescriptors);
            PropertyGridControl.DataSourceChanged += new EventHandler(OnDataSourceChanged);
            PropertyGridControl.RowBrickMenuShowing += new PopupMenuShowingEventHandler(OnRowBrickMenuShowing);
            PropertyGridControl.CustomDrawRowBrick += new CustomDrawRowBrickEventHandler(OnCustomDrawRowBrick);
            PropertyGridControl.CustomDrawRowValueCell += new CustomDrawRowValueCellEventHandler(OnCustomDrawRowValueCell);
            PropertyGridControl.CustomRecordCellEdit += new GetCustomRowCellEditEventHandler(OnCustomRecordCellEdit);
            PropertyGridControl.MouseDown += OnPropertyGridControlMouseDown;
            // Both buttons share GroupIndex 2, so pressing one releases the other, and the shared
            // handler recomputes the sort order and reloads the rows.
            buttonExpressions.DownChanged += OnButtonDownChanged;

            buttonProperties.DownChanged += OnButtonDownChanged;
            // Configures the text and link shown when a tab has no rows; the link opens the
            // favorites editor, as the Favorites tab's context menu does.
            if(PropertyGridControl is CustomPropertyGridControl) {
                ((CustomPropertyGridControl)PropertyGridControl).EmptyTabText = ReportStringId.UD_PropertyGridEmptyFavoritePropertiesText.GetString();
                ((CustomPropertyGridControl)PropertyGridControl).EmptyTabLink = UtilsUIStringId.CmdConfigureLayout.GetString();
                ((CustomPropertyGridControl)PropertyGridControl).EmptyTabLinkClick += OnEditFavoriteProperties;
            }
        }

        /// <summary>
        /// Does nothing without an IFocusedControlService. Otherwise the registered predicate
        /// claims command handling while a cell editor is active or the find panel has focus, and
        /// CommandAdjuster then adjusts the property grid commands.
        /// </summary>
        void RegisterCommandAdjuster() {
            var focusedControlService = ServiceProvider?.GetService<IFocusedControlService>();
            if(focusedControlService != null) {
                focusedControlService.RegisterHandler(() => PropertyGridControl.ActiveEditor != null || FindPanelContainsFocus, x => new CommandAdjuster().AdjustPropertyGridCommands(x), adjusterKey);
            }
        }

        /// <summary>
        /// False when the grid has no FindPanel child control.
        /// </summary>
        bool FindPanelContainsFocus {
            get {
                FindPanel findPanel = PropertyGridControl.Controls.OfType<FindPanel>().FirstOrDefault();
                return findPanel?.ContainsFocus == true;
            }
        }

        /// <summary>
        /// Remembers the selected tab by caption, because the recreated tabs are new objects. With
        /// no service provider the tab collection is left empty. Setting IsReady to false makes the
        /// grid recalculate its view info for the new tabs.
        /// </summary>
        void UpdatePropertyTabs() {
            string selectedTabCaption = PropertyGridControl.SelectedTab?.Caption;
            PropertyGridControl.Tabs.Clear();
            if(ServiceProvider != null) {
                CreatePredefinedTabs();
                // Reselects the tab with the old caption when one exists. Otherwise it picks
                // Favorites if the favorites setting is on, else the first category tab, else the
                // Properties tab.
                PropertyGridControl.SelectedTab = PropertyGridControl.Tabs[selectedTabCaption] ?? (ShowFavorites ? tabFavorites : (categoriesTabs.FirstOrDefault() ?? tabProperties));

                // Reapplies icons to every tab now in the collection, using the provider from the
                // current services.
                var iconsProvider = ServiceProvider.GetService<IPropertyGridIconsProvider>();
                if(iconsProvider != null)
                    foreach(Tab tab in PropertyGridControl.Tabs)
                        UpdateTabImageOptions(tab, iconsProvider);
            }
            PropertyGridControl.ViewInfo.IsReady = false;
        }

        /// <summary>
        /// Grouping the dictionary by value gives one tab per distinct tab caption, in
        /// first-appearance order. The final tab order is the category tabs, then Miscellaneous,
        /// Properties and Favorites. The tab objects are created even without a provider, but they
        /// are added to the grid only when one is present.
        /// </summary>
        void CreatePredefinedTabs() {
            categoriesTabs = new List<Tab>(categoriesTabsDictionary.GroupBy(item => item.Value).Select(item => CreateTab(item.Key, string.Empty)));
            tabMiscellaneous = CreateTab(miscellaneousCategoryTabName, string.Empty);
            tabProperties = CreateTab(defaultPropertiesTabName, string.Empty);
            tabFavorites = CreateTab(favoritePropertiesTabName, ReportStringId.UD_PropertyGridTooltipFavoriteProperties.GetString());
            if (ServiceProvider != null) {
                PropertyGridControl.Tabs.Clear();
                PropertyGridControl.Tabs.AddRange(categoriesTabs.ToArray());
                PropertyGridControl.Tabs.AddRange(new[] { tabMiscellaneous, tabProperties, tabFavorites });
            }
        }

        /// <summary>
        /// Only a right-click on the Favorites tab in the Office view opens a menu, and its single
        /// item opens the favorites editor.
        /// </summary>
        void OnPropertyGridControlMouseDown(object sender, MouseEventArgs e) {
            if (PropertyGridControl.ActiveViewType == PropertyGridView.Office && e.Button == MouseButtons.Right) {
                var hitInfo = PropertyGridControl.CalcHitInfo(e.Location);    
                if (hitInfo.Tab != null && hitInfo.Tab.Equals(tabFavorites)) {
                    var menu = new DXPopupMenu();
                    menu.Items.Add(new DXMenuItem(UtilsUIStringId.CmdConfigureLayout.GetString(), OnEditFavoriteProperties));
                    menu.ShowPopup(this.PropertyGridControl, e.Location);
                }
            }
        }

        /// <summary>
        /// Switching to Office rebuilds the tabs, hides root categories and removes the toolbar.
        /// Switching away clears the tabs, restores the ShowCategories setting and re-adds the bar
        /// saved in CustomizeBarManger. Either way the rows are then fetched again for the new
        /// layout.
        /// </summary>
        void PropertyGridControl_ActiveViewTypeChanged(object sender, EventArgs e) {
            if(PropertyGridControl.ActiveViewType == PropertyGridView.Office) {
                if(ServiceProvider != null)
                    UpdatePropertyTabs();

                PropertyGridControl.OptionsView.GradientHeight = 1;
                PropertyGridControl.OptionsView.ShowRootCategories = false;

                barManager.Bars.Clear();
            }
            else {
                PropertyGridControl.Tabs.Clear();
                PropertyGridControl.OptionsView.ShowRootCategories = ShowCategories;

                barManager.BeginInit();
                barManager.Bars.Add(bar);
                barManager.EndInit();
            }
            PropertyGridControl.RetrieveFields();
        }

        void OnDataSourceChanged(object sender, EventArgs e) {
            EnableBarButtons();
        }

        /// <summary>
        /// Properties is enabled when at least one object is selected. Expressions needs every
        /// selected object to be an XRControl, and since All is true for an empty array, an empty
        /// non-null selection enables Expressions while Properties stays disabled.
        /// </summary>
        void EnableBarButtons() {
            bool propertiesEnabled = SelectedObjects != null && SelectedObjects.Length > 0;
            bool expressionsEnabled = SelectedObjects != null && SelectedObjects.All(x => x is XRControl);

            buttonProperties.Enabled = propertiesEnabled;
            buttonProperties.DropDownEnabled = expressionsEnabled;
            buttonExpressions.Enabled = expressionsEnabled;
        }

        /// <summary>
        /// Shows the Expressions button only for modes with expressions. It returns early unless
        /// the first selected object (or the lone instance) is an IComponent. When any selected
        /// object is not an XRControl, it falls back to the Properties view and turns favorites
        /// off, because both features need XRControls.
        /// </summary>
        private void SyncBarButtons(DataBindingMode mode, object instance) {
            buttonExpressions.Visibility = mode.HasExpressions() ? BarItemVisibility.Always : BarItemVisibility.Never;
            object selectedObject = instance is System.Collections.ICollection ? ((System.Collections.ICollection)instance).Cast<object>().FirstOrDefault() : instance;
            if(!(selectedObject is System.ComponentModel.IComponent))
                return;
            bool stateChanged = instance is System.Collections.ICollection ? ((System.Collections.ICollection)instance).Cast<object>().Any(x => !(x is XRControl)) : !(instance is XRControl);
            if(stateChanged) {
                if(buttonExpressions.Down) {
                    // buttonProperties shares GroupIndex 2 with buttonExpressions, so pressing it
                    // releases Expressions. The handler is detached so that this runs without
                    // reloading the rows inside the descriptor event.
                    SetBarItemDown(buttonProperties, true, OnButtonDownChanged);
                }
                if(buttonShowFavorites != null && buttonShowFavorites.Down) {
                    SetBarItemDown(buttonShowFavorites, false, OnShowFavoriteProperties);
                    // Also persists false to the user settings store, so the favorites filter
                    // stays off in later sessions.
                    ShowFavorites = false;
                    SyncButtonPropertiesImage();
                }
            }
        }

        /// <summary>
        /// Detaches the handler while Down changes, so a programmatic change does not run the click
        /// logic, then reattaches it.
        /// </summary>
        static void SetBarItemDown(BarButtonItem item, bool value, ItemClickEventHandler handler) {
            item.DownChanged -= handler;
            item.Down = value;
            item.DownChanged += handler;
        }

        /// <summary>
        /// Expression descriptors keep their provider order (NoSort), while ordinary properties are
        /// sorted alphabetically. The rows are then fetched again so the change shows.
        /// </summary>
        void OnButtonDownChanged(object sender, ItemClickEventArgs e) {
            PropertyGridControl.OptionsBehavior.PropertySort = ShowExpressions ? DevExpress.XtraVerticalGrid.PropertySort.NoSort : DevExpress.XtraVerticalGrid.PropertySort.Alphabetical;
            PropertyGridControl.RetrieveFields();
        }

        /// <summary>
        /// Nothing is added unless the mode and the selection support expressions. fieldName is
        /// passed by ref and may be rewritten by GetExpressionBindingDescription, and the rewritten
        /// value is what the menu items and the reset logic use.
        /// </summary>
        void OnRowBrickMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            if(!ExpressionHelper.SupportExpression(mode, PropertyGridControl.SelectedObjects))
                return;
            String fieldName = e.Row.Properties.FieldName;
            ExpressionBindingDescription descr = ExpressionHelper.GetExpressionBindingDescription((XRControl)PropertyGridControl.SelectedObject, ref fieldName);
            if(descr == null)
                return;

            // && binds before ||, so the row itself gets an item when it is bindable with no
            // bindable sub-properties, or when there is exactly one event name.
            if(descr.Bindable && descr.BindableProperties.Length == 0 || descr.EventNames.Length == 1)
                AddMenuItem(e.Row, fieldName, string.Empty, e.Row.Properties.Caption, descr, e.Menu);

            // Each bindable sub-property gets its own item, captioned from the child row
            // "Field.Sub" when that row exists and from the raw sub-property name otherwise.
            foreach(string item in descr.BindableProperties) {
                RowProperties rp = e.Row.GetRowProperties(String.Join(".", e.Row.Properties.FieldName, item));
                string displayName = rp != null ? rp.Caption : item;
                AddMenuItem(e.Row, fieldName, item, displayName, descr, e.Menu);
            }

            // Runs when the menu opens. If the selection has an expression for this field, the
            // Reset item is replaced by one that clears the expressions and then resets the
            // property.
            e.Menu.BeforePopup += (s, args) => {
                DXPopupMenu popupMenu = (DXPopupMenu)s;            
                if (!ExpressionHelper.HasExpression(PropertyGridControl.SelectedObjects, fieldName, true))
                    return;

                // Finds the grid's built-in Reset item by its localized caption.
                var originalResetItem = popupMenu.Items[DevExpress.XtraVerticalGrid.Localization.VGridLocalizer.Active.GetLocalizedString(DevExpress.XtraVerticalGrid.Localization.VGridStringId.Reset)];
                // Both steps run inside one designer transaction, so an undo reverts them
                // together. Any exception cancels the transaction and is swallowed.
                DXMenuItem resetMenuItem = new DXMenuItem(originalResetItem.Caption, (s1, e1) => {
                    var host = ServiceProvider.GetService<IDesignerHost>();
                    var transaction = host.CreateTransaction(string.Format("Set property '{0}'", fieldName));
                    try {
                        ExpressionHelper.ResetExpressions(ServiceProvider, PropertyGridControl.SelectedObjects, fieldName, descr);
                        // Runs the grid's own reset after the expressions are cleared, so the
                        // property's value is also reset.
                        originalResetItem.GenerateClickEvent();
                        transaction.Commit();
                    }
                    catch {
                        transaction.Cancel();
                    }                    
                });
                // Kept enabled even when the original Reset item was disabled, because there is
                // still an expression to clear.
                resetMenuItem.Enabled = true;

                // Inserted at the original item's position, and the original is hidden, so the
                // menu layout is unchanged.
                popupMenu.Items.Insert(popupMenu.Items.IndexOf(originalResetItem), resetMenuItem);
                originalResetItem.Visible = false;
            };
        }

        void AddMenuItem(BaseRow row, string fieldName, string name, string displayName, ExpressionBindingDescription descr, DXPopupMenu menu) {
            ITypeDescriptorContext descriptorContext = PropertyGridDataHelper.GetDescriptorContext(row.Properties.FieldName);
            // In Expressions mode, or when there is a single event, it adds one item that edits
            // EventNames[0]. In ExpressionsAdvanced mode with several events, it adds a submenu
            // with items for the first two event names, which then must hold at least two entries.
            // Other modes add nothing.
            if (mode == DataBindingMode.Expressions || descr.EventNames.Length == 1) {
                DXMenuItem item = GetExpressionEditorMenuItem(fieldName, descr.EventNames[0], name);
                item.Caption = String.Format(ReportStringId.UD_MenuItemBindingExpression.GetString(), displayName);
                menu.Items.Add(item);
            }
            else if(mode == DataBindingMode.ExpressionsAdvanced) {
                // This branch passes the row's own field name rather than the possibly rewritten
                // fieldName used in the first branch.
                DXMenuItem xmlItem = GetExpressionEditorMenuItem(row.Properties.FieldName, descr.EventNames[0], name);
                xmlItem.Caption = descr.EventNames[0];
                DXMenuItem fromLanAttribute = GetExpressionEditorMenuItem(row.Properties.FieldName, descr.EventNames[1], name);
                fromLanAttribute.Caption = descr.EventNames[1];
                DXPopupMenu popupMenu = new DXPopupMenu();
                popupMenu.Caption = String.Format(ReportStringId.UD_MenuItemBindingExpression.GetString(), displayName);

                // The submenu caption is bold when either child item is bold, which marks that an
                // expression exists for one of the two events.
                if(xmlItem.Appearance.Font.Bold || fromLanAttribute.Appearance.Font.Bold)
                    popupMenu.Appearance.Font = new Font(popupMenu.Appearance.Font, FontStyle.Bold);

                popupMenu.Items.Add(xmlItem);
                popupMenu.Items.Add(fromLanAttribute);
                menu.Items.Add(popupMenu);
            }
        }

        /// <summary>
        /// The item is bold when any selected component already has an expression for the property.
        /// The selection is captured now, so a later click edits the components that were selected
        /// when the menu was built.
        /// </summary>
        DXMenuItem GetExpressionEditorMenuItem(string fieldName, string eventName, string name) {
            DXMenuItem item = new DXMenuItem();
            object[] components = PropertyGridControl.SelectedObjects;
            if(ExpressionHelper.HasExpressionFromFieldName(components, ExpressionHelper.GetPropertyName(fieldName, name))) {
                item.Appearance.Font = new Font(item.Appearance.Font, FontStyle.Bold);
            }
            item.Click += (a, b) => {
                ExpressionValueEditor expressionEditor = new ExpressionValueEditor();
                ITypeDescriptorContext context = CreateTypeDescriptorContextForBindingExpression(components, fieldName, eventName, ConcatPropertyPath(fieldName, name));
                // Aggregates the current expression across the selected components, and the result
                // is compared with the edited value to detect a change.
                object value = ExpressionHelper.GetExpressionsAggregateValue(components, fieldName, name, eventName);
                object newValue = expressionEditor.EditValue(context, this.PropertyGridControl, value);
                if(!object.Equals(newValue, value)) {
                    // A non-string result from the editor is passed on as null. The grid is then
                    // invalidated so that the expression highlight is redrawn.
                    ExpressionHelper.SetExpressions(ServiceProvider, components, fieldName, name, eventName, newValue as string);
                    PropertyGridControl.ViewInfo.IsReady = false;
                    PropertyGridControl.Invalidate();
                }
            };
            return item;
        }

        /// <summary>
        /// Returns fieldName unchanged when both names are equal; for example, "Text" and "Text"
        /// give "Text". Otherwise it joins the two with "." and removes every underscore from the
        /// joined path.
        /// </summary>
        static string ConcatPropertyPath(string fieldName, string name) {
            if(fieldName == name)
                return fieldName;

            return BindingHelper.JoinStrings(".", fieldName, name).Replace("_", "");
        }

        /// <summary>
        /// The context's instance is the single component, or the whole array when several are
        /// selected. The container comes from the site of the first IComponent, and the grid
        /// control serves as the service provider.
        /// </summary>
        ITypeDescriptorContext CreateTypeDescriptorContextForBindingExpression(object[] components, string fieldName, string eventName, string propertyPath) {
            PropertyDescriptor descriptor = CreatePropertyDescriptorForExpressionBinding(components, fieldName, eventName, propertyPath);
            IServiceProvider provider = this.PropertyGridControl;
            IContainer container = components.OfType<IComponent>().FirstOrDefault()?.Site.Container;
            object instance = components.Length == 1 ? components[0] : components;
            return new ExpressionBindingTypeDescriptorContext(container, instance, descriptor, provider);
        }

        /// <summary>
        /// One component yields its own descriptor, which may be null. With several, every
        /// component must produce a descriptor or the result is null, and the collected descriptors
        /// are wrapped in one multi-object descriptor.
        /// </summary>
        static PropertyDescriptor CreatePropertyDescriptorForExpressionBinding(object[] components, string fieldName, string eventName, string propertyPath) {
            if(components.Length == 1)
                return CreatePropertyDescriptorForExpressionBindingCore(components[0], fieldName, eventName, propertyPath);
            List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
            foreach(var component in components) {
                PropertyDescriptor descriptor = CreatePropertyDescriptorForExpressionBindingCore(component, fieldName, eventName, propertyPath);
                if(descriptor == null)
                    return null;
                descriptors.Add(descriptor);
            }
            return new ExpressionBindingMultiObjectPropertyDescriptor(descriptors.ToArray());
        }

        /// <summary>
        /// The cast requires an XRControl. When the subfield could not be verified, the path is
        /// rebuilt from the fieldName and subfield returned by the lookup. The result is null when
        /// the control has no binding description for the field.
        /// </summary>
        static PropertyDescriptor CreatePropertyDescriptorForExpressionBindingCore(object component, string fieldName, string eventName, string propertyPath) {
            XRControl control = (XRControl)component;
            string subfield = null;
            bool subfieldUnverified;
            ExpressionBindingDescription descr = ExpressionHelper.GetExpressionBindingDescription(control, ref fieldName, ref subfield, out subfieldUnverified);
            if(subfieldUnverified)
                propertyPath = ConcatPropertyPath(fieldName, subfield);
            if(descr == null)
                return null;
            return new ReflectExpressionPropertyDescriptor(eventName, propertyPath, null, control, descr.BindableProperties);
        }

        /// <summary>
        /// Created on first use and then reused for every matching row.
        /// </summary>
        protected RepositoryItem EmptyBinaryDataEditor { get { return emptyBinaryDataEditor ?? (emptyBinaryDataEditor = CreateEmptyBinaryDataEditor()); } }
        /// <summary>
        /// A button edit with text editing disabled and read-only set, so the row shows only the
        /// fixed display text.
        /// </summary>
        protected virtual RepositoryItem CreateEmptyBinaryDataEditor() {
            RepositoryItemButtonEdit item = new RepositoryItemButtonEdit();
            item.CustomDisplayText += OnBinaryDataEditorCustomDisplayText;
            item.TextEditStyle = TextEditStyles.DisableTextEditor;
            item.ReadOnly = true;
            return item;
        }
        RepositoryItem emptyBinaryDataEditor;
        /// <summary>
        /// Always shows the same text, whatever the cell value.
        /// </summary>
        protected virtual void OnBinaryDataEditorCustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
            e.DisplayText = "No data";
        }
        /// <summary>
        /// Swaps in the "No data" editor for the rows that CanUseEmptyBinaryEditor accepts.
        /// </summary>
        protected virtual void OnCustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e) {
            if(CanUseEmptyBinaryEditor(e.RepositoryItem, e.Row.Properties.FieldName))
                e.RepositoryItem = EmptyBinaryDataEditor;
        }
        /// <summary>
        /// A row that already has a button edit keeps it, and other editors are replaced only for
        /// names in AllowedBinaryProperties. For example, "BinaryData" with a text editor is
        /// replaced, and "BinaryData" with a button edit is kept.
        /// </summary>
        protected virtual bool CanUseEmptyBinaryEditor(RepositoryItem item, string name) {
            if(item is RepositoryItemButtonEdit)
                return false;
            return AllowedBinaryProperties.Contains(name);
        }

        /// <summary>
        /// Skipped in the classic view and when expressions are unsupported. Container editor rows
        /// without child bindings get a drawn frame, and other rows get a colored item border.
        /// </summary>
        protected virtual void OnCustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e) {
            if(PropertyGridControl.IsClassic)
                return;
            object[] components = PropertyGridControl.SelectedObjects;
            if(!ExpressionHelper.SupportExpression(mode, components))
                return;
            var fieldName = e.Row.Properties.FieldName;
            if(CanCustomDrawExpressionSelector(e, components, fieldName)) {
                CustomDrawExpressionSelector(e, components, fieldName);
            }
            else {
                SetItemBorderExpressionSelector(e, components, fieldName);
            }
        }

        bool CanCustomDrawExpressionSelector(CustomDrawRowValueCellEventArgs e, object[] components, string fieldName) {
            // A true result sends the row to CustomDrawExpressionSelector, and a false one to
            // SetItemBorderExpressionSelector.
            return e.Row is PGridContainerEditorRow && !ExpressionHelper.HasChildBinding(components, fieldName);
        }

        /// <summary>
        /// Draws only when the field has an expression. The content rectangle is grown by one pixel
        /// above and below, and the pen uses the skin's expression color and is disposed after
        /// drawing.
        /// </summary>
        void CustomDrawExpressionSelector(CustomDrawRowValueCellEventArgs e, object[] components, string fieldName) {
            if(!ExpressionHelper.HasExpression(components, fieldName, false))
                return;
            PGridContainerEditorRowViewInfo viewInfo = PropertyGridControl.ViewInfo[e.Row] as PGridContainerEditorRowViewInfo;
            Rectangle r = Rectangle.Inflate(viewInfo.GetContentRectangle(false), 0, 1);
            using(Pen pen = new Pen(ExpressionHelper.GetExpressionColor(LookAndFeel.ActiveLookAndFeel)))
                e.Cache.DrawRectangle(pen, r);
        }

        /// <summary>
        /// Colors the editor border only when an expression exists for this field name.
        /// </summary>
        void SetItemBorderExpressionSelector(CustomDrawRowValueCellEventArgs e, object[] components, string fieldName) {
            if(!ExpressionHelper.HasExpressionFromFieldName(components, fieldName))
                return;
            e.Item.BorderStyle = BorderStyles.Simple;
            e.Item.Appearance.BorderColor = ExpressionHelper.GetExpressionColor(LookAndFeel.ActiveLookAndFeel);
        }

        /// <summary>
        /// Marks rows with expressions in the Office view. With skin element info, it switches the
        /// image and glyph to index 4. Without it, the default brick is drawn, its interior (inset
        /// by one pixel) is filled with the expression color, and Handled is set so the default
        /// drawing is not repeated.
        /// </summary>
        void OnCustomDrawRowBrick(object sender, CustomDrawRowBrickEventArgs e) {
            if(PropertyGridControl.IsClassic)
                return;
            if(ExpressionHelper.HasExpression(PropertyGridControl.SelectedObjects, e.Row.Properties.FieldName, true)) {
                if(e.RowBrickInfo.ElementInfo != null) {
                    e.RowBrickInfo.ElementInfo.ImageIndex = 4;
                    e.RowBrickInfo.ElementInfo.GlyphIndex = 4;
                } else {
                    e.DefaultDraw();
                    e.Cache.FillRectangle(ExpressionHelper.GetExpressionColor(LookAndFeel.ActiveLookAndFeel), Rectangle.Inflate(e.BrickBounds, -1, -1));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The mode is refreshed before dispatching, because both view handlers and the drawing
        /// code read it.
        /// </summary>
        void OnCustomPropertyDescriptors(object sender, CustomPropertyDescriptorsEventArgs e) {
            var designer = ServiceProvider.GetService<IDataBindingService>();
            if(designer != null) {
                mode = designer.Mode;
            }
            if(PropertyGridControl.ActiveViewType == PropertyGridView.Office) {
                OnCustomPropertyDescriptorsOfficeView(e);
            } else
                OnCustomPropertyDescriptorsClassicView(e);
        }

        /// <summary>
        /// Only top-level descriptors are handled; the context instance equals the source, so
        /// expansions of nested properties leave the tabs alone.
        /// </summary>
        void OnCustomPropertyDescriptorsOfficeView(CustomPropertyDescriptorsEventArgs e) {
            if(!(e.Context.Instance == (object)e.Source))
                return;
            TabCollection tabCollection = PropertyGridControl.Tabs;
            Dictionary<string, FieldNameCollection> tabData = GetTabData(e);

            tabCollection.BeginUpdate();
            foreach(string tabCaption in tabData.Keys) {
                // A tab caption not yet in the collection gets a new tab just before the last two.
                // With the predefined six tabs it lands at index 4, before Properties and
                // Favorites. In an empty collection it goes to index 0.
                if(tabCollection[tabCaption] == null) {
                    Tab t = CreateTab(tabCaption, null);

                    tabCollection.Insert(Math.Max(0, tabCollection.Count - 2), t);
                }
            }
            
            // Tabs without data are emptied and hidden, except that Favorites stays visible for
            // XRControl sources so that its empty-tab prompt can be shown. Tabs with data become
            // visible and take their field names.
            foreach(Tab tab in tabCollection) {
                if(!tabData.Keys.Contains(tab.Caption)) {
                    tab.Visible = Object.Equals(tab, tabFavorites) && FavoritesIsSupported(e.Source);
                    tab.FieldNames.Clear();
                }
                else {
                    tab.Visible = true;
                    tab.FieldNames = tabData[tab.Caption];
                }
            }
            tabCollection.EndUpdate();
            
            // Moves the selection when the current tab is gone, hidden or disabled; the result is
            // null when no tab qualifies.
            if(PropertyGridControl.SelectedTab == null || !PropertyGridControl.SelectedTab.Visible || !PropertyGridControl.SelectedTab.Enabled) {
                // Set the first visible tab
                PropertyGridControl.SelectedTab = tabCollection.FirstOrDefault(tab => tab.Visible && tab.Enabled);
            }
        }

        /// <summary>
        /// For supported sources, a PropertyGridTabAttribute decides the tab first, then the
        /// category map, then Miscellaneous; an Appearance property without the attribute lands in
        /// the Appearance tab. A Favorites entry is added only when at least one favorite exists.
        /// Any other source gets every property in the single Properties tab.
        /// </summary>
        Dictionary<string, FieldNameCollection> GetTabData(CustomPropertyDescriptorsEventArgs e) {
            Dictionary<string, FieldNameCollection> result = new Dictionary<string, FieldNameCollection>();
            if (CategoryTabsIsSupported(e.Source)) {
                foreach(PropertyDescriptor pd in e.Properties) {
                    PropertyGridTabAttribute attr = (PropertyGridTabAttribute)pd.Attributes[typeof(PropertyGridTabAttribute)];
                    if(attr != null) {
                        string tabName = attr.Tab;
                        // A property with children gets the "Name.*" form unless the attribute
                        // asks to show the root property itself.
                        string name = attr.ShowRootProperty || pd.GetChildProperties().Count == 0 ? pd.Name : String.Format("{0}.*", pd.Name);
                        if(!result.Keys.Contains(tabName))
                            result[tabName] = new FieldNameCollection();
                        result[tabName].Add(name);
                    }
                    else if(categoriesTabsDictionary.ContainsKey(pd.Category)) {
                        string categoryName = categoriesTabsDictionary[pd.Category];
                        if(!result.Keys.Contains(categoryName))
                            result[categoryName] = new FieldNameCollection();
                        result[categoryName].Add(pd.Name);
                    } else {
                        if(!result.Keys.Contains(miscellaneousCategoryTabName))
                            result[miscellaneousCategoryTabName] = new FieldNameCollection();
                        result[miscellaneousCategoryTabName].Add(pd.Name);
                    }
                }
                var properties = GetFavoriteProperties(e.Properties);
                if(properties.Length > 0)
                    result[favoritePropertiesTabName] = new FieldNameCollection(properties.Select(favoriteProperty => favoriteProperty.Name).ToList());
            } else {
                result[defaultPropertiesTabName] = new FieldNameCollection(e.Properties.OfType<PropertyDescriptor>().Select(pd => pd.Name).ToList());
            }

            return result;
        }

        /// <summary>
        /// Objects that get category tabs in the Office view; all others get the single Properties
        /// tab.
        /// </summary>
        private bool CategoryTabsIsSupported(object obj) {
            return obj is XRControl || obj is XRPivotGridField || obj is SeriesFakeComponent;
        }

        /// <summary>
        /// Favorites are offered only for XRControl selections, in both views.
        /// </summary>
        private bool FavoritesIsSupported(object obj) {
            return obj is XRControl;
        }

        /// <summary>
        /// The bar buttons are synced first, since they can turn off Expressions or favorites
        /// before the checks below. The expressions view replaces the descriptors with those from
        /// the mode's provider. The favorites filter applies only to a top-level XRControl.
        /// </summary>
        void OnCustomPropertyDescriptorsClassicView(CustomPropertyDescriptorsEventArgs e) {
            SyncBarButtons(mode, e.Context.Instance);
            if(ShowExpressions) {
                e.Properties = ExpressionPropertyProviderBase.CreateInstance(mode).GetProperties(e.Context, e.Source);
                if(invoker.CanInvoke) {
                    invoker.BeginInvoke(() =>
                        ServiceProvider.GetService<IPropertyGridService>()?.RestoreItemState()
                    );
                }
            } else if (ShowFavorites && FavoritesIsSupported(e.Context.Instance) && e.Context.Instance == e.Source) {
                var properties = GetFavoriteProperties(e.Properties);
                e.Properties = new PropertyDescriptorCollection(properties);
            }
        }

        /// <summary>
        /// Matches by the name in OriginalPropertyAttribute when present, else by the descriptor
        /// name, and keeps the collection's order.
        /// </summary>
        PropertyDescriptor[] GetFavoriteProperties(PropertyDescriptorCollection properties)
        {
            var names = GetFavoritePropertyNames();
            IEnumerable<PropertyDescriptor> result = properties.Cast<PropertyDescriptor>().Where(x => {
                var originalName = (x.Attributes[typeof(OriginalPropertyAttribute)] as OriginalPropertyAttribute)?.Name;
                var name = originalName ?? x.Name;
                return names.Contains(name);
            });
            return result.ToArray();
        }

        /// <summary>
        /// Returns the union of the favorite names for every selected object, or an empty array
        /// when no IFavoritePropertyService is available.
        /// </summary>
        string[] GetFavoritePropertyNames()
        {
            var favoritePropertyService = ServiceProvider.GetService<IFavoritePropertyService>();
            if (favoritePropertyService == null)
                return new string[0];

            var propertyNamesSet = new HashSet<string>();
            foreach (object instance in SelectedObjects)
            {
                var propertyNames = favoritePropertyService.GetProperties(instance);
                foreach (var name in propertyNames)
                    propertyNamesSet.Add(name);
            }
            return propertyNamesSet.ToArray();
        }

        /// <summary>
        /// The tab objects are disposed only on an explicit dispose and only while components is
        /// non-null, before the container and the base class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                if (categoriesTabs != null) {
                    foreach (var item in categoriesTabs)
                        item.Dispose();
                }
                tabMiscellaneous?.Dispose();
                tabProperties?.Dispose();
                tabFavorites?.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }
      
        /// <summary>
        /// Keeps the manager and its first bar, which is re-added when the classic view returns.
        /// Properties (a CheckDropDown, pressed by default) and Expressions (a Check) share
        /// GroupIndex 2, so they act as a two-way switch. Everything is added between BeginInit and
        /// EndInit.
        /// </summary>
        protected override void CustomizeBarManger(BarManager barManager) {
            base.CustomizeBarManger(barManager);
            this.barManager = barManager;

            bar = barManager.Bars[0];
            barManager.BeginInit();

            PopupMenu popupMenu = new PopupMenu(barManager);
            // The initial check state comes from ShowFavorites, which may read the user settings
            // store here.
            buttonShowFavorites = new BarButtonItem(barManager, UtilsUIStringId.CmdShowFavoriteFields.GetString()) { ButtonStyle = BarButtonStyle.Check, Down = ShowFavorites };
            buttonShowFavorites.DownChanged += OnShowFavoriteProperties;
            BarButtonItem editFavoriteItem = new BarButtonItem(barManager, UtilsUIStringId.CmdConfigureLayout.GetString());
            editFavoriteItem.ItemClick += OnEditFavoriteProperties;
            popupMenu.AddItems(new[] { buttonShowFavorites, editFavoriteItem });
            buttonProperties = new BarButtonItem() { DropDownControl = popupMenu, ButtonStyle = BarButtonStyle.CheckDropDown, Caption = "Properties", Down = true, GroupIndex = 2, Id = 10, Name = "buttonProperties" };
            buttonProperties.ImageOptions.DefaultSvgImage = SvgImageLocator.GetPropertyGridImage(ButtonPropertiesImageName);
            buttonProperties.ImageOptions.SvgImageSize = new Size(16, 16);
            // The tooltips reuse the Categories and Alphabetical strings for the Properties and
            // Expressions buttons.
            SetBarButtonToolTip(buttonProperties, UtilsUIStringId.CmdCategories.GetString());

            buttonExpressions = new BarButtonItem() { ButtonStyle = BarButtonStyle.Check, Caption = "Expressions", GroupIndex = 2, Id = 11, Name = "buttonExpressions" };
            buttonExpressions.ImageOptions.DefaultSvgImage = SvgImageLocator.GetPropertyGridImage("Expressions");
            buttonExpressions.ImageOptions.SvgImageSize = new Size(16, 16);
            SetBarButtonToolTip(buttonExpressions, UtilsUIStringId.CmdAlphabetical.GetString());
            barManager.Items.AddRange(new BarItem[] { buttonProperties, buttonExpressions });
            // Whether a separator precedes the Properties button depends on EnableLightView.
            barManager.Bars[0].LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(buttonProperties) { BeginGroup = PropertiesBeginGroup }, new LinkPersistInfo(buttonExpressions) });

            barManager.EndInit();
        }

        /// <summary>
        /// Persists the new state, updates the button icon and fetches the rows again so the filter
        /// applies.
        /// </summary>
        void OnShowFavoriteProperties(object sender, ItemClickEventArgs e) {
            ShowFavorites = ((BarButtonItem)sender).Down;
            SyncButtonPropertiesImage();
            PropertyGridControl.RetrieveFields();
        }

        void SyncButtonPropertiesImage() {
            buttonProperties.ImageOptions.DefaultSvgImage = SvgImageLocator.GetPropertyGridImage(ButtonPropertiesImageName);
        }

        /// <summary>
        /// Does nothing without an IMenuCommandService.
        /// </summary>
        void OnEditFavoriteProperties(object sender, EventArgs e) {
            var commandService = ServiceProvider?.GetService<IMenuCommandService>();
            commandService?.GlobalInvoke(UICommands.EditFavoriteProperties);
        }

        /// <summary>
        /// A separator appears before the Properties button only outside the light view.
        /// </summary>
        bool PropertiesBeginGroup { get { return !EnableLightView; } }

        /// <summary>
        /// bar is assigned in CustomizeBarManger. The separator flag goes on the link when it has
        /// been created, and on the persist info otherwise, so that it takes effect when the link
        /// is built.
        /// </summary>
        public override bool EnableLightView {
            get { return base.EnableLightView; }
            set {
                base.EnableLightView = value;
                var propertiesPersistInfo = bar.LinksPersistInfo.OfType<LinkPersistInfo>().Where(info => info.Item == buttonProperties).FirstOrDefault();
                if(propertiesPersistInfo == null)
                    return;
                if(propertiesPersistInfo.Link == null)
                    propertiesPersistInfo.BeginGroup = PropertiesBeginGroup;
                else
                    propertiesPersistInfo.Link.BeginGroup = PropertiesBeginGroup;
            }
        }
    }
}
