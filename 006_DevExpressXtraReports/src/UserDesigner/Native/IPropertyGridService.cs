/*
 * Property grid access: focus, the selected object, and paired save and restore of item state.
 */
namespace DevExpress.XtraReports.UserDesigner.Native {
    public interface IPropertyGridService {
        bool ContainsFocus { get; }
        object SelectedObject { get; set; }
        void SaveItemState();
        void RestoreItemState();
    }
}
