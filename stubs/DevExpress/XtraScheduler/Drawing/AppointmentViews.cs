// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>Something drawn for one appointment.</summary>
    public interface IAppointmentView
    {
        Appointment Appointment { get; }
    }
}

namespace DevExpress.XtraScheduler.Internal
{
    /// <summary>An appointment placed on a run of cells of a view (cell indices, offsets and stacking positions).</summary>
    public interface IAppointmentDescriptor
    {
        Appointment Appointment { get; }
        TimeInterval Interval { get; set; }
        Resource Resource { get; set; }
        int StartCellIndex { get; set; }
        double StartCellOffset { get; set; }
        int EndCellIndex { get; set; }
        double EndCellOffset { get; set; }
        int FirstPosition { get; set; }
        int LastPosition { get; set; }
        int PositionCount { get; set; }
    }
}

namespace DevExpress.XtraScheduler
{
    /// <summary>An object of a storage kept in a data row; RowHandle identifies the row.</summary>
    public interface IPersistentObject
    {
        object RowHandle { get; }
    }
}
