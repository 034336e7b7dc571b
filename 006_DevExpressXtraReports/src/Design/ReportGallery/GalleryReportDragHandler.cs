/*
 * Lets a gallery item of kind "Report" be dropped onto the designer and applies it to the root
 * report through the ApplyLayoutToReport gallery command. Drag enter stores the item only when
 * that command exists and is supported and enabled. Later steps do nothing while the item is null,
 * and drop or drag leave clears it.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.ReportGallery {
    public class GalleryReportDragHandler : DragHandlerBase {
        GalleryItem item;

        public GalleryReportDragHandler(IDesignerHost host) : base(host) {}

        public override void HandleDragEnter(object sender, DragEventArgs e) {
            base.HandleDragEnter(sender, e);
            var isGalleryItemContainsReport = menuCommandService.FindCommand(GalleryCommands.ApplyLayoutToReport);
            if(isGalleryItemContainsReport == null || !isGalleryItemContainsReport.Supported || !isGalleryItemContainsReport.Enabled)
                return;
            if(!e.Data.TryGetGalleryItem(out item))
                return;
            // Any other item kind throws an ArgumentException before an effect is set.
            if(item.ItemKind != "Report")
                throw new ArgumentException("e");
            if(CanChangeControl((XRControl)host.RootComponent))
                e.Effect = DragDropEffects.Copy;
        }
        public override void HandleDragOver(object sender, DragEventArgs e) {
            base.HandleDragOver(sender, e);
            if(item == null)
                return;
            // Copy is allowed only when the root report may be changed, but the root is selected
            // on every drag over.
            e.Effect = CanChangeControl((XRControl)host.RootComponent) ? DragDropEffects.Copy : DragDropEffects.None;
            SelectComponent(host, host.RootComponent);
        }
        public override void HandleDragDrop(object sender, DragEventArgs e) {
            base.HandleDragDrop(sender, e);
            if(item == null)
                return;
            try {
                menuCommandService.GlobalInvoke(GalleryCommands.ApplyLayoutToReport, item);
            } finally {
                // Clears the item even when the command throws.
                item = null;
            }
        }
        public override void HandleDragLeave(object sender, EventArgs e) {
            base.HandleDragLeave(sender, e);
            this.item = null;
        }
    }
}
