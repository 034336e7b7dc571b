// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Builds a ribbon's items and page groups (CreateItems, then CreatePageGroups), and the bar manager
// configurator of the print preview.
using System;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraPrinting.Native
{
    public abstract class RibbonControllerConfiguratorBase
    {
        protected RibbonControl ribbonControl;
        protected RibbonStatusBar ribbonStatusBar;

        protected RibbonControllerConfiguratorBase(RibbonControl ribbonControl, RibbonStatusBar ribbonStatusBar)
        {
            this.ribbonControl = ribbonControl;
            this.ribbonStatusBar = ribbonStatusBar;
        }

        /// <summary>The prefixes of the names of the ribbon's caption strings and images.</summary>
        public string RibbonPrefix { get; protected set; }
        public string RibbonImagesNamePrefix { get; protected set; }
        public string ReferencedNamePrefix { get; protected set; }
        public string RibbonPagePrefix => RibbonPrefix + "Page_";
        public string RibbonContextPagePrefix => RibbonPrefix + "ContextPage_";
        public string RibbonPageCategoryPrefix => RibbonPrefix + "PageCategory_";

        /// <summary>Puts the items on the ribbon, then its pages and groups.</summary>
        public void Configure()
        {
            CreateItems();
            CreatePageGroups();
        }

        protected abstract void CreateItems();
        protected abstract void CreatePageGroups();
        protected abstract string BarItemCommandToString(BarItem item);
        protected abstract string GetLocalizedString(string str);
        protected abstract string GetDefaultLocalizedString(string str);
        protected virtual string GetTextForRibbonPage(RibbonPage page) => null;
        protected virtual string GetTextForRibbonPageCategory(RibbonPageCategory pageCategory) => null;

        protected void AddBarItem(BarItem item) => AddBarItem(item, RibbonItemStyles.Default);
        protected static void AddLink(BarItemLinkCollection links, BarItem item) => links.Add(item);
        protected static RibbonPage CreateRibbonPage(Type pageType) => (RibbonPage)Activator.CreateInstance(pageType);
        protected static RibbonPageCategory CreateRibbonPageCategory(Type categoryType) => (RibbonPageCategory)Activator.CreateInstance(categoryType);

        /// <summary>Sets the item's caption from its caption string when it still has the default one.</summary>
        public void LocalizeBarItem(BarItem item) => item.Caption = ConditionalLocalizeString(item.Caption, ribbonControl, RibbonPrefix + BarItemCommandToString(item) + "_Caption");

        protected void AddBarItem(BarItem item, RibbonItemStyles itemStyles)
        {
            item.RibbonStyle = itemStyles;
            item.Manager = ribbonControl.Manager;
            ribbonControl.Items.Add(item);
        }

        /// <summary>A new group of the kind (kept as its Tag) on the page.</summary>
        protected TGroup CreatePageGroup<TGroup, TKind>(RibbonPage page, TKind kind) where TGroup : RibbonPageGroup, new()
        {
            var group = new TGroup { Tag = kind, Text = kind.ToString() };
            page.Groups.Add(group);
            return group;
        }

        /// <summary>Sets the pages' captions from their caption strings.</summary>
        public void LocalizeStrings<TGroup, TItem, TZoomItem, TKind>(RibbonControl ribbon)
        {
            foreach (RibbonPage page in ribbon.Pages)
            {
                var name = GetTextForRibbonPage(page);
                if (name != null) page.Text = ConditionalLocalizeString(page.Text, ribbon, name);
            }
        }

        /// <summary>The string named id when the text is still the default one (or empty); otherwise the text as it is.</summary>
        public string ConditionalLocalizeString(string text, RibbonControl ribbon, string id)
        {
            var defaultText = GetDefaultLocalizedString(id);
            if (defaultText == null) return text;
            return string.IsNullOrEmpty(text) || text == defaultText ? GetLocalizedString(id) : text;
        }

        /// <summary>Localizes a tool tip's texts; the stand-in carries no translations, so they stay as they are.</summary>
        public void LocalizeSuperToolTipStrings(RibbonControl ribbon, SuperToolTip superTip, string id) { }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>Something that belongs to one context (owner), and can tell whether another has the same.</summary>
    public interface ISupportContextSpecifier
    {
        bool HasSameContext(object context);
    }

    /// <summary>The print preview's Home page; its context is the controller it was made for.</summary>
    public class PrintPreviewRibbonPage : RibbonPage, ISupportContextSpecifier
    {
        public object ContextSpecifier { get; set; }
        public bool HasSameContext(object context) => ContextSpecifier != null && ReferenceEquals(ContextSpecifier, context);
    }

    public class PrintBarManagerConfigurator : BarManagerConfigurator
    {
        public PrintBarManagerConfigurator(BarManager manager) : base(manager) { }

        /// <summary>Gives the zoom item its text editor.</summary>
        public static void AssignTextEditToZoomBarEditItem(BarManager manager, BarEditItem editItem, DevExpress.XtraEditors.Repository.RepositoryItemTextEdit edit)
        {
            editItem.Edit = edit;
            editItem.Manager = manager;
        }
    }
}
