/*
 * Shows a scope graph's legend as a read-only grid. Each visible channel gets one row, grouped by
 * Y axis, with a trigger glyph and an axis-bracket glyph. A row also holds the channel, its values
 * at the X1 and X2 markers, and the Y1 and Y2 marker values on its axis; the data table's
 * expressions compute the two difference columns. UpdateLegend rebuilds the table; CalcAxisRect
 * and CalcChannelRect then read the row rectangles back into each axis's and channel's rectLegend,
 * which GetObjectFromPoint uses for hit testing. The grid forwards its mouse and drag events to
 * the control's overrides. Those start drags with a custom image, draw an insert arrow, apply
 * drops and offer right-click menus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using qualelia.Client.GraphMan.Interfaces;
using qualelia.Client.View;
using qualelia.Utility;


namespace qualelia.Client.GraphMan
{
    /// <summary>
    /// Summary description for LegendScope.
    /// </summary>
    internal class LegendScope : UserControl, IBaseLegend
    {
        /// <summary>
        /// The graph that owns this legend; its manager, y axes, markers, inner rectangle and
        /// legend rectangle are read throughout.
        /// </summary>
        IBaseGraph graph;
        bool bShown;
        int nr;
        protected int yOffset;
        protected int xOffset;
        private DataGridView dataGridView1;
        private DataSet dataSet;
        private DataTable dataTable1;
        private DataColumn ImgTrigger;
        private DataColumn ImgAxis;
        /// <summary>
        /// These six 16x16 glyph bitmaps are drawn once in the constructor and then placed into
        /// every grid row, so a row never owns its image.
        /// </summary>
        private Bitmap triggerBitmap = new Bitmap(16, 16);
        private Bitmap emptyBitmap = new Bitmap(16, 16);
        private Bitmap axisSingleElementBitmap = new Bitmap(16, 16);
        private Bitmap axisFirstElementBitmap = new Bitmap(16, 16);
        private Bitmap axisMiddleElementBitmap = new Bitmap(16, 16);
        private Bitmap axisLastElementBitmap = new Bitmap(16, 16);
        private BindingSource bindingSource1;
        private bool bTransparent = true;
        internal bool bDisposed;

        /// <summary>
        /// -1 means no drop arrow; otherwise it is an ArrowIndex value that OnPaint draws at
        /// arrowLocation and OnDragDrop passes to the dropped object's OnDrop.
        /// </summary>
        protected int arrowIndex = -1;
        protected Point arrowLocation = new Point(0, 0);
        /// <summary>
        /// The last client point handled by OnDragOver, kept to filter out repeated DragOver events
        /// at the same position.
        /// </summary>
        protected Point prevDropPoint = new Point(0, 0);
        /// <summary>
        /// The timestamp last shown by UpdateLegend; its sign decides when the legend is
        /// repositioned. It starts at -1, but the constructor sets it to 0.
        /// </summary>
        protected long currentX = -1;

        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataColumn dcImgTrigger;
        private DataColumn dcImgAxis;
        private DataColumn dcTxtSignal;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private DataGridViewImageColumn dataGridViewImageColumn5;
        private DataGridViewImageColumn dataGridViewImageColumn6;
        private DataGridViewImageColumn dataGridViewImageColumn7;
        private DataGridViewImageColumn dataGridViewImageColumn8;
        private DataGridViewImageColumn dataGridViewImageColumn9;
        private DataGridViewImageColumn dataGridViewImageColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewImageColumn imgTriggerDataGrid;
        private DataGridViewImageColumn imgAxisDataGrid;
        private DataGridViewTextBoxColumn txtSignalDataGrid;
        private DataGridViewTextBoxColumn TxtYX1;
        private DataGridViewTextBoxColumn TxtYX2;
        private DataGridViewTextBoxColumn TxtYX2X1;
        private DataGridViewTextBoxColumn TxtY1;
        private DataGridViewTextBoxColumn TxtY2;
        private DataGridViewTextBoxColumn TxtY2Y1;
        private DataGridViewImageColumn dataGridViewImageColumn11;
        private DataGridViewImageColumn dataGridViewImageColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        /// <summary>
        /// Measures the grid as the last UpdateLegend filled it. The grid offers only a horizontal
        /// scrollbar, so this is the height at which every row fits without clipping.
        /// </summary>
        internal int RequiredHeight
        {
            get
            {
                // The template row height stands in for the header row. Each data row is added,
                // then a horizontal scrollbar capped at 17 pixels. For example, a 22-pixel
                // template and three 22-pixel rows give 22 + 66 + 17 = 105.
                int height = dataGridView1.RowTemplate.Height + dataGridView1.RowTemplate.DividerHeight;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    height += row.Height + row.DividerHeight;
                }
                // A temporary scrollbar is created only to read the system's scrollbar height.
                using (HScrollBar scrollBar = new HScrollBar())
                {
                    height += Math.Min(scrollBar.Height, 17);
                }
                return height;
            }
        }

        /// <summary>
        /// Builds the grid and data set first, reassigns the binding's DataMember, keeps the graph,
        /// then draws the shared glyphs. The designer's 287x153 size is replaced here by 50x50.
        /// </summary>
        public LegendScope(IBaseGraph graph)
        {
            InitializeComponent();
            // Where the binding source does not wait for the data set's EndInit (Mono), the table
            // did not exist yet when DataMember was set, and the grid bound to the data set itself.
            bindingSource1.DataMember = "Table1";
            nr = graph.Nr;
            this.graph = graph;
            // Because currentX starts at 0, a first UpdateLegend(0, false) does nothing, since the
            // timestamp equals currentX; force is needed to fill the empty table at timestamp 0.
            currentX = 0;
            
            BackColor = Color.Lavender;
            Size = new Size(50, 50);
            // Both this control and the grid inside it accept drops, so a drop lands on whichever
            // one is under the cursor, and both routes end in OnDragDrop.
            AllowDrop = true;

            Graphics g = CreateGraphics();
            Font newFont = new Font(graph.gdi.fontLegend, FontStyle.Bold);
            newFont.Dispose();
            g.Dispose();

            // init trigger blob
            g = Graphics.FromImage(triggerBitmap);
            // The glyph background uses the row cell colour so the glyphs blend into the cells.
            // This requires InitializeComponent to have run first.
            Brush bgBrush = new SolidBrush(dataGridView1.RowTemplate.DefaultCellStyle.BackColor);
            Brush blackBrush = new SolidBrush(Color.Black);
            Brush whiteBrush = new SolidBrush(Color.White);

            // Centres the letter horizontally in the 16-pixel square; the vertical position stays
            // at the top.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;

            g.FillRectangle(bgBrush, 0, 0, 16, 16);
            g.FillEllipse(blackBrush, 0, 0, 16, 16);
            g.DrawString("T", graph.gdi.fontLegend, whiteBrush, new RectangleF(0, 0, 16, 16), stringFormat);
            stringFormat.Dispose();
            blackBrush.Dispose();
            whiteBrush.Dispose();
            g.Dispose();

            // The empty glyph is only the cell background, used in the trigger column of every row
            // except the trigger channel's.
            g = Graphics.FromImage(emptyBitmap);
            g.FillRectangle(bgBrush, 0, 0, 16, 16);
            g.Dispose();

            // The single-element glyph has only the horizontal tick, because an axis with one
            // channel needs no vertical bracket.
            g = Graphics.FromImage(axisSingleElementBitmap);
            g.FillRectangle(bgBrush, 0, 0, 16, 16);
            // The four axis glyphs join up into a bracket down the rows of one axis. First runs
            // from the centre down, middle runs top to bottom, and last runs from the top to the
            // centre.
            g.DrawLine(Pens.Blue, 1, 8, 14, 8);
            g.Dispose();

            g = Graphics.FromImage(axisFirstElementBitmap);
            g.FillRectangle(bgBrush, 0, 0, 16, 16);
            g.DrawLine(Pens.Blue, 1, 8, 14, 8);
            // The first element adds a vertical stroke from the centre down to the bottom edge, so
            // it joins the next row's glyph.
            g.DrawLine(Pens.Blue, 8, 8, 8, 15);
            g.Dispose();

            g = Graphics.FromImage(axisMiddleElementBitmap);
            g.FillRectangle(bgBrush, 0, 0, 16, 16);
            // Middle and last glyphs start the tick at x 8, so it meets the vertical stroke
            // instead of reaching to the left edge.
            g.DrawLine(Pens.Blue, 8, 8, 14, 8);
            g.DrawLine(Pens.Blue, 8, 0, 8, 15);
            g.Dispose();

            g = Graphics.FromImage(axisLastElementBitmap);
            g.FillRectangle(bgBrush, 0, 0, 16, 16);
            g.DrawLine(Pens.Blue, 8, 8, 14, 8);
            // The last element's vertical stroke stops at the centre, closing the bracket.
            g.DrawLine(Pens.Blue, 8, 0, 8, 8);
            g.Dispose();

            // The background brush is disposed only after every glyph has been filled with it.
            bgBrush.Dispose();
        }

        #region IBaseLegend Members
        /// <summary>
        /// Setting Shown to either value repositions the legend from graph.rectLegend and passes
        /// the same value to Transparent; after disposal the value is not stored.
        /// </summary>
        public bool Shown
        {
            get { return bShown; }
            set
            {
                if (bDisposed) return;
                bShown = value;
                PositionLegend();
                Transparent = bShown;
            }
        }

        /// <summary>
        /// Scans the grid rows in order until it finds the row whose signal cell holds this
        /// channel. It stores that cell's bounds, in grid client coordinates, as the channel's
        /// rectLegend and returns the axis-glyph cell of the same row.
        /// </summary>
        private Rectangle CalcChannelRect(ChannelRef channel)
        {
            Rectangle arect = new Rectangle();
            Rectangle drect = new Rectangle();

            // determine arect and drect in a datagrid
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Cells hold the ChannelRef itself, and it is matched by reference.
                if (row.Cells["txtSignalDataGrid"].Value == channel)
                {
                    // X and width come from the column's display rectangle, Y and height from the
                    // row's, which together give the cell bounds.
                    arect = dataGridView1.GetColumnDisplayRectangle(row.Cells["txtSignalDataGrid"].ColumnIndex, false);
                    arect.Y = dataGridView1.GetRowDisplayRectangle(row.Index, false).Y;
                    arect.Height = dataGridView1.GetRowDisplayRectangle(row.Index, false).Height;

                    // The axis-glyph cell is built the same way; CalcAxisRect stacks these cells
                    // into one rectangle per axis.
                    drect = dataGridView1.GetColumnDisplayRectangle(row.Cells["imgAxisDataGrid"].ColumnIndex, false);
                    drect.Y = dataGridView1.GetRowDisplayRectangle(row.Index, false).Y;
                    drect.Height = dataGridView1.GetRowDisplayRectangle(row.Index, false).Height;
                    break;
                }
            }

            // A channel with no grid row, such as a hidden one, ends up with an empty rectLegend
            // and returns an empty axis-cell rectangle.
            channel.rectLegend = arect;

            return drect;
        }

        /// <summary>
        /// Calls CalcChannelRect for every channel of the axis, so it also refreshes each channel's
        /// rectLegend. It needs the rows from a previous UpdateLegend; before that, every rectangle
        /// comes back empty.
        /// </summary>
        public Rectangle CalcAxisRect(YAxisScope axis, int startY)
        {
            Rectangle aRect = new Rectangle(0, 0, 0, 0);
            Rectangle rect = new Rectangle(0, 0, 0, 0);

            // Before the designer columns exist, a zero rectangle is returned rather than looking
            // up a column that is not there.
            if (dataGridView1.ColumnCount == 0)
                return new Rectangle(0, 0, 0, 0);

            // The axis column fixes X and width, while Y and height are built from the channel
            // rows in the loop below.
            aRect = dataGridView1.GetColumnDisplayRectangle(dataGridView1.Columns["imgAxisDataGrid"].Index, false);
            aRect.Y = 0;
            aRect.Height = 0;

            foreach (ChannelRef channel in axis.channelRefs)
            {
                rect = CalcChannelRect(channel);

                // Y == 0 means "not yet set", so leading channels with empty rectangles are
                // skipped. Heights add up only over rows that are shown. For example, rows at Y 23
                // and 45, each 22 high, give Y 23 and height 44.
                if (aRect.Y == 0)
                    aRect.Y = rect.Y;
                aRect.Height += rect.Height;
            }

            axis.rectLegend = aRect;
            return axis.rectLegend;
        }

        /// <summary>
        /// Copies the graph's legend rectangle onto the control; it is called from Shown and when
        /// UpdateLegend's timestamp changes sign.
        /// </summary>
        public void PositionLegend()
        {
            if (bDisposed) return;
            // MaximumSize is set before Bounds so AutoSize cannot grow the control past the
            // graph's legend area.
            MaximumSize = graph.rectLegend.Size;
            Bounds = graph.rectLegend;
        }
        #endregion
        /// <summary>
        /// Each bitmap is disposed and nulled once, so a repeated Dispose skips them. When
        /// disposing is false, only the flag is set and the base runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The flag is set before base disposal so Shown and PositionLegend become no-ops
            // during teardown.
            bDisposed = true;
            if (disposing)
            {
                if (triggerBitmap != null)
                {
                    triggerBitmap.Dispose();
                    triggerBitmap = null;
                }
                if (emptyBitmap != null)
                {
                    emptyBitmap.Dispose();
                    emptyBitmap = null;
                }
                if (axisFirstElementBitmap != null)
                {
                    axisFirstElementBitmap.Dispose();
                    axisFirstElementBitmap = null;
                }
                if (axisSingleElementBitmap != null)
                {
                    axisSingleElementBitmap.Dispose();
                    axisSingleElementBitmap = null;
                }
                if (axisMiddleElementBitmap != null)
                {
                    axisMiddleElementBitmap.Dispose();
                    axisMiddleElementBitmap = null;
                }
                if (axisLastElementBitmap != null)
                {
                    axisLastElementBitmap.Dispose();
                    axisLastElementBitmap = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Without a graph nothing is painted, not even the base. With one, the arrow is drawn
        /// after the base so it sits on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (graph == null)
                return;

            base.OnPaint(e);

            if (arrowIndex >= 0)
				GdiResources.arrows.Draw(e.Graphics, arrowLocation, arrowIndex);
		}

		#region Transparent

		public bool Transparent
		{
			get { return bTransparent; }
			set
			{
			}
		}

		#endregion

        /// <summary>
        /// The table is rebuilt only when the timestamp changes or force is set. Crossing between
        /// negative and non-negative timestamps also repositions the legend. Timestamp 0 never
        /// overwrites a non-negative currentX.
        /// </summary>
        public void UpdateLegend(long timestamp, bool force)
        {
            if (currentX != timestamp || force)
            {
                
                if (currentX < 0 && timestamp >= 0)
                {
                    currentX = timestamp;
                    PositionLegend();
                }
                else if (currentX >= 0 && timestamp < 0)
                {
                    currentX = timestamp;
                    PositionLegend();
                }
                else if (timestamp != 0)
                {
                    currentX = timestamp;
                }
				// All rows are dropped and one row is re-added per visible channel. Grid rows are
				// therefore recreated on every update and must not be held across calls.
				dataSet.Tables[0].Rows.Clear();
				dataGridView1.SuspendLayout();

				// Axes are walked in graph order and channels in axis order, so the table's rows
				// come out grouped by axis, as the bracket glyphs require.
				foreach (YAxisScope axis in graph.yAxises)
                {
                    // Hidden channels still raise this counter, so the glyph follows a channel's
                    // place in the axis's full list. For example, with three channels and the
                    // first hidden, the second gets 1 (middle) and the third gets 2 (last), and no
                    // first glyph appears.
                    int nrofChannels = 0;
                    foreach (ChannelRef channel in axis.channelRefs)
                    {
                        if (!channel.bVisible)
                        {
                            ++nrofChannels;
 					     continue;
                        }

                        // The nine slots follow the table's column order: ImgTrigger, ImgAxis,
                        // TxtSignal, TxtYX1, TxtYX2, TxtYX2X1, TxtY1, TxtY2, TxtY2Y1.
                        object[] values = new object[9];
                        DataRow newDataRow = dataSet.Tables[0].NewRow();

                        // ImgTrigger
                        values[0] = new Bitmap(16, 16);
                        // The trigger glyph goes only on the row whose channel is the trigger's
                        // channel by reference, and only while walking that channel's own axis.
                        if (((ScopeManager)graph.manager).Trigger != null
                            && ((ScopeManager)graph.manager).Trigger.Channel != null
                            && axis == ((ScopeManager)graph.manager).Trigger.Channel.yAxis
                            && ((ScopeManager)graph.manager).Trigger.Channel == channel)
                        {
                            // The shared bitmaps go into every row and are disposed only in
                            // Dispose.
                            values[0] = triggerBitmap;
                        }
                        else
                        {
                            values[0] = emptyBitmap;
                        }

                        // ImgAxis
                        if (nrofChannels == 0 && axis.channelRefs.Count == 1)
                            values[1] = axisSingleElementBitmap;
                        else if (nrofChannels == 0 && axis.channelRefs.Count > 1)
                            values[1] = axisFirstElementBitmap;
                        else if (nrofChannels != 0 && axis.channelRefs.Count - 1 != nrofChannels)
                            values[1] = axisMiddleElementBitmap;
                        else if (nrofChannels != 0 && axis.channelRefs.Count - 1 == nrofChannels)
                            values[1] = axisLastElementBitmap;
                        else
                            values[1] = new Bitmap(16, 16);

                        // TxtSignal
                        values[2] = channel;

                        // TxtYX1 + TxtYX2
                        TimeSpan x1 = new TimeSpan((long)graph.xAxis.PixelToScale(((GraphScope)graph).getMarker("X1").xPixel - graph.rectInner.Left) * TimeSpan.TicksPerMillisecond);
                        // Each X marker's pixel, made relative to the inner plot's left edge,
                        // becomes an axis scale value. That value is cut to whole milliseconds
                        // before it is turned into ticks. For example, a scale value of 1.5
                        // becomes 1 and then 10000 ticks.
                        TimeSpan x2 = new TimeSpan((long)graph.xAxis.PixelToScale(((GraphScope)graph).getMarker("X2").xPixel - graph.rectInner.Left) * TimeSpan.TicksPerMillisecond);
                        // Adding xAxis.Range.Begin turns the offset into an absolute tick value
                        // for GetValue. Without data the value stays NaN.
                        TimeSpan x1p = x1.Add(new TimeSpan(graph.xAxis.Range.Begin));
                        // Both values start as NaN and are replaced only when the channel has
                        // data.
                        float yx1 = float.NaN, yx2 = float.NaN;
                        if (channel.GetData() != null) yx1 = channel.GetData().GetValue(x1p.Ticks);
                        TimeSpan x2p = x2.Add(new TimeSpan(graph.xAxis.Range.Begin));
                        if (channel.GetData() != null) yx2 = channel.GetData().GetValue(x2p.Ticks);
                        values[3] = yx1;
                        values[4] = yx2;

                        // Ty1 + Ty2
                        values[6] = axis.PixelToScale(graph.rectInner.Bottom - ((GraphScope)graph).getMarker("Y1").xPixel);
                        values[7] = axis.PixelToScale(graph.rectInner.Bottom - ((GraphScope)graph).getMarker("Y2").xPixel);

                        // Slots 5 and 8 stay null because those columns are computed from the
                        // TxtYX2-TxtYX1 and TxtY2-TxtY1 expressions.
                        newDataRow.ItemArray = values;

                        dataSet.Tables[0].Rows.Add(newDataRow);
                        // The bound grid row only exists once the DataRow is added, so the styling
                        // must come after Rows.Add. The new row is taken to be the last grid row.
                        // Columns 2 to 8 take the channel's pen colour; the two image columns are
                        // left alone.
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Style.ForeColor = graph.gdi.penChannel[channel.ColorIndex].Color;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[3].Style.ForeColor = graph.gdi.penChannel[channel.ColorIndex].Color;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[4].Style.ForeColor = graph.gdi.penChannel[channel.ColorIndex].Color;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[5].Style.ForeColor = graph.gdi.penChannel[channel.ColorIndex].Color;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[6].Style.ForeColor = graph.gdi.penChannel[channel.ColorIndex].Color;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[7].Style.ForeColor = graph.gdi.penChannel[channel.ColorIndex].Color;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[8].Style.ForeColor = graph.gdi.penChannel[channel.ColorIndex].Color;

                        // The counter also moves forward for visible channels, keeping the glyph
                        // order in step with the axis's channel list.
                        ++nrofChannels;
                    }
                }
                // Ends the layout suspension begun before the rows were rebuilt.
                dataGridView1.ResumeLayout();
                // Mono sizes this AllCells column when the grid is resized, not when rows are
                // added. The axis legend positions, by which a loaded trigger finds its channel,
                // depend on its width.
                dataGridView1.AutoResizeColumn(imgTriggerDataGrid.Index);
                this.Invalidate();
            }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            // Capture keeps move events arriving while the pointer is over an item. OnMouseMove
            // releases it once nothing is under the pointer.
            this.Capture = true;
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Sets the cursor for whatever lies under the pointer, testing the axis column first
        /// (bReturnYAxis true). Only when nothing is found is capture released.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
		    Point p = new Point(e.X, e.Y);
            
            object dragObject = GetObjectFromPoint(p, true);

            if (dragObject == null)
            {
                Cursor = Cursors.Arrow;
                this.Capture = false;
            }
            else if (dragObject is YAxisScope)
            {
                Cursor = GdiResources.cursors[(int)CursorIndex.Axis];
            }
            else if (dragObject is ChannelRef)
            {
                if (((ChannelRef)dragObject).Digital)
                    Cursor = GdiResources.cursors[(int)CursorIndex.DigitalChannel];
                else
                    Cursor = GdiResources.cursors[(int)CursorIndex.AnalogChannel];
            }
            else if (dragObject is TriggerSelector)
            {
                Cursor = GdiResources.cursors[(int)CursorIndex.TriggerPointer];
            }
		}

        /// <summary>
        /// A new TriggerSelector is built on each call, so callers must test its type, not compare
        /// references.
        /// </summary>
        protected virtual object GetObjectFromPoint(Point p, bool bReturnYAxis)
        {
            // do not call invalidate or update -> infinite loop -> unresponsive!!!
            foreach (YAxisScope axis in graph.yAxises)
            {
                // drag axis position
                if (bReturnYAxis && axis.rectLegend.Contains(p))
                {
                    return axis;
                }

                // return axis if not after last signal that has the point
                if (axis.rectLegend.Bottom >= p.Y)
                {
                    foreach (ChannelRef channel in axis.channelRefs)
                    {
                        // drag channel position
                        if (channel.rectLegend.Contains(p))
                        {
                            return channel;
                        }
                        else if (((ScopeManager)graph.manager).Trigger != null
                            && ((ScopeManager)graph.manager).Trigger.Graph == graph
                            && ((ScopeManager)graph.manager).Trigger.Channel == channel
                            && ((ScopeManager)graph.manager).Trigger.Channel.yAxis == axis)
                        {
                            // The trigger hit area runs from x 0 across the trigger row, as wide
                            // as the axis column.
                            Rectangle r = new Rectangle(0, channel.rectLegend.Top, axis.rectLegend.Width, channel.rectLegend.Height);
                            if (r.Contains(p))
                                return new TriggerSelector(axis);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Only a left press starts a drag, and only when the view is not locked; the base handler
        /// runs in every case.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (((IView)graph.manager).Locked) return; 
            if (e.Button == MouseButtons.Left)
            {
                Point p = new Point(e.X, e.Y);

                // check if a yaxis is pointed on -> prepare for drag
                object dragObject = GetObjectFromPoint(p, true);
                if (dragObject == null)
                    return;
                // The manager is captured before the drag because the drop may move the object
                // elsewhere; OnBeginDrag and OnEndDrag are both called on this same manager.
                IBaseManager manager = graph.manager;
                manager.OnBeginDrag();

                ChannelRef dragOverChannel = dragObject as ChannelRef;
                if (dragObject is TriggerSelector)
                {
                    // Dragging the trigger moves its channel. The cursor jumps horizontally to
                    // that channel's signal text, so the drop is computed from there.
                    dragOverChannel = ((ScopeManager)((TriggerSelector)dragObject).Axis.graph.manager).Trigger.Channel;
                    Point y = PointToScreen(dragOverChannel.rectLegend.Location);
                    Cursor.Position = new Point(y.X, Cursor.Position.Y);
                }

                if (dragOverChannel != null)
                {
                    // DoDragDrop blocks until the drop ends, so the thicker pen has to be painted
                    // now with Refresh and undone after the call returns.
                    dragOverChannel.PenWidth += 1;
                    ((Control)graph.content).Refresh();

                }

                // The wrapper gets null for an object that does not implement IDragDropObject.
                GraphManDragObject o = new GraphManDragObject(dragObject as IDragDropObject);

                // DragSource stays set only while DoDragDrop runs. OnGiveFeedback reads it to
                // choose the cursor.
                GraphLegend.DragSource = dragObject;

				Point hotspot;
				// CreateDragImage returns null for axes, so an axis drag takes the plain
				// DoDragDrop branch without an image.
				Bitmap dragImage = CreateDragImage(dragObject, null, p, out hotspot);

                if (dragImage != null)
                {
                    // Magenta is passed as the transparent colour to match the fill in
                    // CreateDragImage; the finally block disposes the helper even if DoDragDrop
                    // throws.
                    DragImage di = new DragImage(dragImage, Color.Magenta, hotspot);
                    try
                    {
                        this.DoDragDrop(o, DragDropEffects.Move);
                    }
                    finally
                    {
                        if (di != null)
                            di.Dispose();
                    }
                }
                else
                    this.DoDragDrop(o, DragDropEffects.Move);

                GraphLegend.DragSource = null;

                if (dragOverChannel != null)
                {
                    dragOverChannel.PenWidth -= 1;
                    if (graph.content != null)
                        ((Control)graph.content).Invalidate();
                }

                manager.OnEndDrag();
                //cannot rely in this notification in case one is move to another manager
                if (manager != o.CurrentGraphManager)
                    ((IView)manager).DoLayout();
            }
        }

		/// <summary>
		/// Returns null for anything but a channel or a trigger selector. Otherwise it returns a
		/// magenta-backed bitmap with its hotspot at the left edge, halfway down.
		/// </summary>
		protected Bitmap CreateDragImage(object srcObject, ChannelRef dragOverChannel, Point dropPoint, out Point hotSpot)
		{
			hotSpot = new Point(0, 0);
			if (!(srcObject is ChannelRef) && !(srcObject is TriggerSelector))
				return null;

			Bitmap dragImage = null;

			if (srcObject is ChannelRef)
			{
				ChannelRef channel = srcObject as ChannelRef;
				//calculate size
				
				int height = Math.Max(channel.rectLegend.Height, 17);
				// The image is a 20-pixel icon area followed by the name, at least 17 pixels high
				// and at most 255 in each dimension. For example, rectLegend 80x22 gives a 99x22
				// image with hotspot (0,11).
				Rectangle imageRect = new Rectangle(0, 0, 20, height);
				// The text area starts right after the 20-pixel icon area, so the bitmap's width
				// is 20 plus the signal cell's width minus one, capped at 255.
				Rectangle textRect = new Rectangle(imageRect.Right, 0, channel.rectLegend.Width - 1, height);
				

				// The screen's Graphics is used so the bitmap matches the display format.
				Graphics g = Graphics.FromHwnd(IntPtr.Zero);
				dragImage = new Bitmap(Math.Min(255, textRect.Right), Math.Min(255, height), g);
				g.Dispose();

				g = Graphics.FromImage(dragImage);
				// Single-bit text avoids anti-aliased pixels mixed with magenta, which would not
				// match the transparent key colour.
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
				// Magenta is the transparent key passed to DragImage.
				g.FillRectangle(Brushes.Magenta, 0, 0, dragImage.Width, dragImage.Height);

				// The channel's icon comes from the host's shared channel image list, indexed by
				// the channel's ImageIndex.
				ImageList il = GraphManViewPlugin.Host.GetChannelImageList();
				int index = channel.ImageIndex;
				// The icon is skipped when the channel's index lies beyond the image list.
				if (index < il.Images.Count)
					il.Draw(g, imageRect.Location, index);
                g.DrawString(channel.Name, graph.gdi.fontLegend, Brushes.Black, textRect.X, textRect.Y);
				g.Dispose();
			}
			else
			{
                //trigger selector
                int height = Math.Max(dataGridView1.RowTemplate.Height, 17);
                Rectangle cursorRect = new Rectangle(0, 0, 20, height);

                Graphics g = Graphics.FromHwnd(IntPtr.Zero);
                dragImage = new Bitmap(Math.Min(255, cursorRect.Width), Math.Min(255, height), g);
                g.Dispose();

                g = Graphics.FromImage(dragImage);
                g.FillRectangle(Brushes.Magenta, 0, 0, dragImage.Width, dragImage.Height);

                GdiResources.cursors[5].DrawStretched(g, cursorRect);
                g.Dispose();
			}

			//point to left, middle
			hotSpot.Y = dragImage.Height / 2;
			hotSpot.X = 0;

			return dragImage;
		}

		/// <summary>
		/// Drop data that cannot be extracted as a GraphManDragObject skips everything except
		/// clearing the arrow.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
            base.OnDragDrop(drgevent);
            GraphManDragObject o = GraphManDragObject.ExtractDragObjectFromClipboard(drgevent.Data, false);
            if (o != null)
            {
                // Only scope axes, and channels whose axis is a scope axis, may be dropped here;
                // anything else is ignored.
                if ((o.DragObject is YAxis && !(o.DragObject is YAxisScope))
                || (o.DragObject is ChannelRef && !(((ChannelRef)o.DragObject).yAxis is YAxisScope)))
                    return;

                // The event gives screen coordinates. They are converted to client coordinates for
                // hit testing, while OnDrop receives the original screen point.
                Point mouse = PointToClient(new Point(drgevent.X, drgevent.Y));
                // Unlike OnDragOver, the axis column counts here, so a drop over it targets the
                // axis itself.
                object dropObject = GetObjectFromPoint(mouse, true);
                if (dropObject == null)
                {
                    // A drop on empty space targets the graph itself.
                    dropObject = graph;
                }

                IBaseManager manager = graph.manager;
                ((Control)manager).SuspendLayout();
                // arrowIndex tells the dropped object whether to go above or below the target row.
                o.DragObject.OnDrop(dropObject, arrowIndex, new Point(drgevent.X, drgevent.Y));
                // Layout is held while the drop and the legend refresh run, then the whole view is
                // laid out once.
                UpdateLegend(currentX, false);
                ((Control)manager).ResumeLayout(false);
                ((IView)manager).DoLayout();
            }
            // The arrow is cleared even when the data was not a usable drag object.
            arrowIndex = -1;
		}

        /// <summary>
        /// The drop arrow is cleared when the drag leaves, so no stale arrow stays behind.
        /// </summary>
        protected override void OnDragLeave(EventArgs e)
        {
            Point currentPosition = PointToClient(Cursor.Position);
            // Passing null clears the drop arrow when the drag leaves.
            UpdateArrowPosition(null, currentPosition);
            base.OnDragLeave(e);
        }

        /// <summary>
        /// DragSource is set only by a drag started from a legend; an axis drag shows the axis
        /// cursor and everything else the normal arrow.
        /// </summary>
        protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
        {
            // Default cursors are turned off so the Cursor set here shows during the drag.
            gfbevent.UseDefaultCursors = false;
            if (GraphLegend.DragSource is YAxis)
            {
                Cursor = GdiResources.cursors[(int)CursorIndex.Axis];
            }
            else
            {
                Cursor = Cursors.Arrow;
            }

            base.OnGiveFeedback(gfbevent);
        }

        /// <summary>
        /// Whole-graph drags go to the manager. Any other supported drag gets the source's allowed
        /// effect and an arrow beside the channel row under the cursor.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            Point currentDropPoint = PointToClient(new Point(drgevent.X, drgevent.Y));
            // DragOver keeps firing while the mouse is still. Repeated points and points outside
            // the grid are skipped, which also avoids needless repaints.
            if (prevDropPoint == currentDropPoint || !dataGridView1.ClientRectangle.Contains(currentDropPoint))
                return;
            prevDropPoint = currentDropPoint;

            if (GraphManDragObject.IsDragObjectSupported(drgevent.Data))
            {
                // The effect is whatever the source allows, which is Move for drags started in
                // OnMouseDown.
                drgevent.Effect = drgevent.AllowedEffect;

                // The data format is looked up by the drag object's full type name, the same name
                // DoDragDrop stores.
                if (drgevent.Data.GetDataPresent("qualelia.Client.GraphMan.GraphManDragObject"))
                {
                    GraphManDragObject o = (GraphManDragObject)drgevent.Data.GetData("qualelia.Client.GraphMan.GraphManDragObject");
                    if (o.DragObject is Graph)
                    {
                        // Whole-graph drags are handled by the manager, and no arrow is drawn.
                        graph.manager.OnGraphDragOver(drgevent);
                        return;
			        }
                }
                
                // bReturnYAxis is false so that a point over the axis column resolves to a
                // channel, giving a row to drop beside.
                object dragOver = GetObjectFromPoint(currentDropPoint, false);
                UpdateArrowPosition(dragOver, currentDropPoint);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Only a channel gets an arrow. An axis, a trigger selector or null clears it to -1.
        /// </summary>
        protected void UpdateArrowPosition(object dragOver, Point dropPoint)
        {
            int prevIndex = arrowIndex;
            Point prevLocation = arrowLocation;

            ChannelRef channelToDropOn = dragOver as ChannelRef;
            if (channelToDropOn != null)
            {
                // The arrow is centred over the left three quarters of the axis column. For
                // example, left 19 and width 16 give right 31 and middle 25.
                int left = channelToDropOn.yAxis.rectLegend.Left;
                int right = left + dataGridView1.Columns["imgAxisDataGrid"].Width * 3 / 4;
                int middle = (left + right) / 2;

                // For example, a row at Top 45 and 22 high gives midy 56. A point at y 60 draws a
                // down arrow at y 57, while y 50 draws an up arrow ending just above 56.
                int midy = channelToDropOn.rectLegend.Top + channelToDropOn.rectLegend.Height / 2;

                // The lower half of a row means "insert below": the arrow is drawn just under the
                // row's centre line, otherwise just above it.
                if (dropPoint.Y > midy)
                {
                    arrowIndex = (int)ArrowIndex.ArrowDown;
                    arrowLocation = new Point(middle, midy + 1);
                }
                else
                {
                    arrowIndex = (int)ArrowIndex.ArrowUp;
                    arrowLocation = new Point(middle, midy - GdiResources.arrows.ImageSize.Height);
                }
            }
            else
            {
                arrowIndex = -1;
            }

            // The repaint happens only when the arrow changed, and Update paints at once so the
            // arrow tracks the cursor during the drag loop.
            if (prevIndex != arrowIndex || prevLocation != arrowLocation)
            {
                Invalidate();
                Update();
            }
        }

        /// <summary>
        /// On a right click over an item, a menu is built fresh for that item and shown at the
        /// click point; the base handler always runs last.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Right-click menus are offered only when the view is not locked.
            if (e.Button == MouseButtons.Right && !((IView)graph.manager).Locked)
            {
                Point p = new Point(e.X, e.Y);

				object test = GetObjectFromPoint(p, true);
				if (test != null)
				{
					// A new menu is created on every right click, and its items carry their target
					// or setting in Tag for the shared handlers.
					System.Windows.Forms.ContextMenuStrip cms = new System.Windows.Forms.ContextMenuStrip();
					if (test is ChannelRef)
					{
                       System.Windows.Forms.ToolStripMenuItem tempItem = new System.Windows.Forms.ToolStripMenuItem(Properties.Resources.RemoveSignal, null, new EventHandler(OnRemoveAxisOrSignal));
						tempItem.Tag = test;
						cms.Items.Add(tempItem);
					}
					else if (test is YAxisScope)
					{
                        System.Windows.Forms.ToolStripMenuItem tempItem = new System.Windows.Forms.ToolStripMenuItem(Properties.Resources.Recorder_RemoveYAxis, null, new EventHandler(OnRemoveAxisOrSignal));
						tempItem.Tag = test;
						cms.Items.Add(tempItem);
					}
					else if (test is TriggerSelector && ((ScopeManager) graph.manager).Trigger is TriggerFixed)
					{
						System.Windows.Forms.ToolStripMenuItem tempItem;

                        tempItem = new System.Windows.Forms.ToolStripMenuItem(Properties.Resources.Recorder_SlopeModeEither, null, new EventHandler(OnSlopeModeChanged));
						tempItem.Tag = TriggerSlopeTypes.Either;
						tempItem.Checked = ((TriggerFixed) ((ScopeManager) graph.manager).Trigger).Slope == TriggerSlopeTypes.Either;
						cms.Items.Add(tempItem);
                        tempItem = new System.Windows.Forms.ToolStripMenuItem(Properties.Resources.Recorder_SlopeModeRising, null, new EventHandler(OnSlopeModeChanged));
						tempItem.Tag = TriggerSlopeTypes.Rising;
						tempItem.Checked = ((TriggerFixed) ((ScopeManager) graph.manager).Trigger).Slope == TriggerSlopeTypes.Rising;
						cms.Items.Add(tempItem);
                        tempItem = new System.Windows.Forms.ToolStripMenuItem(Properties.Resources.Recorder_SlopeModeFalling, null, new EventHandler(OnSlopeModeChanged));
						tempItem.Tag = TriggerSlopeTypes.Falling;
						tempItem.Checked = ((TriggerFixed) ((ScopeManager) graph.manager).Trigger).Slope == TriggerSlopeTypes.Falling;
						cms.Items.Add(tempItem);
                        tempItem = new System.Windows.Forms.ToolStripMenuItem(Properties.Resources.Recorder_SlopeModeAlternating, null, new EventHandler(OnSlopeModeChanged));
						tempItem.Tag = TriggerSlopeTypes.Alternating;
						tempItem.Checked = ((TriggerFixed) ((ScopeManager) graph.manager).Trigger).Slope == TriggerSlopeTypes.Alternating;
						cms.Items.Add(tempItem);

						cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());

                        tempItem = new System.Windows.Forms.ToolStripMenuItem(Properties.Resources.Recorder_TriggerNormal, null, new EventHandler(OnTriggerModeChanged));
						tempItem.Tag = TriggerModes.Normal;
						tempItem.Checked = ((TriggerFixed) ((ScopeManager) graph.manager).Trigger).Mode == TriggerModes.Normal;
						cms.Items.Add(tempItem);
                        tempItem = new System.Windows.Forms.ToolStripMenuItem(Properties.Resources.Recorder_TriggerAuto, null, new EventHandler(OnTriggerModeChanged));
						tempItem.Tag = TriggerModes.Auto;
						tempItem.Checked = ((TriggerFixed) ((ScopeManager) graph.manager).Trigger).Mode == TriggerModes.Auto;
						cms.Items.Add(tempItem);
                        tempItem = new System.Windows.Forms.ToolStripMenuItem(Properties.Resources.Recorder_TriggerAutoLevel, null, new EventHandler(OnTriggerModeChanged));
						tempItem.Tag = TriggerModes.AutoLevel;
						tempItem.Checked = ((TriggerFixed) ((ScopeManager) graph.manager).Trigger).Mode == TriggerModes.AutoLevel;
						cms.Items.Add(tempItem);
					}
                    // Objects that produce no menu items, such as a trigger that is not fixed,
                    // show no menu.
                    if (cms.Items.Count > 0) 
                        cms.Show(PointToScreen(new Point(e.X, e.Y)));
				}
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// The Tag chooses the branch: a ChannelRef is removed from its axis and disposed, while a
        /// YAxis is removed through its own graph.
        /// </summary>
        protected void OnRemoveAxisOrSignal(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem == null) return;
            if (menuItem.Tag is ChannelRef)
            {
                IBaseManager manager = graph.manager;
                // Real-time updates are paused while the item is removed and the layout is redone.
                // The channel is detached from its axis before it is disposed.
                manager.SuspendRealTime();
                ChannelRef channel = (ChannelRef) menuItem.Tag;
                channel.yAxis.RemoveChannel(channel);
                channel.Dispose();
                ((IView)manager).DoLayout();
                this.Invalidate();
                manager.ResumeRealTime();
            }
            else if (menuItem.Tag is YAxis)
            {
                IBaseManager manager = graph.manager;
                manager.SuspendRealTime();
                YAxis axis = (YAxis) menuItem.Tag;
                // The axis is removed through the graph it belongs to, which may differ from this
                // legend's graph.
                axis.graph.RemoveYAxis(axis, true);
                ((IView)manager).DoLayout();
                this.Invalidate();
                manager.ResumeRealTime();
            }
        }

        protected void OnSlopeModeChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem == null) return;
            // The trigger type is checked again because the trigger may have changed between
            // opening the menu and clicking.
            if (((ScopeManager) graph.manager).Trigger is TriggerFixed)
            {
                ((ScopeManager) graph.manager).TriggerSlope = (TriggerSlopeTypes) menuItem.Tag;
            }
        }

        /// <summary>
        /// Like OnSlopeModeChanged, it applies the mode only while the trigger is still a fixed
        /// trigger.
        /// </summary>
        protected void OnTriggerModeChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem == null) return;
            if (((ScopeManager) graph.manager).Trigger is TriggerFixed)
            {
                ((ScopeManager) graph.manager).TriggerMode = (TriggerModes) menuItem.Tag;
            }
        }

        /// <summary>
        /// Binds the nine grid columns by DataPropertyName to the nine table columns;
        /// AutoGenerateColumns is off, so only these columns show. UpdateLegend's cell indexes 2 to
        /// 8 and CellPainting's column 2 depend on this order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.imgTriggerDataGrid = new DataGridViewImageColumn();
            this.imgAxisDataGrid = new DataGridViewImageColumn();
            this.txtSignalDataGrid = new DataGridViewTextBoxColumn();
            this.TxtYX1 = new DataGridViewTextBoxColumn();
            this.TxtYX2 = new DataGridViewTextBoxColumn();
            this.TxtYX2X1 = new DataGridViewTextBoxColumn();
            this.TxtY1 = new DataGridViewTextBoxColumn();
            this.TxtY2 = new DataGridViewTextBoxColumn();
            this.TxtY2Y1 = new DataGridViewTextBoxColumn();
            this.bindingSource1 = new BindingSource(this.components);
            this.dataSet = new DataSet();
            this.dataTable1 = new DataTable();
            this.dcImgTrigger = new DataColumn();
            this.dcImgAxis = new DataColumn();
            this.dcTxtSignal = new DataColumn();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.dataColumn5 = new DataColumn();
            this.dataColumn6 = new DataColumn();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn5 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn6 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn7 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn8 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn9 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn10 = new DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn11 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn12 = new DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.ImgTrigger = new DataColumn();
            this.ImgAxis = new DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowDrop = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.imgTriggerDataGrid,
            this.imgAxisDataGrid,
            this.txtSignalDataGrid,
            this.TxtYX1,
            this.TxtYX2,
            this.TxtYX2X1,
            this.TxtY1,
            this.TxtY2,
            this.TxtY2Y1});
            this.dataGridView1.DataSource = this.bindingSource1;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.DefaultCellStyle.BackColor = Color.White;
            this.dataGridView1.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.White;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridView1.ScrollBars = ScrollBars.Horizontal;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new Size(287, 153);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.MouseDown += new MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.DragOver += new DragEventHandler(this.dataGridView1_DragOver);
            this.dataGridView1.MouseMove += new MouseEventHandler(this.dataGridView1_MouseMove);
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.DragEnter += new DragEventHandler(this.dataGridView1_DragEnter);
            this.dataGridView1.DragDrop += new DragEventHandler(this.dataGridView1_DragDrop);
            this.dataGridView1.MouseUp += new MouseEventHandler(this.dataGridView1_MouseUp);
            this.dataGridView1.DragLeave += new EventHandler(this.dataGridView1_DragLeave);
            this.dataGridView1.GiveFeedback += new GiveFeedbackEventHandler(this.dataGridView1_GiveFeedback);
            // 
            // imgTriggerDataGrid
            // 
            this.imgTriggerDataGrid.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.imgTriggerDataGrid.DataPropertyName = "ImgTrigger";
            this.imgTriggerDataGrid.HeaderText = "";
            this.imgTriggerDataGrid.Name = "imgTriggerDataGrid";
            this.imgTriggerDataGrid.ReadOnly = true;
            this.imgTriggerDataGrid.Resizable = DataGridViewTriState.False;
            this.imgTriggerDataGrid.SortMode = DataGridViewColumnSortMode.Automatic;
            this.imgTriggerDataGrid.Width = 19;
            // 
            // imgAxisDataGrid
            // 
            this.imgAxisDataGrid.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.imgAxisDataGrid.DataPropertyName = "ImgAxis";
            this.imgAxisDataGrid.HeaderText = "";
            this.imgAxisDataGrid.Name = "imgAxisDataGrid";
            this.imgAxisDataGrid.ReadOnly = true;
            this.imgAxisDataGrid.Resizable = DataGridViewTriState.False;
            this.imgAxisDataGrid.SortMode = DataGridViewColumnSortMode.Automatic;
            this.imgAxisDataGrid.Width = 16;
            // 
            // txtSignalDataGrid
            // 
            this.txtSignalDataGrid.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.txtSignalDataGrid.DataPropertyName = "TxtSignal";
            this.txtSignalDataGrid.HeaderText = "Signal";
            this.txtSignalDataGrid.MinimumWidth = 50;
            this.txtSignalDataGrid.Name = "txtSignalDataGrid";
            this.txtSignalDataGrid.ReadOnly = true;
            this.txtSignalDataGrid.Resizable = DataGridViewTriState.False;
            this.txtSignalDataGrid.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TxtYX1
            // 
            this.TxtYX1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.TxtYX1.DataPropertyName = "TxtYX1";
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.TxtYX1.DefaultCellStyle = dataGridViewCellStyle1;
            this.TxtYX1.HeaderText = "Y(X1)";
            this.TxtYX1.Name = "TxtYX1";
            this.TxtYX1.ReadOnly = true;
            this.TxtYX1.Resizable = DataGridViewTriState.False;
            this.TxtYX1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.TxtYX1.Width = 39;
            // 
            // TxtYX2
            // 
            this.TxtYX2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.TxtYX2.DataPropertyName = "TxtYX2";
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.TxtYX2.DefaultCellStyle = dataGridViewCellStyle2;
            this.TxtYX2.HeaderText = "Y(X2)";
            this.TxtYX2.Name = "TxtYX2";
            this.TxtYX2.ReadOnly = true;
            this.TxtYX2.Resizable = DataGridViewTriState.False;
            this.TxtYX2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.TxtYX2.Width = 39;
            // 
            // TxtYX2X1
            // 
            this.TxtYX2X1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.TxtYX2X1.DataPropertyName = "TxtYX2X1";
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.TxtYX2X1.DefaultCellStyle = dataGridViewCellStyle3;
            this.TxtYX2X1.HeaderText = "Y(X2) - Y(X1)";
            this.TxtYX2X1.Name = "TxtYX2X1";
            this.TxtYX2X1.ReadOnly = true;
            this.TxtYX2X1.Resizable = DataGridViewTriState.False;
            this.TxtYX2X1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.TxtYX2X1.Width = 74;
            // 
            // TxtY1
            // 
            this.TxtY1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.TxtY1.DataPropertyName = "TxtY1";
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.TxtY1.DefaultCellStyle = dataGridViewCellStyle4;
            this.TxtY1.HeaderText = "Y1";
            this.TxtY1.Name = "TxtY1";
            this.TxtY1.ReadOnly = true;
            this.TxtY1.Resizable = DataGridViewTriState.False;
            this.TxtY1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.TxtY1.Width = 26;
            // 
            // TxtY2
            // 
            this.TxtY2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.TxtY2.DataPropertyName = "TxtY2";
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.TxtY2.DefaultCellStyle = dataGridViewCellStyle5;
            this.TxtY2.HeaderText = "Y2";
            this.TxtY2.Name = "TxtY2";
            this.TxtY2.ReadOnly = true;
            this.TxtY2.Resizable = DataGridViewTriState.False;
            this.TxtY2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.TxtY2.Width = 26;
            // 
            // TxtY2Y1
            // 
            this.TxtY2Y1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.TxtY2Y1.DataPropertyName = "TxtY2Y1";
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.TxtY2Y1.DefaultCellStyle = dataGridViewCellStyle6;
            this.TxtY2Y1.HeaderText = "Y2 - Y1";
            this.TxtY2Y1.Name = "TxtY2Y1";
            this.TxtY2Y1.ReadOnly = true;
            this.TxtY2Y1.Resizable = DataGridViewTriState.False;
            this.TxtY2Y1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.TxtY2Y1.Width = 48;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "Table1";
            this.bindingSource1.DataSource = this.dataSet;
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "dataSet";
            this.dataSet.RemotingFormat = SerializationFormat.Binary;
            this.dataSet.Tables.AddRange(new DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new DataColumn[] {
            this.dcImgTrigger,
            this.dcImgAxis,
            this.dcTxtSignal,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6});
            this.dataTable1.RemotingFormat = SerializationFormat.Binary;
            this.dataTable1.TableName = "Table1";
            // 
            // dcImgTrigger
            // 
            this.dcImgTrigger.Caption = "";
            this.dcImgTrigger.ColumnName = "ImgTrigger";
            this.dcImgTrigger.DataType = typeof(object);
            // 
            // dcImgAxis
            // 
            this.dcImgAxis.Caption = "";
            this.dcImgAxis.ColumnName = "ImgAxis";
            this.dcImgAxis.DataType = typeof(object);
            // 
            // dcTxtSignal
            // 
            this.dcTxtSignal.Caption = "Signal";
            this.dcTxtSignal.ColumnName = "TxtSignal";
            this.dcTxtSignal.DataType = typeof(object);
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Y(X1)";
            this.dataColumn1.ColumnName = "TxtYX1";
            this.dataColumn1.DataType = typeof(double);
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Y(X2)";
            this.dataColumn2.ColumnName = "TxtYX2";
            this.dataColumn2.DataType = typeof(double);
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Y(X2)-Y(X1)";
            this.dataColumn3.ColumnName = "TxtYX2X1";
            this.dataColumn3.DataType = typeof(double);
            this.dataColumn3.Expression = "TxtYX2-TxtYX1";
            this.dataColumn3.ReadOnly = true;
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "Y1";
            this.dataColumn4.ColumnName = "TxtY1";
            this.dataColumn4.DataType = typeof(double);
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "Y2";
            this.dataColumn5.ColumnName = "TxtY2";
            this.dataColumn5.DataType = typeof(double);
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "Y2-Y1";
            this.dataColumn6.ColumnName = "TxtY2Y1";
            this.dataColumn6.DataType = typeof(double);
            this.dataColumn6.Expression = "TxtY2-TxtY1";
            this.dataColumn6.ReadOnly = true;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn1.DataPropertyName = "ImgTrigger";
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.MinimumWidth = 8;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 16;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn2.DataPropertyName = "ImgAxis";
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn2.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.Width = 16;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewImageColumn3.DataPropertyName = "ImgTrigger";
            this.dataGridViewImageColumn3.HeaderText = "";
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            this.dataGridViewImageColumn3.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn3.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn4.DataPropertyName = "ImgAxis";
            this.dataGridViewImageColumn4.HeaderText = "";
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.ReadOnly = true;
            this.dataGridViewImageColumn4.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn4.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn4.Width = 16;
            // 
            // dataGridViewImageColumn5
            // 
            this.dataGridViewImageColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewImageColumn5.DataPropertyName = "ImgTrigger";
            this.dataGridViewImageColumn5.HeaderText = "";
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            this.dataGridViewImageColumn5.ReadOnly = true;
            this.dataGridViewImageColumn5.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn5.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewImageColumn6
            // 
            this.dataGridViewImageColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn6.DataPropertyName = "ImgAxis";
            this.dataGridViewImageColumn6.HeaderText = "";
            this.dataGridViewImageColumn6.Name = "dataGridViewImageColumn6";
            this.dataGridViewImageColumn6.ReadOnly = true;
            this.dataGridViewImageColumn6.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn6.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn6.Width = 16;
            // 
            // dataGridViewImageColumn7
            // 
            this.dataGridViewImageColumn7.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewImageColumn7.DataPropertyName = "ImgTrigger";
            this.dataGridViewImageColumn7.HeaderText = "";
            this.dataGridViewImageColumn7.Name = "dataGridViewImageColumn7";
            this.dataGridViewImageColumn7.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn7.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewImageColumn8
            // 
            this.dataGridViewImageColumn8.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn8.DataPropertyName = "ImgAxis";
            this.dataGridViewImageColumn8.HeaderText = "";
            this.dataGridViewImageColumn8.Name = "dataGridViewImageColumn8";
            this.dataGridViewImageColumn8.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn8.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn8.Width = 16;
            // 
            // dataGridViewImageColumn9
            // 
            this.dataGridViewImageColumn9.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewImageColumn9.DataPropertyName = "ImgTrigger";
            this.dataGridViewImageColumn9.HeaderText = "";
            this.dataGridViewImageColumn9.Name = "dataGridViewImageColumn9";
            this.dataGridViewImageColumn9.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn9.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewImageColumn10
            // 
            this.dataGridViewImageColumn10.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn10.DataPropertyName = "ImgAxis";
            this.dataGridViewImageColumn10.HeaderText = "";
            this.dataGridViewImageColumn10.Name = "dataGridViewImageColumn10";
            this.dataGridViewImageColumn10.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn10.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn10.Width = 16;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "TxtSignal";
            this.dataGridViewTextBoxColumn1.HeaderText = "Signal";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewImageColumn11
            // 
            this.dataGridViewImageColumn11.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewImageColumn11.DataPropertyName = "ImgTrigger";
            this.dataGridViewImageColumn11.HeaderText = "";
            this.dataGridViewImageColumn11.Name = "dataGridViewImageColumn11";
            this.dataGridViewImageColumn11.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn11.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewImageColumn12
            // 
            this.dataGridViewImageColumn12.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn12.DataPropertyName = "ImgAxis";
            this.dataGridViewImageColumn12.HeaderText = "";
            this.dataGridViewImageColumn12.Name = "dataGridViewImageColumn12";
            this.dataGridViewImageColumn12.Resizable = DataGridViewTriState.False;
            this.dataGridViewImageColumn12.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn12.Width = 16;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "TxtSignal";
            this.dataGridViewTextBoxColumn2.HeaderText = "Signal";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ImgTrigger
            // 
            this.ImgTrigger.Caption = "";
            this.ImgTrigger.ColumnName = "ImgTrigger";
            this.ImgTrigger.DataType = typeof(object);
            // 
            // ImgAxis
            // 
            this.ImgAxis.Caption = "";
            this.ImgAxis.ColumnName = "ImgAxis";
            this.ImgAxis.DataType = typeof(object);
            // 
            // LegendScope
            // 
            this.AutoScrollMargin = new Size(0, 3);
            this.AutoSize = true;
            this.Controls.Add(this.dataGridView1);
            this.Name = "LegendScope";
            this.Size = new Size(287, 153);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ResumeLayout(false);

        }

        #region Datagridview Dragdrop Events
        /// <summary>
        /// The grid fills the control from (0,0), so its mouse and drag events are routed to this
        /// control's overrides with matching coordinates.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        private void dataGridView1_DragDrop(object sender, DragEventArgs e)
        {
            OnDragDrop(e);
        }

        private void dataGridView1_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            OnGiveFeedback(e);
        }

        private void dataGridView1_DragLeave(object sender, EventArgs e)
        {
            OnDragLeave(e);
        }

        private void dataGridView1_DragOver(object sender, DragEventArgs e)
        {
            OnDragOver(e);
        }

        private void dataGridView1_DragEnter(object sender, DragEventArgs e)
        {
            // This control does not override OnDragEnter, so the base raises the control's own
            // DragEnter event.
            OnDragEnter(e);
        }
        #endregion

        /// <summary>
        /// Only invalid channels get custom painting; all other cells keep the grid's default
        /// painting because Handled stays false.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Column 2 holds the ChannelRef. For an invalid channel, the text is painted normally
            // and an error icon is placed 3 pixels after it, centred vertically. RowIndex >= 0
            // skips the header.
            if (e.ColumnIndex == 2 && e.RowIndex >= 0 && e.Value is ChannelRef && !((ChannelRef) e.Value).Valid)
            {
                e.Handled = true;
                e.PaintBackground(e.CellBounds, false);
                e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
                // For example, 60-pixel-wide text in a cell whose left edge is 35 puts the icon at
                // x 98.
                SizeF size = e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font);
                int left = e.CellBounds.Left + (int) size.Width + 3;
                int top = e.CellBounds.Top + (e.CellBounds.Height - GdiResources.error.ImageSize.Height)/2;
                GdiResources.error.Draw(e.Graphics, left, top, 0);
            }
        }
    }
}
