// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer's bar manager (its toolbars and the updates already made to them), and the toolbox
// bars: one toolbar per toolbox category, holding a pointer item and one check item per toolbox item;
// and the zoom box.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Design;
using DevExpress.XtraBars;

namespace DevExpress.XtraReports.UserDesigner
{
    public class XRDesignBarManager : BarManager
    {
        /// <summary>The toolbars the designer's bar manager keeps, one entry each.</summary>
        public Collection<BarInfo> BarInfos { get; } = new Collection<BarInfo>();
        /// <summary>The names of the updates already made to the bars (so each is made once).</summary>
        public List<string> Updates { get; } = new List<string>();
    }

    public class BarInfo
    {
        public BarInfo(Bar bar) { Bar = bar; }
        public Bar Bar { get; }
    }
}

namespace DevExpress.XtraReports.UserDesigner.Native
{
    /// <summary>Keeps one toolbox toolbar's check items: which is pressed, and whether they are enabled.</summary>
    public class ToolboxBarLogic
    {
        private readonly Bar _bar;
        public ToolboxBarLogic(BarManager manager, Bar bar) { Manager = manager; _bar = bar; }
        public BarManager Manager { get; }

        private IEnumerable<BarCheckItem> CheckItems()
        {
            foreach (var link in _bar.ItemLinks) if (link.Item is BarCheckItem item) yield return item;
        }

        /// <summary>The pointer item: the check item with no toolbox item.</summary>
        public BarCheckItem CursorBarItem { get { foreach (var i in CheckItems()) if (i.Tag == null) return i; return null; } }

        public void SetBarItemsEnabled(bool value) { foreach (var link in _bar.ItemLinks) link.Item.Enabled = value; }
        public void ClearBarItems() => _bar.ItemLinks.Clear();
        /// <summary>Shows the items put on the bar; the stand-in's bars show their links as they are added.</summary>
        public void ApplyBarItems() { }
        /// <summary>Gets the link's toolbox item ready to drag; the stand-in's toolbox is not dragged from.</summary>
        public void PrepareDragData(BarItemLink link) { }
        public void UnpressAllItems() { foreach (var i in CheckItems()) i.Checked = false; }
        public void UnpressItemsExcept(BarCheckItem item) { foreach (var i in CheckItems()) i.Checked = i == item; }
    }

    /// <summary>The toolbox page of a ribbon: gets a pressed item's toolbox item ready to drag.</summary>
    public class ToolboxRibbonLogic
    {
        public ToolboxRibbonLogic(DevExpress.XtraBars.Ribbon.RibbonControl ribbon) { Ribbon = ribbon; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; }
        /// <summary>Gets the link's toolbox item ready to drag; the stand-in's toolbox is not dragged from.</summary>
        public void PrepareDragData(BarItemLink link) { }
    }

    /// <summary>Adds one toolbar per category of the panel's toolbox service.</summary>
    public class ToolBoxBarsConfigurator
    {
        private readonly BarManager _manager; private readonly XRDesignPanel _panel;
        public ToolBoxBarsConfigurator(BarManager manager, XRDesignPanel panel) { _manager = manager; _panel = panel; }

        public void ConfigInternal()
        {
            if (!(_panel?.GetService(typeof(IToolboxService)) is IToolboxService toolbox)) return;
            foreach (string category in toolbox.CategoryNames)
            {
                var bar = new Bar { Text = category };
                _manager.Bars.Add(bar);
                (_manager as XRDesignBarManager)?.BarInfos.Add(new BarInfo(bar));
            }
        }
    }

    /// <summary>Fills a toolbox toolbar with a pointer item and a check item for each toolbox item of its category.</summary>
    public class ToolBoxBarItemsConfigurator
    {
        private readonly BarManager _manager; private readonly XRDesignPanel _panel; private readonly Bar _bar; private readonly string _category;
        public ToolBoxBarItemsConfigurator(BarManager manager, XRDesignPanel panel, Bar bar, string category) { _manager = manager; _panel = panel; _bar = bar; _category = category; }

        public void ConfigInternal()
        {
            Add(new BarCheckItem { Caption = "Pointer", Checked = true });
            if (!(_panel?.GetService(typeof(IToolboxService)) is IToolboxService toolbox)) return;
            foreach (ToolboxItem item in toolbox.GetToolboxItems(_category)) Add(new BarCheckItem { Caption = item.DisplayName, Tag = item });
        }

        private void Add(BarCheckItem item)
        {
            item.Manager = _manager;
            _manager.Items.Add(item);
            _bar.ItemLinks.Add(item);
        }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>The zoom box of the designer's toolbar: shows and sets the zoom service's factor.</summary>
    public class XRZoomBarEditItem : BarEditItem
    {
        private DevExpress.XtraReports.Design.ZoomService _zoomService;
        public XRZoomBarEditItem() { EditValueChanged += (s, e) => { if (_zoomService != null && EditValue is float f) _zoomService.ZoomFactor = f; }; }
        /// <summary>Gets the item ready; the stand-in's item needs nothing.</summary>
        public void Init() { }
        public void SetZoomService(DevExpress.XtraReports.Design.ZoomService zoomService) { _zoomService = zoomService; EditValue = zoomService?.ZoomFactor; }
    }
}
