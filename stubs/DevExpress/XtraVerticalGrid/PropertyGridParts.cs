// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The property grid's options, office-view tabs, layout info, hit info, event arguments and strings.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertyGridView { Classic, Office }
    public enum PropertySort { NoSort, Alphabetical, Categorized }

    public class PropertyGridOptionsView
    {
        public DefaultBoolean ShowRowBrick { get; set; }
        public int GradientHeight { get; set; }
        public bool ShowRootCategories { get; set; } = true;
    }

    public class PropertyGridOptionsBehavior
    {
        public PropertySort PropertySort { get; set; } = PropertySort.Categorized;
    }

    public class BaseRowViewInfo { }

    public class PGridContainerEditorRowViewInfo : BaseRowViewInfo
    {
        public Rectangle ContentRectangle { get; set; }
        public Rectangle GetContentRectangle(bool includeButtons) => ContentRectangle;
    }

    /// <summary>The grid's layout; IsReady false asks for a new layout pass. The stand-in keeps no row layouts.</summary>
    public class PropertyGridViewInfo
    {
        public bool IsReady { get; set; }
        /// <summary>
        /// This stub gives null for every row, unlike the library, whose view info returns the
        /// layout info of a row that has been laid out.
        /// </summary>
        public BaseRowViewInfo this[BaseRow row] => null;
    }

    public class PropertyGridHitInfo
    {
        public Tab Tab { get; set; }
    }

    public class FieldNameCollection : Collection<string>
    {
        public FieldNameCollection() { }
        public FieldNameCollection(IList<string> names) : base(names) { }
    }

    public class TabImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    /// <summary>A tab of the office view: the fields it shows.</summary>
    public class Tab : Component
    {
        public string Caption { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public FieldNameCollection FieldNames { get; set; } = new FieldNameCollection();
        public TabImageOptions ImageOptions { get; } = new TabImageOptions();
        public bool UseCaption { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public class TabCollection : Collection<Tab>
    {
        public Tab this[string caption] => caption == null ? null : this.FirstOrDefault(t => t.Caption == caption);
        public void AddRange(Tab[] tabs) { foreach (var t in tabs) Add(t); }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, while the library's tab collection
        /// holds back refreshing the grid until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    /// <summary>The type descriptor context of a row; the stand-in's rows carry none.</summary>
    public static class PropertyGridDataHelper
    {
        public static ITypeDescriptorContext GetDescriptorContext(string fieldName) => null;
    }

    /// <summary>A property grid that shows a text and a link when the selected tab is empty.</summary>
    public class CustomPropertyGridControl : PropertyGridControl
    {
        public string EmptyTabText { get; set; }
        public string EmptyTabLink { get; set; }
        public event EventHandler EmptyTabLinkClick;
        protected void OnEmptyTabLinkClick() => EmptyTabLinkClick?.Invoke(this, EventArgs.Empty);
    }

    public class FindPanel : Control { }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CustomPropertyDescriptorsEventHandler(object sender, CustomPropertyDescriptorsEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public delegate void CustomDrawRowBrickEventHandler(object sender, CustomDrawRowBrickEventArgs e);
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
    public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e);

    public class CustomPropertyDescriptorsEventArgs : EventArgs
    {
        public CustomPropertyDescriptorsEventArgs(ITypeDescriptorContext context, object source, PropertyDescriptorCollection properties)
        { Context = context; Source = source; Properties = properties; }
        public ITypeDescriptorContext Context { get; }
        public object Source { get; }
        public PropertyDescriptorCollection Properties { get; set; }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(BaseRow row, DXPopupMenu menu) { Row = row; Menu = menu; }
        public BaseRow Row { get; }
        public DXPopupMenu Menu { get; }
    }

    public class RowBrickElementInfo
    {
        public int ImageIndex { get; set; }
        public int GlyphIndex { get; set; }
    }

    public class RowBrickInfo
    {
        public RowBrickElementInfo ElementInfo { get; set; }
    }

    public class CustomDrawRowBrickEventArgs : EventArgs
    {
        private readonly Action _defaultDraw;
        public CustomDrawRowBrickEventArgs(BaseRow row, GraphicsCache cache, Rectangle brickBounds, RowBrickInfo info, Action defaultDraw)
        { Row = row; Cache = cache; BrickBounds = brickBounds; RowBrickInfo = info; _defaultDraw = defaultDraw; }
        public BaseRow Row { get; }
        public GraphicsCache Cache { get; }
        public Rectangle BrickBounds { get; }
        public RowBrickInfo RowBrickInfo { get; }
        public bool Handled { get; set; }
        public void DefaultDraw() => _defaultDraw?.Invoke();
    }

    public class CustomDrawRowValueCellEventArgs : EventArgs
    {
        public CustomDrawRowValueCellEventArgs(BaseRow row, GraphicsCache cache, RepositoryItem item) { Row = row; Cache = cache; Item = item; }
        public BaseRow Row { get; }
        public GraphicsCache Cache { get; }
        public RepositoryItem Item { get; }
    }

    public class GetCustomRowCellEditEventArgs : EventArgs
    {
        public GetCustomRowCellEditEventArgs(BaseRow row, RepositoryItem item) { Row = row; RepositoryItem = item; }
        public BaseRow Row { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
}

namespace DevExpress.XtraVerticalGrid.Localization
{
    public enum VGridStringId { Reset }

    /// <summary>The grid's strings. The stand-in carries no translations: a string is its identifier's name.</summary>
    public class VGridLocalizer
    {
        public static VGridLocalizer Active { get; } = new VGridLocalizer();
        public string GetLocalizedString(VGridStringId id) => id.ToString();
    }
}
