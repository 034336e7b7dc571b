// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer's toolbox: its categories and items, the items of a category grouped by sub-category,
// their icons; the pointer the toolbox offers besides its items; and the designer host base.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.Design
{
    public static class ToolboxDataExtensions
    {
        /// <summary>The toolbox item carried by the drag data (null when it holds none).</summary>
        public static ToolboxItem GetToolboxItem(this System.Windows.Forms.IDataObject data, IDesignerHost host) =>
            (host?.GetService(typeof(IToolboxService)) as IToolboxService)?.DeserializeToolboxItem(data, host);
    }

    /// <summary>The toolbox entry that picks no control.</summary>
    public class Pointer { }

    /// <summary>A toolbox item whose display name is localized.</summary>
    public class LocalizableToolboxItem : ToolboxItem
    {
        public new string DisplayName { get => base.DisplayName; set => base.DisplayName = value; }
    }

    public class XRToolboxService
    {
        private readonly Dictionary<string, List<ToolboxItem>> _items = new Dictionary<string, List<ToolboxItem>>();

        public void AddToolboxItem(ToolboxItem item, string category)
        {
            if (!_items.TryGetValue(category, out var list)) _items[category] = list = new List<ToolboxItem>();
            list.Add(item);
        }

        public string[] CategoryNames => new List<string>(_items.Keys).ToArray();

        public ToolboxItemCollection GetToolboxItems(string category) =>
            new ToolboxItemCollection(_items.TryGetValue(category, out var list) ? list.ToArray() : new ToolboxItem[0]);

        /// <summary>The items in runs of one sub-category; the stand-in's items have no sub-categories, so one run.</summary>
        public static ToolboxItem[][] GroupItemsBySubCategory(ToolboxItemCollection items)
        {
            var all = new ToolboxItem[items.Count];
            items.CopyTo(all, 0);
            return all.Length == 0 ? new ToolboxItem[0][] : new[] { all };
        }

        /// <summary>The type of component the item makes (null when the type cannot be found).</summary>
        public static Type GetComponentType(ToolboxItem item) => item == null ? null : Type.GetType(item.TypeName + ", " + item.AssemblyName?.FullName, false);

        /// <summary>The icon of the type; the stand-in ships no icons, so an empty one.</summary>
        public IconImage GetIconImage(Type type, ImageSize size) => new IconImage((System.Drawing.Image)null);
    }
}

namespace DevExpress.XtraReports.Design
{
    /// <summary>The report designer's host: tells its listeners when a transaction is closing and closed.</summary>
    public class XRDesignerHostBase
    {
        public event DesignerTransactionCloseEventHandler TransactionClosing;
        public event DesignerTransactionCloseEventHandler TransactionClosed;
        public void FireTransactionClosing(bool commit) => TransactionClosing?.Invoke(this, new DesignerTransactionCloseEventArgs(commit, true));
        public void FireTransactionClosed(bool commit) => TransactionClosed?.Invoke(this, new DesignerTransactionCloseEventArgs(commit, true));
    }
}
