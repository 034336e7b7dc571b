// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design
{
    /// <summary>The drop-down of a type editor that picks a type by name; TypeName is the picked one.</summary>
    public class TypePickerBase : UserControl
    {
        public string TypeName { get; protected set; }
        public virtual void Start(ITypeDescriptorContext context, IWindowsFormsEditorService editorService, string typeName) => TypeName = typeName;
        public virtual void End() { }
        public virtual string GetTypeName(Type type) => type.FullName;
    }

    /// <summary>Picks the report type a subreport shows.</summary>
    public class ReportSourcePicker : TypePickerBase { }
}
