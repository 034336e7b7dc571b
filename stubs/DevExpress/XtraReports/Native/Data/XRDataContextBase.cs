// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The report's data context: resolves a data member path ("table.column") against a data source.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Browsing;

namespace DevExpress.XtraReports.Native.Data
{
    public partial class XRDataContextBase : IDisposable
    {
        /// <summary>A browser of the member the path names; null (or, unless suppressed, an exception) when a part of it is missing.</summary>
        public DataBrowser GetDataBrowser(object dataSource, string dataMember, bool suppressException)
        {
            if (dataSource == null) return null;
            var accessors = new List<PropertyDescriptor>();
            foreach (var part in (dataMember ?? string.Empty).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var property = ListBindingHelper.GetListItemProperties(dataSource, accessors.ToArray())?.Find(part, true);
                if (property == null)
                {
                    if (suppressException) return null;
                    throw new ArgumentException("No data member " + dataMember, nameof(dataMember));
                }
                accessors.Add(property);
            }
            return new DataBrowser(dataSource, accessors.ToArray());
        }

        public void Dispose() { }
    }
}

namespace DevExpress.Data.Browsing
{
    /// <summary>A data source and the chain of properties that leads to one of its members.</summary>
    public class DataBrowser
    {
        public DataBrowser(object dataSource, PropertyDescriptor[] listAccessors) { DataSource = dataSource; ListAccessors = listAccessors; }
        public object DataSource { get; }
        public PropertyDescriptor[] ListAccessors { get; }
    }
}
