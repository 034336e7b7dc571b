/*
 * Tells whether the designer runs as the end-user report designer.
 */
namespace DevExpress.XtraReports.Design {
    public interface IEnvironmentService {
        bool IsEndUserDesigner { get; }
    }
}
