// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The designer's undo engine and the undo state the designer's pieces read.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Native
{
    public interface IUndoServiceBase
    {
        bool UndoInProgress { get; }
    }

    /// <summary>Keeps the undo units the designer records; Clear drops them.</summary>
    public class UndoEngineImpl : UndoEngine
    {
        readonly List<UndoUnit> units = new List<UndoUnit>();
        public UndoEngineImpl(IServiceProvider provider) : base(provider) { }
        protected override void AddUndoUnit(UndoUnit unit) => units.Add(unit);
        public void Clear() => units.Clear();
    }
}
