// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// A binding chosen at design time (a data source and a member of it), the drop-down tree that picks
// one, the data source that lists a report's parameters as fields, and a chart data filter's value binding.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.Data.Browsing.Design
{
    public class DesignBinding
    {
        public static readonly DesignBinding Null = new DesignBinding(null, string.Empty);

        public DesignBinding() : this(null, string.Empty) { }


        public DesignBinding(object dataSource, string dataMember)
        {
            DataSource = dataSource;
            DataMember = dataMember ?? string.Empty;
        }

        public object DataSource { get; }
        public string DataMember { get; }
        public bool IsNull => DataSource == null;

        /// <summary>"Source.Member" as the designer shows it: the source's site name, else its type name.</summary>
        public string GetDisplayName(IServiceProvider serviceProvider)
        {
            if (IsNull) return string.Empty;
            string source = (DataSource as IComponent)?.Site?.Name ?? DataSource.GetType().Name;
            return string.IsNullOrEmpty(DataMember) ? source : source + "." + DataMember;
        }

        public override bool Equals(object obj) => obj is DesignBinding other && Equals(DataSource, other.DataSource) && DataMember == other.DataMember;
        public override int GetHashCode() => (DataSource?.GetHashCode() ?? 0) ^ DataMember.GetHashCode();
    }
}

namespace DevExpress.XtraReports.Native
{
    public partial class TreeListPickManager
    {
        public TreeListPickManager(DevExpress.Data.Browsing.DataContextOptions options) : this() { Options = options; }
        public DevExpress.Data.Browsing.DataContextOptions Options { get; }
    }

    /// <summary>The drop-down tree that picks a data source or one of its members.</summary>
    [ToolboxItem(false)]
    public class DesignTreeListBindingPicker : DataSourceNativeTreeList
    {
        private IWindowsFormsEditorService editorService;

        public DesignTreeListBindingPicker(TreeListPickManager pickManager) : base(pickManager) { }

        public DesignBinding SelectedBinding { get; private set; } = DesignBinding.Null;

        /// <summary>Lists the data sources with their members and focuses the current binding.</summary>
        public void Start(IList dataSources, IServiceProvider provider, DesignBinding binding)
        {
            editorService = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            SelectedBinding = binding ?? DesignBinding.Null;
            Nodes.Clear();
            PickManager.FillContent(Nodes, dataSources.Cast<object>().ToArray(), false);
            foreach (var node in Nodes) node.Expanded = true;
            SelectDataMemberNode(SelectedBinding.DataSource, SelectedBinding.DataMember);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!(DataMemberNode is DataMemberListNode node) || node.DataSource == null) return;
            SelectedBinding = new DesignBinding(node.DataSource, node.DataMember);
            editorService?.CloseDropDown();
        }

        public void End() => editorService = null;
    }

    /// <summary>A binding picker with the default pick manager.</summary>
    public class TreeListPicker : DesignTreeListBindingPicker
    {
        public TreeListPicker() : base(new TreeListPickManager()) { }
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>A report's parameters as a data source: one field per parameter, named after it.</summary>
    public class ParametersDataSource : IListSource, ITypedList
    {
        private readonly DevExpress.XtraReports.Parameters.ParameterCollection parameters;

        public ParametersDataSource(DevExpress.XtraReports.Parameters.ParameterCollection parameters) { this.parameters = parameters; }

        public bool ContainsListCollection => false;
        public IList GetList() => new object[0];
        public string GetListName(PropertyDescriptor[] listAccessors) => "Parameters";

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) =>
            new PropertyDescriptorCollection(parameters.Where(p => !string.IsNullOrEmpty(p.Name)).Select(p => (PropertyDescriptor)new ParameterPropertyDescriptor(p)).ToArray());

        class ParameterPropertyDescriptor : PropertyDescriptor
        {
            private readonly DevExpress.XtraReports.Parameters.Parameter parameter;
            public ParameterPropertyDescriptor(DevExpress.XtraReports.Parameters.Parameter parameter) : base(parameter.Name, null) { this.parameter = parameter; }
            public override Type ComponentType => typeof(ParametersDataSource);
            public override bool IsReadOnly => true;
            public override Type PropertyType => parameter.Type ?? typeof(object);
            public override bool CanResetValue(object component) => false;
            public override object GetValue(object component) => parameter.Value;
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { }
            public override bool ShouldSerializeValue(object component) => false;
        }
    }

    public partial class XtraReport
    {
        private ParametersDataSource parametersDataSource;
        /// <summary>The report's parameters as a data source (the same object each time).</summary>
        [Browsable(false)] public ParametersDataSource ParametersDataSource => parametersDataSource ?? (parametersDataSource = new ParametersDataSource(Parameters));
    }

    /// <summary>Where a chart's data filter takes its value from: a parameter or a data member.</summary>
    public class ValueBinding
    {
        public ValueBinding(DevExpress.XtraReports.Parameters.Parameter parameter, string dataMember)
        {
            Parameter = parameter;
            DataMember = dataMember;
        }
        public DevExpress.XtraReports.Parameters.Parameter Parameter { get; }
        public string DataMember { get; }
        /// <summary>The data source the data member is read from: the given (report's effective) one.</summary>
        public object GetDataSource(object effectiveDataSource) => effectiveDataSource;
    }

    /// <summary>A chart data filter as the property grid edits it.</summary>
    public class XRDataFilterModel
    {
        public XRDataFilterModel(XRChart chart) { XRChart = chart; }
        public XRChart XRChart { get; }
    }
}

namespace DevExpress.XtraCharts.Native
{
    /// <summary>A chart element that knows the chart container it belongs to.</summary>
    public interface IOwnedElement
    {
        object ChartContainer { get; }
    }
}
