// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The service through which data source wizards create and add report parameters.
using System;
using System.Collections.Generic;
using DevExpress.Data;

namespace DevExpress.DataAccess.Wizard.Services
{
    public interface IParameterService
    {
        IParameter CreateParameter(Type type);
        void AddParameter(IParameter parameter);
        bool CanCreateParameters { get; }
        IEnumerable<IParameter> Parameters { get; }
        string AddParameterString { get; }
        string CreateParameterString { get; }
    }
}
