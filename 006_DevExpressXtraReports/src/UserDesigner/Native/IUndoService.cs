/*
 * Service whose only operation empties the undo stack.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
    public interface IUndoService {
        void ClearUndoStack();
    }
}
