// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
namespace DevExpress.XtraPrinting
{
    public class PrintingSystem
    {
        /// <summary>Raised after the document's page margins change.</summary>
        public event MarginsChangeEventHandler AfterMarginsChange;
        protected void OnAfterMarginsChange(MarginsChangeEventArgs e) => AfterMarginsChange?.Invoke(this, e);
    }
}
