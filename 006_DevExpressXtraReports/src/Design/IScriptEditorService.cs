/*
 * Creates a script editor that draws its services from the given provider.
 */
using System;

namespace DevExpress.XtraReports.Design {
    public interface IScriptEditorService {
        IScriptEditor CreateEditor(IServiceProvider serviceProvider);
    }
}
