/*
 * Replaces a service of another type and can undo that replacement.
 */
using System;

namespace DevExpress.XtraReports.Design {
    public interface IReplaceableService : IDisposable {
        Type OriginalServiceType { get; }
        void UndoReplace();
    }
}
