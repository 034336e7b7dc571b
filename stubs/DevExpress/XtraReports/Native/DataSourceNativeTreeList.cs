// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A tree list of a data source's members (the data member picker): the data source at the top and
// its properties below; the focused node is the chosen data member.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.Data.Browsing.Design
{
    /// <summary>A member of a data source.</summary>
    public interface IPropertyDescriptor
    {
        string Name { get; }
    }
}

namespace DevExpress.XtraReports.Native
{
    /// <summary>A node of a data member picker: the data source and the member's path in it.</summary>
    public class DataMemberListNode : TreeListNode
    {
        public DataMemberListNode(object dataSource, string dataMember)
        {
            DataSource = dataSource;
            DataMember = dataMember;
        }
        public object DataSource { get; }
        public string DataMember { get; }
        /// <summary>Whether the node is a member of its data source (not the data source itself).</summary>
        public bool IsDataMemberNode => !string.IsNullOrEmpty(DataMember);
    }

    /// <summary>Fills a data member picker's nodes from data sources' properties.</summary>
    public partial class TreeListPickManager
    {
        class PropertyDescriptorWrapper : IPropertyDescriptor
        {
            public PropertyDescriptorWrapper(PropertyDescriptor property) { Property = property; }
            public PropertyDescriptor Property { get; }
            public string Name => Property.Name;
        }

        public TreeListPickManager() { }

        /// <summary>A "None" node when asked, then a node for each data source with its members below.</summary>
        public void FillContent(IList nodes, object[] dataSources, bool addNoneNode)
        {
            if (addNoneNode) nodes.Add(new DataMemberListNode(null, string.Empty) { Text = "None" });
            foreach (object dataSource in dataSources)
            {
                if (dataSource == null) continue;
                var node = new DataMemberListNode(dataSource, string.Empty) { Text = dataSource.GetType().Name };
                nodes.Add(node);
                AddChildNodes(GetProperties(dataSource), dataSource, string.Empty, node.Nodes);
            }
        }

        protected virtual void AddChildNodes(IList<IPropertyDescriptor> properties, object dataSource, string dataMember, IList nodes)
        {
            foreach (var property in properties)
                nodes.Add(new DataMemberListNode(dataSource, string.IsNullOrEmpty(dataMember) ? property.Name : dataMember + "." + property.Name) { Text = property.Name });
        }

        static IList<IPropertyDescriptor> GetProperties(object dataSource)
        {
            var list = dataSource is IListSource source ? source.GetList() : dataSource as IList;
            var properties = list is ITypedList typed ? typed.GetItemProperties(null) : TypeDescriptor.GetProperties(dataSource);
            return properties.Cast<PropertyDescriptor>().Select(p => (IPropertyDescriptor)new PropertyDescriptorWrapper(p)).ToList();
        }
    }

    public class DataSourceNativeTreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    /// <summary>The data member picker's tree list.</summary>
    public class DataSourceNativeTreeList : TreeList
    {
        int updateCount;
        public DataSourceNativeTreeList(TreeListPickManager pickManager) { PickManager = pickManager; }
        public TreeListPickManager PickManager { get; }
        public DataSourceNativeTreeListOptionsBehavior OptionsBehavior { get; } = new DataSourceNativeTreeListOptionsBehavior();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public bool ShowParametersNode { get; set; }
        /// <summary>The node being dragged, if any.</summary>
        public TreeListNode DraggedNode { get; set; }
        /// <summary>The chosen node, when it is a data member's.</summary>
        public DataMemberListNode DataMemberNode => FocusedNode as DataMemberListNode;

        /// <summary>Stops (and Start resumes) following the data sources' changes; the stand-in follows none.</summary>
        public void Stop() { }
        public void Start() { }
        public void BeginUpdate() => updateCount++;
        public void EndUpdate() { if (--updateCount <= 0) { updateCount = 0; Invalidate(); } }
        public void RefreshNode(TreeListNode node) => Invalidate();

        public void SelectNoneNode() => FocusedNode = AllNodes(Nodes).OfType<DataMemberListNode>().FirstOrDefault(n => n.DataSource == null);
        public void SelectDataMemberNode(object dataSource, string dataMember) =>
            FocusedNode = AllNodes(Nodes).OfType<DataMemberListNode>().FirstOrDefault(n => n.DataSource == dataSource && n.DataMember == dataMember);

        static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (var node in nodes)
            {
                yield return node;
                foreach (var child in AllNodes(node.Nodes)) yield return child;
            }
        }
    }
}
