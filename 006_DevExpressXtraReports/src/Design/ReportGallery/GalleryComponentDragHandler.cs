/*
 * Lets a gallery item of kind "Component" be dropped onto the report designer and passes it to the
 * AddToReportComponents gallery command. HandleDragEnter stores the item from the drag data, but
 * only when that command exists and is supported and enabled. HandleDragOver and HandleDragDrop do
 * nothing while the stored item is null. Each step finds the drop target through
 * GetDestinationControl and shows a copy effect only when that target may be changed. Drop and
 * drag leave clear the item, so the next drag starts empty.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.ReportGallery {
    public class GalleryComponentDragHandler : DragHandlerBase {
        /// <summary>
        /// Item taken from the drag data on enter; null means the current drag is not handled here.
        /// </summary>
        GalleryItem item;

        public GalleryComponentDragHandler(IDesignerHost host) : base(host) {}

        public override void HandleDragEnter(object sender, DragEventArgs e) {
            base.HandleDragEnter(sender, e);
            var isGalleryItemContainsComponent = menuCommandService.FindCommand(GalleryCommands.AddToReportComponents);
            if(isGalleryItemContainsComponent == null || !isGalleryItemContainsComponent.Supported || !isGalleryItemContainsComponent.Enabled)
                return;
            if(!e.Data.TryGetGalleryItem(out item))
                return;
            // Only component items are accepted; any other kind throws an ArgumentException before
            // an effect is set.
            if(item.ItemKind != "Component")
                throw new ArgumentException("e");
            var destinationControl = GetDestinationControl(e.GetMousePosition());
            if(CanChangeControl(destinationControl)) {
                e.Effect = DragDropEffects.Copy;
                SelectComponent(host, destinationControl);
            }
        }
        public override void HandleDragOver(object sender, DragEventArgs e) {
            base.HandleDragOver(sender, e);
            if(item == null)
                return;
            var destinationControl = GetDestinationControl(e.GetMousePosition());
            if(CanChangeControl(destinationControl)) {
                e.Effect = DragDropEffects.Copy;
                SelectComponent(host, destinationControl);
            } else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// A data container under the cursor is the target itself, and a point over a band resolves
        /// to that band's report. Anything else gives null.
        /// </summary>
        XRControl GetDestinationControl(System.Drawing.PointF screenPoint) {
            var destinationControl = bandViewSvc.GetControlByScreenPoint(screenPoint);
            if(destinationControl is Native.IDataContainer && CanChangeControl(destinationControl))
                return destinationControl;
            if(destinationControl is Band && CanChangeControl(destinationControl.Report))
                return destinationControl.Report;
            return null;
        }
        public override void HandleDragDrop(object sender, DragEventArgs e) {
            base.HandleDragDrop(sender, e);
            if(item == null)
                return;
            var destinationControl = GetDestinationControl(e.GetMousePosition());
            if(!CanChangeControl(destinationControl)) {
                // Clearing the item ends this drag without running the command.
                item = null;
                return;
            }
            try {
                menuCommandService.GlobalInvoke(GalleryCommands.AddToReportComponents, item, destinationControl);
            } finally {
                // Runs even when the command throws, so a failed drop leaves no item behind.
                item = null;
            }
        }
        public override void HandleDragLeave(object sender, EventArgs e) {
            base.HandleDragLeave(sender, e);
            this.item = null;
        }
    }
}
