/*
 * Handler signature for events that carry RulerSectionEventArgs.
 */
namespace DevExpress.XtraReports.Design.Ruler {
    public delegate void RulerSectionEventHandler(object sender, RulerSectionEventArgs e);
}
