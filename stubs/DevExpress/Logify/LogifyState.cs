// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
using System.Collections.Generic;

namespace DevExpress.Logify
{
    /// <summary>Extra data attached to crash reports; the stand-in sends no reports and only keeps the data.</summary>
    public class LogifyState
    {
        public static LogifyState Instance { get; } = new LogifyState();
        public IDictionary<string, string> CustomData { get; } = new Dictionary<string, string>();
    }
}
