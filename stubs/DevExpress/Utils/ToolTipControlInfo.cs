// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// The tool tip a control asks its ToolTipController to show for the object under the mouse.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>What a tool tip shows and for which object.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object @object, string text, string title)
        {
            Object = @object;
            Text = text;
            Title = title;
        }
        public object Object { get; }
        public string Text { get; }
        public string Title { get; }
        public ToolTipType ToolTipType { get; set; }
    }

    /// <summary>Asks for the tool tip of the point of a control (Info null: none).</summary>
    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point controlMousePosition)
        {
            SelectedControl = control;
            ControlMousePosition = controlMousePosition;
        }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);
}
