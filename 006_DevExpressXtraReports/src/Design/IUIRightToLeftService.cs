/*
 * Reports whether the user interface uses right-to-left layout.
 */
namespace DevExpress.XtraReports.Design {
    interface IUIRightToLeftService {
        bool RightToLeft { get; }
    }
}
