// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The dialog that adds a report parameter, its presenter, and the report side it is given.
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Native
{
    /// <summary>The report whose extensions (parameter editors and the like) a designer dialog uses.</summary>
    public interface IExtensionsProvider { }
}

namespace DevExpress.XtraReports.Design
{
    public class NewParameterEditorForm : DevExpress.XtraEditors.XtraForm { }

    /// <summary>Binds a new parameter to its dialog; the parameter gets a name free in the container.</summary>
    public class NewParameterEditorPresenter
    {
        public NewParameterEditorPresenter(Parameter parameter, NewParameterEditorForm view, INameCreationService nameService, IContainer container, IExtensionsProvider extensionsProvider)
        {
            Parameter = parameter;
            View = view;
            if (string.IsNullOrEmpty(parameter.Name) && nameService != null)
                parameter.Name = nameService.CreateName(container, typeof(Parameter));
        }
        public Parameter Parameter { get; }
        public NewParameterEditorForm View { get; }
    }
}
