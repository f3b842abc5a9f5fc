/*
 * Represents one plot area inside a manager control: an x axis it registers with, an ordered list
 * of y axes, and three WinForms children it creates on the manager (content, gripper and legend).
 * Layout runs in a fixed order. OnLayoutPhase1 sizes the areas and y axes and grows a shared bar
 * width. OnLayoutPhase2 places the axes, bars and x axis and creates the child controls hidden.
 * OnEndLayout builds the pixel/axis transforms and then shows the controls. Time stamps, axis
 * units and pixels convert through xAxis.Range.Begin, a factor of 10 and the transforms. Drag/drop
 * either reorders graphs or rebuilds the graph in another manager, and SaveToXml/LoadFromXml
 * persist the view type, axes and forced height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace qualelia.Client.GraphMan
{
    using Interfaces;
    using qualelia.Utility.Matrix;

    class Graph : qualelia.Client.GraphMan.Interfaces.IBaseGraph, IDragDropObject
    {
        /// <summary>
        /// The constructor post-increments this to give each new graph its Nr, so the first graph
        /// created gets 0.
        /// </summary>
        internal static int CountGraphs = 0;
        /// <summary>
        /// Signal-bar strip width is BarEdges plus BarWidth per analog channel; for example, 2
        /// analog channels give 3 + 4 * 2 = 11 pixels.
        /// </summary>
        internal static readonly int BarWidth = 4;
        internal static readonly int BarEdges = 3;

        private qualelia.Client.GraphMan.Interfaces.ViewType _viewType;
        private qualelia.Client.GraphMan.Interfaces.IBaseManager _manager;

        // Coordinate transforms:
        // axisValue = Transform * pixelCoordinate
        // pixelCoordinate = InverseTransform * axisValue
        private Matrix _transform;
        private Matrix _inverseTransform;

        private bool bSelected;
        private bool bShowFrame;
        /// <summary>
        /// When false, OnLayoutPhase2 skips x-axis layout and AxisFromPoint never returns the x
        /// axis.
        /// </summary>
        private bool bShowXAxis = true;

        private IBaseNavigator _navigator;
        /// <summary>
        /// Persisted as the "Height" element by SaveToXml and read back by LoadFromXml; it starts
        /// at 0.
        /// </summary>
        internal int _forcedHeight;
        /// <summary>
        /// Full graph area set in OnLayoutPhase1, then shrunk by a quarter font width on each side.
        /// </summary>
        private Rectangle _rectAll;
        /// <summary>
        /// Signal-bar strip; it stays zero-sized at the inner corner until OnLayoutPhase2 receives
        /// a positive bar width.
        /// </summary>
        private Rectangle _rectBars;
        /// <summary>
        /// Plot area, which OnLayoutPhase2 shrinks further for the y axes and bars; it is the
        /// reference for zoom fractions and invalid rectangles.
        /// </summary>
        private Rectangle _rectInner;
        private Rectangle _rectXAxis = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Legend size computed by LayoutLegend, positioned at GraphLegend.OuterOffset.
        /// </summary>
        private Rectangle _rectLegend;

        private IBaseGraphContent _content;
        private IBaseLegend _legend;
        internal Gripper gripper;

        protected XAxis _xAxis;
        /// <summary>
        /// Holds YAxis objects; list order decides stacking order in layout, hit-test order in
        /// AxisFromPoint and colour order in AutoColorChannels.
        /// </summary>
        private System.Collections.ArrayList _yAxises = new System.Collections.ArrayList();

        private int nr;

        public bool ShowXAxis
        {
            get { return bShowXAxis; }
            set { bShowXAxis = value; }
        }
        #region Properties (read-only)

        /// <summary>
        /// The constructor sets the backing field to null.
        /// </summary>
        public IBaseNavigator navigator
        {
            get { return _navigator; }
        }

        /// <summary>
        /// The getter returns Rectangle.Empty and the setter discards its value.
        /// </summary>
        public Rectangle rectNavigator
        {
            get { return Rectangle.Empty; }
            set { }
        }

        public int forcedHeight
        {
            get { return _forcedHeight; }
            set { _forcedHeight = value; }
        }

        public Rectangle rectAll
        {
            get { return _rectAll; }
            set { _rectAll = value; }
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

        public Rectangle rectXAxis
        {
            get { return _rectXAxis; }
            set { _rectXAxis = value; }
        }

        public Rectangle rectLegend
        {
            get { return _rectLegend; }
            set { _rectLegend = value; }
        }

        public IBaseGraphContent content
        {
            get { return _content; }
            set { _content = value; }
        }

        public IBaseLegend legend
        {
            get { return _legend; }
            set { _legend = value; }
        }

        public System.Collections.ArrayList yAxises
        {
            get { return _yAxises; }
            set { _yAxises = value; }
        }

        public int Nr { get { return nr; } }

        public IBaseManager manager
        {
            get { return _manager; }
        }

        /// <summary>
        /// Forwards to the manager, so it throws once OnRemove has cleared _manager.
        /// </summary>
        public GdiResources gdi
        {
            get { return manager.gdi; }
        }

        public ViewType viewType
        {
            get { return _viewType; }
            set { _viewType = value; }
        }

        public XAxis xAxis
        {
            get { return _xAxis; }
            set { _xAxis = value; }
        }

        protected bool visible = true;
        /// <summary>
        /// The setter returns early when nothing changes, which avoids a needless relayout. It
        /// mirrors the state onto the legend control and asks the manager, cast to IView, to lay
        /// out again.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;

                visible = value;
                if (legend != null)
                    ((Control)(object)legend).Visible = visible;

                ((qualelia.Client.View.IView)manager).DoLayout();
            }
        }

        #endregion

        #region Properties (read/write)

        /// <summary>
        /// A change invalidates the gripper so it repaints the selection state.
        /// </summary>
        public bool Selected
        {
            get { return bSelected; }
            set
            {
                if (bSelected != value)
                {
                    bSelected = value;
                    if (gripper != null) gripper.Invalidate();
                }
            }
        }

        /// <summary>
        /// A change invalidates the content control so the frame is drawn or removed.
        /// </summary>
        public bool ShowFrame
        {
            get { return bShowFrame; }
            set
            {
                if (bShowFrame != value)
                {
                    bShowFrame = value;
                    if (content != null) ((Control)(object)content).Invalidate();
                }
            }
        }

        /// <summary>
        /// Cloned from the global Preferences.Graph so this graph holds its own instance, and the
        /// setter clones too, so the caller's object is not shared with the graph.
        /// </summary>
        internal PrefGraph graphConfig = Preferences.Graph.Clone();
        public PrefGraph GraphConfig { get { return graphConfig; } set { graphConfig = value.Clone(); } }

        #endregion

        #region Construction/destruction

        /// <summary>
        /// A position of -1 makes the other constructor append the graph at the end of the
        /// manager's list.
        /// </summary>
        public Graph(qualelia.Client.GraphMan.Interfaces.IBaseManager manager, XAxis xAxis, ViewType viewType)
            : this(manager, xAxis, viewType, -1)
        {
        }

        /// <summary>
        /// Registers the graph with the x axis and the manager's list. Content, gripper and legend
        /// are not created here; OnLayoutPhase2 creates them.
        /// </summary>
        public Graph(qualelia.Client.GraphMan.Interfaces.IBaseManager manager, XAxis xAxis, ViewType viewType, int pos)
        {
            nr = CountGraphs++;


            _manager = manager;
            _navigator = null;
            _viewType = viewType;

            xAxis.AddGraph(this);

            // An out-of-range position appends; for example, with 3 graphs, a pos of 3 appends and
            // a pos of 1 inserts before the current second graph.
            if (pos >= 0 && pos < _manager.graphs.Count)
                _manager.graphs.Insert(pos, this);
            else
                _manager.graphs.Add(this);
            // The manager's OnChanged fires only when this graph is the first in the list.
            if (_manager.graphs.Count == 1)
                _manager.OnChanged();

        }

        /// <summary>
        /// Creates the content control once and adds it to the manager inside
        /// SuspendLayout/ResumeLayout(false), so no layout pass runs mid-change. It is hidden on
        /// every call until OnEndLayout shows it, and UpdateLayout runs on every layout.
        /// </summary>
        protected virtual void CreateContent()
        {
            if (content == null)
            {
                ((Control)(object)manager).SuspendLayout();
                content = new GraphContent(this);
                ((Control)(object)manager).Controls.Add((Control)(object)content);
                ((Control)(object)manager).ResumeLayout(false);
            }
            ((Control)(object)content).Visible = false;
            content.UpdateLayout();
        }

        /// <summary>
        /// Creates the legend only once the manager sits on a form; otherwise legend stays null and
        /// LayoutLegend retries on the next layout.
        /// </summary>
        protected virtual void CreateLegend()
        {
            if (legend != null) return;
            if (((Control)(object)manager).FindForm() != null)
            {
                legend = new GraphLegend(this);
                ((Control)(object)legend).Visible = false;
            }
        }

        /// <summary>
        /// Creates the gripper once and sizes it as a header strip headerSize thick along the left
        /// side (horizontal layout) or the top (vertical layout). This matches the space
        /// OnLayoutPhase1 cuts from rectInner. AutoScrollPosition is added because it turns layout
        /// coordinates into the manager's scrolled client coordinates.
        /// </summary>
        protected virtual void CreateGripper()
        {
            if (gripper == null)
            {
                ((Control)(object)manager).SuspendLayout();
                gripper = new Gripper(this);
                ((Control)(object)manager).Controls.Add(gripper);
                ((Control)(object)manager).ResumeLayout(false);
            }
            gripper.Visible = false;
            if (manager.isLayoutHorizontal)
                gripper.Bounds = new Rectangle(rectAll.Left + manager.AutoScrollPosition.X, rectAll.Top + manager.AutoScrollPosition.Y, manager.headerSize, rectAll.Height);
            else
                gripper.Bounds = new Rectangle(rectAll.Left + manager.AutoScrollPosition.X, rectAll.Top + manager.AutoScrollPosition.Y, rectAll.Width, manager.headerSize);
        }

        /// <summary>
        /// Clean-up graph before the manager removes it from his graphs array.
        /// </summary>
        public virtual void OnRemove(bool bDisposeChannels)
        {
            // Unregisters from the shared x axis first, the reverse of the constructor's AddGraph.
            xAxis.RemoveGraph(this);

            if (yAxises.Count != 0)
            {
                // bDisposeChannels is passed on unchanged to each y axis.
                foreach (YAxis yAxis in yAxises)
                    yAxis.OnRemove(bDisposeChannels);
                yAxises.Clear();
            }
            if (legend != null)
                ((Control)(object)legend).Dispose();
            legend = null;

            ((Control)(object)manager).SuspendLayout();
            if (content != null)
            {
                ((Control)(object)manager).Controls.Remove((Control)(object)content);
                ((Control)(object)content).Dispose();
            }
            content = null;
            if (gripper != null)
            {
                ((Control)(object)manager).Controls.Remove(gripper);
                gripper.Dispose();
            }
            gripper = null;
            ((Control)(object)manager).ResumeLayout(false);

            // After this, members that go through manager (gdi, Visible, GraphSizeRect, layout)
            // throw NullReferenceException, so the graph must not be used again.
            _manager = null;
        }

        #endregion

        #region Layout calculation

        /// <summary>
        /// Sets the graph's outer and inner areas and lets every y axis size itself. It returns the
        /// summed y-axis width and raises barsWidth, passed by ref, to at least this graph's need,
        /// so a caller can collect the largest value before OnLayoutPhase2.
        /// </summary>
        public int OnLayoutPhase1(Graphics gfx, Rectangle rectGraph, Size sizeFont, ref int barsWidth)
        {
            int nYaxisWidth = 0;
            rectAll = rectGraph;
            if (manager.isLayoutHorizontal)
                rectInner = new Rectangle(rectAll.Left + manager.headerSize, rectAll.Top, rectAll.Width - manager.headerSize, rectAll.Height);
            else
                rectInner = new Rectangle(rectAll.Left, rectAll.Top + manager.headerSize, rectAll.Width, rectAll.Height - manager.headerSize);
            // The field is inflated directly because Rectangle is a struct: calling Inflate on the
            // property's returned copy would change nothing. A font height of 16 shrinks the plot
            // area by 8 on each side.
            _rectInner.Inflate(-sizeFont.Height / 2, -sizeFont.Height / 2);
            rectBars = new Rectangle(rectInner.Left, rectInner.Top, 0, 0);
            _rectAll.Inflate(-sizeFont.Width / 4, -sizeFont.Width / 4);

            int nAnalogs = 0;
            foreach (YAxis axis in yAxises)
            {
                // Each axis gets the current outer and inner areas and returns the width it needs.
                int nYAxis = axis.OnLayout(gfx, rectAll, rectInner);
                nYaxisWidth += nYAxis;
                nAnalogs += axis.NrAnalog;
            }
            // Even with no analog channels the result is at least BarEdges, so any bar width that
            // has passed through here is positive.
            barsWidth = Math.Max(barsWidth, Graph.BarEdges + Graph.BarWidth * nAnalogs);

            return nYaxisWidth;
        }

        /// <summary>
        /// Carves axisWidth and barsWidth out of rectInner on the side set by the layout type,
        /// places the y axes and the x axis around it, and then creates or refreshes the child
        /// controls. That last step must come after the geometry is final.
        /// </summary>
        public void OnLayoutPhase2(Graphics gfx, int axisWidth, Size sizeFont, int barsWidth)
        {
            int pos;

            switch (manager.layoutType)
            {
                case LayoutType.LeftToRight:
                    // pos is taken from the inner left edge before the shift, so it equals the new
                    // left edge. Axes are placed outward from it: with Left 10, axisWidth 60 and
                    // two 30-wide axes, pos is 70, the first axis goes to 40 and the second to 10.
                    pos = rectInner.Left + axisWidth;
                    _rectInner.Width -= axisWidth;
                    _rectInner.X += axisWidth;
                    foreach (YAxis yAxis in yAxises)
                    {
                        pos -= yAxis.RectAll.Width;

                        Rectangle rect = yAxis.RectAll;
                        rect.X = pos;
                        yAxis.RectAll = rect;
                    }

                    if (barsWidth > 0)
                    {
                        // In this layout the bars take the leftmost strip of the plot area, and
                        // the plot area then starts after them.
                        this.rectBars = new Rectangle(rectInner.Left, rectInner.Top, barsWidth, rectInner.Height);
                        _rectInner.X += barsWidth;
                        _rectInner.Width -= barsWidth;
                    }

                    if (bShowXAxis)
                    {
                        // The x axis sits under the plot area, 5/4 of a font height tall; a
                        // 16-pixel font gives 20.
                        xAxis.RectAll = new Rectangle(rectInner.Left, rectInner.Bottom, rectInner.Width, sizeFont.Height * 5 / 4);
                        xAxis.OnLayout(gfx, rectXAxis, rectInner);
                    }
                    break;

                case LayoutType.RightToLeft:
                    // The inner area shrinks from the right, and axes are laid out rightward from
                    // its new right edge in list order.
                    _rectInner.Width -= axisWidth;
                    pos = rectInner.Right;
                    foreach (YAxis yAxis in yAxises)
                    {
                        Rectangle rect = yAxis.RectAll;
                        rect.X = pos;
                        yAxis.RectAll = rect;

                        pos += yAxis.RectAll.Width;
                    }

                    if (barsWidth > 0)
                    {
                        // Here the bars occupy the rightmost strip of the plot area.
                        this.rectBars = new Rectangle(rectInner.Right - barsWidth, rectInner.Top, barsWidth, rectInner.Height);
                        _rectInner.Width -= barsWidth;
                    }

                    if (bShowXAxis)
                    {
                        xAxis.RectAll = new Rectangle(rectInner.Left, rectInner.Bottom, rectInner.Width, sizeFont.Height * 5 / 4);
                        xAxis.OnLayout(gfx, rectXAxis, rectInner);
                    }
                    break;

                case LayoutType.TopToBottom:
                    // This mirrors LeftToRight on the vertical axis: y axes stack upward above the
                    // plot, and the bars take the top strip.
                    pos = rectInner.Top + axisWidth;
                    _rectInner.Y += axisWidth;
                    _rectInner.Height -= axisWidth;
                    foreach (YAxis yAxis in yAxises)
                    {
                        pos -= yAxis.RectAll.Height;

                        Rectangle rect = yAxis.RectAll;
                        rect.Y = pos;
                        yAxis.RectAll = rect;
                    }

                    if (barsWidth > 0)
                    {
                        this.rectBars = new Rectangle(rectInner.Left, rectInner.Top, rectInner.Width, barsWidth);
                        _rectInner.Y += barsWidth;
                        _rectInner.Height -= barsWidth;
                    }

                    if (bShowXAxis)
                    {
                        // In vertical layouts the x axis is a column to the left of the plot area,
                        // 5/4 of a font height wide.
                        xAxis.RectAll = new Rectangle(rectInner.Left -  sizeFont.Height * 5 / 4, rectInner.Top, sizeFont.Height * 5 / 4, rectInner.Height);
                        xAxis.OnLayout(gfx, rectXAxis, rectInner);
                    }
                    break;

                case LayoutType.BottomToTop:
                    // This mirrors RightToLeft vertically: y axes stack downward below the shrunk
                    // plot area, and the bars take its bottom strip.
                    _rectInner.Height -= axisWidth;
                    pos = rectInner.Bottom;
                    foreach (YAxis yAxis in yAxises)
                    {
                        Rectangle rect = yAxis.RectAll;
                        rect.Y = pos;
                        yAxis.RectAll = rect;

                        pos += yAxis.RectAll.Height;
                    }

                    if (barsWidth > 0)
                    {
                        this.rectBars = new Rectangle(rectInner.Left, rectInner.Bottom - barsWidth, rectInner.Width, barsWidth);
                        _rectInner.Height -= barsWidth;
                    }

                    if (bShowXAxis)
                    {
                        xAxis.RectAll = new Rectangle(rectInner.Left - sizeFont.Height * 5 / 4, rectInner.Top, sizeFont.Height * 5 / 4, rectInner.Height);
                        xAxis.OnLayout(gfx, rectXAxis, rectInner);
                    }
                    break;
            }

            CreateContent();
            CreateGripper();
            LayoutLegend();
        }

        /// <summary>
        /// Lazily creates the legend and sizes it from what each y axis adds to _rectLegend. If no
        /// legend can exist yet (no form) or it is already disposed, nothing happens. Any exception
        /// is swallowed so layout continues and the legend keeps its earlier size.
        /// </summary>
        public void LayoutLegend()
        {
            if (legend == null) CreateLegend();
            if (legend == null) return;

            if (((GraphLegend)(object)legend).bDisposed)
                return;

            try
            {
                Graphics gfx = ((Control)(object)legend).CreateGraphics();
                int nTextHeight = (int)gfx.MeasureString("0", gdi.fontLegend).Height;

                // Starts at the inner offset with zero size; each axis grows the field through
                // ref, which is why the field is used and not the property.
                _rectLegend = new Rectangle(GraphLegend.InnerOffset, GraphLegend.InnerOffset, 0, 0);
                foreach (YAxis yAxis in yAxises)
                    yAxis.LayoutLegend(gfx, ref _rectLegend);

                gfx.Dispose();

                // Padding by InnerOffset on both sides gives the final size, and the control is
                // then moved to OuterOffset.
                _rectLegend.Width += 2 * GraphLegend.InnerOffset;
                _rectLegend.Height += 2 * GraphLegend.InnerOffset;
                _rectLegend.X = GraphLegend.OuterOffset;
                _rectLegend.Y = GraphLegend.OuterOffset;

                ((Control)(object)legend).Height = rectLegend.Height;
                ((Control)(object)legend).Width = rectLegend.Width;

                if (content != null)
                    content.ShowLegend = true;
            }
            catch (Exception) { }
        }


        /// <summary>
        /// The transform is rebuilt first because it also recomputes the content's invalid pixels.
        /// Then the axes finish layout, and only after that are the controls hidden in phase 2 made
        /// visible.
        /// </summary>
        public void OnEndLayout()
        {
            UpdateTransform();

            xAxis.OnEndLayout();
            foreach (YAxis yAxis in yAxises)
                yAxis.OnEndLayout();
            
            if (gripper != null) gripper.Visible = true;
            if (content != null) ((Control)(object)content).Visible = true;

            if (legend != null)
                legend.PositionLegend();
        }

        /// <summary>
        /// Area between this graph and the next one (or the manager's edge),
        /// adjusted for the current scroll position.
        /// </summary>
        public Rectangle GraphSizeRect
        {
            get
            {
                // Only the RightToLeft and BottomToTop cases subtract the scroll bar width.
                int scrollBarWidth = manager.ScrollBarsVisible ? SystemInformation.VerticalScrollBarWidth : 0;
                Control managerControl = (Control)(object)manager;

                Graph nextGraph = null;
                // The next graph is the one after this one in the manager's list; the last graph
                // extends to the manager's edge.
                int nextIndex = manager.graphs.IndexOf(this) + 1;
                if (nextIndex < manager.graphs.Count)
                    nextGraph = (Graph)manager.graphs[nextIndex];

                Rectangle rect;
                int size;
                switch (manager.layoutType)
                {
                    case LayoutType.LeftToRight:
                        // The size is the gap from the plot's bottom to the next graph's top; for
                        // example, an inner bottom of 200 and a next top of 230 give 30.
                        if (nextGraph != null)
                            size = nextGraph.rectAll.Top - rectInner.Bottom;
                        else
                            size = managerControl.Bottom - rectInner.Bottom;
                        // The area lies under the y-axis column, from x 0 to the plot's left edge.
                        rect = new Rectangle(0, rectInner.Bottom, rectInner.Left, size);
                        break;
                    case LayoutType.RightToLeft:
                        if (nextGraph != null)
                            size = nextGraph.rectAll.Top - rectInner.Bottom;
                        else
                            size = managerControl.Bottom - rectInner.Bottom;
                        rect = new Rectangle(rectInner.Right, rectInner.Bottom, managerControl.Right - rectInner.Right - scrollBarWidth, size);
                        break;
                    case LayoutType.TopToBottom:
                        if (nextGraph != null)
                            size = nextGraph.rectAll.Left - rectInner.Right;
                        else
                            size = managerControl.Right - rectInner.Right;
                        rect = new Rectangle(rectInner.Right, 0, size, rectInner.Top);
                        break;
                    case LayoutType.BottomToTop:
                        if (nextGraph != null)
                            size = nextGraph.rectAll.Left - rectInner.Right;
                        else
                            size = managerControl.Right - rectInner.Right;
                        rect = new Rectangle(rectInner.Right, rectInner.Bottom, size, managerControl.Bottom - rectInner.Bottom - scrollBarWidth);
                        break;
                    default:
                        rect = new Rectangle(0, 0, 0, 0);
                        break;
                }

                // Shifts the result into scrolled client coordinates, like the gripper bounds.
                rect.Offset(manager.AutoScrollPosition.X, manager.AutoScrollPosition.Y);
                return rect;
            }
        }

        #endregion

        #region Coordinate transforms

        public Matrix Transform { get { return _transform; } }

        public Matrix InverseTransform { get { return _inverseTransform; } }

        /// <summary>
        /// Combines the axis's own transform with this graph's, giving a per-axis mapping.
        /// </summary>
        public Matrix GetTransformForYAxis(YAxis axis)
        {
            return axis.Transform * _transform;
        }

        /// <summary>
        /// Rebuilds the pixel-to-axis transform from the x axis. Vertical layouts are translated by
        /// the negative pixel ranges, turned 90 degrees and flipped in y so time runs along the
        /// vertical pixel axis. In vertical layouts yAxises[0] is read, so at least one y axis must
        /// exist.
        /// </summary>
        public void UpdateTransform()
        {
            _transform = xAxis.Transform;
            if (_manager.isLayoutVertical)
            {
                _transform *= Matrix.GetTranslationMatrix(-xAxis.pixelRange, -((Axis)yAxises[0]).pixelRange);
                _transform *= Matrix.GetRotationMatrix(90);
                _transform *= Matrix.GetScaleMatrix(1, -1);
            }

            // With signal bars in LeftToRight or TopToBottom, the bars lie before the plot area
            // (see OnLayoutPhase2), so the transform is shifted by the gap between the two
            // rectangles.
            if (_manager.Config.ShowSignalBars)
            {
                if (manager.layoutType == LayoutType.LeftToRight)
                    _transform *= Matrix.GetTranslationMatrix(rectInner.X - rectBars.X, 0);
                else if (_manager.layoutType == LayoutType.TopToBottom)
                    _transform *= Matrix.GetTranslationMatrix(0, rectInner.Y - rectBars.Y);
            }
            // A non-invertible transform falls back to a 3x3 identity, so the inverse mapping
            // leaves points unchanged instead of failing.
            if (_transform.IsInvertible)
                _inverseTransform = _transform.Inverse;
            else
                _inverseTransform = Matrix.GetIdentity(3, 3);

            if (content != null)
                content.CalculateInvalidPixels();
        }

        /// <summary>
        /// Turns a pixel rectangle into a time range. It takes the two edges along the time
        /// direction, widened by one pixel each, in the order that maps to the earlier time first.
        /// In LeftToRight and TopToBottom time grows toward lower pixels, so the right or bottom
        /// edge comes first.
        /// </summary>
        public qualelia.Client.Data.TimeRange GetInvalidXRange(Rectangle rect)
        {
            PointD[] points = new PointD[2];
            switch (_manager.layoutType)
            {
                case LayoutType.RightToLeft:
                    points[0] = new PointD(rect.Left - 1, 0);
                    points[1] = new PointD(rect.Right + 1, 0);
                    break;
                case LayoutType.LeftToRight:
                    points[0] = new PointD(rect.Right + 1, 0);
                    points[1] = new PointD(rect.Left - 1, 0);
                    break;
                case LayoutType.TopToBottom:
                    points[0] = new PointD(0, rect.Bottom + 1);
                    points[1] = new PointD(0, rect.Top - 1);
                    break;
                case LayoutType.BottomToTop:
                    points[0] = new PointD(0, rect.Top - 1);
                    points[1] = new PointD(0, rect.Bottom + 1);
                    break;
            }

            // After mapping, an axis value becomes Begin + 10 * value; for example, 2.5 gives 25
            // after Begin. The cast truncates toward zero.
            InverseTransform.TransformPoints(points);
            long xRef = xAxis.Range.Begin;
            return new qualelia.Client.Data.TimeRange(xRef + (long)(10 * points[0].X), xRef + (long)(10 * points[1].X));
        }

        /// <summary>
        /// Maps a time range back to a rectangle in content-control coordinates, the inverse of
        /// GetInvalidXRange. For example, with Begin 1000 and a range of 1050..1100, x1 is 5 and x2
        /// is 10 before ScaleToPixel.
        /// </summary>
        public Rectangle GetInvalidRect(qualelia.Client.Data.TimeRange timeRange)
        {
            double x1 = (timeRange.Begin - xAxis.Range.Begin) / 10.0;
            double x2 = (timeRange.End - xAxis.Range.Begin) / 10.0;
            int xLeft, xRight;
            // Truncation is used in the two layouts where time grows with pixels, and
            // round-half-up in the others.
            if (_manager.layoutType == LayoutType.RightToLeft ||
                _manager.layoutType == LayoutType.BottomToTop)
            {
                xLeft = (int)xAxis.ScaleToPixel(x1);
                xRight = (int)xAxis.ScaleToPixel(x2);
            }
            else
            {
                xLeft = (int)(xAxis.ScaleToPixel(x1) + 0.5);
                xRight = (int)(xAxis.ScaleToPixel(x2) + 0.5);
            }

            // Both ends on the same pixel means nothing to redraw, so an empty rectangle is
            // returned.
            if (xLeft == xRight)
            {
                return new Rectangle(0, 0, 0, 0);
            }

            Rectangle rect;
            switch (_manager.layoutType)
            {
                case LayoutType.RightToLeft:
                    // Subtracting content.Left converts layout coordinates into the content
                    // control's own coordinates.
                    rect = new Rectangle(rectInner.Left - ((Control)(object)content).Left + xLeft, 0,
                        xRight - xLeft, rectInner.Height);
                    break;
                case LayoutType.LeftToRight:
                    // Time runs backward here, so xRight is below xLeft and the rectangle is
                    // padded one pixel before and two after. With xLeft 50 and xRight 40, it
                    // starts at offset + 39 and is 13 wide, covering 39 to 51.
                    rect = new Rectangle(rectInner.Left - ((Control)(object)content).Left + xRight - 1, 0,
                        xLeft - xRight + 3, rectInner.Height);
                    break;
                case LayoutType.TopToBottom:
                    rect = new Rectangle(0, rectInner.Top - ((Control)(object)content).Top + xRight - 1,
                        rectInner.Width, xLeft - xRight + 3);
                    break;
                case LayoutType.BottomToTop:
                    rect = new Rectangle(0, rectInner.Top - ((Control)(object)content).Top + xLeft,
                        rectInner.Width, xRight - xLeft);
                    break;
                default:
                    rect = new Rectangle(0, 0, 0, 0);
                    break;
            }
            return rect;
        }

        /// <summary>
        /// -2 returns the x axis's LastPosition and any other negative pixel returns -1. Otherwise
        /// the pixel is made relative to the plot area (when signal bars shift it inside the
        /// content) and then converted as Begin + 10 * PixelToScale(pixel); a scale value of 3.7
        /// gives Begin + 37.
        /// </summary>
        public long GetTimestampAt(int pixel)
        {
            if (pixel == -2)
                return xAxis.LastPosition;
            if (pixel < 0) return -1;
            if (manager.Config.ShowSignalBars)
            {
                if (manager.isLayoutHorizontal)
                    pixel -= (rectInner.Left - ((Control)(object)content).Left);
                else
                    pixel -= (rectInner.Top - ((Control)(object)content).Top);
            }
            return xAxis.Range.Begin + (long)(xAxis.PixelToScale((double)pixel) * 10);
        }

        #endregion

        #region axis handling

        /// <summary>
        /// Add the given axis to the list of axises in this graph.
        /// </summary>
        public void AddYAxis(YAxis yAxis)
        {
            // The back-reference is set so the axis can reach its graph.
            yAxises.Add(yAxis);
            yAxis.graph = this;
        }

        /// <summary>
        /// Remove the given axis from the list of axises in this graph.
        /// </summary>
        public void RemoveYAxis(YAxis yAxis, bool bDisposeChannels)
        {
            // The delete-on-empty default means removing the last axis also asks the manager to
            // remove the graph.
            RemoveYAxis(yAxis, bDisposeChannels, true);

        }

        public void RemoveYAxis(YAxis yAxis, bool bDisposeChannels, bool delOnZeroCount)
        {
            // The axis leaves the list before its OnRemove runs, so it is no longer seen by list
            // walks.
            yAxises.Remove(yAxis);
            yAxis.OnRemove(bDisposeChannels);

            if (yAxises.Count == 0)
            {
                if (delOnZeroCount)
                {
                    manager.RemoveGraph(this, bDisposeChannels);
                }
            }
        }

        /// <summary>
        /// Y axes are tested first, in list order, so an overlapping y axis wins over the x axis;
        /// null means no axis contains the point.
        /// </summary>
        public Axis AxisFromPoint(int x, int y)
        {
            foreach (YAxis yAxis in yAxises)
            {
                if (yAxis.RectAll.Contains(x, y)) return yAxis;
            }
            if (bShowXAxis)
            {
                if (xAxis.RectAll.Contains(x, y)) return xAxis;
            }
            return null;
        }
        #endregion

        #region Drag/drop

        /// <summary>
        /// Dispatches on the drop target. A manager drop is converted from screen to manager client
        /// coordinates; if it lands on a graph, that graph becomes the target. An empty spot
        /// rebuilds this graph in the target manager with a fresh default x axis, copies of every y
        /// axis and the same channel refs, and then removes this graph. Y axis and channel-ref
        /// targets resolve to their owning graph.
        /// </summary>
        public void OnDrop(object dropOver, int position, Point dropPoint)
        {
            if (dropOver is IBaseManager)
            {
                IBaseManager dropManager = (IBaseManager)dropOver;
                Point dropPos = ((Control)(object)dropManager).PointToClient(dropPoint);
                IBaseGraph dropGraph = dropManager.GraphFromPoint(dropPos.X, dropPos.Y);
                if (dropGraph != null)
                    this.OnDropGraph(dropGraph);
                else
                {
                    XAxis xAxis = dropManager.CreateDefaultXAxis();                    
                    // The constructor appends the new graph, so dropping on an empty area of the
                    // same manager moves the graph to the end as a new object with a new Nr.
                    IBaseGraph newGraph = new Graph(dropManager, xAxis, viewType);
                    foreach (YAxis yAxis in yAxises)
                    {
                        YAxis newAxis = new YAxis(newGraph, yAxis.Unzoomed);
                        foreach (ChannelRef channelRef in yAxis.channelRefs)
                            newAxis.AddChannel(channelRef, -1);
                    }

                    // false is passed as bDisposeChannels, the flag OnRemove forwards to each y
                    // axis, while the copied axes hold the same channel refs.
                    manager.RemoveGraph(this, false);
                    ((qualelia.Client.View.IView)dropManager).DoLayout();
                }
            }
            else if (dropOver is IBaseGraph)
            {
                IBaseGraph dropGraph = (IBaseGraph)dropOver;
                this.OnDropGraph(dropGraph);
            }
            else if (dropOver is YAxis)
            {
                YAxis dropAxis = (YAxis)dropOver;
                this.OnDropGraph(dropAxis.graph);
            }
            else if (dropOver is ChannelRef)
            {
                ChannelRef channelRef = (ChannelRef)dropOver;
                this.OnDropGraph(channelRef.yAxis.graph);
            }
        }

        /// <summary>
        /// Within one manager, this graph takes the target's index. Dragging A onto C in [A,B,C]
        /// gives [B,C,A], and dragging C onto A gives [C,A,B].
        /// </summary>
        protected void OnDropGraph(IBaseGraph dropGraph)
        {
            if (dropGraph != null)
            {
                if (((object)dropGraph) != ((object)this))
                {
                    if (((object)manager) == ((object)dropGraph.manager))
                    {
                        // Move this graph to position of dropGraph
                        int pos = manager.graphs.IndexOf(dropGraph);
                        manager.graphs.Remove(this);
                        if (pos == manager.graphs.Count)
                            manager.graphs.Add(this);
                        else
                            manager.graphs.Insert(pos, this);
                    }
                    else
                    {
                        // Across managers, a new graph sharing the target's x axis is built and
                        // placed at the target's old index, then this graph is removed. pos is
                        // read before the constructor appends, so for a target [X,Y] dropped on Y
                        // the result is [X,new,Y].
                        IBaseManager dropManager = dropGraph.manager;

                        // Move this graph to position of dropGraph
                        int pos = dropManager.graphs.IndexOf(dropGraph);

                        Graph newGraph = new Graph(dropManager, dropGraph.xAxis, viewType);
                        foreach (YAxis yAxis in yAxises)
                        {
                            YAxis newAxis = new YAxis(newGraph, yAxis.Unzoomed);
                            foreach (ChannelRef channelRef in yAxis.channelRefs)
                                newAxis.AddChannel(channelRef, -1);
                        }

                        dropManager.graphs.Remove(newGraph);

                        if (pos == dropManager.graphs.Count)
                            dropManager.graphs.Add(newGraph);
                        else
                            dropManager.graphs.Insert(pos, newGraph);

                        manager.RemoveGraph(this, false);
                        ((qualelia.Client.View.IView)dropManager).DoLayout();
                    }
                }
                // The target's frame is cleared in every non-null case, including a drop onto
                // itself.
                dropGraph.ShowFrame = false;
            }
        }

        #endregion

        /// <summary>
        /// Assigns colour indices in sequence across all axes, wrapping at the palette size. With 5
        /// pens and 7 channels, the indices are 0,1,2,3,4,0,1. An empty palette makes the modulo
        /// throw DivideByZeroException.
        /// </summary>
        public void AutoColorChannels()
        {
            int cnt = 0;
            foreach (YAxis axis in yAxises)
            {
                foreach (ChannelRef channelRef in axis.channelRefs)
                {
                    channelRef.ColorIndex = cnt % gdi.penChannel.Length;
                    cnt++;
                }
            }
            if (legend != null)
                ((Control)(object)legend).Invalidate();
        }

        #region Zoom functions
        /// <summary>
        /// Zoom in on the graph.
        /// 'rect' specifies the new range of the x axis and the y axes.
        /// </summary>
        public void ZoomIn(Rectangle rect)
        {
            // A zero-size rectangle is widened to 5 pixels so a click without dragging still zooms
            // into a small range.
            if (rect.Width == 0) rect.Width = 5;
            if (rect.Height == 0) rect.Height = 5;

            double xRangeLeft, xRangeRight;
            double yRangeBottom, yRangeTop;
            switch (manager.layoutType)
            {
                case LayoutType.LeftToRight:
                    // Rectangles are in plot pixels and become fractions 0..1 of the plot size,
                    // flipped where time or value grows toward lower pixels. For example, with a
                    // width of 400 and a rect from 100 to 200, the left fraction is 1 - 200/400 =
                    // 0.5 and the right is 0.75.
                    xRangeLeft = 1.0 - (double)rect.Right / (double)rectInner.Width;
                    xRangeRight = 1.0 - (double)rect.Left / (double)rectInner.Width;
                    yRangeBottom = 1.0 - (double)rect.Bottom / (double)rectInner.Height;
                    yRangeTop = 1.0 - (double)rect.Top / (double)rectInner.Height;
                    break;
                case LayoutType.RightToLeft:
                    xRangeLeft = (double)rect.Left / (double)rectInner.Width;
                    xRangeRight = (double)rect.Right / (double)rectInner.Width;
                    yRangeBottom = 1.0 - (double)rect.Bottom / (double)rectInner.Height;
                    yRangeTop = 1.0 - (double)rect.Top / (double)rectInner.Height;
                    break;
                case LayoutType.TopToBottom:
                    // In vertical layouts time runs along the height and values along the width,
                    // so the two roles swap.
                    xRangeLeft = 1.0 - (double)rect.Bottom / (double)rectInner.Height;
                    xRangeRight = 1.0 - (double)rect.Top / (double)rectInner.Height;
                    yRangeBottom = (double)rect.Left / (double)rectInner.Width;
                    yRangeTop = (double)rect.Right / (double)rectInner.Width;
                    break;
                case LayoutType.BottomToTop:
                    xRangeLeft = (double)rect.Top / (double)rectInner.Height;
                    xRangeRight = (double)rect.Bottom / (double)rectInner.Height;
                    yRangeBottom = (double)rect.Left / (double)rectInner.Width;
                    yRangeTop = (double)rect.Right / (double)rectInner.Width;
                    break;
                default:
                    return;
            }

            // After zooming, the view's realtime mode is switched off so it stops following new
            // data.
            xAxis.ZoomIn(xRangeLeft, xRangeRight);
            foreach (YAxis yAxis in yAxises)
                yAxis.ZoomIn(yRangeBottom, yRangeTop);

            ((qualelia.Client.View.IView)manager).Realtime = false;
        }

        /// <summary>
        /// Zoom out on y axes only.
        /// </summary>
        public void ZoomOut()
        {
            ZoomOut(false);
        }

        /// <summary>
        /// Zoom out on y axes and possibly x axis.
        /// </summary>
        public void ZoomOut(bool bIncludeXAxis)
        {
            if (bIncludeXAxis)
                xAxis.ZoomOut();

            foreach (YAxis yAxis in yAxises)
                yAxis.ZoomOut();
        }

        /// <summary>
        /// Zoom out x axis and all y axes completely.
        /// </summary>
        public void ZoomOutAll()
        {
            xAxis.ZoomOutAll();
            foreach (YAxis yAxis in yAxises)
                yAxis.ZoomOutAll();
        }
        #endregion

        #region Manual/auto scale functions
        public void AutoScale()
        {
            // Each y axis gets the x axis's current time range as the span to scale over.
            qualelia.Client.Data.TimeRange timeRange = xAxis.Range;

            foreach (YAxis yAxis in yAxises)
                yAxis.AutoScale(timeRange);
        }

        public void RestoreManualScale()
        {
            foreach (YAxis yAxis in yAxises)
                yAxis.RestoreManualScale();
        }

        /// <summary>
        /// True when any y axis is not auto-scaled and its zoomed range differs from its manual
        /// scale.
        /// </summary>
        public bool IsManualScaled
        {
            get
            {
                foreach (YAxis yAxis in yAxises)
                    if (!yAxis.AutoScaled &&
                        !yAxis.ManualScale.IsEqual(yAxis.Zoomed))
                        return true;
                return false;
            }
        }

        #endregion

        public bool IsZoomed
        {
            get
            {
                if (xAxis.IsZoomed) return true;
                foreach (YAxis yAxis in yAxises)
                    if (yAxis.IsZoomed) return true;
                return false;
            }
        }

        public void AdvanceTime(DateTime timeRef)
        {
            xAxis.AdvanceTime(timeRef);
        }

        /// <summary>
        /// A positive delta lets the content slide its existing image, a negative delta repaints it
        /// in full, and zero or missing content does nothing.
        /// </summary>
        public void UpdateContent(int deltaPixels)
        {
            if (content == null || deltaPixels == 0)
                return;

            if (deltaPixels > 0)
            {
                // Slide if possible
                content.UpdateContent(deltaPixels);
            }
            else
                ((Control)(object)content).Invalidate();
        }

        public void UpdateRange(qualelia.Client.Data.TimeRange invalidRange)
        {
            // An empty range or missing content skips the conversion to a content-relative
            // rectangle.
            if (content == null || invalidRange.IsEmpty) return;
            Rectangle rect = GetInvalidRect(invalidRange);
            content.UpdateRange(rect);
        }

        public bool UpdateDynamicScales()
        {
            bool bChanged = false;
            foreach (YAxis yAxis in yAxises)
                bChanged |= yAxis.UpdateDynamicScale();

            return bChanged;
        }

        #region Load/Save from/to XML
        /// <summary>
        /// Writes a Graph element with the view type as an integer, the x axis, the y axes with a
        /// Count attribute, and the forced height.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlOut)
        {
            xmlOut.WriteStartElement("Graph");
            xmlOut.WriteAttributeString("Type", ((int)viewType).ToString());

            xmlOut.WriteStartElement("XAxis");
            xAxis.SaveToXml(xmlOut);
            xmlOut.WriteEndElement();

            xmlOut.WriteStartElement("YAxises");
            xmlOut.WriteAttributeString("Count", yAxises.Count.ToString());
            foreach (YAxis yAxis in yAxises)
                yAxis.SaveToXml(xmlOut);
            xmlOut.WriteEndElement();
            xmlOut.WriteElementString("Height", forcedHeight.ToString());

            xmlOut.WriteEndElement();
        }

        public static Graph LoadFromXml(IBaseManager manager, XmlNode graphNode, int version)
        {
            Graph graph = null;

            string viewTypeStr = graphNode.Attributes["Type"].Value;
            ViewType viewType;
            // Files older than version 4 store the enum name, and newer ones store the integer
            // written by SaveToXml.
            if (version < 4)
                viewType = (ViewType)Enum.Parse(typeof(ViewType), viewTypeStr);
            else
                viewType = (ViewType)(int.Parse(viewTypeStr));
            // Only YT graphs can be loaded; any other type throws with the InvalidConfig resource
            // message.
            switch (viewType)
            {
                case ViewType.YT:
                    XmlNode xAxisNode = graphNode["XAxis"];
                    XAxis xAxis = Axis.LoadFromXml(xAxisNode["Axis"], manager, null, version) as XAxis;
                    // An x axis element that does not load as an XAxis aborts the load.
                    if (xAxis == null) throw new Exception();
                    xAxis.SetManager(manager);

                    // The constructor already appends the graph to the manager's list, before its
                    // y axes are read.
                    graph = new Graph(manager, xAxis, ViewType.YT);

                    XmlNode yAxisesNode = graphNode["YAxises"];
                    foreach (XmlNode yAxisNode in yAxisesNode.ChildNodes)
                        Axis.LoadFromXml(yAxisNode, manager, graph, version);
                    break;
                default:
                    throw new Exception(Properties.Resources.InvalidConfig);
            }

            // A missing Height element keeps the current value, 0.
            graph.forcedHeight = qualelia.Utility.XmlHelper.LoadElementInt(graphNode, "Height", graph.forcedHeight);

            return graph;
        }
        #endregion

        /// <summary>
        /// Appends to the caller's list without clearing it, so duplicates across graphs are kept.
        /// </summary>
        public void GetAllChannels(List<string> channels)
        {
            foreach (YAxis yAxis in yAxises)
                foreach (ChannelRef chRef in yAxis.channelRefs)
                    channels.Add(chRef.Id);
        }
        public void GetAllChannels(List<ChannelRef> channels)
        {
            foreach (YAxis yAxis in yAxises)
                channels.AddRange(yAxis.channelRefs);
        }

    }
}
