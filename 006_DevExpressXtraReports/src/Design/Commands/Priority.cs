/*
 * Two priority levels; Low is 0 and High is 1 by declaration order.
 */
namespace DevExpress.XtraReports.Design.Commands {
    public enum Priority { Low, High }
}
