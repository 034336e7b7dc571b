/*
 * Runs a dialog where designers pick favourite properties per control type. TreeListController
 * fills a multi-select tree list with one node per type, ordered by a sort key, focuses the
 * initial type on load and forwards selection changes. FavoritePropertyEditor collects one live
 * component per type from the designer host, opens the form and shows cached PropertyPresenters
 * for the selected types as the form's EditValue. Presenters are created lazily and kept for the
 * dialog's lifetime, so edits survive changes of selection. On OK every presenter's list goes into
 * the description set, which is saved, and the favourite-property service and property grid are
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.FavoriteProperties;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraReports.Design.FavoriteProperties {
    class TreeListController {
        #region static
        static System.Collections.Generic.IEnumerable<Type> SortTypes(System.Collections.Generic.IEnumerable<Type> source) {
            return source.OrderBy(x => GetSortKey(x));
        }
        /// <summary>
        /// Reports sort first with key 0 and bands by their band weight. Toolbox types get 1000 +
        /// subcategory * 10 + position, so subcategory 2, position 3 gives 1023. Types without the
        /// attribute get 2000 and come last. OrderBy is stable, so equal keys keep input order.
        /// </summary>
        static int GetSortKey(Type type) {
            if(typeof(XtraReport).IsAssignableFrom(type))
                return 0;
            if(typeof(Band).IsAssignableFrom(type))
                return Band.GetWeightByType(type);
            var attr = TypeDescriptor.GetAttributes(type)[typeof(XRToolboxSubcategoryAttribute)] as XRToolboxSubcategoryAttribute;
            if(attr == null)
                return 2000;
            return 1000 + attr.Subcategory * 10 + attr.Position;
        }
        #endregion
        TreeList treeList;
        List<ComponentPresenter> dataSource;
        public TreeListController(TreeList treeList, Type[] controlTypes) {
            this.treeList = treeList;
            // Several types can be selected at once, and a plain click replaces the selection
            // instead of adding to it.
            this.treeList.OptionsSelection.MultiSelect = true;
            this.treeList.OptionsSelection.KeepSelectedOnClick = false;
            #region Columns
            // The only column shows ComponentPresenter.Name.
            var column = new TreeListColumn() {
                Caption = "treeListColumn1",
                FieldName = "Name",
                Name = "treeListColumn1",
                SortOrder = SortOrder.None,
                Visible = true,
                VisibleIndex = 0
            };
            this.treeList.Columns.Add(column);
            #endregion
            this.treeList.StateImageList = ReportObjectImageStorage.ImageCollection;
            this.treeList.GetStateImage += treeList_GetStateImage;
            this.treeList.SelectionChanged += treeList_SelectionChanged;
            this.treeList.Load += treeList_Load;
            // The list is kept in a field because treeList_Load uses a type's index in it as the
            // node ID.
            this.dataSource = new List<ComponentPresenter>(SortTypes(controlTypes).Select(x => new ComponentPresenter(x)));
            this.treeList.DataSource = this.dataSource;
        }
        void treeList_SelectionChanged(object sender, EventArgs e) {
            if(SelectionChanged != null)
                SelectionChanged(sender, e);
        }
        void treeList_Load(object sender, EventArgs e) {
            // InitialType must be set before Load fires. A type absent from the list gives index
            // -1, and focus moves only when a node is found.
            if(InitialType == null)
                return;
            int nodeID = dataSource.FindIndex(x => x.ComponentType == InitialType);
            TreeListNode node = treeList.FindNodeByID(nodeID);
            if(node != null)
                treeList.SetFocusedNode(node);
        }
        void treeList_GetStateImage(object sender, GetStateImageEventArgs e) {
            ComponentPresenter presenter = GetPresenterByNode(e.Node);
            if(presenter != null)
                e.NodeImageIndex = ReportObjectImageStorage.GetImageIndex(presenter.ComponentType);
        }
        ComponentPresenter GetPresenterByNode(TreeListNode node) {
            if(node == null)
                return null;
            return (ComponentPresenter)treeList.GetDataRecordByNode(node);
        }
        public Type InitialType { get; set; }
        /// <summary>
        /// Maps the selected nodes to their presenters lazily, on each enumeration.
        /// </summary>
        public IEnumerable<ComponentPresenter> Selection { get { return treeList.Selection.Select(x => GetPresenterByNode(x)); } }
        public event EventHandler SelectionChanged;
    }
    class ComponentPresenter {
        public string Name { get; private set; }
        public Type ComponentType { get; private set; }
        public ComponentPresenter(Type compType) {
            // The display name comes from DisplayNameAttribute when present, otherwise from the
            // type's short name.
            DisplayNameAttribute attr = TypeDescriptor.GetAttributes(compType)[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
            Name = attr != null ? attr.DisplayName : compType.Name;
            ComponentType = compType;
        }
    }
    class FavoritePropertyEditor {
        TreeListController controller;
        FavoritePropertyEditorForm form;
        System.IServiceProvider serviceProvider;
        /// <summary>
        /// Keyed by the type's short Name, the same key the DescriptionSet uses.
        /// </summary>
        Dictionary<string, PropertyPresenter> presenters = new Dictionary<string, PropertyPresenter>();
        DescriptionSet descriptions;
        Dictionary<Type, object> components;
        static FavoritePropertyExtension Extension { get { return FavoritePropertyExtension.Instance; } }
        /// <summary>
        /// Built on first use from the designer host's components. It is empty when no host is
        /// available, and then no presenters can be made.
        /// </summary>
        Dictionary<Type, object> Components {
            get {
                if(components == null) {
                    IDesignerHost designerHost = serviceProvider.GetService(typeof(IDesignerHost)) as IDesignerHost;
                    components = (designerHost != null) ? GetComponents(designerHost.Container.Components) : new Dictionary<Type, object>();
                }
                return components;
            }
        }
        public FavoritePropertyEditor(System.IServiceProvider serviceProvider) {
            this.serviceProvider = serviceProvider;
            // The saved favourites are loaded; if loading fails, an empty set is used.
            if(!FavoritePropertyExtension.Instance.TryLoadProperties(ref descriptions))
                descriptions = new DescriptionSet();
        }
        public void EditProperties(IWin32Window owner) {
            // The form is kept in a field so OnSelectionChanged can set its EditValue, and it is
            // disposed when the using block ends.
            using(FavoritePropertyEditorForm form = this.form = new FavoritePropertyEditorForm(serviceProvider)) {
                this.controller = new TreeListController(this.form.TreeList, Components.Keys.ToArray());
                ISelectionService selectionService = serviceProvider.GetService(typeof(ISelectionService)) as ISelectionService;
                if(selectionService != null)
                    this.controller.InitialType = GetComponentType(selectionService.PrimarySelection);
                this.controller.SelectionChanged += OnSelectionChanged;
                if(System.Windows.Forms.DialogResult.OK == form.ShowDialog(owner)) {
                    // Only types opened during this session have presenters, so other types keep
                    // their loaded descriptions.
                    foreach(PropertyPresenter presenter in presenters.Values) {
                        descriptions.SetProperties(presenter.ComponentType.Name, presenter.GetProperties(true));
                    }
                    FavoritePropertyExtension.Instance.SaveProperties(descriptions);
                    // Resetting the service and refetching the grid's fields lets the designer
                    // show the new favourites.
                    IFavoritePropertyService favoritePropertieService = serviceProvider.GetService(typeof(IFavoritePropertyService)) as IFavoritePropertyService;
                    if(favoritePropertieService != null)
                        favoritePropertieService.Reset();
                    PropertyGridService propertyGridService = serviceProvider.GetService(typeof(IPropertyGridService)) as PropertyGridService;
                    if(propertyGridService != null && propertyGridService.PropertyGrid != null)
                        propertyGridService.PropertyGrid.RetrieveFields();
                }
            }
        }
        Dictionary<Type, object> GetComponents(System.ComponentModel.ComponentCollection components) {
            var result = new Dictionary<Type, object>();
            foreach(object comp in components) {
                Type type = GetComponentType(comp);
                if(type != null)
                    result[type] = comp;
            }
            return result;
        }
        static Type GetComponentType(object comp) {
            if(comp == null)
                return null;
            return Extension.FindComponentType(comp.GetType());
        }
        void OnSelectionChanged(object sender, EventArgs e) {
            // Types with no component give null presenters, which are filtered out before the form
            // gets the array.
            this.form.EditValue = controller.Selection
                .Select(x => GetPropertyPresenter(x.ComponentType))
                .Where(x => x != null)
                .ToArray();
        }
        PropertyPresenter GetPropertyPresenter(Type componentType) {
            PropertyPresenter presenter = null;
            string typeName = componentType.Name;
            if(!presenters.TryGetValue(typeName, out presenter)) {
                object component;
                if(Components.TryGetValue(componentType, out component)) {
                    string[] properties;
                    // Saved favourites take precedence. Otherwise the favourite-property service
                    // supplies defaults for the live component. If neither applies, properties
                    // stays null when passed to the presenter.
                    if(!descriptions.TryGetProperties(typeName, out properties)) {
                        IFavoritePropertyService favoritPropertiesService = serviceProvider.GetService(typeof(IFavoritePropertyService)) as IFavoritePropertyService;
                        if(favoritPropertiesService != null) {
                            properties = favoritPropertiesService.GetProperties(component);
                        }
                    }
                    presenter = new PropertyPresenter(componentType, TypeDescriptor.GetProperties(component), properties);
                    presenters.Add(typeName, presenter);
                }
            }
            // Null when no component of this type exists. Nothing is cached in that case, so the
            // lookup is repeated on later selections.
            return presenter;
        }
    }
}
