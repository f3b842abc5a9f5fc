/*
 * A WinForms control that paints a graph's plot area: it fills the background, draws curves
 * through a line painter driven by a time iterator, and can add a frame. It reads axes, layout
 * rectangles and GDI resources from its IBaseGraph and from the manager reached through that
 * graph, so nearly every member needs the graph to be set. A resize rebuilds the background brush
 * and recomputes InvalidPixels, and UpdateRange uses that count to widen each repaint to the left.
 * Mouse, drag and Shift-key input goes to the manager: mouse down selects the graph and suspends
 * real-time updates, and mouse up resumes them.
 */
namespace qualelia.Client.GraphMan
{
    using qualelia.Client.Data;
    using qualelia.Client.GraphMan.Interfaces;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    internal class GraphContentScope : UserControl, IBaseGraphContent
    {
        /// <summary>
        /// Windows message ids that ProcessKeyEventArgs compares against to catch Shift being
        /// pressed and released.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;

        private IBaseGraph _graph;
        private int nr; // graph number
        /// <summary>
        /// Extra columns repainted to the left of each invalidated rectangle; never below 1,
        /// recomputed by CalculateInvalidPixels.
        /// </summary>
        private int InvalidPixels = 1;		// Add/subtract so many pixels when invalidating

        /// <summary>
        /// Either the manager's shared inner-rectangle brush or a gradient brush created here; only
        /// the gradient kind is disposed by this class.
        /// </summary>
        private Brush backBrush;

        /// <summary>
        /// One-shot flag: the next OnPaint clears it and shows the legend, so the legend appears
        /// only after the plot has been drawn once.
        /// </summary>
        private bool bShowLegend = false;

        public bool ShowLegend
        {
            get { return bShowLegend; }
            set { bShowLegend = value; }
        }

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
            get { return graph.ShowFrame; }
        }

        #region constructor
        /// <summary>
        /// Enables user painting with double buffering; ResizeRedraw repaints the whole control on
        /// every resize. The graph number is copied once here.
        /// </summary>
        public GraphContentScope( IBaseGraph graph ){
            nr = graph.Nr;
            _graph = graph;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            AllowDrop = true;
            rectInner = new Rectangle(0,0,Width,Height);
        }

        /// <summary>
        /// After disposal the graph reference is null, so manager, gdi and ShowFrame would throw a
        /// NullReferenceException if used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                _graph = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Uses the manager's inner-rectangle brush when it has one or when the control has zero
        /// width or height; otherwise builds a gradient from the manager's color blend that fits
        /// the current client size.
        /// </summary>
        public void UpdateGdiResources(){
            if (manager.gdi.brushInnerRect != null || this.Width == 0 || this.Height == 0){
                backBrush = manager.gdi.brushInnerRect;
            } 
            else { // create custom LinearGradientBrush
                // An angle of -90 makes the gradient run vertically in a horizontal layout; 0
                // makes it run left to right otherwise.
                float angle = _graph.manager.isLayoutHorizontal ? -90:0;
                Rectangle rect = this.ClientRectangle;
                // Grows the rectangle by one pixel on each side so the gradient span covers the
                // client edges.
                rect.Inflate(1,1);
                // The two white end colors are overridden by the InterpolationColors blend
                // assigned next.
                LinearGradientBrush br = new LinearGradientBrush(rect,Color.White, 
                    Color.White, angle);
                br.InterpolationColors = manager.gdi.colorInnerRect;
                // Only the previous gradient built here is disposed, because a non-gradient brush
                // belongs to the manager.
                if(backBrush is LinearGradientBrush){ // it is our own
                    backBrush.Dispose();
                }
                backBrush = br;
            }
        }
        /// <summary>
        /// The brush and the invalid-pixel margin both depend on size, so they are refreshed before
        /// the base raises Resize.
        /// </summary>
        protected override void OnResize( EventArgs e ){
            UpdateGdiResources();
            CalculateInvalidPixels();
            base.OnResize( e );
        }
        
        /// <summary>
        /// Takes the widest influence of one sample over all channels that have data. Example:
        /// pixelRange 1000 over a range of 100,000,000 ticks gives 1e-5 pixels per tick; a Timebase
        /// of 100,000 gives dInvPeriod = 2 * 100000 * 1e-5 = 2, so InvalidPixels becomes max(3, 1)
        /// = 3. Channels whose GetData returns null are skipped.
        /// </summary>
        public void CalculateInvalidPixels(){
            InvalidPixels = 1;
            // pixel counted by painting algorithm
            XAxis xAxis = graph.xAxis;
            double dPixelsPerTick = (double)xAxis.pixelRange / (double)xAxis.Range.Range.Ticks;
            foreach( YAxis yAxis in graph.yAxises){
                foreach(ChannelRef channel in yAxis.channelRefs){
                    IChannelData cdata = channel.GetData();
                    if ( cdata != null ){
                        // Need to account for how many pixels one sampling instant
                        // affects The formula sample_delta * 2 / sample_rate
                        // gives the time period during which the effect is non-zero
                        // Moreover, futher on that period the line drawn between two 
                        // consecutive samples goes over the pixel column covering the 
                        // later sample. So even further one whole extra pixel column 
                        // should be accounted for (e.g. a 30ms smoothing filter on max
                        // zoom level should also take into account the following point)
                        double dInvPeriod =  2 * cdata.Timebase * dPixelsPerTick;
                        InvalidPixels = Math.Max((int)(dInvPeriod + 1), InvalidPixels);
                    } 
                }
            }
        }

        #region Draw axis grid
        /// <summary>
        /// Division positions count upward from the bottom row, so y = Height - 1 - pos. The
        /// division at exactly pixelRange/2 (integer division, e.g. 200 for 401) is drawn with a
        /// pen three times as wide to mark the middle line.
        /// </summary>
        protected void DrawHorizontalGrid( Graphics g, Axis axis ){
            Size sz = ClientSize;
            int y0 = sz.Height - 1; 
            foreach( Scale.Division d in axis.layout.divisions){
                if(axis.layout.pixelRange/2 != d.pos){
                    g.DrawLine( gdi.penGrid, 0, y0 - d.pos, sz.Width, y0 - d.pos);
                }else{
                    g.DrawLine(new Pen(gdi.penGrid.Brush, gdi.penGrid.Width*3), 0, y0 - d.pos, sz.Width, y0 - d.pos);
                }
            }
        }
        /// <summary>
        /// Division positions are used directly as x offsets from the left edge; the middle
        /// division gets the triple-width pen, as in DrawHorizontalGrid.
        /// </summary>
        protected void DrawVerticalGrid( Graphics g, Axis axis ){
            foreach( Scale.Division d in axis.layout.divisions){
                if(axis.layout.pixelRange/2 != d.pos){
                    g.DrawLine(gdi.penGrid, d.pos, 0, d.pos, ClientSize.Height);
                }else{
                    g.DrawLine(new Pen(gdi.penGrid.Brush, gdi.penGrid.Width*3), d.pos, 0, d.pos, ClientSize.Height);
                }
            }
        }

        /// <summary>
        /// Creates the brush on first use, fills the whole client area, then draws grids. A
        /// horizontal layout draws x-axis divisions as vertical lines and y-axis divisions as
        /// horizontal lines; other layouts swap the two.
        /// </summary>
        public void DrawGridLines( Graphics g ) {
            if (backBrush == null){
                UpdateGdiResources();
            }
            g.FillRectangle(backBrush, ClientRectangle);
            if(manager.isLayoutHorizontal ) {
                DrawVerticalGrid( g, graph.xAxis );
                foreach( Axis a in graph.yAxises){
                    DrawHorizontalGrid( g, a );
                }
            } else {
                foreach( Axis a in graph.yAxises){
                    DrawVerticalGrid( g, a );
                }
                DrawHorizontalGrid( g, graph.xAxis );
            }
        }

        #endregion

        public void UpdateContent( int deltaPixels ){
        }

        #region Drawing
        /// <summary>
        /// Paints nothing, not even the frame, while the graph is hidden or has no y axes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            if(!graph.Visible
                || graph.yAxises.Count == 0)
                return;
            // Unless smoothing equals GraphManager.HighQuality, the clip is set to the damaged
            // rectangle grown by one pixel on each side.
            if(manager.SmoothingMode!=GraphManager.HighQuality){
                e.Graphics.Clip = new Region(Rectangle.Inflate(e.ClipRectangle,1,1));
            }
            // The clip is saved after the adjustment above and restored after painting, so a clip
            // change made by the painter does not reach the frame drawing.
            Region oldRegion = e.Graphics.Clip;
            GraphPainter painter = null;
            ViewType vt = graph.viewType;
            // Only the YT view type gets a painter; for other view types only the frame and legend
            // steps below run.
            if(vt == ViewType.YT){
                painter = 
                    new GraphPainterLine(this, e.Graphics, e.ClipRectangle);
                painter.Iterator = new GraphPainterIteratorTime(_graph, painter);
            }
            if(painter != null && painter.Iterator!=null){
                // Limits iteration to the time span matching the damaged rectangle, so only that
                // part of the curves is redrawn.
                painter.Iterator.InvalidRange = graph.GetInvalidXRange(e.ClipRectangle);
                painter.Paint();
            }
            e.Graphics.Clip = oldRegion;

            if(ShowFrame){
                // A 4-pixel black pen drawn at offset 2 keeps the frame inside the client area.
                e.Graphics.DrawRectangle(new Pen(Color.Black, 4), 2,2, ClientSize.Width-4, ClientSize.Height-4);
            }
            if(bShowLegend){ // delayed showing of legend
                bShowLegend = false;
                if(graph.legend!=null){
                    graph.legend.Shown = true;
                }
            }
        }
        #endregion

        #region Dragging
        /// <summary>
        /// Plain y axes are refused, but YAxisScope drops are accepted. The manager's layout is
        /// suspended while the object drops onto this graph at position 0, then resumed without
        /// laying out, and DoLayout runs one full layout afterwards.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent) {
            base.OnDragDrop (drgevent);
            GraphManDragObject dragObj = GraphManDragObject.ExtractDragObjectFromClipboard( drgevent.Data, false);
            if(dragObj != null){
                if(dragObj.DragObject is YAxis 
                    && !(dragObj.DragObject is YAxisScope)) // no y-axis can be dragged, yaxis scope is exception
                    return;
                // The manager must be a Control, or this cast throws an InvalidCastException.
                Control mgr = (Control)manager;
                mgr.SuspendLayout();
                dragObj.DragObject.OnDrop(graph, 0, new Point(drgevent.X, drgevent.Y));
                mgr.ResumeLayout(false);
                manager.DoLayout();
            }
        }

        /// <summary>
        /// Any supported drag data gets the full allowed effect; only GraphScope and ChannelRef
        /// payloads are also passed on to the manager.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent) {
            if(GraphManDragObject.IsDragObjectSupported( drgevent.Data )){
                drgevent.Effect = drgevent.AllowedEffect;
                if(drgevent.Data.GetDataPresent(typeof(GraphManDragObject).FullName)){
                    GraphManDragObject dragObj = (GraphManDragObject)drgevent.Data.GetData(typeof(GraphManDragObject).FullName);
                    if(dragObj.DragObject is GraphScope 
                        || dragObj.DragObject is ChannelRef)
                        graph.manager.OnGraphDragOver( drgevent );
                }
            }
            base.OnDragOver (drgevent);
        }
        #endregion

        #region forward mouse events to manager
        /// <summary>
        /// The popup appears only for a right click while the manager is unlocked. ResumeRealTime
        /// runs on every button release to pair with SuspendRealTime in OnMouseDown.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            if(!manager.Locked 
                && e.Button == MouseButtons.Right)
                manager.OnShowPopup(graph, PointToScreen(new Point(e.X, e.Y)));
            manager.ResumeRealTime();
            base.OnMouseUp (e);
        }

        protected override void OnMouseDown( MouseEventArgs e){
            // Captures the mouse so the matching mouse-up reaches this control even if the pointer
            // leaves it.
            Capture = true;
            manager.SelectGraph(_graph);
            manager.SuspendRealTime();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Inside the legend rectangle, mouse capture moves to the legend, which must be a Control;
        /// elsewhere the cursor is reset to an arrow.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            if(graph.rectLegend.Contains(pt))
                ((Control)graph.legend).Capture = true;
            else
            {
                Cursor = Cursors.Arrow;
            }
            base.OnMouseMove (e);
        }
        #endregion

        #region catch modifier key change
        /// <summary>
        /// Pressing or releasing Shift fakes a mouse move at the current cursor position so the
        /// cursor shape can be updated without moving the mouse.
        /// </summary>
        protected override bool ProcessKeyEventArgs( ref Message m)
        {
            bool result = base.ProcessKeyEventArgs (ref m);
            if(m.Msg == WM_KEYDOWN){
                int wParam = m.WParam.ToInt32();
                if(wParam == (int)Keys.ShiftKey || wParam == (int)Keys.RShiftKey)
                {
                    // update cursor if necessary
                    int lParam = m.LParam.ToInt32();
                    // Bit 30 of lParam holds the previous key state; zero means a fresh press, so
                    // auto-repeat messages do not trigger a refresh.
                    if((lParam & 0x40000000) == 0) // was not pressed
                    {
                        Point point = PointToClient(Cursor.Position);
                        OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0));
                    }
                }
            }
            else if(m.Msg == WM_KEYUP){
                int wParam = m.WParam.ToInt32();
                if(wParam == (int)Keys.ShiftKey || wParam == (int)Keys.RShiftKey)
                {
                    // update cursor if necessary
                    Point point = PointToClient(Cursor.Position);
                    OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, point.X, point.Y, 0));
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Inner rectangle with its origin at 0,0 and the size of the graph's inner rectangle, set
        /// by UpdateLayout.
        /// </summary>
        private Rectangle _rectInner;
        public Rectangle rectInner
        {
            get {
                return _rectInner; 
            }
            set {
                _rectInner = value;
            }
        }

        /// <summary>
        /// Places the control at the graph's inner rectangle shifted by the manager's scroll
        /// offset. Example: graph rect (50,20,300,200) with AutoScrollPosition (0,-100) gives
        /// Bounds (50,-80,300,200) and rectInner (0,0,300,200).
        /// </summary>
        public void UpdateLayout()
        {
            Rectangle rect = graph.rectInner;
            _rectInner = new Rectangle(0, 0, rect.Width, rect.Height);
            rect.Offset(manager.AutoScrollPosition);
            Bounds = rect;
        }

        /// <summary>
        /// Empty rectangles are ignored. Otherwise the left edge moves left by InvalidPixels while
        /// the right edge stays put: (100,0,20,50) with InvalidPixels 3 becomes (97,0,23,50).
        /// </summary>
        public void UpdateRange(Rectangle invRect)
        {
            if(invRect.Width == 0 || invRect.Height == 0)
                return;
            invRect.X -= InvalidPixels;
            invRect.Width += InvalidPixels;
            Invalidate( invRect );
        }
    }
}
