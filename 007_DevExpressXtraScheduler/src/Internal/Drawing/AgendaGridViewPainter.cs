/*
 * Paints agenda-view rows by extending the grid painter. Each data row gets its appointment bounds
 * set, then the scheduler's custom-draw background and appointment events are raised. Unless a
 * handler takes over, the default row, a status line and a label circle are drawn. One
 * default-draw delegate bundles the base row drawing with those extras, so handlers can call the
 * same drawing themselves. Draw applies the right-to-left setting before the grid paints, then
 * lets the agenda view painter draw an adorner pass over the grid control.
 */
namespace DevExpress.XtraScheduler.Internal.Drawing
{
    #region Using directives
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.Drawing;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraScheduler.Drawing;
    using DevExpress.XtraScheduler.Native;
    using System.Drawing;
    using DevExpress.Skins;
    using DevExpress.XtraScheduler.Drawing.Internal;
    #endregion
    public class AgendaGridViewPainter : GridPainter
    {
        /// <summary>
        /// The cast holds because the constructor only accepts a SchedulerGridView.
        /// </summary>
        SchedulerGridView SchedulerView
        {
            get { return (SchedulerGridView)base.View; }
        }
        SchedulerControl SchedulerControl
        {
            get { return SchedulerView.Scheduler; }
        }
        /// <summary>
        /// A new converter is built on each access, so it follows the current IsRightToLeft value.
        /// DrawLabelCircle keeps it in a local, and DrawStatusLine reads it once per call.
        /// </summary>
        SchedulerCoordConverter CoordConverter
        {
            get
            {
                return SchedulerCoordConverter.CreateCoordConverter(SchedulerControl.IsRightToLeft);
            }
        }
        /// <summary>
        /// Used when the skin image is not tiled. The circle is then 12 by 12 pixels, and its
        /// center sits labelCircleHorizontalIndent pixels left of the subject cell's value area.
        /// With both at 12, x = X - 12 - 6, so the circle spans X-18 to X-6.
        /// </summary>
        int labelCircleDiameter = 12;
        int labelCircleHorizontalIndent = 12;
        public AgendaGridViewPainter(SchedulerGridView view)
            : base(view)
        {
        }
        /// <summary>
        /// Rows that are not SchedulerGridDataRowInfo skip both events and always draw by default.
        /// For scheduler rows, the background event is raised first and its result is not used
        /// here; only a handled appointment event suppresses the default drawing.
        /// </summary>
        protected override void DrawRow(GridViewDrawArgs e, GridRowInfo ri)
        {
            // Draws the base row first, then the extras on top. The extras are drawn only when the
            // active view's options are AgendaViewAppointmentDisplayOptions. The status line is
            // skipped for StatusDisplayType Never, and the label circle is drawn only when
            // ShowLabel is set.
            DefaultDrawDelegate defaultDrawDelegate = () =>
            {
                base.DrawRow(e, ri);
                AgendaViewAppointmentDisplayOptions options = this.SchedulerControl.ActiveView.AppointmentDisplayOptions as AgendaViewAppointmentDisplayOptions;
                if (options == null)
                    return;
                if (options.StatusDisplayType != AppointmentStatusDisplayType.Never)
                    DrawStatusLine(ri, e.Cache);
                if (options.ShowLabel)
                    DrawLabelCircle(ri, e.Cache);
            };

            SchedulerGridDataRowInfo schedulerRowInfo = ri as SchedulerGridDataRowInfo;
            bool showDefault = true;
            if (schedulerRowInfo != null)
            {
                // Row and preview areas are merged, so the view info and both event handlers cover
                // the whole item, including its preview text.
                Rectangle resultBounds = RectUtils.UnionNonEmpty(schedulerRowInfo.Bounds, schedulerRowInfo.PreviewBounds);
                schedulerRowInfo.AppointmentViewInfo.Bounds = resultBounds;
                schedulerRowInfo.AppointmentViewInfo.InnerBounds = resultBounds;
                RaiseCustomDrawAppointmentBackground(e.Cache, schedulerRowInfo.AppointmentViewInfo, resultBounds, defaultDrawDelegate, ri);
                showDefault = !RaiseCustomDrawAppointment(e.Cache, schedulerRowInfo.AppointmentViewInfo, defaultDrawDelegate);
            }
            if (showDefault)
                defaultDrawDelegate();
        }
        /// <summary>
        /// The graphics cache is attached only while the event runs. The finally block clears it
        /// even if a handler throws, so the view info does not keep the cache after this call.
        /// </summary>
        internal protected virtual bool RaiseCustomDrawAppointment(GraphicsCache cache, AppointmentViewInfo viewInfo, DefaultDrawDelegate defaultDrawDelegate)
        {
            viewInfo.Cache = cache;
            try
            {
                CustomDrawObjectEventArgs ea = new CustomDrawObjectEventArgs(viewInfo, viewInfo.Bounds, defaultDrawDelegate);
                this.SchedulerControl.RaiseCustomDrawAppointment(ea);
                return ea.Handled;
            }
            finally
            {
                viewInfo.Cache = null;
            }
        }
        /// <summary>
        /// Sets BackgroundCustomized only when a handler marks the event handled. This method never
        /// resets the flag to false. The cache is attached and cleared the same way as in
        /// RaiseCustomDrawAppointment.
        /// </summary>
        private bool RaiseCustomDrawAppointmentBackground(GraphicsCache cache, AgendaAppointmentViewInfo viewInfo, Rectangle bounds, DefaultDrawDelegate defaultDrawDelegate, GridRowInfo rowInfo)
        {
            viewInfo.Cache = cache;
            try
            {
                CustomDrawObjectEventArgs ea = new CustomDrawObjectEventArgs(viewInfo, bounds, defaultDrawDelegate);
                this.SchedulerControl.RaiseCustomDrawAppointmentBackground(ea);
                if (ea.Handled)
                    viewInfo.BackgroundCustomized = true;

                return ea.Handled;
            }
            finally
            {
                viewInfo.Cache = null;
            }
        }
        /// <summary>
        /// Draws a skin circle in the label's color to the left of the Subject column's text. It
        /// returns without drawing when there is no label, when the label's color is NoneLabel, or
        /// when the row has no cell for the Subject field.
        /// </summary>
        private void DrawLabelCircle(GridRowInfo ri, GraphicsCache cache)
        {
            SchedulerGridView gridView = base.View as SchedulerGridView;
            GridDataRowInfo gridRowInfo = ri as GridDataRowInfo;

            if (gridView == null || gridRowInfo == null)
                return;

            AgendaAppointmentViewInfo viewInfo = ((BaseView)base.View).GetRow(ri.RowHandle) as AgendaAppointmentViewInfo;
            GridCellInfo cellInfo = gridRowInfo.Cells.Find(c => c.Column.FieldName == "Subject");
            SchedulerControl sControl = gridView.Scheduler;

            AppointmentLabel label = sControl.GetLabel(viewInfo.Appointment.LabelKey);
            if (label == null || label.ColorId == SchedulerColorId.NoneLabel || cellInfo == null)
                return;

            ISupportAppointments appointmentViewInfo = sControl.ActiveView.ViewInfo;
            SkinElement skinElement;
            // The colored skin element lookup runs under SchedulerAsyncSkinInfo.GlobalLock, so it
            // is serialized with any other code that takes that lock.
            lock (SchedulerAsyncSkinInfo.GlobalLock)
            {
                skinElement = appointmentViewInfo.ColoredSkinElementCache.GetAppointmentSkinElement(SchedulerSkins.SkinLabelCircle, viewInfo.LabelColor, SchedulerView.Scheduler.LookAndFeel);
            }

            SchedulerCoordConverter coordConverter = CoordConverter;
            Rectangle workingRectangle = cellInfo.CellValueRect;
            // Height of one text line in the row appearance. The circle is centered on the first
            // line, not on the whole cell. With a 16-pixel line and a 12-pixel circle, the top is
            // 2 pixels below the cell value area.
            int cellInfoTextHeight = ri.Appearance.CalcTextSizeInt(cache, "sW", 0).Height;
            SkinImage image = skinElement.Image;
            // A tiled skin image sets the circle size from its first image frame. Otherwise the
            // fixed diameter is used.
            Size circleSize = image.Stretch == SkinImageStretch.Tile ? image.GetImageBounds(0).Size : new Size(labelCircleDiameter, labelCircleDiameter);
            Point location = new Point(workingRectangle.X - labelCircleHorizontalIndent - circleSize.Width / 2, workingRectangle.Y + (cellInfoTextHeight - circleSize.Height) / 2);

            // The circle rectangle is transformed relative to the working rectangle, so its
            // placement follows the right-to-left setting.
            ObjectPainter.DrawObject(cache, SkinElementPainter.Default, new SkinElementInfo(skinElement, coordConverter.Transform(workingRectangle, new Rectangle(location, circleSize))));
        }

        /// <summary>
        /// Fills a bar StatusLineWidth wide at the row's left edge, inset by StatusLinePadding. The
        /// bar spans the row plus its preview. For example, a 20-pixel row, a 14-pixel preview and
        /// padding of 2 at top and bottom give 20 + 14 - 2 - 2 = 30 pixels.
        /// </summary>
        private void DrawStatusLine(GridRowInfo ri, GraphicsCache cache)
        {
            GridDataRowInfo gridRowInfo = ri as GridDataRowInfo;
            SchedulerGridView gridView = base.View as SchedulerGridView;

            if (gridRowInfo == null || gridView == null)
                return;

            AgendaAppointmentViewInfo viewInfo = ((BaseView)base.View).GetRow(ri.RowHandle) as AgendaAppointmentViewInfo;
            Rectangle bounds = gridRowInfo.Bounds;
            Point origin = new Point(bounds.X + gridView.StatusLinePadding.Left, bounds.Y + gridView.StatusLinePadding.Top);
            Size size = new Size(gridView.StatusLineWidth, gridRowInfo.Bounds.Height + gridRowInfo.PreviewBounds.Height - gridView.StatusLinePadding.Bottom - gridView.StatusLinePadding.Top);
            cache.FillRectangle(viewInfo.Status.GetBrush(), CoordConverter.Transform(bounds, new Rectangle(origin, size)));
        }
        /// <summary>
        /// The right-to-left appearance must be updated before base.Draw, or the grid would paint
        /// with the old direction. The adorner pass runs after the grid, so it is drawn on top.
        /// </summary>
        public override void Draw(ViewDrawArgs ee)
        {
            ee.ViewInfo.PaintAppearance.UpdateRightToLeft(SchedulerView.Scheduler.IsRightToLeft);
            base.Draw(ee);
            if (SchedulerView == null)
                return;
            SchedulerViewInfoBase viewInfo = SchedulerView.Scheduler.AgendaView.ViewInfo;
            AgendaViewPainter painter = SchedulerView.Scheduler.AgendaView.ViewInfo.Painter as AgendaViewPainter;
            painter.DrawAsAdorner(((BaseView)base.View).GridControl, ee, viewInfo);
        }
    }
}
