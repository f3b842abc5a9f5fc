/*
 * Draws the plot area of one graph: a background and grid, the curves through a painter object,
 * optional signal bars with the latest channel values, a frame, and the mouse and keyboard
 * handling for rubber-band zoom. UpdateLayout copies the graph's inner and bar rectangles into
 * this control's own coordinates and sets its bounds. When new data arrives, UpdateContent moves
 * the already drawn pixels with ScrollWindowEx and repaints only the exposed strip. That strip is
 * widened by InvalidPixels, which CalculateInvalidPixels recomputes on every resize. For complex
 * exposed regions, ConvertRegionToRectangles merges the pieces into scrollRects, and OnPaint then
 * paints each piece separately during the forced Update.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using qualelia.Client.GraphMan;
using qualelia.Client.View;
using qualelia.Client.GraphMan.Interfaces;
using qualelia.Client.Data;
using qualelia.Client.Win32;
using System.Drawing.Drawing2D;

namespace qualelia.Client.GraphMan
{
    internal class GraphContent : UserControl, IBaseGraphContent
    {
        #region config parameters
        /// <summary>
        /// Merge tolerances used by ConvertRegionToRectangles. In horizontal layouts, rectangles
        /// whose left edges differ by less than 5 pixels are joined. In vertical layouts, a
        /// rectangle is joined when its top lies within 5 pixels of an existing bottom.
        /// </summary>
        private static readonly int HOR_TOLERANCE = 5;
        private static readonly int VER_TOLERANCE = 5;
        #endregion

        #region private data
        /// <summary>
        /// Margin in pixels added on the side of already drawn content to every repaint strip. It
        /// is never below 1 and is set by CalculateInvalidPixels.
        /// </summary>
        private int InvalidPixels = 1;
        /// <summary>
        /// Filled by UpdateRange or UpdateContent just before a synchronous Update() and cleared
        /// right after it. OnPaint therefore sees a non-empty list only during that forced paint.
        /// </summary>
        private RectList scrollRects;
        /// <summary>
        /// Last reversible zoom frame drawn on screen, in client coordinates, or Empty when none is
        /// shown. It must be drawn again to erase it.
        /// </summary>
        protected Rectangle zoomRect = Rectangle.Empty;
        /// <summary>
        /// Latches to true once the drag exceeds 30 pixels in either direction, and stays true
        /// until the button is released.
        /// </summary>
        protected bool bZooming;
        /// <summary>
        /// Set when the left button goes down inside rectInner and the manager is not locked. It
        /// makes OnMouseMove track a zoom frame.
        /// </summary>
        protected bool bStartZoom;
        private int nr;
        /// <summary>
        /// Either the manager's shared brush or a gradient brush built here. When it is replaced,
        /// the old brush is disposed only if it is a LinearGradientBrush.
        /// </summary>
        private Brush backBrush;
        /// <summary>
        /// One-shot flag: the next OnPaint clears it and shows the graph's legend, if there is one.
        /// </summary>
        private bool bShowLegend = false;
        public bool ShowLegend
        {
            get { return this.bShowLegend; }
            set { this.bShowLegend = value; }
        }
        private IBaseGraph _graph;
        public IBaseGraph graph
        {
            get { return _graph; }
        }
        public IBaseManager manager
        {
            get { return graph.manager; }
        }
        public GdiResources gdi
        {
            get { return graph.gdi; }
        }
        public bool ShowFrame
        {
            get
            {
                return graph.ShowFrame;
            }
        }
        /// <summary>
        /// Bar area in this control's coordinates. A width of 0 means no bars, and several methods
        /// skip bar handling on that basis.
        /// </summary>
        private Rectangle _rectBars;
        /// <summary>
        /// Plot area in this control's coordinates, as set by UpdateLayout.
        /// </summary>
        private Rectangle _rectInner;
        /// <summary>
        /// Mouse-down point that anchors the zoom rectangle while dragging.
        /// </summary>
        protected Point refPoint = new Point(0, 0);
        #endregion
        /// <summary>
        /// Turns on double-buffered user painting so scroll repaints do not flicker, and allows
        /// drops. The rectangles stay provisional until UpdateLayout runs.
        /// </summary>
        public GraphContent(IBaseGraph graph)
        {
            nr = graph.Nr;
            _graph = graph;
			this.scrollRects = new RectList(2);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.AllowDrop = true;
            rectInner = new Rectangle(0, 0, this.Width, this.Height);
            rectBars = new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// Drops the reference to the owning graph. Afterwards, any member that reads graph,
        /// manager or gdi can no longer reach them.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                _graph = null;
            }
            base.Dispose(disposing);
        }

        public Rectangle rectBars
        {
            get { return _rectBars; }
            set { _rectBars = value; }
        }

        public Rectangle rectInner
        {
            get { return _rectInner; }
            set { _rectInner = value; }
        }

        /// <summary>
        /// Without bars, the control takes the graph's inner rectangle and its content starts at
        /// the origin. With bars, the control covers the union of both rectangles, and both are
        /// shifted by the union's origin into local coordinates. Example: inner (40,10,200,100) and
        /// bars (240,10,20,100) give the union (40,10,220,100), a local inner (0,0,200,100) and
        /// local bars (200,0,20,100). In both cases the bounds are finally offset by the manager's
        /// AutoScrollPosition.
        /// </summary>
        public void UpdateLayout()
        {
            bool bBars = graph.manager.Config.ShowSignalBars;
            if (bBars == false)
            {
                Rectangle rInner = graph.rectInner;
                Rectangle newBounds = new Rectangle(0, 0, rInner.Width, rInner.Height);
                // update content layout
                rectInner = newBounds;
                rectBars = new Rectangle(0, 0, 0, 0);
                // set control bounds
                rInner.Offset(graph.manager.AutoScrollPosition);
                this.Bounds = rInner;
            }
            else
            {
                // get inner and bar rects
                rectInner = graph.rectInner;
                rectBars = graph.rectBars;
                // calculate new control rect
                Rectangle newBounds = Rectangle.Union(rectInner, rectBars);
                // update content layout
                this._rectInner.Offset(-newBounds.X, -newBounds.Y);
                this._rectBars.Offset(-newBounds.X, -newBounds.Y);
                // set control bounds
                newBounds.Offset(graph.manager.AutoScrollPosition);
                this.Bounds = newBounds;
            }
        }

        /// <summary>
        /// The shared brush is used when the manager has one, or when the control has no area,
        /// since a LinearGradientBrush cannot be built on an empty rectangle. Otherwise a gradient
        /// is built over the client area, inflated by 1 pixel so its edges are not cut. It runs at
        /// -90 degrees in horizontal layouts and at 0 degrees otherwise, using the manager's
        /// interpolation colors.
        /// </summary>
        public void UpdateGdiResources()
        {
            // if manager.gdi.brushInnerRect gives good values use manager.gdi.brushInnerRect
            if (manager.gdi.brushInnerRect != null || this.Width == 0 || this.Height == 0)
            {
                backBrush = manager.gdi.brushInnerRect;
            }
            else
            {
                // use different brush
                float angle = _graph.manager.isLayoutHorizontal ? -90 : 0;
                Rectangle r = this.ClientRectangle;
                r.Inflate(1, 1);
                LinearGradientBrush brush = new LinearGradientBrush(r, Color.White, Color.White, angle);
                brush.InterpolationColors = manager.gdi.colorInnerRect;
                if (backBrush is LinearGradientBrush)
                    backBrush.Dispose();
                backBrush = brush;
            }
        }

        /// <summary>
        /// The gradient depends on the client size, so it is rebuilt here. The scroll margin is
        /// recomputed before base.OnResize raises Resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            UpdateGdiResources();
            CalculateInvalidPixels();
            base.OnResize(e);
        }

        /// <summary>
        /// Computes pixels per tick of the visible x range and scales each channel's Timebase by
        /// it, giving the pixel spacing of that channel's samples. The spacing is doubled plus one,
        /// and the largest value over all channels wins, with 1 as the floor. Example: 1000 pixels
        /// over 10,000,000 ticks and a Timebase of 100,000 gives 10 pixels, then 20, then 21.
        /// Repaint strips thus reach back about two sample intervals, covering line segments that
        /// join new samples to old ones.
        /// </summary>
        public void CalculateInvalidPixels()
        {
            InvalidPixels = 1;
            XAxis xAxis = graph.xAxis;
            double factor = (double)xAxis.pixelRange / (double)xAxis.Range.Range.Ticks;
            foreach (YAxis yAxis in graph.yAxises)
            {
                foreach (ChannelRef cRef in yAxis.channelRefs)
                {
                    IChannelData data = cRef.GetData();
                    if (data != null)
                    {
                        double temp = data.Timebase * factor;
                        temp *= 2;
                        InvalidPixels = Math.Max((int)(temp + 1), InvalidPixels);
                    }
                }
            }
        }

        /// <summary>
        /// Division positions count upward from the bottom pixel row. Example: a top of 0 and a
        /// height of 100 give a bottom of 99, so a division at 20 is drawn at y 79.
        /// </summary>
        protected void DrawHorizontalGrid(Graphics g, Axis axis)
        {
            int bottom = rectInner.Height - 1 + rectInner.Top;

            foreach (Scale.Division div in axis.layout.divisions)
            {
                g.DrawLine(gdi.penGrid, rectInner.Left, bottom - div.pos, rectInner.Right - 1, bottom - div.pos);
            }
        }

        /// <summary>
        /// Division positions count rightward from the left edge of rectInner. Axes without a
        /// layout or divisions draw nothing.
        /// </summary>
        protected void DrawVerticalGrid(Graphics g, Axis axis)
        {
            if (axis.layout != null && axis.layout.divisions != null)
            {
                foreach (Scale.Division div in axis.layout.divisions)
                {
                    g.DrawLine(gdi.penGrid, rectInner.Left + div.pos, rectInner.Top, rectInner.Left + div.pos, rectInner.Bottom - 1);
                }
            }
        }

        /// <summary>
        /// Fills the background first, then draws the grid. If FillRectangle throws
        /// ArgumentException, the brush is rebuilt once and the fill retried, and a second failure
        /// propagates. In horizontal layouts, the x axis supplies the vertical lines and the first
        /// y axis supplies the horizontal ones; vertical layouts swap them. At least one y axis
        /// must exist.
        /// </summary>
        public void DrawGridLines(Graphics g)
        {
            if (backBrush == null)
                UpdateGdiResources();
            try
            {
                g.FillRectangle(backBrush, this.ClientRectangle);
            }
            catch (ArgumentException)
            {
                UpdateGdiResources();
                g.FillRectangle(backBrush, this.ClientRectangle);
            }

            // Grid lines
            if (manager.isLayoutHorizontal)
            {
                DrawVerticalGrid(g, graph.xAxis);
                DrawHorizontalGrid(g, (Axis)graph.yAxises[0]);
            }
            else
            {
                DrawVerticalGrid(g, (Axis)graph.yAxises[0]);
                DrawHorizontalGrid(g, graph.xAxis);
            }
        }

        /// <summary>
        /// An empty rectangle is ignored. Otherwise it is widened by InvalidPixels toward the
        /// already drawn side. Example: in RightToLeft with a margin of 21, (300,0,20,100) becomes
        /// (279,0,41,100).
        /// </summary>
        public void UpdateRange(Rectangle invRect)
        {
            if (invRect.Width == 0 || invRect.Height == 0)
                return;
            switch (_graph.manager.layoutType)
            {   
                case LayoutType.RightToLeft:
                    invRect.X -= InvalidPixels;
                    invRect.Width += InvalidPixels;
                    break;
                case LayoutType.LeftToRight:
                    invRect.Width += InvalidPixels;
                    break;
                case LayoutType.TopToBottom:
                    invRect.Height += InvalidPixels;
                    break;
                case LayoutType.BottomToTop:
                    invRect.Y -= InvalidPixels;
                    invRect.Height += InvalidPixels;
                    break;
            }
            Invalidate(invRect);
            // Invalidate the bars
            if (rectBars.Width > 0)
            {
                scrollRects.Clear();
                scrollRects.Add((RECT)invRect);
                Invalidate(rectBars);
                Update();
                scrollRects.Clear();
            }
        }

        /// <summary>
        /// Non-positive deltas do nothing. A shift wider than the control invalidates everything,
        /// because nothing drawn would survive the scroll.
        /// </summary>
        public void UpdateContent(int deltaPixels)
        {
            if (deltaPixels <= 0)
                return;
            if (Math.Abs(deltaPixels) > this.Width)
            {
                Invalidate();
                return;
            }

            //update the bounds for the scroll
            int dx = 0, dy = 0;
          
            // RightToLeft moves content left, so new data appears at the right. LeftToRight moves
            // it right, TopToBottom moves it down and BottomToTop moves it up.
            switch (_graph.manager.layoutType)
            {
                case LayoutType.RightToLeft:
                    dx = -deltaPixels; dy = 0; break;
                case LayoutType.LeftToRight:
                    dx = deltaPixels; dy = 0; break;
                case LayoutType.TopToBottom:
                    dx = 0; dy = deltaPixels; break;
                case LayoutType.BottomToTop:
                    dx = 0; dy = -deltaPixels; break;
            }

            // Outside Windows there is no ScrollWindowEx: the plot is repainted instead of scrolled.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                Invalidate(rectInner);
                if (rectBars.Width > 0)
                    Invalidate(rectBars);
                return;
            }
            // Both the scrolled area and the clip are rectInner. ScrollWindowEx writes the
            // uncovered area into hRgn and its bounds into updateRect. With flags set to 0 it
            // invalidates nothing itself, so all invalidation below is explicit.
            RECT rect = (RECT)rectInner;
            RECT clipRect = rect;
            RECT updateRect = rect;
            Region updateRegion = new Region((Rectangle)rect);

            // A Graphics object is needed only to obtain the GDI region handle. The handle must be
            // freed with DeleteObject, which the finally block does, along with disposing the
            // Region.
            Graphics g = this.CreateGraphics();
            IntPtr hRgn = updateRegion.GetHrgn(g);
            g.Dispose();
            try
            {
                RegionType rType = User32.ScrollWindowEx(this.Handle, dx, dy, ref rect, ref clipRect, hRgn, ref updateRect, 0);

                // NULLREGION means nothing was uncovered, and 0 means the call failed. Either way
                // nothing is repainted, but the finally block still frees the handle.
                if (rType == RegionType.NULLREGION || rType == 0) //error
                    return;

                // The bars show the latest values, so they are repainted on every scroll.
                if (rectBars.Width > 0)
                    Invalidate(rectBars);

                scrollRects.Clear();
                // Only a complex region is split into strips. A simple region leaves the list
                // empty and falls through to the single updateRect path below.
                if (rType == RegionType.COMPLEXREGION)
                {
                    ConvertRegionToRectangles(rType, hRgn);
                }

                if (scrollRects.Count > 0)
                {
                    for (int i = 0; i < scrollRects.Count; i++)
                    {
                        Invalidate((Rectangle)scrollRects[i]);
                    }
                    // Update() paints synchronously while scrollRects is filled, so OnPaint can
                    // use it. Clearing it afterwards returns later paints to the normal path.
                    Update();
                    scrollRects.Clear();
                }
                else
                {
                    //update the updateRegion if the scroll covered too much
                    switch (_graph.manager.layoutType)
                    {
                        case LayoutType.RightToLeft:
                            updateRect.Left -= InvalidPixels;
                            break;
                        case LayoutType.LeftToRight:
                            updateRect.Right += InvalidPixels;
                            break;
                        case LayoutType.TopToBottom:
                            updateRect.Bottom += InvalidPixels;
                            break;
                        case LayoutType.BottomToTop:
                            updateRect.Top -= InvalidPixels;
                            break;
                    } 
                    Invalidate((Rectangle)updateRect);
                    Update();
                }
            }
            finally
            {
                Gdi32.DeleteObject(hRgn);
                updateRegion.Dispose();
            }
        }

        /// <summary>
        /// Calls GetRegionData twice, first for the buffer size and then for the data. The RECT
        /// array starts dwSize bytes after the header and holds nCount entries. Callers pass only
        /// complex regions, which have at least one rectangle, because buffer[0] would fail on an
        /// empty buffer. The method appends to scrollRects without clearing it, so callers clear it
        /// first.
        /// </summary>
        protected void ConvertRegionToRectangles(RegionType rType, IntPtr hRgn)
        {
            // Analyze the region to see if we're able to simplify the update.
            // It's a little slower than only just repainting each rectangle
            // Winforms doesn't cancel unnecessary paints :-(

            int bufferSize = Gdi32.GetRegionData(hRgn, 0, IntPtr.Zero);
            byte[] buffer = new byte[bufferSize];

            unsafe
            {
                fixed (byte* pBuf = &buffer[0])
                {
                    Gdi32.GetRegionData(hRgn, bufferSize, new IntPtr(pBuf));
                    RGNDATAHEADER* pHdr = (RGNDATAHEADER*)pBuf;
                    int count = pHdr->nCount;

                    //get the first rectangle from the resulting region
                    RECT* pRect = (RECT*)(pBuf + pHdr->dwSize);
                    // The first rectangle seeds the list, and every later one is either merged
                    // into a listed rectangle or added as a new one.
                    scrollRects.Add(*pRect);

                    if (this.graph.manager.isLayoutHorizontal)
                    {
                        for (int i = 1; i < count; i++)
                        {
                            pRect++;
                            bool bFound = false;
                            RECT newRect = *pRect;
                            //try to associate it with an existing rectangle
                            for (int j = 0; j < scrollRects.Count; j++)
                            {
                                RECT existingRect = scrollRects[j];
                                // GDI splits an uncovered vertical strip into bands. Bands with
                                // nearly equal left edges are grown into one bounding rectangle.
                                // Example: (300,0,320,40) and (302,40,320,100) differ by 2 at the
                                // left, so they merge into (300,0,320,100).
                                if (Math.Abs(newRect.Left - existingRect.Left) < HOR_TOLERANCE)
                                {
                                    existingRect.Left = Math.Min(existingRect.Left, newRect.Left);
                                    existingRect.Top = Math.Min(existingRect.Top, newRect.Top);
                                    existingRect.Right = Math.Max(existingRect.Right, newRect.Right);
                                    existingRect.Bottom = Math.Max(existingRect.Bottom, newRect.Bottom);
                                    bFound = true;
                                    scrollRects[j] = existingRect;
                                    break;
                                }
                            }
                            if (!bFound) //create new rect in list
                            {
                                scrollRects.Add(newRect);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i < count; i++)
                        {
                            pRect++;
                            bool bFound = false;
                            RECT newRect = *pRect;
                            //try to associate it with an existing rectangle
                            for (int j = 0; j < scrollRects.Count; j++)
                            {
                                RECT existingRect = scrollRects[j];
                                // In vertical layouts, a rectangle starting within 5 pixels of a
                                // listed rectangle's bottom is treated as its continuation and
                                // merged into it.
                                if (Math.Abs(newRect.Top - existingRect.Bottom) < VER_TOLERANCE)
                                {
                                    existingRect.Left = Math.Min(existingRect.Left, newRect.Left);
                                    existingRect.Top = Math.Min(existingRect.Top, newRect.Top);
                                    existingRect.Right = Math.Max(existingRect.Right, newRect.Right);
                                    existingRect.Bottom = Math.Max(existingRect.Bottom, newRect.Bottom);
                                    bFound = true;
                                    scrollRects[j] = existingRect;
                                    break;
                                }
                            }
                            if (!bFound) //create new rect in list
                            {
                                scrollRects.Add(newRect);
                            }
                        }
                    }
                }
            }

            // Widens every merged strip by InvalidPixels into the already drawn side, matching the
            // direction used in UpdateContent.
            switch (_graph.manager.layoutType)
            {
                case LayoutType.RightToLeft:
                    for (int i = 0; i < scrollRects.Count; i++)
                    {
                        RECT p = scrollRects[i];
                        p.Left -= InvalidPixels;
                        scrollRects[i] = p;
                    }
                    break;
                case LayoutType.LeftToRight:
                    for (int i = 0; i < scrollRects.Count; i++)
                    {
                        RECT p = scrollRects[i];
                        p.Right += InvalidPixels;
                        scrollRects[i] = p;
                    }
                    break;
                case LayoutType.TopToBottom:
                    for (int i = 0; i < scrollRects.Count; i++)
                    {
                        RECT p = scrollRects[i];
                        p.Bottom += InvalidPixels;
                        scrollRects[i] = p;
                    }
                    break;
                case LayoutType.BottomToTop:
                    for (int i = 0; i < scrollRects.Count; i++)
                    {
                        RECT p = scrollRects[i];
                        p.Top -= InvalidPixels;
                        scrollRects[i] = p;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the bounding box of all scroll rectangles plus the bars when they exist. It is
        /// used only when the list is non-empty; an empty list with no bars would produce a
        /// meaningless rectangle. OnPaint compares this value with the clip to recognize the paint
        /// forced by UpdateRange or UpdateContent.
        /// </summary>
        protected Rectangle GetBoundsScrollRects()
        {
            int minL = Int32.MaxValue;
            int minT = Int32.MaxValue;
            int maxR = Int32.MinValue;
            int maxB = Int32.MinValue;

            for (int i = 0; i < scrollRects.Count; i++)
            {
                minL = Math.Min(minL, scrollRects[i].Left);
                minT = Math.Min(minT, scrollRects[i].Top);
                maxR = Math.Max(maxR, scrollRects[i].Right);
                maxB = Math.Max(maxB, scrollRects[i].Bottom);
            }
            Rectangle r = rectBars;
            if (r.Width > 0)
            {
                minL = Math.Min(minL, rectBars.Left);
                minT = Math.Min(minT, rectBars.Top);
                maxR = Math.Max(maxR, rectBars.Right);
                maxB = Math.Max(maxB, rectBars.Bottom);
            }
            return new Rectangle(minL, minT, maxR - minL, maxB - minT);
        }

        /// <summary>
        /// Returns early when the graph is hidden or has no y axis. Outside high-quality smoothing,
        /// the clip is widened by 1 pixel so edge pixels of curves are redrawn. Only the YT view
        /// type gets a painter, so other view types draw only bars, frame and legend.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!graph.Visible || graph.yAxises.Count == 0)
                return;

            if (graph.manager.SmoothingMode != GraphManager.HighQuality)
            {
                e.Graphics.Clip = new Region(Rectangle.Inflate(e.ClipRectangle, 1, 1));
            }
            Region oldClip = e.Graphics.Clip;

            GraphPainter painter = null;
            switch (_graph.viewType)
            {
                case ViewType.YT:
                    painter = new GraphPainterLine(this, e.Graphics, e.ClipRectangle);
                    painter.Iterator = new GraphPainterIteratorTime(_graph, painter);
                    break;
                default: //Other types have no graph ATM
                    break;
            }

            if (painter != null && painter.Iterator != null)
            {
                // The forced scroll paint clips to each strip in turn and asks the graph for the x
                // range of that strip only. The gaps between strips are therefore not redrawn.
                if (scrollRects.Count > 0 && GetBoundsScrollRects() == e.ClipRectangle)
                {
                    //paint for each scrollRects
                    for (int i = 0; i < scrollRects.Count; i++)
                    {
                        if (graph.manager.SmoothingMode != GraphManager.HighQuality)
                        {
                            e.Graphics.Clip = new Region(Rectangle.Inflate((Rectangle)scrollRects[i], 1, 1));
                        }
                        else
                        {
                            e.Graphics.Clip = new Region((Rectangle)scrollRects[i]);
                        }
                        painter.Iterator.InvalidRange = graph.GetInvalidXRange((Rectangle)scrollRects[i]);
                        painter.Paint();
                    }
                }
                else
                {
                    // default PAINT
                    painter.Iterator.InvalidRange = graph.GetInvalidXRange(e.ClipRectangle);
                    painter.Paint();
                }
            }

            // Bars
            e.Graphics.Clip = oldClip;
            if (rectBars.Width > 0)
                DrawBars(e.Graphics);

            // Frame
            if (this.ShowFrame)
            {
                // A 4-pixel pen centred on a rectangle inset by 2 keeps the frame inside the
                // control's edges.
                Pen framePen = new Pen(Color.Black, 4f);
                e.Graphics.DrawRectangle(framePen, 2, 2, this.Width - 4, this.Height - 4);
                framePen.Dispose();
            }

            // Clears the flag before showing the legend, so the legend is shown only once per
            // request.
            if (bShowLegend)
            {
                bShowLegend = false;
                if (graph.legend != null)
                    graph.legend.Shown = true;
            }
        }

        /// <summary>
        /// Fills the bar area and draws an axis line on the edge facing the plot. In horizontal
        /// layouts, bars at Left 0 get the line on their right edge; otherwise it goes on their
        /// left edge and the bars shift one more pixel. Vertical layouts do the same with top and
        /// bottom. Each y axis's zero pixel is clamped into the bar area to form the base of its
        /// bars.
        /// </summary>
        protected void DrawBars(Graphics g)
        {
            g.FillRectangle(backBrush, rectBars);

            //get bottom line offset, left for horizontal
            bool bHorLayout = manager.isLayoutHorizontal;
            int barOffset = 0;
            Pen penLine = gdi.penAxis;
            if (bHorLayout)
            {
                barOffset = rectBars.Left + Graph.BarEdges / 2;
                if (rectBars.Left == 0)
                    g.DrawLine(penLine, rectBars.Right - 1, rectBars.Top, rectBars.Right - 1, rectBars.Bottom);
                else
                {
                    g.DrawLine(penLine, rectBars.Left, rectBars.Top, rectBars.Left, rectBars.Bottom);
                    ++barOffset; //move one to right to get enough space between axis and bars
                }
            }
            else
            {
                barOffset = rectBars.Top + Graph.BarEdges / 2;
                if (rectBars.Top == 0)
                    g.DrawLine(penLine, rectBars.Left, rectBars.Bottom - 1, rectBars.Right, rectBars.Bottom - 1);
                else
                {
                    g.DrawLine(penLine, rectBars.Left, rectBars.Top, rectBars.Right, rectBars.Top);
                    ++barOffset; //move one to bottom to get enough space between axis and bars
                }
            }
            //loop though channels
            long xMax = graph.xAxis.LastPosition;
            foreach (YAxis axis in graph.yAxises)
            {
                int y0 = (int)axis.ScaleToPixel(0.0);
                if (bHorLayout)
                    y0 = Math.Max(rectBars.Top, Math.Min(rectBars.Bottom, y0));
                else
                    y0 = Math.Max(rectBars.Left, Math.Min(rectBars.Right, y0));

                // Digital channels are skipped without using a slot. Analog channels always
                // advance barOffset by BarWidth, even without data, so each keeps a fixed
                // position.
                foreach (ChannelRef chRef in axis.channelRefs)
                {
                    if (chRef.Digital)
                        continue;
                    IChannelData data = chRef.GetData();
                    if (data != null)
                    {
                        // Reads the value at the last x position and falls back one Timebase
                        // earlier when that value is NaN. If both are NaN, no bar is drawn.
                        float value = data.GetValue(xMax);
                        if (Single.IsNaN(value))
                            value = data.GetValue(xMax - data.Timebase);

                        if (!Single.IsNaN(value))
                        {
                            int yv = (int)axis.ScaleToPixel(value);

                            //draw the rect
                            if (bHorLayout == true)
                            {
                                // The bar runs from the clamped zero pixel to the clamped value
                                // pixel, and the +1 gives even a zero value one visible pixel.
                                // Example: zero at 80 and a value at 30 give a bar with top 30 and
                                // height 51.
                                yv = Math.Max(rectBars.Top, Math.Min(rectBars.Bottom, yv));
                                Rectangle barRect = new Rectangle
                                            (
                                                barOffset,
                                                Math.Min(yv, y0),
                                                Graph.BarWidth,
                                                Math.Abs(yv - y0) + 1
                                            );
                                g.FillRectangle(gdi.brushChannel[chRef.ColorIndex], barRect);
                            }
                            else
                            {
                                yv = Math.Max(rectBars.Left, Math.Min(rectBars.Right, yv));
                                Rectangle barRect = new Rectangle
                                            (
                                                Math.Min(yv, y0),
                                                barOffset,
                                                Math.Abs(yv - y0) + 1,
                                                Graph.BarWidth
                                             );
                                g.FillRectangle(gdi.brushChannel[chRef.ColorIndex], barRect);
                            }
                        }
                    }

                    //increment offset for next bar
                    barOffset += Graph.BarWidth;
                }
            }
        }

        /// <summary>
        /// Drops the dragged object onto this graph at index 0, using the event's X and Y
        /// unchanged. The manager's layout is suspended during the drop and then rebuilt explicitly
        /// through DoLayout.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);

            GraphManDragObject dragObj = GraphManDragObject.ExtractDragObjectFromClipboard(drgevent.Data, true);
            if (dragObj != null)
            {
                IBaseManager mgr = this.manager;
                ((Control)mgr).SuspendLayout();
                dragObj.DragObject.OnDrop(this.graph, 0, new Point(drgevent.X, drgevent.Y));
                ((Control)mgr).ResumeLayout(false);
                mgr.DoLayout();
            }
        }

        /// <summary>
        /// Accepts any supported drag with whatever effect the source allows. When the dragged
        /// object is a Graph, the manager also gets the event.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if (GraphManDragObject.IsDragObjectSupported(drgevent.Data))
            {
                drgevent.Effect = drgevent.AllowedEffect;
                if (drgevent.Data.GetDataPresent(typeof(GraphManDragObject).FullName))
                {
                    GraphManDragObject dragObj = (GraphManDragObject)drgevent.Data.GetData(typeof(GraphManDragObject).FullName);
                    if (dragObj.DragObject is Graph)
                    {
                        this.graph.manager.OnGraphDragOver(drgevent);
                    }
                }
            }
            base.OnDragOver(drgevent);
        }

        /// <summary>
        /// Does nothing while the manager is locked. A left press inside the plot captures the
        /// mouse, arms the zoom, records the anchor, selects this graph and suspends real-time
        /// updates, which OnMouseUp resumes. A middle press zooms out one level.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Point mouse = new Point(e.X, e.Y);
            if (this.manager.Locked == false)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (rectInner.Contains(mouse))
                    {
                        this.Capture = true;
                        this.bStartZoom = true;
                        this.bZooming = false;
                        this.zoomRect = Rectangle.Empty;
                        refPoint.X = e.X;
                        refPoint.Y = e.Y;
                        manager.SelectGraph(_graph);
                        manager.SuspendRealTime();
                    }
                }
                else if (e.Button == MouseButtons.Middle)
                {
                    manager.ZoomOutOneLevel();
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// When the mouse was captured, any visible zoom frame is drawn again to erase it, and the
        /// graph zooms into it. Real-time updates resume only when the released button is the left
        /// one, matching the suspend in OnMouseDown. The zoom flags are reset in every case.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.Capture == true)
            {
                this.Capture = false;
                if (this.bZooming == true)
                {
                    ControlPaint.DrawReversibleFrame(this.RectangleToScreen(zoomRect), Color.Black, FrameStyle.Thick);
                    graph.ZoomIn(zoomRect);
                }
                //resume streaming
                if (e.Button == MouseButtons.Left)
                {
                    manager.ResumeRealTime();
                }
            }
            this.bZooming = false;
            this.bStartZoom = false;

            // right mouse button: zoom out when used with ctrl,
            // otherwise show the popup menu

            if (this.manager.Locked == false)
            {
                // While unlocked, a right release with only Ctrl held zooms this graph out.
                // Without Ctrl it opens the popup at the cursor's screen position.
                if (e.Button == MouseButtons.Right)
                {
                    if (ModifierKeys == Keys.Control)
                    {
                        graph.ZoomOut(true);
                    }
                    else
                    {
                       manager.OnShowPopup(graph, this.PointToScreen(new Point(e.X, e.Y)));
                    }    
                }
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// While zoom is armed, the frame spans from the anchor to the cursor. With Shift held, it
        /// covers the full height in horizontal layouts and the full width in vertical layouts, so
        /// only the time range is chosen.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (bStartZoom)
            {
                Rectangle recttemp;
                if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    if (manager.isLayoutHorizontal)
                    {
                        recttemp = Rectangle.FromLTRB(Math.Min(refPoint.X, e.X), 0,
                                                        Math.Max(refPoint.X, e.X), rectInner.Height);
                    }
                    else
                    {
                        recttemp = Rectangle.FromLTRB(0, Math.Min(refPoint.Y, e.Y),
                                                            rectInner.Width, Math.Max(refPoint.Y, e.Y));
                    }
                }
                else
                {
                    recttemp = Rectangle.FromLTRB(Math.Min(refPoint.X, e.X), Math.Min(refPoint.Y, e.Y),
                                                        Math.Max(refPoint.X, e.X), Math.Max(refPoint.Y, e.Y));
                }

                // The frame appears only after the drag passes 30 pixels, so plain clicks do not
                // zoom.
                this.bZooming |= (recttemp.Width > 30 || recttemp.Height > 30);

                recttemp.Intersect(this.ClientRectangle);

                if (this.bZooming == true)
                {
                    // An unchanged frame returns early and also skips base.OnMouseMove. Otherwise
                    // the old XOR frame is erased before the new one is drawn.
                    if (zoomRect == recttemp)
                        return;
                    else if (!zoomRect.IsEmpty)
                        ControlPaint.DrawReversibleFrame(this.RectangleToScreen(zoomRect), Color.Black, FrameStyle.Thick);

                    if (!recttemp.IsEmpty)
                        ControlPaint.DrawReversibleFrame(this.RectangleToScreen(recttemp), Color.Black, FrameStyle.Thick);

                    this.zoomRect = recttemp;
                }
            }
            else
            {
                // Without an active zoom, hovering over the legend area hands mouse capture to the
                // legend control.
                Point mouse = new Point(e.X, e.Y);
                if (graph.rectLegend.Contains(mouse))
                {
                    ((Control)graph.legend).Capture = true;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Lets the base class process the key first. Pressing or releasing Shift then triggers a
        /// mouse move at the current cursor position, so the zoom frame switches shape at once. On
        /// key-down, bit 30 of lParam marks auto-repeat, and repeats are ignored.
        /// </summary>
        protected override Boolean ProcessKeyEventArgs(ref Message m)
        {
            Boolean result = base.ProcessKeyEventArgs(ref m);
            const int WM_KEYDOWN = 256;
            const int WM_KEYUP = 257;

            if (m.Msg == WM_KEYDOWN)
            {
                int wparam = m.WParam.ToInt32();
                const int VK_SHIFT = 0x10;
                const int VK_RSHIFT = 0xA1;
                const int KEY_WAS_DOWN = 0x40000000;

                if (wparam == VK_SHIFT || wparam == VK_RSHIFT)
                {
                    int lparam = m.LParam.ToInt32();
                    if ((lparam & KEY_WAS_DOWN) == 0)
                    {
                        Point p = this.PointToClient(Cursor.Position);
                        OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
                    }
                }
            }
            else if (m.Msg == WM_KEYUP)
            {
                int wparam = m.WParam.ToInt32();
                const int VK_SHIFT = 0x10;
                const int VK_RSHIFT = 0xA1;

                if (wparam == VK_SHIFT || wparam == VK_RSHIFT)
                {
                    Point p = this.PointToClient(Cursor.Position);
                    OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
                }
            }
            return result;
        }
    }
}
