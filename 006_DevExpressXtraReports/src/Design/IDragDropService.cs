/*
 * Drag-and-drop contract: the service picks a handler for the dragged data object. That handler
 * then receives the standard Windows Forms drag events, from enter and over through drop or leave,
 * plus feedback.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
    public interface IDragDropService {
        IDragHandler GetDragHandler(IDataObject data);
    }

    public interface IDragHandler {
        void HandleDragEnter(object sender, DragEventArgs e);

        void HandleDragOver(object sender, DragEventArgs e);

        void HandleDragDrop(object sender, DragEventArgs e);

        void HandleDragLeave(object sender, EventArgs e);

        void HandleGiveFeedback(object sender, GiveFeedbackEventArgs e);
    }
}
