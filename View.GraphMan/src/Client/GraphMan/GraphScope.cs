/*
 * Models one plot panel of a scope view and keeps it laid out inside its IBaseManager control. The
 * panel shares an X time axis with other graphs and holds a list of Y axes, a content control, a
 * legend, a navigator, a gripper, a trigger marker and the four cursor markers X1, X2, Y1 and Y2.
 * Layout runs in a fixed order: OnLayoutPhase1 sizes the panel and asks each Y axis for its width,
 * OnLayoutPhase2 places the axes and creates and positions the child controls, and OnEndLayout
 * reveals them. Pixel positions become timestamps by mapping the pixel to milliseconds on the X
 * axis, multiplying by 10000 to get ticks, and adding the range start. SaveToXml and LoadFromXml
 * persist the panel, and OnRemove tears it down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using qualelia;
using qualelia.Logging;
using qualelia.Utility;
using qualelia.Client;
using qualelia.Client.View;
using qualelia.Client.Data;
using qualelia.Client.GraphMan.Interfaces;
using PointD = qualelia.Utility.Matrix.PointD;
using Matrix = qualelia.Utility.Matrix.Matrix;

namespace qualelia.Client.GraphMan
{
    internal class GraphScope : IBaseGraph
        , IDragDropObject
    {

        /// <summary>
        /// Created on demand by CreateNavigator, and set back to null by OnRemove.
        /// </summary>
        public IBaseNavigator navigator
        {
            get { return _navigator; }
        }
        private IBaseNavigator _navigator = null;

        /// <summary>
        /// Backing value for Visible. The setter keeps the legend and trigger marker in step with
        /// it.
        /// </summary>
        protected bool visible = true;
        private ViewType _viewType;
        private IBaseManager _manager = null;

        #region GraphSizeRect

        /// <summary>
        /// Free area to the right of and below the plot rectangle. It runs from the plot's right
        /// edge to the manager's right edge, less the scroll bar width, and from the plot's bottom
        /// down to the next graph's top, or to the manager's bottom for the last graph. Example:
        /// with rectInner.Right = 400, a manager Right of 600 and a visible 17-pixel scroll bar,
        /// the width is 183.
        /// </summary>
        public System.Drawing.Rectangle GraphSizeRect
        {
            get
            {
                int scrollBarWidth =
                    (manager.ScrollBarsVisible) ?
                    SystemInformation.VerticalScrollBarWidth : 0;
                System.Drawing.Rectangle result = new System.Drawing.Rectangle();

                GraphScope next = null;
                // The following graph in the manager's list bounds the height of this area.
                int next_pos = manager.graphs.IndexOf(this) + 1;
                if (next_pos < manager.graphs.Count)
                    next = (GraphScope)manager.graphs[next_pos];

                int heightLower;
                if (next != null)
                    heightLower = next.rectAll.Top - rectInner.Bottom;
                else
                    heightLower = ((Control)manager).Bottom - rectInner.Bottom;

                result =
                    new System.Drawing.Rectangle(
                    rectInner.Right,
                    rectInner.Bottom,
                    ((Control)manager).Right - rectInner.Right - scrollBarWidth,
					heightLower);
				
                // In WinForms, AutoScrollPosition is zero or negative while scrolled, so this
                // moves the area into the scrolled client coordinates.
                result.Offset(manager.AutoScrollPosition.X,
                    manager.AutoScrollPosition.Y);
                return result;
            }
        }

        #endregion

        #region navigator

        #endregion

        #region ShowXAxis
        /// <summary>
        /// When false, OnLayoutPhase2 skips X-axis layout and AxisFromPoint never returns the X
        /// axis.
        /// </summary>
        private bool bShowXAxis = true;
        public bool ShowXAxis
        {
            get { return bShowXAxis; }
            set { bShowXAxis = value; }
        }
        #endregion

        #region visible

        #endregion

        #region forcedHeight
        internal int _forcedHeight;
        public int forcedHeight
        {
            get { return _forcedHeight; }
            set { _forcedHeight = value; }
        }
        #endregion
        #region rectAll
        /// <summary>
        /// Outer rectangle of the whole panel. OnLayoutPhase1 sets it from rectGraph, and the
        /// gripper, navigator and legend positions are derived from it.
        /// </summary>
        private System.Drawing.Rectangle _rectAll = new System.Drawing.Rectangle(0, 0, 0, 0);
        public System.Drawing.Rectangle rectAll
        {
            get
            {
                return _rectAll;
            }
            set
            {
                _rectAll = value;
            }
        }
        #endregion
        #region rectBars
        public System.Drawing.Rectangle rectBars
        {
            get
            {
                return new System.Drawing.Rectangle(0, 0, 0, 0);
            }
            set
            {
            }
        }
        #endregion
        #region rectNavigator
        private System.Drawing.Rectangle _rectNavigator = new System.Drawing.Rectangle(0, 0, 0, 0);
        public System.Drawing.Rectangle rectNavigator
        {
            get
            {
                return _rectNavigator;
            }
            set
            {
                _rectNavigator = value;
            }
        }
        #endregion
        #region rectInner
        /// <summary>
        /// Plot area. OnLayoutPhase1 sets it after subtracting the header, navigator, legend and
        /// margins, and OnLayoutPhase2 moves its left edge right by the total Y-axis width.
        /// </summary>
        private System.Drawing.Rectangle _rectInner = new System.Drawing.Rectangle(0, 0, 0, 0);
        public System.Drawing.Rectangle rectInner
        {
            get
            {
                return _rectInner;
            }
            set
            {
                _rectInner = value;
            }
        }
        #endregion
        #region rectXAxis
        private System.Drawing.Rectangle _rectXAxis = new System.Drawing.Rectangle(0, 0, 0, 0);
        public System.Drawing.Rectangle rectXAxis
        {
            get
            {
                return _rectXAxis;
            }
            set
            {
                _rectXAxis = value;
            }
        }
        #endregion
        #region rectLegend
        private System.Drawing.Rectangle _rectLegend = new System.Drawing.Rectangle(0, 0, 0, 0);
        public System.Drawing.Rectangle rectLegend
        {
            get
            {
                return _rectLegend;
            }
            set
            {
                _rectLegend = value;
            }
        }
        #endregion
        #region gripper
        /// <summary>
        /// Handle at the left header strip. CreateGripper creates and positions it, and Selected
        /// repaints it.
        /// </summary>
        internal Gripper gripper;
        #endregion
        #region xAxis
        protected XAxis _xAxis = null;
       
        #endregion
        #region yAxises
        /// <summary>
        /// Holds the Y axes, read elsewhere as YAxisScope or YAxis. Order matters: the first entry
        /// sits directly left of the plot and is the one UpdateTransform and the trigger
        /// reassignment use.
        /// </summary>
        private ArrayList _yAxises = new ArrayList();
        public ArrayList yAxises
        {
            get
            {
                return _yAxises;
            }
            set
            {
                _yAxises = value;
            }
        }
        #endregion
        #region content
        private IBaseGraphContent _content = null;
        public IBaseGraphContent content
        {
            get { return _content; }
            set { _content = value; }
        }
        #endregion
        #region marker
        /// <summary>
        /// Keyed by the names "X1", "X2", "Y1" and "Y2". The constructor adds each key with a null
        /// value, so a marker that was never created reads as null.
        /// </summary>
        private Hashtable _marker = null;
        /// <summary>
        /// A key that is absent from the Hashtable also returns null.
        /// </summary>
        public ScopeMarker getMarker(String key)
        {
            return (ScopeMarker)_marker[key];
        }

        /// <summary>
        /// Replaces the value when the key already exists, so setting a marker twice never throws.
        /// </summary>
        public void setMarker(String key, ScopeMarker value)
        {
            if (!_marker.ContainsKey(key))
                _marker.Add(key, value);
            else
                _marker[key] = value;
        }
        /// <summary>
        /// Maps each X marker's pixel, taken relative to the plot's left edge, to milliseconds on
        /// the X axis and then to ticks, and subtracts X1 from X2. The sign is printed separately
        /// and the absolute span is formatted as minutes, seconds and milliseconds. Example: X1 at
        /// 1200 ms and X2 at 500 ms gives "X2-X1: [-00:00.700]". Both X markers must exist, and
        /// xAxis must be a TimeAxis. Minutes is the minute component of the span, so whole hours do
        /// not appear.
        /// </summary>
        public string GetMarkerTimeDiff()
        {
            TimeSpan tsZoom = ((TimeAxis)xAxis).Range.Range;
            TimeSpan tsX2X1Div2 = new TimeSpan(tsZoom.Ticks / 2);
            double xPerPixel = tsX2X1Div2.Ticks;
            TimeSpan tsX2X1 =
                new TimeSpan(
                    (long)(xAxis.PixelToScale(getMarker("X2").xPixel - rectInner.Left) * TimeSpan.TicksPerMillisecond)
                    -
                    (long)(xAxis.PixelToScale(getMarker("X1").xPixel - rectInner.Left) * TimeSpan.TicksPerMillisecond)
                );
            TimeSpan tsX2X1Positive = tsX2X1.Duration();

            return
                string.Format(@"X2-X1: [{0}{1:D2}:{2:D2}.{3:D3}]",
                (tsX2X1.TotalMilliseconds < 0) ? "-" : "",	// prefix
                tsX2X1Positive.Minutes,
                tsX2X1Positive.Seconds,
                tsX2X1Positive.Milliseconds);
        }
        #endregion

        #region legend
        private IBaseLegend _legend;
        public IBaseLegend legend
        {
            get
            {
                return _legend;
            }
            set
            {
                _legend = value;
            }
        }
        #endregion
        #region triggerMarker
        /// <summary>
        /// Created by CreateTriggerMarker and shown by LayoutTriggerMarker only while the manager's
        /// trigger is a TriggerFixed.
        /// </summary>
        public TriggerFixedMarker _triggerMarker;
        public TriggerFixedMarker triggerMarker
        {
            get
            {
                return _triggerMarker;
            }
            set
            {
                _triggerMarker = value;
            }
        }

        #endregion

        #region toolTips
        private System.Windows.Forms.ToolTip toolTips;
        #endregion

        #region nr
        /// <summary>
        /// Sequence number taken from CountGraphs at construction.
        /// </summary>
        private int nr;
        public int Nr
        {
            get
            {
                return nr;
            }
        }
        #endregion


        #region CountGraphs
        internal static int CountGraphs = 0;
        #endregion

        #region manager
        public IBaseManager manager
        {
            get
            {
                return _manager;
            }
        }
        #endregion

        #region gdi
        /// <summary>
        /// Drawing resources shared through the manager. AutoColorChannels reads the pen count from
        /// here.
        /// </summary>
        public GdiResources gdi
        {
            get
            {
                return _manager.gdi;
            }
        }
        #endregion

        #region viewType
        public ViewType viewType
        {
            get
            {
                return _viewType;
            }
            set
            {
                _viewType = value;
            }
        }
        #endregion

        #region ShowFrame
        /// <summary>
        /// The setter repaints the content only when the value actually changes.
        /// </summary>
        private bool bShowFrame = false;
        public bool ShowFrame
        {
            get { return bShowFrame; }
            set
            {
                if (bShowFrame != value)
                {
                    bShowFrame = value;
                    if (content != null)
                        ((Control)content).Invalidate();
                }
            }
        }
        #endregion
        private bool bSelected = false;

        #region xAxis
        public XAxis xAxis
        {
            get { return _xAxis; }
            set { _xAxis = value; }
        }
        #endregion

        #region Visible
        /// <summary>
        /// On a change, the setter hides or shows the legend and the trigger marker, then asks the
        /// manager's view to lay out again so the space is redistributed.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible != value)
                {
                    visible = value;
                    if (legend != null)
                        ((Control)legend).Visible = visible;

                    if (triggerMarker != null)
                        triggerMarker.Visible = visible;

                    ((IView)manager).DoLayout();
                }
            }
        }
        #endregion

        /// <summary>
        /// Only the gripper is repainted, because the selection state is drawn there.
        /// </summary>
        public bool Selected
        {
            get { return bSelected; }
            set
            {
                if (bSelected != value)
                {
                    bSelected = value;
                    if (gripper != null)
                        gripper.Invalidate();
                }
            }
        }

        /// <summary>
        /// Each graph starts with its own copy of the scope preferences. The setter also clones, so
        /// a caller's object is never shared with this graph.
        /// </summary>
        internal PrefGraph graphConfig = Preferences.ScopeGraph.Clone();
        public PrefGraph GraphConfig
        {
            get { return graphConfig; }
            set { graphConfig = value.Clone(); }
        }

        #region c'tor
        /// <summary>
        /// A position of -1 appends the graph at the end of the manager's list.
        /// </summary>
        public GraphScope(IBaseManager manager, XAxis xAxis, ViewType viewType)
            : this(manager, xAxis, viewType, -1)
        {
        }

        /// <summary>
        /// Registers the graph with the shared X axis and inserts it into the manager's graph list.
        /// No child controls are created here: layout or LoadFromXml creates them later. The first
        /// graph added triggers OnChanged and an immediate layout of the manager.
        /// </summary>
        public GraphScope(IBaseManager manager, XAxis xAxis, ViewType viewType, int pos)
        {
            toolTips = new ToolTip();

            this._manager = manager;
            this._marker = new Hashtable(4);
            // Placeholder entries, so every marker key exists before CreateMarker fills it.
            setMarker("X1", null);
            setMarker("X2", null);
            setMarker("Y1", null);
            setMarker("Y2", null);

            nr = CountGraphs++;
            _viewType = viewType;

            xAxis.AddGraph(this);

            ((ScopeManager)manager).lastSearchPos
                = DateTime.Now.Ticks - xAxis.Range.Range.Ticks;

            // A negative or out-of-range position falls through to appending the graph.
            if (pos >= 0 && pos < _manager.graphs.Count)
                _manager.graphs.Insert(pos, this);
            else
                _manager.graphs.Add(this);

            if (_manager.graphs.Count == 1)
            {
                _manager.OnChanged();
                ((Control)_manager).PerformLayout();
            }
        }
        #endregion

        #region Content
        /// <summary>
        /// Adds the plot control to the manager only once, inside SuspendLayout and ResumeLayout.
        /// Every call hides it again and refreshes its layout, and OnEndLayout makes it visible
        /// once layout has finished.
        /// </summary>
        protected virtual void CreateContent()
        {
            if (content == null)
            {
                ((Control)_manager).SuspendLayout();
                content = new GraphContentScope(this);
                ((Control)_manager).Controls.Add((Control)(object)content);
                ((Control)_manager).ResumeLayout(false);

            }
            ((Control)content).Visible = false;
            content.UpdateLayout();
        }
        #endregion

        #region Legend
        /// <summary>
        /// The legend must exist before OnLayoutPhase1 reads its RequiredHeight.
        /// </summary>
        protected virtual void CreateLegend()
        {
            if (legend == null)
            {
                ((Control)_manager).SuspendLayout();
                legend = new LegendScope(this);
                ((Control)_manager).Controls.Add((System.Windows.Forms.Control)legend);
                ((Control)legend).Visible = true;
                ((Control)_manager).ResumeLayout(false);
            }
        }
        #endregion
        #region NavigatorContent

        /// <summary>
        /// Created hidden. LayoutTriggerMarker decides whether to show it.
        /// </summary>
        protected virtual void CreateTriggerMarker()
        {
            if (triggerMarker != null)
                return;
            triggerMarker = new TriggerFixedMarker(this);
            triggerMarker.Visible = false;
        }

        #endregion

        #region CreateMarker
        /// <summary>
        /// Creates only the markers still missing and puts each one on the content control, so
        /// content must already exist. The X markers start a quarter of the width in from each
        /// side. Example: content at Left 0 with Width 800 puts X1 at 200 and X2 at 600. The Y
        /// markers store their vertical start, a quarter of the height in from the bottom and from
        /// the top, in xPixel.
        /// </summary>
        protected virtual void CreateMarker()
        {
            Control contentControl = (Control)content;
            if (getMarker("X1") == null)
            {
                setMarker("X1", new ScopeMarker(this, true, false, "X1"));
                getMarker("X1").Visible = true;
                this.toolTips.SetToolTip(getMarker("X1"), getMarker("X1").Text);
                contentControl.Controls.Add(getMarker("X1"));
                // Brought to front so the marker is drawn above the plot it belongs to.
                getMarker("X1").BringToFront();
                getMarker("X1").xPixel = contentControl.Left + contentControl.Width / 4;
                getMarker("X1").CalculateValue();
            }
            if (getMarker("X2") == null)
            {
                setMarker("X2", new ScopeMarker(this, true, false, "X2"));
                getMarker("X2").Visible = true;
                getMarker("X2").xPixel = contentControl.Right - contentControl.Width / 4;
                this.toolTips.SetToolTip(getMarker("X2"), getMarker("X2").Text);
                contentControl.Controls.Add(getMarker("X2"));
                this.getMarker("X2").BringToFront();
                getMarker("X2").CalculateValue();
            }

            if (getMarker("Y1") == null)
            {
                setMarker("Y1", new ScopeMarker(this, true, true, "Y1"));
                getMarker("Y1").Visible = true;
                contentControl.Controls.Add(getMarker("Y1"));
                this.toolTips.SetToolTip(getMarker("Y1"), getMarker("Y1").Text);
                getMarker("Y1").xPixel = contentControl.Bottom - contentControl.Height / 4;
                getMarker("Y1").BringToFront();
                getMarker("Y1").CalculateValue();
            }
            if (getMarker("Y2") == null)
            {
                setMarker("Y2", new ScopeMarker(this, true, true, "Y2"));
                getMarker("Y2").Visible = true;
                contentControl.Controls.Add(getMarker("Y2"));
                this.toolTips.SetToolTip(getMarker("Y2"), getMarker("Y2").Text);
                getMarker("Y2").xPixel = contentControl.Top + contentControl.Height / 4;
                getMarker("Y2").BringToFront();
                getMarker("Y2").CalculateValue();
            }
        }
        #endregion

        #region Navigator
        protected virtual void CreateNavigator()
        {
            if (_navigator == null)
            {
                ((Control)_manager).SuspendLayout();
                _navigator = new ScopeNavigator(this);
                ((Control)_manager).Controls.Add((Control)_navigator);
                ((Control)_navigator).Visible = true;
                ((Control)_manager).ResumeLayout(false);
            }
        }
        #endregion

        #region Gripper
        /// <summary>
        /// Places the gripper over the header strip to the left of the plot: headerSize wide, as
        /// tall as the plot, shifted by the scroll offset. It stays hidden until OnEndLayout.
        /// </summary>
        protected virtual void CreateGripper()
        {
            if (gripper == null)
            {
                ((Control)_manager).SuspendLayout();
                gripper = new Gripper(this);
                ((Control)_manager).ResumeLayout(false);
            }
            gripper.Visible = false;
            gripper.Bounds = new Rectangle(
                rectAll.Left + manager.AutoScrollPosition.X,
                rectAll.Top + manager.AutoScrollPosition.Y,
                manager.headerSize, rectInner.Height);

        }
        #endregion
        /// <summary>
        /// First layout pass: stores rectGraph as rectAll, computes rectInner, and returns the
        /// summed widths each Y axis reports. Height left for the plot is rectAll minus the
        /// navigator (one seventh, when visible), the legend's required height, and 5 pixels per
        /// separator (3 with a navigator, 2 without). Example: a height of 700 with a navigator and
        /// a 40-pixel legend leaves 700 - 100 - 40 - 15 = 545.
        /// </summary>
        public int OnLayoutPhase1(Graphics gfx, Rectangle rectGraph, Size sizeFont,
            ref int barsWidth)
        {
            //RectAll initialisieren
            int yAxisWidth = 0;

            this.rectAll = rectGraph;

			int defaultMarginSpace = 5;
            // The navigator adds one extra band, and each band needs its own separating margin.
            int areaSeparators = (navigator != null && ((Control)navigator).Visible) ? 3 : 2;

            int navigatorHeight =
                (navigator != null && ((Control)navigator).Visible) ?
                this.rectAll.Height / 7 : 0;

            //Legende
            CreateLegend();
            // RequiredHeight is read after CreateLegend, so the legend already exists at this
            // point.
            int legendHeight = (legend == null ? 0 : ((LegendScope)legend).RequiredHeight);

            //Inner Rechteck ermitteln
            _rectInner = new Rectangle(
                 rectAll.Left + manager.headerSize,
                rectAll.Top,
                rectAll.Width - manager.headerSize,
                rectAll.Height
                        - navigatorHeight
                        - legendHeight
                        - (areaSeparators * defaultMarginSpace));
			
			{
				Rectangle inner = this.rectInner;
                inner.Inflate(
                    -(sizeFont.Height / 2),
                    -(sizeFont.Height / 2));
                rectAll.Inflate(
                    -(sizeFont.Width / 4),
                    -(sizeFont.Width / 4));
            }

            //XAxis bestimmen
            foreach (YAxisScope axis in this.yAxises)
            {
                //Bereich fuer YAchsen
                int w = axis.OnLayout(gfx, rectAll, rectInner);
                yAxisWidth += w;
            }
            return yAxisWidth;
        }

        /// <summary>
        /// Second layout pass. It moves the plot right by axisWidth and stacks the Y axes to its
        /// left. It then places the X axis under the plot, the navigator under the X axis, and the
        /// legend under the navigator, or directly under the X axis. Last, it creates any missing
        /// child controls and positions them.
        /// </summary>
        public void OnLayoutPhase2(Graphics gfx, int axisWidth, Size sizeFont, int barsWidth)
        {
            Rectangle rect;

			int defaultMarginSpace = 5;
            int navigatorHeight =
                (navigator != null && ((ScopeNavigator)navigator).Visible) ?
                rectAll.Height / 7 : 0;

            int legendHeight = (legend == null ? 0 : ((LegendScope)legend).RequiredHeight);
            {
                int x, y;
                // The start point is taken before the shift, so it equals the new left edge of the
                // plot.
                x = _rectInner.Left + axisWidth;

                _rectInner.Width -= axisWidth;
                _rectInner.X += axisWidth;

                // Each axis is placed just left of the previous one. Example: with the plot at
                // Left 50 and widths 30 and 40, the plot moves to 120, the first axis goes to 90
                // and the second to 50.
                foreach (YAxisScope yaxis in this.yAxises)
                {
                    x -= yaxis.RectAll.Width;
                    rect = yaxis.RectAll;
                    rect.X = x;
                    yaxis.RectAll = rect;
                }

                //XAchse bestimmen
                if (bShowXAxis)
                {
                    // The X-axis strip is 7/6 of the font height. Example: a font height of 12
                    // gives 14 pixels.
                    xAxis.RectAll =
                        new Rectangle(
                        rectInner.Left,
                        rectInner.Bottom,
                        rectInner.Width,
                        sizeFont.Height * 7 / 6);

                    //Bereich fuer die XAchse ermitteln
                    xAxis.OnLayout(
                        gfx,
                        rectXAxis,
                        rectInner);
                }

                // Uses the same visibility test and one-seventh height as phase 1, so the two
                // passes agree on the space reserved.
                if (navigator != null && ((ScopeNavigator)navigator).Visible)
                {
                    _rectNavigator.X = this.rectAll.Left;
                    _rectNavigator.Y = xAxis.RectAll.Bottom + defaultMarginSpace;
                    _rectNavigator.Height = navigatorHeight;
                    _rectNavigator.Width = this.rectAll.Width;

                    _rectLegend = new Rectangle(
                        rectAll.Left,
                        rectNavigator.Bottom + defaultMarginSpace, rectAll.Width, legendHeight);
                }
                else
                {
                    _rectNavigator = new Rectangle(0, 0, 0, 0);
                    _rectLegend =
                        new Rectangle(
                        rectAll.Left,
                        xAxis.RectAll.Bottom + defaultMarginSpace,
                        rectAll.Width, legendHeight);
                }

                // Content must exist before LayoutMarker, because CreateMarker puts the markers
                // onto the content control.
                CreateContent();
                CreateGripper();

                CreateNavigator();
                CreateLegend();
                this.LayoutMarker();
                LayoutLegend();
                LayoutTriggerMarker();
                LayoutNavigator();
            }
        }



        #region LayoutLegend
		
        /// <summary>
        /// Creates the navigator if needed, then hands it the rectangle computed in phase 2.
        /// </summary>
        public void LayoutNavigator()
        {
            if (_navigator == null) CreateNavigator();
            if (_navigator == null) return;
            _navigator.OnLayout(_rectNavigator);
        }
		
        /// <summary>
        /// Lays out the legend in two passes. The first pass lends each axis a temporary Graphics
        /// to measure its entries within the legend rectangle. The legend is then refreshed at the
        /// X axis's last position (the -2 sentinel of GetTimestampAt) and positioned. The second
        /// pass runs without Graphics. Nothing happens once the legend reports itself disposed.
        /// </summary>
        public void LayoutLegend()
        {
            if (legend == null) CreateLegend();
            if (legend == null) return;
            if (((LegendScope)legend).bDisposed) return;
            Graphics gfx = ((Control)this.legend).CreateGraphics();
            _rectLegend.Height = ((LegendScope)this.legend).RequiredHeight;
            foreach (YAxisScope axis in this.yAxises)
            {
                axis.LayoutLegend(gfx, ref _rectLegend);
            }
            // The Graphics comes from CreateGraphics, so it is disposed here right after
            // measuring.
            gfx.Dispose();

            legend.UpdateLegend(GetTimestampAt(-2), true);
            legend.PositionLegend();
            foreach (YAxis axis in this.yAxises)
            {
                axis.LayoutLegend(null, ref _rectLegend);
            }
        }
        #endregion
        #region LayoutLegend
		
        /// <summary>
        /// Centres the trigger marker horizontally in the plot. It is shown only for a fixed
        /// trigger. Any exception while positioning is caught, so the rest of the layout continues.
        /// </summary>
        internal void LayoutTriggerMarker()
        {
            if (triggerMarker == null) CreateTriggerMarker();
            if (triggerMarker == null) return;
            
			try
			{
                triggerMarker.xPixel = rectInner.Width / 2;
                if (((ScopeManager)manager).Trigger is TriggerFixed)
                    triggerMarker.Visible = true;
                else
                    triggerMarker.Visible = false;
                triggerMarker.PositionTriggerMarker();
            }
			catch (Exception)
			{
			}
        }
        #endregion
        /// <summary>
        /// Only X1 is checked. CreateMarker then fills in whichever of the four markers is still
        /// missing.
        /// </summary>
        internal void LayoutMarker()
        {
            if (getMarker("X1") == null) CreateMarker();
        }

        #region OnEndLayout

        /// <summary>
        /// Final layout step: finishes every axis, then shows the gripper and content that were
        /// hidden during layout, and repositions the legend.
        /// </summary>
        public void OnEndLayout()
        {
            xAxis.OnEndLayout();
            foreach (YAxisScope axis in this.yAxises)
                axis.OnEndLayout();
            if (gripper != null)
                gripper.Visible = true;

            //Content anzeigen
            if (content != null)
                ((Control)content).Visible = true;

            if (legend != null)
                legend.PositionLegend();
        }
        #endregion

        #region OnRemove
        /// <summary>
        /// Detaches the graph from the shared X axis, removes and clears all Y axes, disposes the
        /// navigator, legend, trigger marker, markers, content and gripper, and finally drops the
        /// manager reference. The content and gripper leave the manager's control collection while
        /// layout is suspended. Since _manager is null afterwards, members that go through the
        /// manager must not be used.
        /// </summary>
        public virtual void OnRemove(bool bDisposeChannels)
        {
            xAxis.RemoveGraph(this);

            if (yAxises.Count != 0)
            {
                foreach (YAxisScope axis in yAxises)
                    axis.OnRemove(bDisposeChannels);
                yAxises.Clear();
            }
            if (navigator != null)
                ((Control)navigator).Dispose();
            _navigator = null;

            if (legend != null)
                ((Control)legend).Dispose();
            legend = null;

            if (triggerMarker != null)
                triggerMarker.Dispose();
            triggerMarker = null;

            foreach (Object key in _marker.Keys)
                if (_marker[key] != null)
                    ((ScopeMarker)_marker[key]).Dispose();
            // Cleared after disposing, so the key loop is not iterating a collection being
            // modified.
            _marker.Clear();


            ((Control)_manager).SuspendLayout();
            if (content != null)
            {
                ((Control)_manager).Controls.Remove((Control)content);
                ((Control)content).Dispose();
            }
            content = null;

            if (gripper != null)
            {
                ((Control)_manager).Controls.Remove(gripper);
                gripper.Dispose();
            }
            gripper = null;
            ((Control)_manager).ResumeLayout(false);
            _manager = null;
        }
        #endregion
        #region InvalidateGrid

        /// <summary>
        /// Time advance is delegated to the shared X axis.
        /// </summary>
        public void AdvanceTime(DateTime timeRef)
        {
            xAxis.AdvanceTime(timeRef);
        }

        /// <summary>
        /// A positive shift lets the content scroll incrementally. A negative shift repaints the
        /// whole content and repositions the trigger marker. Zero does nothing.
        /// </summary>
        public void UpdateContent(int deltaPixels)
        {
            if (content != null && deltaPixels != 0)
            {
                if (deltaPixels > 0)
                    content.UpdateContent(deltaPixels);
                else
                {
                    ((Control)content).Invalidate();
                    if (triggerMarker != null)
                        triggerMarker.PositionTriggerMarker();
                }
            }
        }

        /// <summary>
        /// Repaints only the pixel strip covering the changed time range, and skips an empty range
        /// or a zero-sized strip.
        /// </summary>
        public void UpdateRange(TimeRange invalidRange)
        {
            if (content != null && !invalidRange.IsEmpty)
            {
                Rectangle r = GetInvalidRect(invalidRange);
                if (r.Width != 0 && r.Height != 0)
                    ((Control)content).Invalidate(r);
            }
        }
        /// <summary>
        /// Uses |= rather than ||, so every axis updates its scale even after one has reported a
        /// change.
        /// </summary>
        public bool UpdateDynamicScales()
        {
            bool result = false;
            foreach (YAxis axis in yAxises)
            {
                result |= axis.UpdateDynamicScale();
            }
            return result;
        }

        #endregion
        #region Transform
        /// <summary>
        /// Maps scale values to content pixels. UpdateTransform rebuilds it, and the inverse is
        /// kept alongside.
        /// </summary>
        private Matrix _transform;
        public Matrix Transform
        {
            get
            {
                return _transform;
            }
        }
        #region InverseTransform
        private Matrix _inverseTransform;
        public Matrix InverseTransform
        {
            get
            {
                return _inverseTransform;
            }
        }
        #endregion
        #region DisplayTransform

        /// <summary>
        /// Calculates the transformation matrix for a YAxis
        /// </summary>
        /// <param name="axis">the YAxis</param>
        /// <returns>The transformation Matrix</returns>
        public Matrix GetTransformForYAxis(YAxis axis)
        {
            // Combines the axis's own transform with the graph's transform, in the multiplication
            // order defined by Matrix.
            return axis.Transform * this._transform;
        }

        /// <summary>
        /// Updates the transformation matrix
        /// </summary>
        public void UpdateTransform()
        {
            // Starts from the X-axis transform. In vertical layout it moves the origin back by
            // both pixel ranges, rotates by 90 degrees, and flips the Y direction, which requires
            // at least one Y axis. A transform that cannot be inverted gets the identity as its
            // inverse. The content then recomputes its invalid pixels.
            _transform = xAxis.Transform;

            if (_manager.isLayoutVertical)
            {
                _transform *= Matrix.GetTranslationMatrix(-(xAxis.pixelRange), -(((Axis)yAxises[0]).pixelRange));
                _transform *= Matrix.GetRotationMatrix(90);
                _transform *= Matrix.GetScaleMatrix(1.0, -1.0);
            }

            if (_transform.IsInvertible)
            {
                _inverseTransform = _transform.Inverse;
            }
            else
            {
                _inverseTransform = Matrix.GetIdentity(3,3);
            }

            if (content != null)
                content.CalculateInvalidPixels();
        }

        #endregion
        #endregion

        #region GetInvalidXRange/GetInvalidRect
        /// <summary>
        /// Widens the rectangle by one pixel on each side, maps both edges back to milliseconds,
        /// and converts them to ticks (10000 per millisecond) from the range start. Example: Left
        /// 100 and Right 200 map pixels 99 and 201, so the range covers slightly more than the
        /// rectangle.
        /// </summary>
        public TimeRange GetInvalidXRange(System.Drawing.Rectangle rect)
        {
            PointD[] points = new PointD[2];
            points[0] = new PointD(rect.Right + 1, 0);
            points[1] = new PointD(rect.Left - 1, 0);

            this.InverseTransform.TransformPoints(points);
			
            long start = xAxis.Range.Begin;
            return (new TimeRange(
                start + (long)(points[1].X * 10000),
                start + (long)(points[0].X * 10000)));
        }
        /// <summary>
        /// Converts the tick range to milliseconds from the X-range start, then to pixels, and
        /// returns a strip of full plot height. Example: a Begin of 0 and a time range of
        /// 0..5,000,000 ticks covers 0..500 ms. When both ends land on the same pixel, it returns
        /// an empty rectangle.
        /// </summary>
        public Rectangle GetInvalidRect(TimeRange timeRange)
        {
            Rectangle result = new Rectangle();

            float scaleLeft = (float)((timeRange.Begin - xAxis.Range.Begin) / 10000.0);
            float scaleRight = (float)((timeRange.End - xAxis.Range.Begin) / 10000.0);

            int pixelLeft = (int)xAxis.ScaleToPixel(scaleLeft);
            int pixelRight = (int)xAxis.ScaleToPixel(scaleRight);

            if (pixelLeft == pixelRight)
                return new Rectangle(0, 0, 0, 0);

            result =
                new Rectangle(
                    pixelLeft,
                    0,
                    pixelRight - pixelLeft,
                    rectInner.Height);

            // Logs this method's name and its caller's name at debug level.
            StackTrace strack = new StackTrace();
            if (strack.FrameCount > 2)
                qualeliaLogger.Log(Level.Debug, string.Format("GraphScope: {0} -> {1}", strack.GetFrame(0).GetMethod().Name, strack.GetFrame(1).GetMethod().Name.ToString()));

            return
                result;
        }

        /// <summary>
        /// -2 is a sentinel for the X axis's last position, and any other negative pixel returns
        /// -1. Otherwise the result is the range start plus the pixel's millisecond value times
        /// 10000. Example: pixel 50 mapping to 250 ms gives Begin + 2,500,000.
        /// </summary>
        public long GetTimestampAt(int pixel)
        {
            if (pixel == -2) return xAxis.LastPosition;
            if (pixel < 0) return -1;
            return xAxis.Range.Begin + (long)(xAxis.PixelToScale(pixel) * 10000);
        }
        #endregion
        #region YAxis add/remove
        /// <summary>
        /// Also sets the axis's back reference, so the axis can reach this graph.
        /// </summary>
        public void AddYAxis(YAxis yAxis)
        {
            yAxises.Add(yAxis);
            yAxis.graph = this;
        }

        /// <summary>
        /// Removes the whole graph when its last axis is removed.
        /// </summary>
        public void RemoveYAxis(YAxis yAxis, bool bDisposeChannels)
        {
            RemoveYAxis(yAxis, bDisposeChannels, true);
        }
        /// <summary>
        /// Real-time is suspended while the axis is removed. When the last axis goes and
        /// delOnZeroCount is true, the whole graph is removed. If the trigger channel belonged to
        /// the removed axis, it moves to the first channel of the first remaining axis, or to none.
        /// </summary>
        public void RemoveYAxis(YAxis yAxis, bool bDisposeChannels, bool delOnZeroCount)
        {
            ((ScopeManager)manager).SuspendRealTime();
            // Removed from the list before OnRemove, so the remaining count and the first
            // remaining axis are already current below.
            yAxises.Remove(yAxis);
            yAxis.OnRemove(bDisposeChannels);

            if (yAxises.Count == 0 && delOnZeroCount)
            {
                ((ScopeManager)manager).ResumeRealTime();
                manager.RemoveGraph(this, bDisposeChannels);
                return;
            }
            else
            {
                if (((ScopeManager)manager).Trigger.Channel.yAxis == yAxis)
                    ((ScopeManager)manager).Trigger.Channel = yAxises.Count > 0 ? ((YAxis)yAxises[0]).channelRefs[0] : null;
            }
            ((ScopeManager)manager).ResumeRealTime();
        }
        #endregion


        #region AxisFromPoint
        /// <summary>
        /// Y axes are tested first, in list order, and then the X axis only while it is shown. A
        /// point outside all of them returns null.
        /// </summary>
        public Axis AxisFromPoint(int x, int y)
        {
            foreach (YAxisScope axis in yAxises)
            {
                if (axis.RectAll.Contains(x, y))
                {
                    return axis;
                }
            }

            if (bShowXAxis)
            {
                if (xAxis.RectAll.Contains(x, y))
                {
                    return xAxis;
                }
            }

            return null;
        }


        #endregion

        #region DND
        /// <summary>
        /// Dispatches on the kind of object under the drop. Over a manager, dropPoint is treated as
        /// screen coordinates and converted to the manager's client coordinates. If no graph lies
        /// under it, this graph leaves its own manager without disposing channels, and the target
        /// view is laid out again. A graph, Y axis or channel resolves to its owning graph.
        /// </summary>
        public void OnDrop(Object dropOver, int position, Point dropPoint)
        {

            if (dropOver is IBaseManager)
            {
                System.Drawing.Point pt;
                IBaseManager man = (IBaseManager)dropOver;
                pt = ((Control)man).PointToClient(dropPoint);
                IBaseGraph gr = man.GraphFromPoint(pt.X, pt.Y);
                if (gr != null)
                {
                    OnDropGraph(gr);
                }
                else
                {
                    manager.RemoveGraph(this, false);
                    ((IView)man).DoLayout();
                }
            }
            else if (dropOver is GraphScope)
            {
                GraphScope grdock = (GraphScope)dropOver;
                OnDropGraph(grdock);
            }
            else if (dropOver is YAxisScope)
            {
                YAxisScope ay = (YAxisScope)dropOver;
                OnDropGraph(ay.graph);
            }
            else if (dropOver is ChannelRef)
            {
                ChannelRef ch = (ChannelRef)dropOver;
                OnDropGraph(ch.yAxis.graph);
            }
        }

        protected void OnDropGraph(IBaseGraph dropGraph)
        {
            StackTrace strack = new StackTrace();
            if (strack.FrameCount > 2)
                qualeliaLogger.Log(Level.Debug, string.Format("GraphScope: {0} -> {1}", strack.GetFrame(0).GetMethod().Name, strack.GetFrame(1).GetMethod().Name.ToString()));
        }
        #endregion

        #region AutoColorChannels
        /// <summary>
        /// Numbers channels across all axes and wraps at the number of channel pens. Example: with
        /// 8 pens, the ninth channel gets colour index 0. The legend is then repainted to show the
        /// new colours.
        /// </summary>
        public void AutoColorChannels()
        {
            int idx = 0;
            foreach (YAxisScope ay in yAxises)
            {
                foreach (ChannelRef ch in ay.channelRefs)
                {
                    ch.ColorIndex = idx % (gdi.penChannel.Length);
                    idx++;
                }
            }
            ((Control)legend).Invalidate();
        }
        #endregion

        #region ZoomIn
        public void ZoomIn(Rectangle rect)
        {
            StackTrace strack = new StackTrace();
            if (strack.FrameCount > 2)
                qualeliaLogger.Log(Level.Debug, string.Format("GraphScope: {0} -> {1}", strack.GetFrame(0).GetMethod().Name, strack.GetFrame(1).GetMethod().Name.ToString()));
        }

        #endregion

        #region ZoomOut
        public void ZoomOut()
        {
            ZoomOut(false);
        }
        public void ZoomOut(bool bIncludeXAxis)
        {
            StackTrace strack = new StackTrace();
            if (strack.FrameCount > 2)
                qualeliaLogger.Log(Level.Debug, string.Format("GraphScope: {0} -> {1}", strack.GetFrame(0).GetMethod().Name, strack.GetFrame(1).GetMethod().Name.ToString()));
        }
        #endregion
        #region ZoomOutAll

        public void ZoomOutAll()
        {
            StackTrace strack = new StackTrace();
            if (strack.FrameCount > 2)
                qualeliaLogger.Log(Level.Debug, string.Format("GraphScope: {0} -> {1}", strack.GetFrame(0).GetMethod().Name, strack.GetFrame(1).GetMethod().Name.ToString()));
        }
        #endregion

        #region AutoScale
        /// <summary>
        /// Each Y axis fits its scale to the data in the current X range.
        /// </summary>
        public void AutoScale()
        {
            TimeRange range = xAxis.Range;
            foreach (YAxis a in yAxises)
            {
                a.AutoScale(range);
            }
        }
        #endregion
        #region RestoreManualScale
        public void RestoreManualScale()
        {
            foreach (YAxisScope a in yAxises)
            {
                a.RestoreManualScale();
            }
        }
        #endregion
        #region IsManualScaled
        /// <summary>
        /// True when some axis that is not auto-scaled has a zoomed scale that differs from its
        /// manual scale.
        /// </summary>
        public bool IsManualScaled
        {
            get
            {
                foreach (YAxisScope a in yAxises)
                {
                    if (!a.AutoScaled && !a.ManualScale.IsEqual(a.Zoomed))
                        return true;
                }
                return false;
            }
        }
        #endregion

        #region IsZoomed
        /// <summary>
        /// The X axis is checked first, then each Y axis. Any single zoom is enough.
        /// </summary>
        public bool IsZoomed
        {
            get
            {
                if (xAxis.IsZoomed)
                    return true;
                foreach (YAxisScope a in yAxises)
                {
                    if (a.IsZoomed)
                        return true;
                }
                return false;
            }
        }
        #endregion


        #region SaveToXml/LoadFromXMl
        /// <summary>
        /// Writes a GraphScope element with the view type as an integer, then an XAxis wrapper, a
        /// YAxises element carrying Count, and a Marker element with each stored marker.
        /// LoadFromXml reads back this same shape.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlOut)
        {
            xmlOut.WriteStartElement("GraphScope");

            xmlOut.WriteAttributeString("Type", ((int)viewType).ToString());

            //Zuerst die XAchse
            xmlOut.WriteStartElement("XAxis");
            xAxis.SaveToXml(xmlOut);
            xmlOut.WriteEndElement();

            //Dann alle Achsen
            xmlOut.WriteStartElement("YAxises");
            xmlOut.WriteAttributeString("Count", yAxises.Count.ToString());


            foreach (YAxisScope axis in yAxises)
                axis.SaveToXml(xmlOut);

            xmlOut.WriteEndElement();

            //Marker
            xmlOut.WriteStartElement("Marker");
            foreach (DictionaryEntry entry in _marker)
                ((ScopeMarker)_marker[entry.Key]).SaveToXml(xmlOut);
            xmlOut.WriteEndElement();

            xmlOut.WriteEndElement();
        }

        /// <summary>
        /// Before version 4 the Type attribute holds the enum name; from version 4 on it holds the
        /// integer. Only ViewType.YT is supported, and any other type throws InvalidConfig. The X
        /// axis loads first, with no graph yet, and then the graph is built around it and the Y
        /// axes are loaded against it. Default child controls and markers are created next. Each
        /// saved marker then replaces its default: the default is disposed and cleared before
        /// ScopeMarker.LoadFromXml.
        /// </summary>
        public static GraphScope LoadFromXml(IBaseManager manager, XmlNode graphNode, int version)
        {
            GraphScope graph = null;
            String gType = graphNode.Attributes["Type"].Value;
            qualelia.Client.GraphMan.Interfaces.ViewType vt;
            if (version < 4)
                vt = (qualelia.Client.GraphMan.Interfaces.ViewType)
                    Enum.Parse(typeof(qualelia.Client.GraphMan.Interfaces.ViewType), gType);
            else
                vt = (ViewType)Int32.Parse(gType);

            switch (vt)
            {
                case ViewType.YT:
                    {
                        XmlNode xAxisNode = graphNode["XAxis"];
                        XAxis xAxis = Axis.LoadFromXml(xAxisNode["Axis"], manager, graph, version) as XAxis;
                        // A node that does not load as an XAxis aborts with a plain Exception.
                        if (xAxis == null) throw new Exception();
                        xAxis.SetManager(manager);

                        graph = new GraphScope(manager, xAxis, vt);

                        XmlNode yAxises = graphNode["YAxises"];
                        foreach (XmlNode yAxis in yAxises.ChildNodes)
                        {
                            Axis.LoadFromXml(yAxis, manager, graph, version);
                        }

                        // Content must exist before CreateMarker, which puts the markers onto it.
                        graph.CreateContent();
                        graph.CreateLegend();
                        graph.CreateTriggerMarker();
                        graph.CreateMarker();

                        XmlNode node = graphNode["Marker"];
						
                        if (node != null)
                        {
                            foreach (XmlNode markerNode in node.ChildNodes)
                            {
                                if (graph.getMarker(markerNode.Name) != null)
                                {
                                    graph.getMarker(markerNode.Name).Dispose();
                                    graph.setMarker(markerNode.Name, null);
                                }
                                ScopeMarker.LoadFromXml(graph, markerNode);

                            }
                        }
						
                        break;
                    }
                default:
                    {
                        throw new Exception(qualelia.Client.GraphMan.Properties.Resources.InvalidConfig);
                    }
            }
            return graph;
        }

        #endregion

        /// <summary>
        /// Appends the ids of every channel on every axis, leaving any entries already in the list
        /// in place.
        /// </summary>
        public void GetAllChannels(List<string> channels)
        {
            foreach (YAxisScope axis in yAxises)
            {
                foreach (ChannelRef cr in axis.channelRefs)
                {
                    channels.Add(cr.Id);
                }
            }
        }
		
        /// <summary>
        /// Appends the ChannelRef objects of all axes, in axis order.
        /// </summary>
        public void GetAllChannels(List<ChannelRef> channels)
        {
            foreach (YAxisScope axis in yAxises)
            {
                channels.AddRange(axis.channelRefs);
            }
        }
		
    }
}
