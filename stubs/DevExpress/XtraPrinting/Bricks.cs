// Part of the DevExpress stand-in (see DESIGN.md, "Stand-ins"): written from the callers in this repo's
// 006/007 pieces only.
// Printing system and link interfaces with their change event, and the bricks a document is built of.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(string eventName) { EventName = eventName; }
        public string EventName { get; }
    }

    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);

    public interface IPrintingSystem
    {
        event ChangeEventHandler AfterChange;
    }

    public interface ILink
    {
        void CreateDocument();
    }

    public class PrintingSystemBase : IPrintingSystem, IDisposable
    {
        public event ChangeEventHandler AfterChange;
        public Margins PageMargins { get; set; } = new Margins();
        protected void OnAfterChange(string eventName) => AfterChange?.Invoke(this, new ChangeEventArgs(eventName));
        public void Dispose() { }
    }

    /// <summary>Builds a document into a printing system; the stand-in's link has no content of its own.</summary>
    public class LinkBase : ILink
    {
        public Margins Margins { get; set; } = new Margins();
        public virtual void CreateDocument() { }
    }

    public class Brick
    {
        public virtual bool SeparableHorz => false;
        public virtual bool SeparableVert => false;
    }

    public class LabelBrick : Brick { }
    public class SeparableBrick : Brick { }

    public class BrushBrick : Brick
    {
        public BrushBrick(Brush brush) { Brush = brush; }
        public Brush Brush { get; }
    }
}

namespace DevExpress.XtraPrinting.NativeBricks { }

namespace DevExpress.Utils.Drawing
{
    /// <summary>A graphics context callers can borrow; AddGraphics(null) makes one for the screen.</summary>
    public class GraphicsInfo
    {
        int count;
        Graphics graphics;
        GraphicsCache cache;
        public static GraphicsInfo Default { get; } = new GraphicsInfo();
        public Graphics Graphics => graphics;
        /// <summary>A cache on the borrowed graphics (null when none is borrowed).</summary>
        public GraphicsCache Cache => graphics == null ? null : cache ?? (cache = new GraphicsCache(graphics));
        public void AddGraphics(Graphics g)
        {
            if (count++ == 0) graphics = g ?? Graphics.FromHwnd(IntPtr.Zero);
        }
        public void ReleaseGraphics()
        {
            if (count == 0 || --count > 0) return;
            cache?.Dispose();
            cache = null;
            graphics?.Dispose();
            graphics = null;
        }
    }
}

namespace DevExpress.XtraScheduler.Printing.Native
{
    /// <summary>A brick made for an appointment.</summary>
    public interface ISchedulerBrick
    {
        Drawing.AppointmentViewInfo ViewInfo { get; }
    }
}
