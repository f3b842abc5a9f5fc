/*
 * Shows a graph's legend as a borderless owned tool window that floats over the graph content and
 * paints, for each y axis, a bracket of colored lines with one text row per visible channel,
 * optionally with values at the current timestamp. PositionLegend anchors the window to a corner
 * of the content chosen by the manager's layout type, crops it to the manager's client area,
 * converts to screen coordinates and moves it; it runs on owner moves, on Shown changes and when
 * UpdateLegend switches between having and not having a timestamp. xOffset and yOffset, set there,
 * shift both painting and hit-testing, so the crop stays consistent. Mouse handlers drag axes or
 * channels out of the legend, show an insertion arrow while dragging over it, and hand drops to
 * the dragged object's OnDrop; a right-click menu removes a channel or an axis.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using qualelia.Client.Win32;
using qualelia.Client.GraphMan.Interfaces;
using qualelia.Client.GraphMan.Properties;
using qualelia.Client.View;
using qualelia.Utility;

namespace qualelia.Client.GraphMan
{
    class GraphLegend : Form, IBaseLegend
    {
        /// <summary>
        /// Gap subtracted from graph.rectInner.Width to cap the legend width when a values column
        /// is reserved.
        /// </summary>
        public static readonly int OuterOffset = 5;
        /// <summary>
        /// Gap between the content control's edge and the legend corner.
        /// </summary>
        public static readonly int InnerOffset = 5;

        /// <summary>
        /// Used both as BackColor and TransparencyKey, so the cleared background becomes
        /// see-through while the window is transparent.
        /// </summary>
        public static readonly Color TransparentColor = Color.Lavender;

        /// <summary>
        /// Object being dragged from any legend, shared by all instances; set only for the duration
        /// of DoDragDrop in OnMouseDown and read by OnGiveFeedback, null otherwise.
        /// </summary>
        public static object DragSource = null;

        /// <summary>
        /// Extended window style bit added or removed by the Transparent setter.
        /// </summary>
        private const int WS_EX_LAYERED = 0x80000;

        private bool bTransparent = true;

        private Graph graph;

        private int widthYAxis;
        /// <summary>
        /// Requested visibility; PositionLegend applies it only after the legend is found to
        /// overlap the manager's client area.
        /// </summary>
        private bool bShown = false;
        private int nr;

        protected int yOffset, xOffset;

        /// <summary>
        /// Once set by Dispose, Shown, PositionLegend and Transparent return without doing
        /// anything.
        /// </summary>
        internal bool bDisposed = false;

        public GraphLegend(Graph graph)
        {
            this.nr = graph.Nr;
            this.graph = graph;

            // Field initializers run before this body, so currentX changes from -1 to 0 here and
            // PositionLegend reserves the values column from the start.
            if (graph.manager.ShowValuesInLegend)
                currentX = 0;

            this.TransparencyKey = TransparentColor;
            this.BackColor = TransparentColor;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.Size = new Size(50, 50);

            this.AllowDrop = true;
            this.Visible = false;
            this.ControlBox = false;

            // The legend is a separate window placed in screen coordinates, so it only follows the
            // form when that form is top-level and its Move event repositions it; a non-top-level
            // form becomes owner without that subscription.
            Form owner = ((Control)graph.manager).FindForm();
            if (owner != null && owner.TopLevel)
            {
                owner.AddOwnedForm(this);
                owner.Move += new EventHandler(topForm_Move);
            }
            else if (owner != null)
            {
                owner.AddOwnedForm(this);
            }

            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // Starts opaque, framed and double-buffered; the Shown setter later requests
            // transparency whenever the legend is shown.
            this.Transparent = false;
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // A tool window stays out of the taskbar and Alt+Tab list.
                cp.ExStyle = cp.ExStyle | User32.WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        void topForm_Move(object sender, EventArgs e)
        {
            PositionLegend();
        }

        public bool Shown
        {
            get
            {
                return bShown;
            }
            set
            {
                // Positions first so visibility is decided with current bounds, then requests
                // transparency for a shown legend and opacity for a hidden one.
                if (bDisposed) return;
                bShown = value;
                PositionLegend();
                Transparent = bShown;
            }
        }

        public void PositionLegend()
        {
            if (bDisposed || ((Control)graph.manager).FindForm() == null) return;

            // A hidden view hides its legend and skips all placement work.
            if (((qualelia.Client.View.IView)graph.manager).Hidden)
            {
                this.Visible = false;
                return;
            }

            Point legendLocation = new Point();
            // Picks the anchor corner inside the content control: top-left for RightToLeft and
            // BottomToTop, top-right for LeftToRight, bottom-left for TopToBottom; the last two
            // use the legend's current size, and any other layout value leaves (0, 0).
            switch (graph.manager.layoutType)
            {
                case LayoutType.RightToLeft:
                case LayoutType.BottomToTop:
                    legendLocation = new Point(((Control)graph.content).Left + InnerOffset, ((Control)graph.content).Top + InnerOffset);
                    break;
                case LayoutType.LeftToRight:
                    legendLocation = new Point(((Control)graph.content).Right - InnerOffset - this.Width, ((Control)graph.content).Top + InnerOffset);
                    break;
                case LayoutType.TopToBottom:
                    legendLocation = new Point(((Control)graph.content).Left + InnerOffset, ((Control)graph.content).Bottom - InnerOffset - this.Height);
                    break; 
            }
            Rectangle barsRectangle = graph.rectBars;
            // When bars exist, the legend is pushed past them: right by their width for
            // RightToLeft, down by their height for TopToBottom.
            if (barsRectangle.Width > 0)
            {
                if (graph.manager.layoutType == LayoutType.RightToLeft)
                    legendLocation.X = legendLocation.X + graph.rectBars.Width;
                else if (graph.manager.layoutType == LayoutType.TopToBottom)
                    legendLocation.Y = legendLocation.Y + graph.rectBars.Height;
            }

            Rectangle rectLegendScreen = new Rectangle(legendLocation, graph.rectLegend.Size);
            // currentX >= 0 means values are shown; the width grows by one formatted sample number
            // plus one pixel, then is capped. Example: legend 120 wide, text 60.4 gives 181; with
            // rectInner 150 wide the cap 145 applies.
            if (currentX >= 0)
            {
                Graphics g = this.CreateGraphics();
                try
                {
                    SizeF textSize = g.MeasureString(TextFormatter.AutoFormat(3.5355533E+10f), 
                        graph.gdi.fontLegend);
                    rectLegendScreen.Width += (int)(textSize.Width + 1);
                    int maxWidth = graph.rectInner.Width - OuterOffset;
                    rectLegendScreen.Width = Math.Min(maxWidth, rectLegendScreen.Width);
                }
                finally
                {
                    if (g != null)
                        g.Dispose();
                }

            }

            Rectangle screenRect = ((Control)graph.manager).ClientRectangle;
            // A legend entirely outside the manager's client area is hidden and not moved.
            if (!rectLegendScreen.IntersectsWith(screenRect))
            {
                this.Visible = false;
                return;
            }

            // Crop offsets are reset on every placement so an old crop never lingers.
            xOffset = 0;
            yOffset = 0;
            // Example: legend top -20 with client top 0 gives yOffset -20, the window moves to 0
            // and loses 20 pixels of height; OnPaint translates by -20 so the top rows are cut off
            // instead of squeezed.
            if (rectLegendScreen.Y < screenRect.Y)
            {
                //Crop vertically
                yOffset = rectLegendScreen.Y - screenRect.Y;
                legendLocation.Y = screenRect.Y;
                rectLegendScreen.Height += yOffset;
            }
            else if (rectLegendScreen.Bottom > screenRect.Bottom)
            {
                //Crop vertically
                rectLegendScreen.Height -= (rectLegendScreen.Bottom - screenRect.Bottom);
            }

            //Translate client coordinates to screen coordinates
            Point SetLegendLocation = ((Control)graph.manager).PointToScreen(legendLocation);

            //Move and resize legend on screen
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                this.Bounds = new Rectangle(SetLegendLocation, rectLegendScreen.Size);
            else
            User32.SetWindowPos(this.Handle, IntPtr.Zero,
                SetLegendLocation.X, SetLegendLocation.Y,
                rectLegendScreen.Width, rectLegendScreen.Height, 
                SetWindowPosFlags.SWP_NOZORDER | SetWindowPosFlags.SWP_NOACTIVATE | SetWindowPosFlags.SWP_NOOWNERZORDER);

            // Focus returns to the manager control whenever the legend's visibility actually
            // changes.
            bool wasVisible = this.Visible;
            this.Visible = Shown;
            if(wasVisible != this.Visible) ((Control)graph.manager).Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // Hides only on the first call, before the flag is set; owner detachment runs only
            // when disposing, and the removed handler matches the added one by target and method.
            if (!bDisposed) Hide();
            bDisposed = true;
            if (disposing && Owner != null)
            {
                Owner.Move -= new EventHandler(topForm_Move);
                Owner.RemoveOwnedForm(this);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draws the legend entries of the graph.
        /// </summary>
        /// <param name="e">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (graph == null)
                return;

            Graphics g = e.Graphics;
            GdiResources gdi = graph.gdi;

            StringFormat formatLeft = new StringFormat();
            formatLeft.Alignment = StringAlignment.Near;
            formatLeft.LineAlignment = StringAlignment.Near;
            // Row height of the legend font plus one; it is also the indent and bracket width used
            // by UpdateArrowPosition and CreateDragImage, which therefore rely on a paint having
            // set it.
            this.widthYAxis = (int)(g.MeasureString("0", gdi.fontLegend).Height + 1);

            //Clear the subject
            g.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);
            // The frame is drawn only when opaque; when transparent the fill above is the
            // transparency key.
            if (!this.Transparent)
                g.DrawRectangle(Pens.Black, 0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);

            // Applies the vertical crop from PositionLegend, shifting content up when the top was
            // cut off.
            g.TranslateTransform(xOffset, yOffset);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            int intermedX = 0, x1 = 0, x2 = 0, intermedY = 0;
            // Per axis, the first drawn channel starts a horizontal tick from x1 to x2 at its row
            // middle; each later one draws a vertical step of one row height down from the
            // previous level and another tick. Example w = 16, Left = 10: x2 = 22, the stem sits
            // at x = 16, first tick at Top + 8.
            foreach (YAxis yAxis in graph.yAxises)
            {
                bool bStart = true;
                Pen penYAxis = null;
                foreach (ChannelRef channelRef in yAxis.channelRefs)
                {
                    // Hidden channels and channels without a legend row are skipped and do not
                    // advance the bracket.
                    if (!channelRef.bVisible || channelRef.rectLegend.IsEmpty)
                        continue;
                    
                    int w = widthYAxis;
                    
                    if (bStart)
                    {
                        bStart = false;
                        // The whole bracket of an axis uses the pen of its first drawn channel.
                        penYAxis = gdi.penChannel[channelRef.ColorIndex];
                        x1 = channelRef.rectLegend.Left;
                        x2 = x1 + w * 3 / 4;
                        intermedX = (x1 + x2) / 2;
                        intermedY = channelRef.rectLegend.Top + w / 2;
                        g.DrawLine(penYAxis, x1, intermedY, x2, intermedY);
                    }
                    else
                    {
                        g.DrawLine(penYAxis, intermedX, intermedY, intermedX, intermedY + w);
                        intermedY += w;
                        g.DrawLine(penYAxis, intermedX, intermedY, x2, intermedY);
                    }

                    // Text is indented by one row height past the bracket; currentX picks the
                    // value shown, with -1 for none.
                    string textLabel = channelRef.GetLegendText(currentX);
                    g.DrawString(textLabel, gdi.fontLegend, gdi.brushChannel[channelRef.ColorIndex],
                        channelRef.rectLegend.Left + w, channelRef.rectLegend.Top, formatLeft);

                    // An invalid channel gets the error image 3 pixels right of its text, centered
                    // vertically in its row.
                    if (!channelRef.Valid)
                    {
                        SizeF textSize = g.MeasureString(textLabel, gdi.fontLegend);
                        int errorImageX = (int)(channelRef.rectLegend.Left + w + textSize.Width + 3);
                        int errorImageY = channelRef.rectLegend.Top + (channelRef.rectLegend.Height - GdiResources.error.ImageSize.Height) / 2;
                        GdiResources.error.Draw(g, errorImageX, errorImageY, 0);
                    }
                }
            }

            // The insertion arrow exists only while UpdateArrowPosition has set one during a drag
            // over this legend.
            if (arrowIndex >= 0)
                GdiResources.arrows.Draw(g, arrowLocation, arrowIndex);
        }

        /// <summary>
        /// Makes the window transparent using the transparency key, or shows it
        /// as an opaque surface with a frame.
        /// </summary>
        public bool Transparent
        {
            get
            {
                return this.bTransparent;
            }
            set
            {
                if (this.bDisposed) return;
                // Transparency is applied only when requested and allowed by the manager's
                // TransparentLegends setting.
                if (value && graph.manager.Config.TransparentLegends)
                    this.bTransparent = true;
                else 
                    this.bTransparent = false;

                //Make the window closed to invisible as possible
                if (this.bTransparent)
                {
                    //Include WS_EX_LAYERED
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    User32.SetWindowLong(this.Handle, User32.GWL_EXSTYLE,
                        User32.GetWindowLong(this.Handle, User32.GWL_EXSTYLE) | WS_EX_LAYERED);
                    this.TransparencyKey = TransparentColor;
                }
                else
                {
                    //Exclude WS_EX_LAYERED
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    User32.SetWindowLong(this.Handle, User32.GWL_EXSTYLE,
                    User32.GetWindowLong(this.Handle, User32.GWL_EXSTYLE) & ~WS_EX_LAYERED);
                }
                // Double buffering only when opaque; then the window is repainted at once so the
                // style change shows immediately.
                this.SetStyle(ControlStyles.DoubleBuffer, !bTransparent);
                    
                this.Invalidate(true);
                this.Update();
            }
        }

        /// <summary>
        /// Timestamp whose values the legend shows; negative means none and also drops the values
        /// column width.
        /// </summary>
        protected long currentX = -1;

        /// <summary>
        /// -1 for no arrow, 0 for an arrow above a channel row, 1 for below it; also passed to
        /// OnDrop.
        /// </summary>
        protected int arrowIndex = -1;
        protected Point arrowLocation = new Point(0, 0);
        /// <summary>
        /// Last drag-over point in client coordinates; OnDragOver skips repeated events at the same
        /// point.
        /// </summary>
        protected Point prevDropPoint = new Point();

        /// <summary>
        /// Repositions only when crossing between negative and non-negative timestamps, since that
        /// changes the width; any other change just repaints. Example: -1 to 500 repositions, 500
        /// to 600 only invalidates, 600 to 600 without force does nothing.
        /// </summary>
        public void UpdateLegend(long timestamp, bool force)
        {
            if (currentX == timestamp && !force)
                return;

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
            else
            {
                currentX = timestamp;
            }

            this.Invalidate();
        }

        #region DragDrop
        
        protected override void OnMouseEnter(EventArgs e)
        {
            // Capturing lets the legend keep getting moves for cursor updates until the pointer
            // leaves every item.
            this.Capture = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            Point p = new Point(e.X, e.Y);
            object dragObject = this.GetObjectFromPoint(p);
            // Off any item, capture is released so the mouse behaves normally again.
            if (dragObject == null)
            {
                this.Cursor = Cursors.Arrow;
                this.Capture = false;
                return;
            }

            if (dragObject is YAxis)
            {
                this.Cursor = GdiResources.cursors[(int)qualelia.ManagerCursor.MoveAxis];
            }
            else if (dragObject is ChannelRef)
            {
                if (((ChannelRef)dragObject).Digital)
                    this.Cursor = GdiResources.cursors[(int)qualelia.ManagerCursor.MoveLine];
                else
                    this.Cursor = GdiResources.cursors[(int)qualelia.ManagerCursor.MoveSensor];
            }
        }

        protected object GetObjectFromPoint(Point p)
        {
            return this.GetObjectFromPoint(p, true);
        }

        /// <summary>
        /// Undoes the paint translation, then tests axis headers first when allowed and channel
        /// rows only of axes whose header bottom is at or below the point; the first hit in axis
        /// order wins, null when nothing matches.
        /// </summary>
        protected virtual object GetObjectFromPoint(Point p, bool bReturnYAxis)
        {
            p.Offset(-xOffset, -yOffset);
            foreach (YAxis yAxis in this.graph.yAxises)
            {
                if (bReturnYAxis)
                {
                    Rectangle rEmpty = yAxis.rectLegend;
                    if (rEmpty.Contains(p))
                        return yAxis;
                }
                if(yAxis.rectLegend.Bottom >= p.Y)
                {
                    foreach (ChannelRef channelRef in yAxis.channelRefs)
                    {
                        if (channelRef.rectLegend.Contains(p))
                            return channelRef;
                    }
                }
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // A locked view allows no dragging.
            if (((IView)graph.manager).Locked) return;

            if (e.Button == MouseButtons.Left)
            {
                Point p = new Point(e.X, e.Y);
                object dragObject = this.GetObjectFromPoint(p);
                if (dragObject == null)
                    return;

                IBaseManager manager = this.graph.manager;
                manager.OnBeginDrag();

                ChannelRef channelRef = dragObject as ChannelRef;
                if (channelRef != null)
                {
                    // The dragged channel is drawn one pixel thicker during the drag and restored
                    // afterwards.
                    channelRef.PenWidth = channelRef.PenWidth + 1;
                    ((Control)this.graph.content).Refresh();
                }

                GraphManDragObject dragObject2 = new GraphManDragObject(dragObject as IDragDropObject);
                DragSource = dragObject;

                Point hotspot;
                // Only channels get a drag image; Magenta matches the fill in CreateDragImage and
                // marks its transparent pixels.
                Bitmap bm = CreateDragImage(dragObject, null, p, out hotspot);
                if (bm != null)
                    using (new DragImage(bm, Color.Magenta, hotspot))
                    {
                        // DoDragDrop blocks until the drop ends, so the cleanup below runs after
                        // the drop has been handled.
                        this.DoDragDrop(dragObject2, DragDropEffects.Move);
                    }
                else
                {
                    this.DoDragDrop(dragObject2, DragDropEffects.Move);
                }

                DragSource = null;
                if (channelRef != null)
                {
                    channelRef.PenWidth = channelRef.PenWidth - 1;
                    if (graph.content != null)
                        ((Control)graph.content).Invalidate();
                }

                // A layout runs when the dragged object's manager differs from this one after the
                // drop.
                manager.OnEndDrag();
               
                //Perform a layout, if the lanrilio changed
                if (manager != dragObject2.CurrentGraphManager)
                    ((qualelia.Client.View.IView)manager).DoLayout();
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);

            // The drop target is the item under the pointer, or the whole graph when none; layout
            // is suspended while OnDrop runs and done once afterwards.
            GraphManDragObject dragObject = GraphManDragObject.ExtractDragObjectFromClipboard(drgevent.Data, true);
            if (dragObject != null)
            {
                Point p = this.PointToClient(new Point(drgevent.X, drgevent.Y));
                object dragOver = this.GetObjectFromPoint(p);
                if (dragOver == null)
                    dragOver = graph;

                IBaseManager manager = this.graph.manager;
                ((Control)manager).SuspendLayout();
                dragObject.DragObject.OnDrop(dragOver, this.arrowIndex, new Point(drgevent.X, drgevent.Y));
                ((Control)manager).ResumeLayout(false);

                ((qualelia.Client.View.IView)manager).DoLayout();
            }

            // The arrow is cleared on every drop, handled or not.
            this.arrowIndex = -1;
        }

        protected override void OnDragLeave(EventArgs e)
        {
            // Passing no target clears the insertion arrow.
            Point p = this.PointToClient(Cursor.Position);
            this.UpdateArrowPosition(null, p);
            base.OnDragLeave(e);
        }

        protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
        {
            // Default drag cursors are replaced: an axis cursor when dragging an axis, the arrow
            // otherwise.
            gfbevent.UseDefaultCursors = false;

            if (DragSource is YAxis)
            {
                this.Cursor = GdiResources.cursors[(int)qualelia.ManagerCursor.MoveAxis];
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }

            base.OnGiveFeedback(gfbevent);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);

            Point p = this.PointToClient(new Point(drgevent.X, drgevent.Y));
            if (this.prevDropPoint == p)
                return;

            this.prevDropPoint = p;

            if (GraphManDragObject.IsDragObjectSupported(drgevent.Data))
            {
                drgevent.Effect = drgevent.AllowedEffect;

                if (drgevent.Data.GetDataPresent(typeof(GraphManDragObject)))
                {
                    GraphManDragObject gmdo = (GraphManDragObject)drgevent.Data.GetData(typeof(GraphManDragObject));
                    // Dragging a whole graph is handed to the manager instead of showing an
                    // insertion arrow.
                    if (gmdo.DragObject is Graph)
                    {
                        graph.manager.OnGraphDragOver(drgevent);
                        return;
                    }
                }


                // Only channel rows are drop targets here, so axis headers never get an arrow.
                object dragOver = this.GetObjectFromPoint(p, false);

                this.UpdateArrowPosition(dragOver, p);
            }
        }

        /// <summary>
        /// Places the arrow above or below the hovered channel's row middle, at the bracket's stem.
        /// Example: Left 10, widthYAxis 16, Top 40, Height 16: stem x = 16, middle 48; a point at y
        /// 50 gives index 1 at (16, 49).
        /// </summary>
        protected void UpdateArrowPosition(object dragOver, Point dropPoint)
        {
            dropPoint.Offset(-xOffset, -yOffset);
            int oldArrowIndex = this.arrowIndex;
            Point oldArrowLocation = this.arrowLocation;

            ChannelRef channelRef = dragOver as ChannelRef;
            if (channelRef != null)
            {
                int x1 = channelRef.rectLegend.Left;
                int x2 = x1 + widthYAxis * 3 / 4;
                int intermedX = (x1 + x2) / 2;
                int intermedY = channelRef.rectLegend.Top + (channelRef.rectLegend.Height / 2);
                if (dropPoint.Y > intermedY)
                {
                    this.arrowIndex = 1;
                    this.arrowLocation = new Point(intermedX, intermedY + 1);
                }
                else
                {
                    this.arrowIndex = 0;
                    this.arrowLocation = new Point(intermedX, intermedY - GdiResources.arrows.ImageSize.Height);
                }
            }
            else
            {
                this.arrowIndex = -1;
            }

            // Repaints only when the arrow actually changes.
            if (oldArrowIndex != arrowIndex || oldArrowLocation != arrowLocation)
                this.Invalidate();
        }

        /// <summary>
        /// Builds the drag bitmap: channel icon in a 20-pixel column, then its name, on a Magenta
        /// background, each dimension capped at 255. Example: widthYAxis 14 gives height 17; a
        /// 100-wide row gives text width 86 and a 106-by-17 bitmap. The hotspot is the left middle.
        /// </summary>
        protected Bitmap CreateDragImage(object srcObject, ChannelRef dragOverChannel, Point dropPoint, out Point hotSpot)
        {
            hotSpot = new Point(0, 0);
            if (!(srcObject is ChannelRef))
                return null;

            ChannelRef channel = (ChannelRef)srcObject;
            int rectHeight = Math.Max(widthYAxis, 17);
            Rectangle rectImage = new Rectangle(0, 0, 20, rectHeight);
            Rectangle rectText = new Rectangle(rectImage.Right, 0, channel.rectLegend.Width - widthYAxis, rectHeight);

            Graphics screen = Graphics.FromHwnd(IntPtr.Zero);
            Bitmap bmp = new Bitmap(Math.Min(255, rectText.Right), Math.Min(255, rectHeight), screen);
            screen.Dispose();
            Graphics g = Graphics.FromImage(bmp);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            g.FillRectangle(Brushes.Magenta, 0, 0, bmp.Width, bmp.Height);

            System.Windows.Forms.ImageList channelImages = GraphManViewPlugin.Host.GetChannelImageList();
            int imageIndex = channel.ImageIndex;
            // The icon is drawn only when the channel's index exists in the host's image list.
            if(imageIndex < channelImages.Images.Count)
                channelImages.Draw(g, rectImage.Location, imageIndex);

            g.DrawString(channel.Name, graph.gdi.fontLegend, Brushes.Black, rectText.X, rectText.Y);

            g.Dispose();

            hotSpot.Y = bmp.Height / 2;
            hotSpot.X = 0;

            return bmp;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The removal menu is offered only on an unlocked view and only over a channel or axis
            // header.
            if (e.Button == MouseButtons.Right && !((qualelia.Client.View.IView)graph.manager).Locked)
            {
                Point p = new Point(e.X, e.Y);
                object obj = this.GetObjectFromPoint(p);
                if (obj != null)
                {
                    System.Windows.Forms.ContextMenuStrip menu = new ContextMenuStrip();
                    if (obj is ChannelRef)
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem(qualelia.Client.GraphMan.Properties.Resources.RemoveSignal,
                            null, new EventHandler(this.OnRemoveAxisOrSignal));
                        item.Tag = obj;
                        menu.Items.Add(item);
                    }
                    else if (obj is YAxis)
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem(qualelia.Client.GraphMan.Properties.Resources.Recorder_RemoveYAxis,
                            null, new EventHandler(this.OnRemoveAxisOrSignal));
                        item.Tag = obj;
                        menu.Items.Add(item);
                    }

                    if(menu.Items.Count > 0)
                        menu.Show(this.PointToScreen(p));
                }
            }
            base.OnMouseUp(e);
        }

        protected void OnRemoveAxisOrSignal(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
                return;

            if (item.Tag is ChannelRef)
            {
                IBaseManager manager = this.graph.manager;
                // Real-time updates stay suspended while the channel leaves its axis and is
                // disposed, and until layout and repaint are done.
                manager.SuspendRealTime();
                ChannelRef channelRef = (ChannelRef)item.Tag;
                channelRef.yAxis.RemoveChannel(channelRef);
                channelRef.Dispose();

                ((qualelia.Client.View.IView)manager).DoLayout();
                this.Invalidate();
                manager.ResumeRealTime();
            }
            else if (item.Tag is YAxis)
            {
                IBaseManager manager = this.graph.manager;
                manager.SuspendRealTime();
                YAxis yAxis = (YAxis)item.Tag;
                // The axis is removed through its own graph, which may differ from this legend's
                // graph.
                yAxis.graph.RemoveYAxis(yAxis, true);

                ((qualelia.Client.View.IView)manager).DoLayout();
                this.Invalidate();
                manager.ResumeRealTime();
            }
        }
        #endregion





    }

}
