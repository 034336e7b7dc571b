// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design
{
    /// <summary>Type editor of a DataMember property over the data source a subclass names; the stand-in
    /// shows no list and keeps the value.</summary>
    public abstract class DataMemberListEditor : UITypeEditor
    {
        protected abstract object GetDataSource(object instance, IServiceProvider provider);
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.None;
    }
}
