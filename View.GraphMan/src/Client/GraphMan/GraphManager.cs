/*
 * Hosts a scrollable panel of stacked trend graphs. It lays them out, shares time axes between
 * neighbouring graphs, and drives realtime scrolling, the marker, the toolbar, context menus,
 * mouse sizing, drag and drop and XML persistence. Graphs receive this manager when they are
 * constructed and live in the graphs list in display order. Every pass over the list casts entries
 * to Graph or IBaseGraph. AdvanceTime moves the time axes forward only while the effective
 * realtime flag is set. Any operation that rebuilds layout or resources brackets itself with
 * SuspendRealTime/ResumeRealTime, a nesting counter that keeps AdvanceTime idle until the
 * outermost call resumes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;

using qualelia.Client.GraphMan.Interfaces;
using qualelia.Client.View;

namespace qualelia.Client.GraphMan
{
	/// <summary>
	/// Acts both as the IBaseManager the graphs call back into and as the IView2 the host uses.
	/// Code elsewhere in the class assumes that constructing a Graph with this manager appends it
	/// to graphs, because AddNewGraph(int) moves the last entry.
	/// </summary>
	[Serializable]
	internal class GraphManager : Panel, IBaseManager, qualelia.Client.View.IView2
	{
        /// <summary>
        /// Returned by the ViewType property so the host can tell this kind of view apart from
        /// others.
        /// </summary>
        public const string PluginViewType = "TrendGraph";

        /// <summary>
        /// Number format whose decimal separator is fixed to ".". SaveToXml uses it for UpdateTime,
        /// so saved files read the same under any current culture.
        /// </summary>
        public static System.Globalization.NumberFormatInfo NI;
        /// <summary>
        /// LoadFromXml maps the saved "Smoothing" flag onto these two modes. SaveToXml writes "1"
        /// only for AntiAlias, which is the value HighQuality holds, so the flag round-trips.
        /// </summary>
        public static readonly SmoothingMode HighSpeed;
        public static readonly SmoothingMode HighQuality;
        static GraphManager()
        {
            HighSpeed = SmoothingMode.HighSpeed;
            HighQuality = SmoothingMode.AntiAlias;
            NI = new System.Globalization.NumberFormatInfo();
            NI.NumberDecimalSeparator = ".";
        }

        private const int HEIGHT_1eHIDDEN = 1;
        /// <summary>
        /// In OnLayout, the first hidden graph after a visible one adds 1 pixel to the summed
        /// length. Each further hidden graph in the same run adds this value instead.
        /// </summary>
        private const int HEIGHT_neHIDDEN = 7;
        private const int TOOLBAR_HEIGHT = 34;
        private const int TOOLBAR_SPACE = 0;
		
		/// <summary>
		/// Graphs in display order. The layout, hit-testing and insertion-index code all rely on
		/// list order matching on-screen order.
		/// </summary>
		private ArrayList grphs = new ArrayList();
        /// <summary>
        /// Pens, brushes and fonts built from the configuration by CreateResources. They must be
        /// rebuilt whenever the configuration changes, because layout measures text with
        /// gdi.fontAxis.
        /// </summary>
        private GdiResources _gdi;

        /// <summary>
        /// Settings for this view. The constructor starts them as Preferences.GraphMan.Clone(), and
        /// the Config setter can replace them.
        /// </summary>
        protected IPreferencesManager graphManConfig;

        public IPreferencesManager Config
        {
            get { return graphManConfig; }
            // The order matters. Realtime is suspended so AdvanceTime stays idle while resources
            // are replaced. GDI resources are rebuilt before DoLayout because layout measures with
            // them. Graph contents refresh their own resources last so they pick up the new set.
            set
            {
                SuspendRealTime();

                this.graphManConfig = value;

                Graphics g = this.CreateGraphics();
                this.gdi.CreateResources(this.graphManConfig, g);
                g.Dispose();

                this.DoLayout();

                foreach (Graph gr in this.graphs)
                {
                    gr.content.UpdateGdiResources();
                }

                // With values hidden and no visible marker, the legends are reset using -1, the
                // same pixel argument used everywhere the marker is hidden.
                if (!this.graphManConfig.ShowValuesInLegend && (this.marker == null || !this.marker.Visible))
                    this.UpdateLegends(-1);

                ResumeRealTime();
            }
        }

        public GdiResources gdi
        {
            get { return this._gdi; }
            set { this._gdi = value; }
        }

		public ArrayList graphs
		{
			get { return grphs; }
			set { grphs = value; }
		}
		
        public LayoutType layoutType
        {
            // The layout type lives in the configuration, so it is saved and cloned together with
            // the other settings.
            get { return this.graphManConfig.LayoutType; }

            set
            {
                this.graphManConfig.LayoutType = value;
                this.DoLayout();
            }
        }

        /// <summary>
        /// In a "horizontal" layout the graphs are stacked top to bottom. Each graph's size is its
        /// height, and OnLayout moves restRect down the y axis.
        /// </summary>
        public bool isLayoutHorizontal
        {
            get
            {
                return (this.layoutType == LayoutType.LeftToRight) || (this.layoutType == LayoutType.RightToLeft);
            }
        }

        public bool isLayoutVertical
        {
            get
            {
                return (this.layoutType == LayoutType.BottomToTop) || (this.layoutType == LayoutType.TopToBottom);
            }
        }

        public bool isLayoutScope
        {
            get { return false; }
        }

        public int headerSize
        {
            // No header space is reserved while printing.
            get { return this.gdi.IsPrinting ? 0 : 15; }
        }

        public SmoothingMode SmoothingMode
        {
            get { return this.graphManConfig.DrawMode; }

            set
            {
                this.graphManConfig.DrawMode = value;
                this.Invalidate(true);
            }
        }
		
		public GraphManager() : this(false) {}
		
		/// <summary>
		/// When loading is true, GDI resources are not built here because LoadFromXml builds them
		/// after the configuration has been read. The configuration must be assigned before
		/// InitializeToolbar, which reads Config.ShowToolbar and layoutType.
		/// </summary>
		protected GraphManager(bool loading)
		{
            this._name = Properties.Resources.Recorder;
            this.graphManConfig = Preferences.GraphMan.Clone();
			gdi = new GdiResources();
            if (!loading)
            {
                Graphics g = this.CreateGraphics();
                this.gdi.CreateResources(this.graphManConfig, g);
                g.Dispose();
            }
            this.AllowDrop = true;
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
            // Painting is done by the panel itself on every resize. Double buffering is switched
            // off explicitly.
            this.SetStyle(ControlStyles.DoubleBuffer, false);
			InitializeToolbar();
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// Set first in Dispose, so any layout pass triggered while children are torn down returns
        /// at once from OnLayout.
        /// </summary>
        private bool bDisposed = false;
		/// <summary>
		/// Each graph is told to remove itself with true, then the list is cleared and the marker
		/// and toolbar are disposed. Layout is suspended throughout so these removals trigger no
		/// layout passes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            bDisposed = true;
			if (disposing)
			{
                qualelia.Logging.qualeliaLogger.Log(qualelia.Logging.Level.Debug, "Disposing graphManager "+Name);
				this.SuspendLayout();
				foreach (Graph g in graphs)
				{
					g.OnRemove(true);
				}
				graphs.Clear();
				if (this.marker != null) this.marker.Dispose();
				this.marker = null;
				if (this.toolBar != null) this.toolBar.Dispose();
				this.toolBar = null;
				this.ResumeLayout(false);
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Effective flag that AdvanceTime checks. It is forced false while counterRT is above zero
		/// and copied back from savedRealtime when the counter returns to zero.
		/// </summary>
		private bool bRealTime = true;
		/// <summary>
		/// The user-chosen mode that the Realtime property reports. It survives suspensions and is
		/// what UpdateChannelsRealTimeState pushes to the channels.
		/// </summary>
		private bool savedRealtime = true;
		public bool Realtime
		{
			get	{ return savedRealtime; }
			set	
			{
				// Assigning the current value does nothing, which also avoids restarting timers
				// and re-raising Changed.
				if (this.savedRealtime == value) return;
				
				this.savedRealtime = value;

				// While suspended, only savedRealtime changes, and ResumeRealTime applies it
				// later. Outside a suspension the effective flag follows at once.
				if (this.counterRT == 0)
					this.bRealTime = savedRealtime;
                    
				// The marker is shown whenever realtime is off. ShowMarker still hides it when the
				// view is Hidden.
				ShowMarker(!Realtime);

				UpdateChannelsRealTimeState();
				// The branch follows the effective flag. Entering realtime zooms every graph out
				// and stops the idle timer. Otherwise the idle timer starts and can switch
				// realtime back on after user inactivity.
				if (bRealTime)
				{
					ZoomOutAll();
					StopIdleTimer();
				}
				else
				{
					StartIdleTimer();
				}
				this.Invalidate(true);
				OnChanged();
			}
		}

        public TimeSpan UpdateTime
        {
            get { return (Config.UpdateTime); }
        }

		/// <summary>
		/// Nesting depth of SuspendRealTime calls. For example, the Config setter suspends (1),
		/// DoLayout suspends (2) and OnLayout suspends (3). Only the third ResumeRealTime brings it
		/// back to 0 and restores bRealTime.
		/// </summary>
		private int counterRT = 0;
		
		public void SuspendRealTime()
		{
			// The counter and flag change under lock(this). AdvanceTime reads bRealTime without
			// the lock.
			lock(this)
			{
				if (counterRT == 0) this.bRealTime = false;
				counterRT++;
			}
		}

		public void ResumeRealTime()
		{
			lock(this)
			{
				// An unmatched resume would go to -1. It is clamped back to 0 without touching
				// bRealTime, so an extra resume cannot switch realtime on.
				counterRT--;
				if (counterRT < 0) counterRT = 0;
				else if (counterRT == 0)
				{
					this.bRealTime = savedRealtime;
				}
			}
		}

		/// <summary>
		/// Walks every graph, y axis and channel reference and passes the user-chosen mode, not the
		/// suspended effective one. This keeps channels in sync after each layout and each mode
		/// change.
		/// </summary>
		protected void UpdateChannelsRealTimeState()
		{
            foreach (IBaseGraph g in graphs)
            {
                foreach (YAxis yAx in g.yAxises)
                {
                    foreach (ChannelRef c in yAx.channelRefs)
                    {
                        c.SetRealTime(this.savedRealtime);
                    }
                }
			}
		}
		
		/// <summary>
		/// Called with the current time reference and does nothing while realtime is paused or
		/// suspended.
		/// </summary>
		public void AdvanceTime(DateTime timeRef)
		{
			if (!bRealTime)
				return;
		
			XAxis last = null;
			// Only the previous graph's axis is compared. Each run of adjacent graphs sharing one
			// XAxis object therefore advances it once. For example, axes A, A, B advance A once
			// and B once, while A, B, A would advance A twice.
			foreach (Graph g in graphs)
			{
				if (g.xAxis != last)
				{
					last = g.xAxis;
					last.AdvanceTime(timeRef);
				}
			}
			// A relayout requested elsewhere through RelayoutNeeded is carried out here, on the
			// next time step.
			if (RelayoutNeeded)
			{
				DoLayout();
			}

			if (ShowValuesInLegend)
			{
				// Legend values refresh at most every 5,000,000 ticks, which is 0.5 s at 100 ns
				// per tick. Math.Abs also counts a time reference that jumped backwards, so such a
				// jump still triggers a refresh.
				TimeSpan SpanTime = timeRef - this.prevLegendRef;
				long TicksTime = Math.Abs(SpanTime.Ticks);
				if (TicksTime > 5000000)
				{
					UpdateLegends(-2);
					prevLegendRef = timeRef;
				}
			}
		}

		internal bool relayoutNeeded = false;
		/// <summary>
		/// Set by other code to request a layout on the next AdvanceTime. OnLayout clears it when
		/// it finishes.
		/// </summary>
		public bool RelayoutNeeded
		{
			get { return relayoutNeeded; }
			set { relayoutNeeded = value; }
		}

		public void DoLayout()
		{
			this.SuspendRealTime();

			// Scroll bars change the client size, so when their visibility flips during the first
			// pass, layout runs again. For example, adding a graph can push AutoScrollMinSize past
			// the client height, and the vertical bar that appears narrows the client width for
			// the second pass.
			bool bScrollBarsVisible = ScrollBarsVisible;

			PerformLayout();
			if (bScrollBarsVisible != ScrollBarsVisible)
			{
				PerformLayout();
			}
			UpdateChannelsRealTimeState();
			this.Invalidate(true);
			ResumeRealTime();
		}	
        
		/// <summary>
		/// Set by UpdateToolBarButtons so that enabling toolbar items or changing their images does
		/// not lay out the whole panel.
		/// </summary>
		private bool bIgnoreLayout = false;
		protected override void OnLayout(LayoutEventArgs levent)
		{
            if (bIgnoreLayout)
                return;

			if (this.bDisposed) return;
            
			SuspendRealTime();
			// Layout is computed with the content scrolled to the origin. Stored rectangles are
			// therefore in unscrolled coordinates, which is why the hit-test methods subtract
			// AutoScrollPosition.
			this.AutoScrollPosition = new Point(0, 0);

			Graphics g = this.CreateGraphics();

			// The height of "0" in the axis font is the size of one x-axis label row and the unit
			// for the minimum graph height.
			Size textSize = g.MeasureString("0", this.gdi.fontAxis).ToSize();

			// mean graph height
            int sumGraphHeights = 0;
            // Graphs with no forced height share the remaining space equally. sumGraphHeights
            // collects everything else: forced heights, x-axis rows and gaps for hidden graphs.
            int nrGraphsWithNoForcedHeight = 0;

            IBaseGraph graphWithXAxis = null;            
            int minimumYLabelSpacing = 1;
            int graphIndex;
            IBaseGraph graph;

            for (graphIndex = 0; graphIndex < this.graphs.Count; graphIndex++)
            {
                // for vertical layout, we have to go from last to first
                graph = this.isLayoutHorizontal ? (IBaseGraph)this.graphs[graphIndex] : (IBaseGraph)this.graphs[this.graphs.Count - 1 - graphIndex];
                
                // layout individual graphs
                if (graph.Visible)
                {
                    // The first pass sizes the graphs and decides which one shows each shared x
                    // axis.
                    if (graph.forcedHeight > 0)
                        sumGraphHeights += graph.forcedHeight;
                    else
                        nrGraphsWithNoForcedHeight++;

                    // take care of xAxis
                    if (graphWithXAxis != null)
                    {
                        // there was also a visible graph with an x axis,
                        // so we have to check if they are the same
                        // have to compare with reference, 
                        // otherwise we overwrite the xAxis settings
                        if (graphWithXAxis.xAxis == graph.xAxis)
                        {
                            // Only the last visible graph of a run sharing an axis keeps it shown.
                            // For example, three visible graphs on one XAxis each add one text
                            // row, and the first two are then subtracted again, leaving one row
                            // under the last graph.
                            graphWithXAxis.ShowXAxis = false;
                            sumGraphHeights -= textSize.Height;
                        }
                        else if (graphWithXAxis.xAxis.IsSameXAxis(graph.xAxis))
                        {
                            // both graphs have the same x axis, copy it to the first
                            // and remove it from the second
                            graph.xAxis.RemoveGraph(graph);
                            // Axes that are equal but are separate objects are merged onto the
                            // earlier graph's object, so later passes and AdvanceTime treat them
                            // as one shared axis.
                            graphWithXAxis.xAxis.AddGraph(graph);
                            graphWithXAxis.ShowXAxis = false;
                            sumGraphHeights -= textSize.Height;
                        }
                        else
                        {
                            // they are not equal, split the xAxes to copy
                            // the first need to be removed so the graph wiUl use its own xAxis
                            XAxis newXAxis = (XAxis)graph.xAxis.Clone();
                            graph.xAxis.RemoveGraph(graph);
                            newXAxis.AddGraph(graph);
                        }

                    }
                    // Hidden graphs do not reset graphWithXAxis, so visible graphs on both sides
                    // of hidden ones can still share one axis.
                    graph.ShowXAxis = true;
                    sumGraphHeights += textSize.Height;

                    minimumYLabelSpacing = 1;
                    graphWithXAxis = graph;
                }
                else
                {
                    // Hidden graphs only add a small gap: 1 pixel for the first, then
                    // HEIGHT_neHIDDEN each. For example, one visible graph followed by three
                    // hidden ones adds 1 + 7 + 7 = 15 pixels.
                    graph.ShowXAxis = false;
                    sumGraphHeights += minimumYLabelSpacing;
                    minimumYLabelSpacing = HEIGHT_neHIDDEN;
                }
            }
            int toolBarHeight = (this.graphManConfig.ShowToolbar) ? this.toolBar.Height : 0;

            // When the toolbar is shown, it occupies a strip at the top and the graph area starts
            // below it.
            Rectangle restRect = new Rectangle(0, toolBarHeight, this.ClientSize.Width, this.ClientSize.Height - toolBarHeight);

			// calculate mean height
            int meanGraphHeight = 0;
            if (nrGraphsWithNoForcedHeight > 0)
            {
                // Example: an area 600 high, 40 already used and two automatic graphs give 280
                // each. An area of 100 would give 30, which is raised to 5 text heights (65 at a
                // 13-pixel font). The total then exceeds the client, and scroll bars appear
                // through AutoScrollMinSize.
                meanGraphHeight = ((this.isLayoutHorizontal ? restRect.Height : restRect.Width) - sumGraphHeights) / nrGraphsWithNoForcedHeight;
                meanGraphHeight = Math.Max(meanGraphHeight, 5 * textSize.Height);
            }

			// get autoscroll height
            sumGraphHeights += (nrGraphsWithNoForcedHeight * meanGraphHeight);
            // The scroll extent covers only the stacking direction, so the graphs always fit the
            // client in the other direction.
            this.AutoScrollMinSize = this.isLayoutHorizontal ? new Size(0, sumGraphHeights) : new Size(sumGraphHeights, 0);

			// layout individual graphs phase 1
            int maxAxisHeight = 0;
            int bottomAxisWidth = 0;
            int graphHeightForce;
                
			// Phase 1 gives each graph its slot and collects the largest axis extent reported.
			// Phase 2 then aligns every plot area to that extent. bottomAxisWidth is passed by
			// reference so each graph can update it.
			foreach (IBaseGraph gr in this.graphs)
			{
                graphHeightForce = (gr.forcedHeight > 0) ? gr.forcedHeight : meanGraphHeight;

                if (this.isLayoutHorizontal)
				{
                    restRect.Height = graphHeightForce;
                    maxAxisHeight = Math.Max(maxAxisHeight, gr.OnLayoutPhase1(g, restRect, textSize, ref bottomAxisWidth));
                    restRect.Offset(0, graphHeightForce);
                    if (gr.ShowXAxis)
                        restRect.Offset(0, textSize.Height);
                }
                else
                {
                    // In vertical layouts the x-axis row is reserved before the graph's slot. In
                    // horizontal layouts it comes after the slot.
                    if (gr.ShowXAxis)
                        restRect.Offset(textSize.Height, 0);
                    restRect.Width = graphHeightForce;
                    maxAxisHeight = Math.Max(maxAxisHeight, gr.OnLayoutPhase1(g, restRect, textSize, ref bottomAxisWidth));
                    restRect.Offset(graphHeightForce, 0);
                }
			}

			// With signal bars hidden, their width collected in phase 1 is discarded, so phase 2
			// reserves no space for them.
			if (!Config.ShowSignalBars)
				bottomAxisWidth = 0;

			// layout individual graphs phase 2
			foreach (IBaseGraph gr in this.graphs)
			{
                gr.OnLayoutPhase2(g, maxAxisHeight, textSize, bottomAxisWidth);
			}

			// The measuring Graphics is released before OnEndLayout, which does not receive it.
			g.Dispose();
			foreach (IBaseGraph gr in this.graphs)
			{
				gr.OnEndLayout();
			}

			this.toolBar.SuspendLayout();
			this.toolBar.Visible = graphManConfig.ShowToolbar;
			// The toolbar is created in the constructor but added to Controls only on the first
			// layout pass. Its visibility is taken from the configuration on every pass.
			if (this.toolBar.Parent == null)
				this.Controls.Add(this.toolBar);
			this.toolBar.ResumeLayout(false);

			// This may create the marker on the first pass after the panel has been placed on a
			// form.
			LayoutMarker();

			ResumeRealTime();
			
			RelayoutNeeded = false;

			base.OnLayout(levent);
		}

		/// <summary>
		/// After any scroll, the legends are repositioned and a visible marker is redrawn.
		/// </summary>
		protected void OnScroll()
		{
			foreach (Graph g in graphs)
			{
				if (g.legend != null)
					g.legend.PositionLegend();
			}
			if (this.marker != null && this.marker.Visible)
				this.marker.Invalidate();
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			base.WndProc(ref m);
			// 276 and 277 are WM_HSCROLL and WM_VSCROLL. They are handled after base processing,
			// so the scroll position has already changed.
			if (m.Msg == 276 || m.Msg == 277)
				OnScroll();
		}

		/// <summary>
		/// Outside Windows the scroll bars send no WM_HSCROLL/WM_VSCROLL; the Scroll event stands in.
		/// </summary>
		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			// On Windows the WndProc path already covers scrolling, so the platform check keeps
			// legends from being repositioned twice.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				OnScroll();
		}

		public IBaseGraph GraphFromPoint(int x, int y)
		{
			// Client coordinates are converted to layout coordinates. AutoScrollPosition is
			// non-positive, so scrolling down by 200 makes Y = -200, and a click at y 50 maps to
			// 250.
			x -= this.AutoScrollPosition.X;
			y -= this.AutoScrollPosition.Y;

			// The first graph in list order whose whole rectangle, or whose shown x-axis strip,
			// contains the point is returned. null means no graph is there.
			foreach (IBaseGraph gr in graphs)
			{
				Rectangle graphRect = gr.rectAll;
				if (!graphRect.Contains(x, y))
				{
					if (gr.ShowXAxis == false)
						continue;
					if (!gr.rectXAxis.Contains(x, y))
						continue;
				}
				return gr;
			}
			return null;
		}

		public void RemoveGraph(IBaseGraph graph, bool bDisposeChannels)
		{
			// The graph leaves the list before OnRemove runs. Changed is raised only when the last
			// graph goes, and callers do their own layout.
			graphs.Remove(graph);
			graph.OnRemove(bDisposeChannels);
			if (graphs.Count == 0)
				OnChanged();
		}

		public void SelectGraph(IBaseGraph graph)
		{
			// Selection is exclusive. Selecting an already selected graph changes nothing.
			if (graph.Selected)
				return;
			foreach (IBaseGraph g in graphs)
				g.Selected = false;
			graph.Selected = true;
		}

		public bool ScrollBarsVisible
		{
			get {return this.VScroll || this.HScroll;}
		}

        #region onpaint events

        public XAxis CreateDefaultXAxis()
        {
            // The global preferences choose a scrolling TimeAxis or a FixedTimeAxis, and they
            // supply the initial range.
            if (Preferences.TimeAxis.Scrolling)
                return new TimeAxis(this, new ScaleTime(Preferences.TimeAxis.Range));
            else
                return new FixedTimeAxis(this, new ScaleTime(Preferences.TimeAxis.Range));
        }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Only the invalidated region is filled, with the configured background brush. An
			// empty clip is skipped.
			if (e.ClipRectangle.IsEmpty)
				return;
		
			e.Graphics.FillRectangle(this.gdi.brushBackground, e.ClipRectangle);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
		}

		/// <summary>
		/// Non-null only while a sizing bar is being dragged, from mouse down to mouse up.
		/// LineControl shows the bar's position during the drag.
		/// </summary>
		protected Graph sizingGraph;
		protected LineControl lineControl;

		protected override void OnMouseMove(MouseEventArgs e)
		{
            // When no drag is active, the split cursor appears over any graph's sizing bar. HSplit
            // is used in horizontal layouts because the graphs are stacked vertically there.
            if (this.sizingGraph == null)
            {
                Point curMouseLocation = new Point(e.X, e.Y);

                // check if mouse is moved over a sizing bar
                Graph sizeGraph = null;
                foreach (Graph gr in this.graphs)
                {
                    if (gr.GraphSizeRect.Contains(curMouseLocation))
                    {
                        sizeGraph = gr;
                        break;
                    }
                }
                if (sizeGraph != null)
                {
                    if (this.isLayoutHorizontal)
                        this.Cursor = Cursors.HSplit;
                    else
                        this.Cursor = Cursors.VSplit;
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
            else
            {
                // record moving the bar
                if (this.isLayoutHorizontal)
                    this.lineControl.MoveToY(e.Y-2);
                else
                    this.lineControl.MoveToX(e.X+2);
            }

			base.OnMouseMove(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Only an unlocked left button can start sizing.
			if (e.Button != MouseButtons.Left || bLocked)
			{
				base.OnMouseDown (e);
				return;
			}
			Point pt = new Point(e.X, e.Y);

            // check if graph should be sized with this mouse down
            foreach (Graph gr in this.graphs)
            {
                if (gr.GraphSizeRect.Contains(pt))
                {
                    this.sizingGraph = gr;
                    break;
                }
            }

			if (sizingGraph != null)
			{
				this.lineControl = new LineControl();
				Rectangle rect = this.sizingGraph.GraphSizeRect;
				if (this.isLayoutHorizontal)
				{
					// Example for a horizontal layout: a bar (0,300,800,6) clicked at y 302
					// becomes the 4-pixel line (0,300,798,4). It sits inside a line control that
					// spans the full panel height in that column.
					rect.Width -= 2;
					rect.Height = 4;
					rect.Y = pt.Y - 2;
					this.lineControl.Bounds =
						new Rectangle(rect.X, 0, rect.Width, this.Height-1);
				}
				else
				{
					rect.Height -= 2;
					rect.Width = 4;
					rect.X = pt.X + 2;
					this.lineControl.Bounds =
						new Rectangle(0, rect.Y, this.Width-1, rect.Height);
				}
				// The line control is added without a layout pass. Its rectangle is made relative
				// to the control's own bounds, and mouse capture keeps mouse-up arriving here even
				// outside the panel.
				SuspendLayout();
				lineControl.CreateControl();
				this.Controls.Add(lineControl);
				this.lineControl.BringToFront();
				Rectangle lineBounds = this.lineControl.Bounds;
				rect.Offset(-lineBounds.X, -this.lineControl.Bounds.Y);
				this.lineControl.LineRect = rect;
				this.Capture = true;
				ResumeLayout(false);
			}
			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (bLocked)
			{
				base.OnMouseUp (e);
				return;
			}
			if (e.Button == MouseButtons.Left)
			{
				if (this.sizingGraph != null)
				{
					// stop drag
					if (this.isLayoutHorizontal)
						this.sizingGraph.forcedHeight = Math.Max(e.Y - this.AutoScrollPosition.Y - this.sizingGraph.rectAll.Top, (int)(5.0 * this.gdi.axisFontSize.Height));
					else
						this.sizingGraph.forcedHeight = Math.Max(e.X - this.AutoScrollPosition.X - this.sizingGraph.rectAll.Left, (int)(5.0 * this.gdi.axisFontSize.Height));

					this.Controls.Remove(this.lineControl);
					this.lineControl.Dispose();
					this.lineControl = null;
					this.Capture = false;

					this.ResumeLayout();
					DoLayout();

					// After relayout, the resized graph is scrolled into view and the legends are
					// repositioned for the new scroll position.
					this.ScrollControlIntoView((Control)this.sizingGraph.content);
					OnScroll();
					this.sizingGraph = null;
				}
			}
		    else if (e.Button == MouseButtons.Right)
		    {
		        // The manager itself is the sender here, so the menu offers only the properties
		        // entry and the common toggles.
		        OnShowPopup(this, this.PointToScreen(new Point(e.X, e.Y)));
		    }
			base.OnMouseUp (e);
		}

		protected IMouseWheelHandler mouseWheelHandler;
		/// <summary>
		/// When set, the handler receives every wheel event while unlocked, and the panel's own
		/// wheel scrolling is skipped.
		/// </summary>
		public IMouseWheelHandler MouseWheelHandler
		{
			get { return this.mouseWheelHandler;	}
			set { this.mouseWheelHandler = value;	}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (bLocked)
			{
				base.OnMouseWheel (e);
				return;
			}
			if (mouseWheelHandler != null)
			{
				mouseWheelHandler.HandleMouseWheel(e);
				return;
			}
			base.OnMouseWheel (e);
			
			// Base processing may have scrolled the panel, so legends and the marker are
			// repositioned afterwards.
			if (ScrollBarsVisible)
				OnScroll();
		}

		protected override void OnMove(EventArgs e)
		{
			base.OnMove (e);
		}

		#endregion

        #region drag & drop events

		/// <summary>
		/// HandleBeginDrag suspends realtime. Every OnBeginDrag needs a matching OnEndDrag, or the
		/// counter stays above zero and AdvanceTime stays idle.
		/// </summary>
		public void OnBeginDrag()
		{
			HandleBeginDrag();

			if (this.BeginDrag != null)
				this.BeginDrag(this, EventArgs.Empty );
		}

		public void OnEndDrag()
		{
			HandleEndDrag();

			if (this.EndDrag != null)
				this.EndDrag( this, EventArgs.Empty );
		}
        
		protected override void OnDragOver(DragEventArgs drgevent)
		{
            // Any supported drag object is accepted with its allowed effect. Only a Graph being
            // dragged also highlights the drop target.
            if (GraphManDragObject.IsDragObjectSupported(drgevent.Data))
			{
				drgevent.Effect = drgevent.AllowedEffect;
				if (drgevent.Data.GetDataPresent("qualelia.Client.GraphMan.GraphManDragObject"))
				{
					GraphManDragObject dragObject = (GraphManDragObject) drgevent.Data.GetData("qualelia.Client.GraphMan.GraphManDragObject");
					if (dragObject.DragObject is Graph)
						this.OnGraphDragOver(drgevent);
				}
			}
			base.OnDragOver (drgevent);
		}

		public void OnGraphDragOver(DragEventArgs drgevent)
		{
			// DragEventArgs carries screen coordinates. They are converted to client coordinates
			// before the scroll-aware hit test.
			Point local = this.PointToClient(new Point(drgevent.X, drgevent.Y));
			IBaseGraph target = GraphFromPoint(local.X, local.Y);
			if (target != null)
				target.ShowFrame = true;
			foreach (IBaseGraph a in graphs)
			{
				// The frame moves to the graph under the cursor, and no frame remains when the
				// cursor is over empty space.
				if (a != target)
					a.ShowFrame = false;
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			// Clears any drop highlight left by a drag that ended outside the panel.
			foreach (Graph gr in this.graphs)
			{
				gr.ShowFrame = false;
			}
			base.OnMouseLeave (e);
		}

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			base.OnDragDrop (drgevent);
            GraphManDragObject o = GraphManDragObject.ExtractDragObjectFromClipboard(drgevent.Data,true);
			if (o != null)
			{
				this.SuspendLayout();
				// Layout stays suspended while the drop object changes the graphs. A single
				// DoLayout then sizes the result.
				o.DragObject.OnDrop(this, 0, new Point(drgevent.X, drgevent.Y));
				this.ResumeLayout(false);
				this.DoLayout();
			}
		}
		
		public bool graphAddable
		{
			get	{ return !Locked;	}
		}

		/// <summary>
		/// Returns an insertion index. Example for a horizontal layout with tops 0, 200 and 400 and
		/// last bottom 600: y 250 gives 2, y 500 gives 2 through the last-graph check, and y 650
		/// gives 3 (append).
		/// </summary>
		public int GetGraphIndexFromPoint(int x, int y)
		{
			x -= this.AutoScrollPosition.X;
			y -= this.AutoScrollPosition.Y;
			if (this.isLayoutHorizontal)
			{
				for (int i = 0; i < this.graphs.Count; i++)
				{
                    IBaseGraph g = (IBaseGraph)this.graphs[i];
                    Rectangle r = g.rectAll;
					if (r.Top >= y)
						return i;
				}
				if (this.graphs.Count > 0)
				{
                    IBaseGraph g = (IBaseGraph)this.graphs[this.graphs.Count-1];
                    Rectangle r = g.rectAll;
					if (r.Bottom > y)
						return this.graphs.Count-1;
				}
			}
			else
			{
				for (int i = 0; i < this.graphs.Count; i++)
				{
                    IBaseGraph g = (IBaseGraph)this.graphs[i];
                    Rectangle r = g.rectAll;
					if (r.Right >= x)
						return i;
				}
                if (this.graphs.Count > 0)
                {
                    IBaseGraph g = (IBaseGraph)this.graphs[this.graphs.Count - 1];
                    Rectangle r = g.rectAll;
                    if (r.Left > x)
                        return this.graphs.Count-1;
                }
			}
			return this.graphs.Count;
		}

		public event System.EventHandler Changed;
		public event System.EventHandler BeginDrag;
        public event EventHandler EndDrag;

        #endregion

		public void OnChanged()
		{
			OnChanged(false);
		}

		/// <summary>
		/// Toolbar button states are refreshed before Changed fires, so handlers already see the
		/// updated toolbar.
		/// </summary>
		public void OnChanged(bool bDoLayout)
		{
			UpdateToolBarButtons();
			if (this.Changed != null)
				this.Changed(this, EventArgs.Empty);
			if (bDoLayout)
				DoLayout();
        }

        #region popup menu events

        public void OnShowPopup(object sender, Point screenPt)
        {
            // Each item's Tag carries the sender, which tells the shared handlers which graph or
            // axis to act on. The common toggles at the end are always added.
            ContextMenuStrip popup = new ContextMenuStrip();

            ToolStripMenuItem item;
            item = new ToolStripMenuItem(Properties.Resources.Recorder_Properties, null, new EventHandler(OnShowProperties));
            item.Tag = sender;
            popup.Items.Add(item);

            if (sender is Graph)
            {
                popup.Items.Add(new ToolStripSeparator());
                item = new ToolStripMenuItem(Properties.Resources.Recorder_AutoScale, null, new EventHandler(OnAutoScaleMenu));
                item.Tag = sender;
                item.ShortcutKeys = Keys.F5;
                popup.Items.Add(item);
                item = new ToolStripMenuItem(Properties.Resources.Recorder_AutoColor_Descr, null, new EventHandler(OnAutoColorMenu));
                item.Tag = sender;
                popup.Items.Add(item);
                item = new ToolStripMenuItem(Properties.Resources.Recorder_RemoveGraph, null, new EventHandler(OnRemoveMenu));
                item.Tag = sender;
                popup.Items.Add(item);
                popup.Items.Add(new ToolStripSeparator());

                item = new ToolStripMenuItem(Properties.Resources.Recorder_FixedGraphHeight, null, new EventHandler(OnFixedGraphHeightMenu));
                item.Tag = sender;
                // The item is checked whenever the graph has a non-zero forced height.
                item.Checked = ((Graph)sender).forcedHeight != 0;
                popup.Items.Add(item);
                item = new ToolStripMenuItem(Properties.Resources.Recorder_SpaceGraphsEqually, null, new EventHandler(OnSpaceGraphsEquallyMenu));
                item.Tag = sender;
                popup.Items.Add(item);
            }
            else if (sender is YAxis)
            {
                popup.Items.Add(new ToolStripSeparator());
                item = new ToolStripMenuItem(Properties.Resources.Recorder_AutoScale, null, new EventHandler(OnAutoScaleMenu));
                item.Tag = sender;
                item.ShortcutKeys = Keys.F5;
                popup.Items.Add(item);
                YAxis a = (YAxis)sender;
                // The restore entry is offered only for a manually scaled axis whose zoomed range
                // differs from its manual one.
                if (!a.AutoScaled && !a.ManualScale.IsEqual(a.Zoomed))
                {
                    item = new ToolStripMenuItem(Properties.Resources.Recorder_RestoreManual_Descr, null, new EventHandler(OnRestoreManualScaleMenu));
                    item.Tag = sender;
                    popup.Items.Add(item);
                }
                item = new ToolStripMenuItem(Properties.Resources.Recorder_RemoveYAxis, null, new EventHandler(OnRemoveMenu));
                item.Tag = sender;
                popup.Items.Add(item);
            }
            else if (sender is XAxis)
            {
                popup.Items.Add(new ToolStripSeparator());
                // The shortcut keys shown in this menu are handled in ProcessCmdKey, not by the
                // menu.
                item = new ToolStripMenuItem(Realtime ? Properties.Resources.Recorder_StopScrolling : Properties.Resources.Recorder_StartScrolling, null, new EventHandler(OnRealtime));
                item.Tag = sender;
                item.ShortcutKeys = Keys.F6;
                popup.Items.Add(item);
                item = new ToolStripMenuItem(Properties.Resources.Recorder_FixedAxis, null, new EventHandler(OnChangeAxisType));
                item.Tag = sender;
                item.Checked = (sender) is FixedTimeAxis;
                popup.Items.Add(item);
                if (this.IsZoomed)
                {
                    item = new ToolStripMenuItem(Properties.Resources.Recorder_ZoomOut_Descr, null, new EventHandler(OnZoomOut));
                    item.Tag = sender;
                    item.ShortcutKeys = Keys.F3;
                    popup.Items.Add(item);
                }
            }

            popup.Items.Add(new ToolStripSeparator());
            item = new ToolStripMenuItem(Properties.Resources.Recorder_ShowToolbar, null, new EventHandler(OnShowToolbar));
            item.Checked = this.graphManConfig.ShowToolbar;
            item.Tag = sender;
            popup.Items.Add(item);
            item = new ToolStripMenuItem(Properties.Resources.Recorder_ShowValuesInLegend, null, new EventHandler(OnShowValuesInLegend));
            item.Checked = this.ShowValuesInLegend;
            item.Tag = sender;
            popup.Items.Add(item);
            item = new ToolStripMenuItem(Properties.Resources.Recorder_ShowSignalBars, null, new EventHandler(OnShowSignalBars));
            item.Checked = this.Config.ShowSignalBars;
            item.Tag = sender;
            popup.Items.Add(item);

            if (popup.Items.Count > 0)
                popup.Show(screenPt);
        }

        public void OnShowProperties(object sender, EventArgs e)
        {
            // The modal properties dialog runs with realtime suspended. The Tag may be a Graph, an
            // axis or this manager, and a relayout follows because the settings may have changed
            // sizes.
            SuspendRealTime();
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            PropertiesForm propForm = new PropertiesForm();
            propForm.LoadDatasource(item.Tag, false);
            propForm.ShowDialog(this);
            propForm.Dispose();
            this.DoLayout();
            ResumeRealTime();
        }

        protected void OnShowToolbar(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Checked still holds the state from when the menu was built, so the new setting is
            // its negation.
            this.graphManConfig.ShowToolbar = !item.Checked;
            DoLayout();
        }

        protected void OnShowValuesInLegend(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            this.ShowValuesInLegend = !(item.Checked);
        }

        protected void OnShowSignalBars(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            this.graphManConfig.ShowSignalBars = !(item.Checked);
            DoLayout();
        }

        protected void OnAutoScaleMenu(object sender, System.EventArgs e)
        {
            // The tag is tried first as a Graph and then as a YAxis, matching the two menus that
            // offer autoscale.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            Graph graph = item.Tag as Graph;
            if (graph != null)
            {
                graph.AutoScale();
            }
            else
            {
                YAxis yAxis = item.Tag as YAxis;
                if (yAxis != null)
                {
                    yAxis.AutoScale();
                }
            }
        }

        protected void OnAutoColorMenu(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            Graph graph = item.Tag as Graph;
            if (graph != null)
            {
                graph.AutoColorChannels();
                this.Invalidate(true);
            }
        }

        protected void OnRemoveMenu(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            Graph graph = item.Tag as Graph;
            if (graph != null)
            {
                // Removing a graph from the menu also disposes its channels.
                this.RemoveGraph(graph, true);
                this.DoLayout();
            }
            else
            {
                YAxis yAxis = item.Tag as YAxis;
                if (yAxis != null)
                {
                    yAxis.graph.RemoveYAxis(yAxis,true);
                    this.DoLayout();
                }
            }
        }

        protected void OnFixedGraphHeightMenu(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            Graph graph = item.Tag as Graph;
            if (graph != null)
            {
                // Switching fixed size off returns the graph to the shared size and needs a
                // layout. Switching it on freezes the current laid-out size, which changes nothing
                // on screen.
                if (graph.forcedHeight != 0)
                {
                    graph.forcedHeight = 0;
                    this.DoLayout();
                }
                else
                {
                    graph.forcedHeight = graph.rectAll.Height;
                }
            }
        }

        protected void OnSpaceGraphsEquallyMenu(object sender, System.EventArgs e)
        {
            this.AutoSizeAllGraphs();
        }

        protected void OnRestoreManualScaleMenu(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            YAxis yAxis = item.Tag as YAxis;
            if (yAxis != null)
            {
                yAxis.RestoreManualScale();
            }
        }

        protected void OnChangeAxisType(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // The action is taken only when the axis object is a TimeAxis. Checked is the state
            // before the click, true when the axis was a FixedTimeAxis.
            TimeAxis ax = item.Tag as TimeAxis;
            if (ax != null)
            {
                TimeAxis.SetScrollingMode(ax, item.Checked);
                DoLayout();
            }
        }
        #endregion

		/// <summary>
		/// Clearing every forced size makes all graphs share the space equally on the next layout.
		/// </summary>
		public void AutoSizeAllGraphs()
		{
			foreach (Graph g in this.graphs)
			{
				g.forcedHeight = 0;
			}
			DoLayout();
		}

		public void AutoColorChannels()
		{
            foreach (IBaseGraph g in this.graphs)
            {
                g.AutoColorChannels();
			}
			this.Invalidate(true);
		}

		protected bool hidden = false;
		public bool Hidden
		{
			get{ return this.hidden; }
			set 
			{ 
				// The early return keeps suspensions paired: each hide suspends once and each show
				// resumes once.
				if (value == this.hidden) return;
				
				if (value == true)
					SuspendRealTime();
				else
                    ResumeRealTime();
				
				this.hidden = value;

				foreach (Graph g in graphs)
				{
					if (g.legend != null)
						g.legend.PositionLegend();
				}
				// ShowMarker combines the request with !Hidden, so the marker is hidden while the
				// view is hidden and returns when it is shown.
				ShowMarker(!Realtime);
			}
		}
        #region Add and delete channel

        public void AddChannel(string id)
        {
            // The modifier keys are read at call time. Ctrl adds to the selected graph on a new y
            // axis, Shift adds to its existing axis, and no modifier creates a new graph.
            bool controlDown = (ModifierKeys & Keys.Control) == Keys.Control;
            bool shiftDown = (ModifierKeys & Keys.Shift) == Keys.Shift;
            if (controlDown)
            {
                this.AddChannel(id, false, true);
            }
            else if (shiftDown)
            {
                ChannelRef data = new ChannelRef(id, true);
                this.AddToSelectedGraph(data, false);
            }
            else
            {
                this.AddChannel(id, true, true);
            }
        }

        public void AddChannel(string id, bool newGraph, bool newYAxis)
        {
            ChannelRef data = new ChannelRef(id, true);
            if (newGraph)
            {
                this.AddNewGraph(data);
            }
            else
            {
                // Digital channels never get a new y axis.
                this.AddToSelectedGraph(data, !data.Digital && newYAxis);
            }
        }

        public void DeleteAllChannels()
        {
            if (this.graphs != null)
            {
                // Graphs, axes and channels are copied into arrays first, so RemoveChannel does
                // not change a collection being enumerated. The graphs and axes themselves remain.
                Graph[] gr = (Graph[])this.graphs.ToArray(typeof(Graph));
                foreach (Graph g in gr)
                {
                    if (g.yAxises != null)
                    {
                        YAxis[] yA = (YAxis[])g.yAxises.ToArray(typeof(YAxis));
                        foreach (YAxis y in yA)
                        {
                            ChannelRef[] chR = y.channelRefs.ToArray();
                            if (chR != null)
                            {
                                foreach (ChannelRef ch in chR)
                                {
                                    y.RemoveChannel(ch);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Add new graph
        public void AddNewGraph(ChannelRef channel)
        {
            SuspendRealTime();
            this.SuspendLayout();

            XAxis xAxis = null;
            // A new graph reuses the last graph's x axis when that graph is YT, so it joins the
            // shared time axis. Otherwise it gets a default axis.
            if (this.graphs.Count > 0)
            {
                Graph gr = (Graph)this.graphs[this.graphs.Count - 1];
                if (gr.viewType == Interfaces.ViewType.YT)
                    xAxis = gr.xAxis;
            }
            if (xAxis == null)
                xAxis = CreateDefaultXAxis();

            Graph graph = new Graph(this, xAxis, Interfaces.ViewType.YT);

            PointF initialGraphRange;
            // The initial y scale is the channel's minimum and maximum over the axis range. With
            // no channel, both ends are 100.
            if (channel != null)
                initialGraphRange = channel.GetMinMax(xAxis.Range, true);
            else
                initialGraphRange = new PointF(100, 100);
            YAxis yAxis = new YAxis(graph, new ScaleDouble(initialGraphRange.X, initialGraphRange.Y));

            if (channel != null)
                yAxis.AddChannel(channel, -1);

            this.ResumeLayout(false);
            this.DoLayout();
            // Scrolling to the x-axis control brings the newly added bottom graph into view.
            if (this.ScrollBarsVisible)
            {
                this.ScrollControlIntoView(xAxis.control);
                this.OnScroll();
            }
            ResumeRealTime();
        }

        /// <summary>
        /// Creates a graph without layout or suspension; callers handle both.
        /// </summary>
        internal Graph AddNewGraph(int position)
        {
            XAxis xAxis = null;
            if (this.graphs.Count > 0)
            {
                Graph gr = (Graph)this.graphs[this.graphs.Count - 1];
                if (gr.viewType == Interfaces.ViewType.YT)
                    xAxis = gr.xAxis;
            }
            if (xAxis == null)
                xAxis = CreateDefaultXAxis();

            Graph graph = new Graph(this, xAxis, Interfaces.ViewType.YT);
            // The new graph is the last entry. It is moved only when position falls before the
            // last index. Example: with 3 existing graphs the count becomes 4, position 1 moves it
            // to index 1, and position 3 leaves it at the end.
            if (position >= 0 && position < (this.graphs.Count - 1))
            {
                this.graphs.RemoveAt(this.graphs.Count - 1);
                this.graphs.Insert(position, graph);
            }
            return (graph);
        }

        #endregion

        public IBaseGraph SelectedGraph
		{
			get
			{
				// Returns the first selected graph in list order, or null when none is selected.
				foreach (IBaseGraph i in graphs)
				{
					if (i.Selected)
						return i;
				}
				return null;
			}
		}

		public void AddToSelectedGraph(object data, bool newYAxis)
		{
			ChannelRef cR = (ChannelRef)data;

			// With no graphs yet, the channel starts a new graph instead.
			if (this.graphs.Count == 0)
			{
				this.AddNewGraph(cR);
				return;
			}

			SuspendRealTime();
			this.SuspendLayout();

			IBaseGraph selY = SelectedGraph;
			// Without a selection, the last graph receives the channel.
			if (selY == null)
				selY = (IBaseGraph)this.graphs[this.graphs.Count - 1];

			YAxis yAxis;
			if (newYAxis && !cR.Digital)
			{
				// A lone empty y axis is removed first, so the new axis replaces it and does not
				// sit beside an empty one.
				if (selY.yAxises.Count == 1)
				{
					YAxis yAxx = (YAxis)selY.yAxises[0];
					if (yAxx.channelRefs.Count == 0)
					{
						selY.RemoveYAxis(yAxx,true,false);
						this.ResumeLayout(true);
					}
				}
                PointF initialGraphRange = cR.GetMinMax(selY.xAxis.Range, true);
                yAxis = new YAxis(selY, new ScaleDouble(initialGraphRange.X, initialGraphRange.Y));
            }
			else if (cR.Digital)
			{
				// Digital channels always go onto the first y axis. Analog channels without a new
				// axis go onto the last one.
				yAxis = (YAxis) selY.yAxises[0];
			}
			else
			{
				yAxis = (YAxis) selY.yAxises[selY.yAxises.Count-1];
			}

			yAxis.AddChannel(cR, -1);

			this.ResumeLayout(false);
			DoLayout();

			if (this.ScrollBarsVisible)
			{
				this.ScrollControlIntoView((Control)selY.content);
				this.OnScroll();
			}
			ResumeRealTime();
		}
		
		public void HandleBeginDrag()
		{
			SuspendRealTime();
			// Legends are made opaque for the duration of a drag. HandleEndDrag makes them
			// transparent again and resumes realtime.
			foreach (IBaseGraph g in this.graphs)
			{
				if (g.legend != null)
					g.legend.Transparent = false;
			}
		}
		
		public void HandleEndDrag()
		{
			foreach (IBaseGraph g in this.graphs)
			{
				if (g.legend != null)
					g.legend.Transparent = true;
			}
			ResumeRealTime();
		}
        #region get ChannelRef List

        public void GetChannels(System.Collections.Generic.List<string> channels)
        {
            foreach (IBaseGraph gr in this.graphs)
            {
                // Appends to the caller's list without clearing it, so calls accumulate.
                gr.GetAllChannels(channels);
			}
		}

		public void GetAllChannels(System.Collections.Generic.List<ChannelRef> channels)
		{
            foreach (IBaseGraph g in this.graphs)
            {
                g.GetAllChannels(channels);
			}
		}
        #endregion

        #region zoom und manual scale

		public bool IsZoomed
		{
			get 
			{
				foreach (Graph g in this.graphs)
				{
					if (g.IsZoomed)
						return true;
				}
				return false;
			}
		}

		public void ZoomOutOneLevel()
		{
			XAxis lastX = null;
			// Each run of graphs sharing an x axis zooms that axis out once. Each graph also zooms
			// out its own scales.
			foreach (Graph graph in this.graphs)
			{
				if (graph.xAxis != lastX)
				{
					lastX = graph.xAxis;
					lastX.ZoomOut();
				}
				graph.ZoomOut();
			}
		}

		public void ZoomOutAll()
		{
			foreach (Graph graph in this.graphs)
			{
				graph.ZoomOutAll();
			}
		}

		/// <summary>
		/// A layout follows because autoscaling can change axis labels.
		/// </summary>
		public void AutoScaleAll()
		{
			foreach (Graph g in graphs)
			{
				g.AutoScale();
			}
			DoLayout();
		}

		public void RestoreManualScale()
		{
            foreach (IBaseGraph g in this.graphs)
            {
                g.RestoreManualScale();
			}
		}
        
		public bool IsManualScaled
		{
			get 
			{
				foreach (Graph g in graphs)
				{
					if (g.IsManualScaled == true)
						return true;
				}
				return false;
			}
		}
        #endregion

		/// <summary>
		/// While locked, mouse sizing, the wheel and the shortcut keys are blocked, the toolbar is
		/// disabled and graphAddable reports false.
		/// </summary>
		protected bool bLocked;
		public bool Locked
		{
			get	{ return bLocked; }
			set	
			{
				if (bLocked == value)
					return;
				bLocked = value;
				this.toolBar.Enabled = !bLocked;
			}
		}

		#region xml

        public void SaveToXml(System.Xml.XmlTextWriter xmlOut)
        {
            xmlOut.WriteStartElement("Recorder");
            xmlOut.WriteAttributeString("Name", this.ViewName);
            // Version 5 marks fonts written as invariant strings. LoadFromXml switches font
            // parsing on this number.
            xmlOut.WriteAttributeString("Version", "5");

            // The loader casts these codes straight to LayoutType, so they must equal the enum's
            // underlying values. Anything other than the first three is written as 3.
            if (layoutType == LayoutType.LeftToRight)
                xmlOut.WriteElementString("Orientation", "0");
            else if (layoutType == LayoutType.RightToLeft)
                xmlOut.WriteElementString("Orientation", "1");
            else if (layoutType == LayoutType.TopToBottom)
                xmlOut.WriteElementString("Orientation", "2");
            else
                xmlOut.WriteElementString("Orientation", "3");

            xmlOut.WriteElementString("Smoothing", (this.SmoothingMode == SmoothingMode.AntiAlias ? "1" : "0"));
            xmlOut.WriteElementString("Realtime", (this.Realtime ? "1" : "0"));
            xmlOut.WriteElementString("ShowValuesInLegend", (this.ShowValuesInLegend ? "1" : "0"));
            xmlOut.WriteElementString("TransparentLegends", (this.graphManConfig.TransparentLegends ? "1" : "0"));
            xmlOut.WriteElementString("UpdateTime", Config.UpdateTime.TotalMilliseconds.ToString(NI));
            xmlOut.WriteElementString("ShowSignalBars", (this.graphManConfig.ShowSignalBars ? "1" : "0"));
            xmlOut.WriteElementString("ShowDigitalOnTop", (this.graphManConfig.ShowDigitalOnTop ? "1" : "0"));

            xmlOut.WriteStartElement("GDI");
            // Colors are stored as 8-digit hex ARGB, for example "FF000000" for opaque black.
            xmlOut.WriteElementString("BackgroundColor", this.graphManConfig.BackgroundColor.ToArgb().ToString("X8"));
            xmlOut.WriteElementString("GraphColor", qualelia.Utility.ColorBlendConverter.ConvertToString(this.graphManConfig.BackColor));
            xmlOut.WriteElementString("GridColor", this.graphManConfig.GridColor.ToArgb().ToString("X8"));
            xmlOut.WriteElementString("AxisColor", this.graphManConfig.AxisColor.ToArgb().ToString("X8"));
            for (int i = 0; i < this.Config.NrSignalColors; i++)
            {
                xmlOut.WriteElementString("SignalColor_" + i.ToString(), 
                    this.graphManConfig.SignalColors[i].ToArgb().ToString("X8"));
            }
            FontConverter fontconv = new FontConverter();
            xmlOut.WriteElementString("AxisFont", fontconv.ConvertToInvariantString(this.graphManConfig.AxisFont));
            xmlOut.WriteElementString("LegendFont", fontconv.ConvertToInvariantString(this.graphManConfig.LegendFont));
            xmlOut.WriteEndElement();    //GDI

            xmlOut.WriteStartElement("Graphs");
            // Each graph writes its own child element inside Graphs, in display order.
            xmlOut.WriteAttributeString("Count", this.graphs.Count.ToString());
            foreach (Graph gr in this.graphs)
            {
                gr.SaveToXml(xmlOut);
            }
            xmlOut.WriteEndElement();    //Graphs

            xmlOut.WriteEndElement();    //Recorder
        }

        public void LoadFromXml(System.Xml.XmlTextReader xmlIn)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(xmlIn);

            // The Recorder root must exist and have a Name attribute. An empty name keeps the
            // current one.
            System.Xml.XmlNode viewNode = doc.SelectSingleNode("child::Recorder");

            string viewName;
            viewName = viewNode.Attributes["Name"].Value;
            if (viewName.Length > 0)
                this.ViewName = viewName;

            int fileVersion = 1;  // the defualt for files without version attribute
            System.Xml.XmlAttribute versionAttribute = viewNode.Attributes["Version"];
            string s = (versionAttribute != null) ? versionAttribute.Value : null;
            if (s != null)
                fileVersion = int.Parse(s);

            string strLayoutType;
            
            // Files before version 4 stored the orientation as an enum name, with "RightToLeft" as
            // the default. Later files store the numeric code, with "0" as the default.
            strLayoutType = qualelia.Utility.XmlHelper.LoadElementString(viewNode, "Orientation", 
                (fileVersion < 4) ? "RightToLeft" : "0");
            if (fileVersion < 4)
                Config.LayoutType = (LayoutType)Enum.Parse(typeof(LayoutType), strLayoutType);
            else
                Config.LayoutType = (LayoutType)int.Parse(strLayoutType);

            Config.ShowDigitalOnTop = qualelia.Utility.XmlHelper.LoadElementBool(viewNode, "ShowDigitalOnTop", false);

            Config.DrawMode = qualelia.Utility.XmlHelper.LoadElementBool(viewNode, "Smoothing", false) ? 
                              HighQuality : HighSpeed;
            Config.ShowValuesInLegend = qualelia.Utility.XmlHelper.LoadElementBool(viewNode, "ShowValuesInLegend", true);
            Config.TransparentLegends = qualelia.Utility.XmlHelper.LoadElementBool(viewNode, "TransparentLegends", true);
            // A missing UpdateTime falls back to the global preference.
            Config.UpdateTime = TimeSpan.FromMilliseconds(qualelia.Utility.XmlHelper.LoadElementDouble(viewNode, "UpdateTime", 
                Preferences.GraphMan.UpdateTime.TotalMilliseconds));
            Config.ShowSignalBars = qualelia.Utility.XmlHelper.LoadElementBool(viewNode, "ShowSignalBars", false);

            System.Xml.XmlNode gdiNode = viewNode["GDI"];
            Config.BackgroundColor = qualelia.Utility.XmlHelper.LoadElementColor(gdiNode, "BackgroundColor", Config.BackgroundColor);
            Config.BackColor = qualelia.Utility.ColorBlendConverter.ConvertFromString(qualelia.Utility.XmlHelper.LoadElementString(gdiNode, "GraphColor"));
            Config.GridColor = qualelia.Utility.XmlHelper.LoadElementColor(gdiNode, "GridColor", Config.GridColor);
            Config.AxisColor = qualelia.Utility.XmlHelper.LoadElementColor(gdiNode, "AxisColor", Config.AxisColor);
            // The loop count comes from the global preferences, not from the file.
            for (int i = 0; i < Preferences.GraphMan.NrSignalColors; i++)
            {
                Config.SignalColors[i] = qualelia.Utility.XmlHelper.LoadElementColor(gdiNode, "SignalColor_" + i.ToString(), Config.SignalColors[i]);
            }
            FontConverter cv = new FontConverter();
            // Fonts in older files were written in the current culture's format. Version 5 and
            // later use the invariant form that SaveToXml now writes.
            if (fileVersion < 5)
            {
                Config.AxisFont = (Font)cv.ConvertFromString(qualelia.Utility.XmlHelper.LoadElementString(gdiNode, "AxisFont"));
                Config.LegendFont = (Font)cv.ConvertFromString(qualelia.Utility.XmlHelper.LoadElementString(gdiNode, "LegendFont"));
            }
            else
            {
                Config.AxisFont = (Font)cv.ConvertFromInvariantString(qualelia.Utility.XmlHelper.LoadElementString(gdiNode, "AxisFont"));
                Config.LegendFont = (Font)cv.ConvertFromInvariantString(qualelia.Utility.XmlHelper.LoadElementString(gdiNode, "LegendFont"));
            }

            System.Xml.XmlNode graphNodes = viewNode.SelectSingleNode("Graphs");
            foreach (System.Xml.XmlNode grN in graphNodes.ChildNodes)
            {
                // Each graph node is loaded by Graph.LoadFromXml with the file version, so graph
                // formats can differ by version.
                Graph.LoadFromXml(this, grN, fileVersion);
            }

            {
                // Resources are built only after the whole configuration has been read. This
                // completes a construction with loading set to true.
                Graphics g = this.CreateGraphics();
                this.gdi.CreateResources(this.Config, g);
                g.Dispose();
            }
        }
        #endregion

        #region shortcuts
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			// Enable/Disable all keys when locked.
			if (!bLocked)
			{
				// keyData includes modifiers, so Shift+F5, for example, does not match. Returning
				// true consumes the key.
				switch(keyData)
				{
				case Keys.F3:
					this.ZoomOutOneLevel();
					return true;
				case Keys.F4:
					this.ZoomOutAll();
					return true;
				case Keys.F5:
					this.AutoScaleAll();
					return true;
				case Keys.F6:
					this.OnRealtime(null, EventArgs.Empty);
					return true;
				}
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
		#endregion

		#region Toolbar

		protected ToolStrip toolBar;
		protected ToolStripButton btStartRealtime;
		protected ToolStripButton btStopRealtime;
		protected ToolStripButton btAutoColor;
		protected ToolStripButton btAutoScale;
		protected ToolStripButton btRestoreManualScale;
		protected ToolStripButton btZoomOut;
		protected ToolStripButton btZoomOutAll;
		protected ToolStripDropDownButton btOrientation;

		/// <summary>
		/// The toolbar is created unparented; OnLayout adds it to Controls and reserves its height.
		/// The orientation button's image is layoutType offset by 4, matching UpdateToolBarButtons
		/// and OnOrientationChange.
		/// </summary>
		protected void InitializeToolbar()
		{
            toolBar = new ToolStrip();

            toolBar.Dock = DockStyle.None;
            toolBar.Location = new Point(0, 0);
            toolBar.ImageScalingSize = GdiResources.LargeToolbar.ImageSize;
            toolBar.GripStyle = ToolStripGripStyle.Hidden;
            toolBar.AutoSize = true;
            toolBar.Visible = Config.ShowToolbar;

            this.btStartRealtime = (ToolStripButton)toolBar.Items.Add(Properties.Resources.Recorder_StartRealtime_Descr, GdiResources.LargeToolbar.Images[8], new EventHandler(OnStartRealtime));
			this.btStartRealtime.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btStopRealtime = (ToolStripButton)toolBar.Items.Add(Properties.Resources.Recorder_StopRealtime_Descr, GdiResources.LargeToolbar.Images[9], new EventHandler(OnStopRealtime));
			this.btStopRealtime.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btAutoColor = (ToolStripButton)toolBar.Items.Add(Properties.Resources.Recorder_AutoColor_Descr, GdiResources.LargeToolbar.Images[0], new EventHandler(OnAutoColor));
			this.btAutoColor.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btAutoScale = (ToolStripButton)toolBar.Items.Add(Properties.Resources.Recorder_AutoScale_Descr, GdiResources.LargeToolbar.Images[1], new EventHandler(OnAutoScale));
			this.btAutoScale.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btRestoreManualScale = (ToolStripButton)toolBar.Items.Add(Properties.Resources.Recorder_RestoreManual_Descr, GdiResources.LargeToolbar.Images[10], new EventHandler(OnRestoreManualScale));
			this.btRestoreManualScale.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btZoomOut = (ToolStripButton)toolBar.Items.Add(Properties.Resources.Recorder_ZoomOut_Descr, GdiResources.LargeToolbar.Images[2], new EventHandler(OnZoomOut));
			this.btZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btZoomOutAll = (ToolStripButton)toolBar.Items.Add(Properties.Resources.Recorder_ZoomOutAll_Descr, GdiResources.LargeToolbar.Images[3], new EventHandler(OnZoomOutAll));
			this.btZoomOutAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            
			this.btOrientation = new ToolStripDropDownButton(Properties.Resources.Recorder_Orientation_Descr, GdiResources.LargeToolbar.Images[4+(int)layoutType]);
			this.btOrientation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ToolStripItem dropItem;
			// Each orientation item stores its LayoutType in Tag for OnOrientationChange. Small
			// images are shown unscaled.
			dropItem = this.btOrientation.DropDownItems.Add(Properties.Resources.Recorder_LR, GdiResources.SmallToolbar.Images[0], new EventHandler(OnOrientationChange));
            dropItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            dropItem.Tag = LayoutType.LeftToRight;
            dropItem = this.btOrientation.DropDownItems.Add(Properties.Resources.Recorder_RL, GdiResources.SmallToolbar.Images[1], new EventHandler(OnOrientationChange));
            dropItem.Tag = LayoutType.RightToLeft;
            dropItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            dropItem = this.btOrientation.DropDownItems.Add(Properties.Resources.Recorder_TB, GdiResources.SmallToolbar.Images[2], new EventHandler(OnOrientationChange));
            dropItem.Tag = LayoutType.TopToBottom;
            dropItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            dropItem = this.btOrientation.DropDownItems.Add(Properties.Resources.Recorder_BT, GdiResources.SmallToolbar.Images[3], new EventHandler(OnOrientationChange));
            dropItem.Tag = LayoutType.BottomToTop;
            dropItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;

            this.toolBar.Items.Add(this.btOrientation);
			
			UpdateToolBarButtons();
		}

		/// <summary>
		/// Shared by F6, the menu and the toolbar. The sender is not used and may be null.
		/// </summary>
		protected void OnRealtime(object sender, System.EventArgs e)
		{
			if (Realtime)
				OnStopRealtime(sender, e);
			else
				OnStartRealtime(sender, e);
		}

		protected void OnStartRealtime(object sender, System.EventArgs e)
		{
			Realtime = true;
		}

		protected void OnStopRealtime(object sender, System.EventArgs e)
		{
			Realtime = false;
		}

		protected void OnAutoColor(object sender, System.EventArgs e)
		{
			AutoColorChannels();
		}

		protected void OnZoomOut(object sender, System.EventArgs e)
		{
			ZoomOutOneLevel();
		}

		protected void OnZoomOutAll(object sender, System.EventArgs e)
		{
			ZoomOutAll();
		}

		protected void OnAutoScale(object sender, System.EventArgs e)
		{
			AutoScaleAll();
		}

		protected void OnRestoreManualScale(object sender, System.EventArgs e)
		{
			RestoreManualScale();
		}

		protected void OnOrientationChange(object sender, System.EventArgs e)
		{
			ToolStripItem item = sender as ToolStripItem;
			if (item != null)
			{
				// Setting layoutType stores the new orientation and relays out. The button image
				// is then updated to match.
				this.layoutType = (LayoutType) item.Tag;
				this.btOrientation.Image = GdiResources.LargeToolbar.Images[4 + (int)layoutType];
			}				
		}

		protected void UpdateToolBarButtons()
		{
			// Changing the enabled states and images could lay out the panel, so OnLayout is told
			// to ignore those passes. With no graphs, every button is disabled.
			bIgnoreLayout = true;
			if (graphs.Count > 0)
			{
				this.btStartRealtime.Enabled = !Realtime;
				this.btStopRealtime.Enabled = Realtime;
				this.btAutoColor.Enabled = true;
				this.btAutoScale.Enabled = true;
				this.btZoomOut.Enabled = IsZoomed;
				this.btZoomOutAll.Enabled = IsZoomed;
				this.btRestoreManualScale.Enabled = IsManualScaled;
				this.btOrientation.Enabled = true;
				this.btOrientation.Image = GdiResources.LargeToolbar.Images[4+(int)layoutType];
			}
			else
			{
				this.btStartRealtime.Enabled = false;
				this.btStopRealtime.Enabled = false;
				this.btAutoColor.Enabled = false;
				this.btAutoScale.Enabled = false;
				this.btZoomOut.Enabled = false;
				this.btZoomOutAll.Enabled = false;
				this.btRestoreManualScale.Enabled = false;
				this.btOrientation.Enabled = false;
				this.btOrientation.Image = GdiResources.LargeToolbar.Images[4+(int)layoutType];
			}
			bIgnoreLayout = false;
		}

		public bool ShowToolbar
		{
			set
			{
				this.Config.ShowToolbar = value;
				// Assigning Config to itself runs the full setter, which rebuilds resources,
				// relays out and refreshes the legends.
				Config = Config;
			}
		}
        #endregion

		#region cursor

		protected Marker marker;
		
		protected void ShowMarker(bool bVisible)
		{
			// A hidden view never shows the marker.
			bVisible &= !Hidden;
			if (marker == null)
				return;
			if (marker.Visible == bVisible)
				return;
			marker.Visible = bVisible;
			LayoutMarker();

			// With the marker visible, the legends show values at its pixel. Otherwise they use
			// -1.
			if (marker.Visible)
				UpdateLegends(marker.xPixel);
			else
				UpdateLegends(-1);

			this.Focus();
		}

		protected void LayoutMarker()
		{
			if (this.marker == null)
				CreateMarker();
			// Creation can fail before the panel is on a form, so a second check is needed.
			if (this.marker == null)
				return;
			this.marker.Width = 10;
			this.marker.PositionMarker();
		}

		protected void CreateMarker()
		{
			if (this.marker != null)
				return;
			// No marker can exist before the panel is on a form. Until then, ShowMarker and
			// UpdateLegendsForMarker do nothing.
			if (this.FindForm() == null)
				return;
			this.marker = new Marker(this);
			this.marker.Visible = !Realtime;
		}

		internal void UpdateLegendsForMarker()
		{
			if ((this.marker != null) && (this.marker.Visible))
				UpdateLegends(marker.xPixel);
		}

		/// <summary>
		/// Starts at tick 0, so the first AdvanceTime with values shown refreshes the legends at
		/// once.
		/// </summary>
		private DateTime prevLegendRef = new DateTime(0);
		
		public void UpdateLegends(int xPixel)
		{
		    long xValue = -1;

			foreach (Graph g in graphs)
			{
				// Each graph converts the pixel into its own timestamp, so graphs with different
				// axes show values at their own times.
				xValue = g.GetTimestampAt(xPixel);
				if (g.legend != null)
					g.legend.UpdateLegend(xValue, false);
			}
		}

		public bool ShowValuesInLegend
		{
			get 
			{
				return graphManConfig.ShowValuesInLegend;
			}
			set
			{
                graphManConfig.ShowValuesInLegend = value;
                // With a visible marker the legends already follow it, so only the marker-hidden
                // case is refreshed. -1 is used when values are turned off, and -2, as in
                // AdvanceTime, when they are turned on.
                if (marker != null)
                {
				    if (!value && !marker.Visible)
					    this.UpdateLegends(-1);
				    if (value && !marker.Visible)
					    this.UpdateLegends(-2);
                }
			}
		}
        #endregion

        #region idle timer

        private Timer idleTimer;

        private void StartIdleTimer()
        {
            if (this.idleTimer == null)
            {
                // A Windows Forms timer created once and reused, ticking every second while
                // realtime is off.
                idleTimer = new Timer();
                idleTimer.Interval = 1000;
                idleTimer.Tick += new EventHandler(idleTimer_Tick);
            }
            this.idleTimer.Enabled = true;
        }

        private void StopIdleTimer()
        {
            if (this.idleTimer != null)
            {
                this.idleTimer.Enabled = false;
            }
        }

        private void idleTimer_Tick(object sender, EventArgs e)
        {
            int seconds = qualelia.Utility.IdleTimer.GetIdleSeconds();
            // After more than MaxIdleTime of user inactivity, realtime is switched back on, which
            // also stops this timer.
            if (seconds > Preferences.GraphMan.MaxIdleTime.TotalSeconds)
                Realtime = true;
        }
        #endregion

        #region Logging
        internal static void Log(bool bError, string msg)
        {
            // bError selects the Exception level, otherwise Debug. The overloads with arguments
            // pass them through LogFormat.
            Logging.qualeliaLogger.Log(bError ? Logging.Level.Exception : Logging.Level.Debug, msg);
        }
        internal static void Log(bool bError, string msg, object o1)
        {
            Logging.qualeliaLogger.LogFormat(bError ? Logging.Level.Exception : Logging.Level.Debug, msg, o1);
        }
        internal static void Log(bool bError, string msg, object o1, object o2)
        {
            Logging.qualeliaLogger.LogFormat(bError ? Logging.Level.Exception : Logging.Level.Debug, msg, o1, o2);
        }
        internal static void Log(bool bError, string msg, params object[] args)
        {
            Logging.qualeliaLogger.LogFormat(bError ? Logging.Level.Exception : Logging.Level.Debug, msg, args);
        }
        #endregion

        #region IView Member

        public System.Windows.Forms.Control MainControl
        {
            get { return this; }
        }
        private string _name;
        public string ViewName
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public string ViewType
        {
            get { return PluginViewType; }
        }

        public bool CanClose
        {
            get { return true; }
        }

        public System.Collections.Generic.SortedDictionary<string, System.EventHandler> ContextMenuEntries
        {
            get { return null; }
        }


        public void GraphSetPlay(bool play)
        {
            // Play state can be changed only while a graph is selected, and reads as false when
            // none is.
            if (this.SelectedGraph != null)
                this.Realtime = play;
        }

        public bool GraphGetPlay()
        {
            return this.SelectedGraph != null && this.Realtime;
        }

        public void GraphAutoColor()
        {
            AutoColorChannels();
        }

        public void GraphAutoScale()
        {
            this.AutoScaleAll();
        }

        public void GraphZoomOut(bool all)
        {
            if (all)
                this.ZoomOutAll();
            else
                this.ZoomOutOneLevel();
        }
        #endregion
        #region IView2 Member

        #region IBaseManager Member

        void IBaseManager.Update()
        {
            // Forwards to Control.Update, which repaints invalidated regions synchronously.
            this.Update();
        }

        Point IBaseManager.AutoScrollPosition
        {
            get { return this.AutoScrollPosition; }
            // The ScrollableControl getter returns non-positive offsets, while its setter takes
            // positive ones.
            set { this.AutoScrollPosition = value; }
        }
        #endregion
        #endregion
    }
}
