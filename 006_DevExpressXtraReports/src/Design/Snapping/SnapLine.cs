/*
 * Holds a read-only snapshot of one snap line: a rectangle in float coordinates and its
 * SnapLineKind, both fixed at construction.
 */
using System.Drawing;

namespace DevExpress.XtraReports.Design.Snapping {
    public struct SnapLine {
        SnapLineKind kind;
        RectangleF bounds;

        public SnapLine(RectangleF bounds, SnapLineKind kind) {
            this.bounds = bounds;
            this.kind = kind;
        }

        public SnapLineKind Kind {
            get { return this.kind; }
        }

        public RectangleF Bounds {
            get { return this.bounds; }
        }
    }

}
