/*
 * Hosts an oscilloscope view in a scrollable WinForms panel: channels are placed on Y axes of a
 * GraphScope graph, a toolbar and context menus drive triggering, scaling and zooming, and the
 * view state round-trips through XML. AddNewGraph keeps a single graph and sends later channels to
 * AddToSelectedGraph, and OnLayout sizes only the first graph in the list. AdvanceTime is the
 * periodic entry point: it searches the trigger for hits with Trigger.FindX, stepping by the
 * hold-off interval, and moves the fixed time axis to the latest hit minus half the axis range.
 * Real-time state is shared through savedRealtime (the user's choice), bRealTime (the effective
 * state) and the counterRT nesting counter. Every SuspendRealTime must be matched by a
 * ResumeRealTime, because AdvanceTime returns at once while the effective state is off.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;

using qualelia.Client.GraphMan.Interfaces;
using qualelia.Client.GraphMan.Properties;

using Timer = System.Windows.Forms.Timer;
using qualelia.Client.Data;
using qualelia.Utility;
using qualelia.Logging;

namespace qualelia.Client.GraphMan
{
	/// <summary>
	/// Panel implementing IBaseManager; all graph, trigger, toolbar and real-time state for one
	/// scope view lives in this instance.
	/// </summary>
	[Serializable]
	internal class ScopeManager : Panel, IBaseManager
    {
        /// <summary>
        /// Returned by ViewType so callers can tell this view apart from other view kinds.
        /// </summary>
        public const string PluginViewType = "Oscilloscope";
		// GDI Ressourcen
		GdiResources _gdi;
		/// <summary>
		/// Pens, brushes and fonts built by CreateResources from Config; OnPaintBackground uses
		/// brushBackground, OnLayout measures with fontAxis, and OnMouseUp reads axisFontSize for
		/// the minimum graph height.
		/// </summary>
		public GdiResources gdi { get { return _gdi; } set { _gdi = value; } }

		// Die Liste aller Achsen
		ArrayList grphs = new ArrayList();
		/// <summary>
		/// Elements are cast to both GraphScope and IBaseGraph throughout, so every entry must be a
		/// GraphScope; index 0 is the graph that the trigger, trigger marker, toolbar scaling and
		/// trigger label work on.
		/// </summary>
		public ArrayList graphs { get { return grphs; } set { grphs = value; } }

		// Der Trigger
		TriggerContainer triggerContainer;
        /// <summary>
        /// Created in the constructor before the toolbar, whose trigger settings button carries it
        /// as Tag so the properties dialog edits it.
        /// </summary>
        public TriggerContainer TriggerContainer { get { return triggerContainer; } }
        /// <summary>
        /// Reading yields null while there is no container; writing stores the trigger in the
        /// container first and then, if a first graph with a trigger marker exists, shows the
        /// marker for a TriggerFixed and hides it for any other trigger or null.
        /// </summary>
        public Trigger Trigger
        {
            get
            {
                if (triggerContainer != null)
                    return triggerContainer.Trigger;
                return null;
            }
            set 
            {
                if (triggerContainer == null)
                    throw new NullReferenceException("triggerContainer is null");
                triggerContainer.Trigger = value;
                if (graphs.Count == 0 || graphs[0] == null || ((GraphScope)graphs[0]).triggerMarker == null)
                    return;
                GraphScope g = graphs[0] as GraphScope;
                if (value == null || !(value is TriggerFixed))
                    g.triggerMarker.Visible = false;
                else if (value is TriggerFixed)
                    g.triggerMarker.Visible = true;
                g.triggerMarker.Invalidate();
            }
        }
        /// <summary>
        /// Write-only. Does nothing without a trigger; for a TriggerFixed it stores the slope and
        /// shows the trigger marker on every graph that has one, for any other trigger type it only
        /// hides those markers.
        /// </summary>
        public TriggerSlopeTypes TriggerSlope
        {
            set
            {
                if (Trigger == null)
                    return;
                if (Trigger is TriggerFixed)
                {
                    ((TriggerFixed)Trigger).Slope = value;
                    foreach (GraphScope g in graphs)
                    {
                        if (g.triggerMarker != null)
                            g.triggerMarker.Visible = true;
                    }
                }
                else
                {
                    foreach (GraphScope g in graphs)
                    {
                        if (g.triggerMarker != null)
                            g.triggerMarker.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as TriggerSlope, but stores the mode: markers shown for a TriggerFixed,
        /// hidden for other trigger types, no effect without a trigger.
        /// </summary>
        public TriggerModes TriggerMode
        {
            set 
            {
                if (Trigger == null)
                    return;
                if (Trigger is TriggerFixed)
                {
                    ((TriggerFixed)Trigger).Mode = value;
                    foreach (GraphScope g in graphs)
                    {
                        if (g.triggerMarker != null)
                            g.triggerMarker.Visible = true;
                    }
                }
                else
                {
                    foreach (GraphScope g in graphs)
                    {
                        if (g.triggerMarker != null)
                            g.triggerMarker.Visible = false;
                    }
                }

            }
        }

        // Der selektierte Graph
        public IBaseGraph SelectedGraph
		{
			// Returns the first graph in list order whose Selected flag is set, or null when none
			// is selected or the list is empty.
			get
			{
				foreach( IBaseGraph g in graphs )
				{
					if( g.Selected )
						return g;
				}

				return null;
			}
		}

		/// <summary>
		/// Exclusive selection: clears every graph's flag, then sets the given one. If the graph is
		/// already selected nothing changes, so other graphs that are also flagged stay flagged.
		/// </summary>
		public void SelectGraph( IBaseGraph graph )
		{
			if( graph.Selected ) return;
			
			foreach( IBaseGraph g in graphs )
				g.Selected = false;

			graph.Selected = true;
		}


		/// <summary>
		/// Removes the graph from the list before calling its OnRemove, passing on whether its
		/// channels are disposed. A trigger bound to the removed graph is dropped so it cannot
		/// refer to a graph that is gone. Changed is raised only when the list becomes empty, which
		/// also disables the graph-dependent toolbar buttons.
		/// </summary>
		public void RemoveGraph( IBaseGraph graph, bool bDisposeChannels)
		{
			graphs.Remove( graph );

			graph.OnRemove(bDisposeChannels);

			if (triggerContainer.Trigger != null && (IBaseGraph) triggerContainer.Trigger.Graph == graph)
				triggerContainer.Trigger = null;

			if( graphs.Count == 0 )
				OnChanged();
		}

		/// <summary>
		/// Builds a fixed time axis whose time scale starts from the range in the scope
		/// preferences.
		/// </summary>
		public XAxis CreateDefaultXAxis()
		{
            return new FixedTimeAxisScope(this, new ScaleTimeScope(Preferences.ScopeTimeAxis.Range));
        }

        /// <summary>
        /// With a graph present the channel goes to the first graph on a new Y axis; otherwise a
        /// graph with a default time axis and one Y axis scaled to the channel is built.
        /// </summary>
        public void AddNewGraph(ChannelRef channel)
        {
            // allow one graph only
            if (graphs.Count > 0)
            {
                ((GraphScope)graphs[0]).Selected = true;
                // The first graph was just flagged as selected, so AddToSelectedGraph picks it (or
                // an earlier selected one) as target.
                AddToSelectedGraph(channel, true);
                return;
            }

            // Paired with ResumeRealTime at the end; while suspended, bRealTime is false, so
            // AdvanceTime leaves the half-built graph alone.
            SuspendRealTime();
            this.SuspendLayout();
            // Scope mode, YT only

            XAxis xAxis = null;
            // xAxis is null at this point, so the default fixed time axis is created here.
            if (xAxis == null)
                xAxis = CreateDefaultXAxis();

            // Die Achse die die Zeitzone (unten) angezeigt wird und die Y-Achsen anzeigt
            GraphScope scope = new GraphScope(this, xAxis, Interfaces.ViewType.YT);

            // Skalierung berechnen
            PointF mm;
            if (channel != null)
            {
                // GetMinMax over the x axis range yields the channel's value span; its X and Y
                // become the lower and upper bounds of the new Y scale.
                mm = channel.GetMinMax(xAxis.Range, true);
            }
            else
            {
                mm = new PointF(100f, 100f);
            }            

            // advance before Y axis creating - relatively important for fixed time axis
            xAxis.AdvanceTime(DateTime.MinValue);

            // Ø-Achse mit der ersten ausgewählten Kanälen Skala erzeugen
            YAxisScope yAxis = new YAxisScope(scope, new ScaleDoubleScope(mm.X, mm.Y));

            // Der Kanal wird im vordersten Fenster angezeigt
            if (channel != null)
                yAxis.AddChannel(channel, -1);
            // Layout resumes without an immediate pass, and DoLayout then runs one explicit pass
            // plus a real-time channel update and a repaint.
            this.ResumeLayout(false);
            DoLayout();

            // A negative pixel makes each legend update with its second argument true and a
            // timestamp from GetTimestampAt at that negative pixel.
            UpdateLegends(-2);

            DoLayout(); // relayout because of legend change

            // Scrolling into view is only needed when the content is taller than the panel;
            // OnScroll then repositions legends and markers for the new scroll offset.
            if (ScrollBarsVisible)
            {
                ScrollControlIntoView(xAxis.control);
                OnScroll();
            }

            ResumeRealTime();
        }

		/// <summary>
		/// data must be a ChannelRef. With no graph the call becomes AddNewGraph; otherwise the
		/// target is the selected graph, or the last graph when none is selected.
		/// </summary>
		public void AddToSelectedGraph(object data, bool newYAxis)
		{
            ChannelRef channel = (ChannelRef)data;

			if( graphs.Count == 0 )
			{
				AddNewGraph(channel);
				return;
			}

			SuspendRealTime();

			this.SuspendLayout();
			// Add to a scope manager either to selected or first graph
			IBaseGraph graph = SelectedGraph;

			// if none is selected, add to last one
			if( graph == null ) 
				graph = graphs[graphs.Count-1] as IBaseGraph;

			YAxisScope yAxis;

			// add new Y-Axis
			if( newYAxis && !channel.Digital )			// always use the first axis for digital channels
			{
				// delete the axis if the only one and without channels
				if( graph.yAxises.Count == 1 )
				{
					YAxisScope temp = graph.yAxises[0] as YAxisScope;
					if( temp.channelRefs.Count == 0 )
					{
						graph.RemoveYAxis( temp, true , false);
						this.ResumeLayout( true );
					}
				}

				// The new axis is scaled to the channel's value span over the target graph's
				// current time range.
				PointF mm = channel.GetMinMax(graph.xAxis.Range, true);
				yAxis = new YAxisScope( graph, new ScaleDoubleScope( mm.X, mm.Y ) );
			}
			else if( channel.Digital )
				yAxis = graph.yAxises[0] as YAxisScope;
			else
				yAxis = graph.yAxises[graph.yAxises.Count-1] as YAxisScope;



			// The channel joins the chosen axis with -1 as second argument, and legends are
			// refreshed before layout so their sizes count.
			yAxis.AddChannel( channel, -1 );
			UpdateLegends(-2);
			this.ResumeLayout(false);
			DoLayout();	
			
			if (ScrollBarsVisible)
			{
                ScrollControlIntoView((Control)graph.content);
				OnScroll();
			}

			// Legends are refreshed again after the layout and scroll so they reflect the final
			// geometry.
			UpdateLegends(-2);

			ResumeRealTime();
		}

		// Liefert den Graph an Position x,y
        public IBaseGraph GraphFromPoint(int x, int y)
        {
            x -= AutoScrollPosition.X;
            y -= AutoScrollPosition.Y;

            foreach (IBaseGraph g in graphs)
            {
                Rectangle r = g.rectAll;
                if (!r.Contains(x, y))
                {
                    if (!g.ShowXAxis)
                        continue;
                    if (!g.rectXAxis.Contains(x, y))
                        continue;
                }
                return g;
            }

            return null;
        }

        // Neuen Trigger erzeugen
        public void CreateTrigger()
        {
            if (triggerContainer.Trigger == null || (triggerContainer.Trigger.Channel == null
                && graphs.Count > 0 && ((GraphScope)graphs[0]).yAxises.Count > 0
                && ((YAxisScope)((GraphScope)graphs[0]).yAxises[0]).channelRefs[0] != null
                && Preferences.Trigger.triggerType != null
                && Preferences.Trigger.Properties.Count > 0))
            {
                try
                {
                    Trigger t = null;
                    Type trigTyp = Preferences.Trigger.triggerType;
                    t = (Trigger)Activator.CreateInstance(trigTyp, ((YAxisScope)((GraphScope)graphs[0]).yAxises[0]).channelRefs[0], (GraphScope)graphs[0]);
                    t.Properties = Preferences.Trigger.Properties;
                    Trigger = t;
                }
                catch
                {
                }
            }
        }

		#region Construction

		/// <summary>
		/// Normal construction: GDI resources are built at once.
		/// </summary>
		public ScopeManager() : this(false)
		{
		}

		/// <summary>
		/// With loading true the GDI resources are not built here; LoadFromXml ends with Config =
		/// Config, whose setter builds them. triggerContainer and oscConfig are set before
		/// InitializeToolbar because it tags a button with the container and reads
		/// Config.ShowToolbar.
		/// </summary>
		protected ScopeManager( bool loading ) 
		{
            triggerContainer = new TriggerContainer(this);
            viewName = Resources.RecorderScope;

            // GDI Ressourcen holen
            oscConfig = Preferences.Scope.Clone();
            gdi = new GdiResources();

            if (!loading)
            {
                // CreateResources takes a Graphics for this control; it is disposed straight after
                // because nothing keeps it.
                Graphics g = this.CreateGraphics();
                gdi.CreateResources(Config, g);
                g.Dispose();
            }

			this.AllowDrop = true;


			// The control paints itself, repaints on resize and paints its background inside
			// WM_PAINT, with double buffering switched off.
			SetStyle( ControlStyles.UserPaint, true );
			SetStyle( ControlStyles.ResizeRedraw, true );
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			SetStyle( ControlStyles.DoubleBuffer, false );

			// Create standard tool bar
            InitializeToolbar();
		}

        ~ScopeManager() // the finalizer
        {
            GC.Collect();
        }

		public void Initialize()
		{
			
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}

		#endregion

		#region IView implementation

        private string viewName;
        private IPreferencesManager oscConfig;

        /// <summary>
        /// The setter suspends real time, stores the new configuration, rebuilds GDI resources,
        /// relayouts and tells each graph's content to refresh its resources. When legend values
        /// are off, legends are refreshed with pixel -1. The finally block keeps the suspend
        /// counter balanced even if a step throws. Assigning Config to itself is used elsewhere to
        /// reapply the current settings.
        /// </summary>
        public IPreferencesManager Config
		{
            get { return oscConfig; }
            set
            {
                SuspendRealTime();
                try
                {
                    oscConfig = value;

                    Graphics g = CreateGraphics();
                    gdi.CreateResources(Config, g);
                    g.Dispose();

                    DoLayout();
                    foreach (IBaseGraph gr in graphs)
                    {
                        gr.content.UpdateGdiResources();
                    }

                    if (!oscConfig.ShowValuesInLegend)
                        UpdateLegends(-1);
                }
                finally
                {
                    ResumeRealTime();
                }
            }
		}

		/// <summary>
		/// Fixed at false: the zoom-out buttons stay disabled and the popup never offers the
		/// zoom-out item.
		/// </summary>
		public bool IsZoomed 
		{
            get { return false; }
        }

        /// <summary>
        /// Fixed at false, so the toolbar's restore-manual-scale button stays disabled.
        /// </summary>
        public bool IsManualScaled 
        {
            get { return false; }
        }

		#endregion

		#region User interaction

		const int HEIGHT_1eHIDDEN		= 1;
		const int HEIGHT_neHIDDEN		= 7;

        /// <summary>
        /// sizingGraph is non-null only between a left press on a graph's size rectangle and the
        /// matching release; lineControl is the drag line shown meanwhile.
        /// </summary>
        protected GraphScope sizingGraph = null;
        protected LineControl lineControl = null;

        /// <summary>
        /// Without a drag, the cursor becomes a split cursor over any graph's size rectangle.
        /// During a drag the line follows the pointer: MoveToY(e.Y - 2) keeps the 4-pixel line
        /// centred the same way OnMouseDown placed it. isLayoutHorizontal returns true, so the
        /// HSplit and MoveToY paths are the ones that run.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (sizingGraph == null)
            {
                Point p = new Point(e.X, e.Y);
                GraphScope hitGraph = null;
                foreach (GraphScope g in graphs)
                {
                    if (g.GraphSizeRect.Contains(p))
                    {
                        hitGraph = g;
                        break;
                    }
                }
                if (hitGraph != null)
                {
                    if (isLayoutHorizontal)
                        this.Cursor = Cursors.HSplit;
                    else
                        this.Cursor = Cursors.VSplit;
                }
                else
                    this.Cursor = Cursors.Arrow;
            }
            else
            {
                if (isLayoutHorizontal)
                    lineControl.MoveToY(e.Y - 2);
                else
                    lineControl.MoveToX(e.X + 2);
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Ignored unless it is a left press on an unlocked view. The first graph whose size
        /// rectangle contains the point becomes sizingGraph, and a line control spanning the full
        /// panel height is overlaid.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || bLocked)
            {
                base.OnMouseDown(e);
                return;
            }

            Point p = new Point(e.X, e.Y);
            foreach (GraphScope g in graphs)
            {
                Rectangle r = g.GraphSizeRect;
                if (r.Contains(p))
                {
                    sizingGraph = g;
                    break;
                }
            }
            if (sizingGraph != null)
            {
                lineControl = new LineControl();
                Rectangle rect = sizingGraph.GraphSizeRect;
                // The drag line is a 4-pixel strip centred on the pointer, 2 pixels narrower than
                // the size rectangle.
                if (isLayoutHorizontal)
                {
                    rect.Width -= 2;
                    rect.Height = 4;
                    rect.Y = p.Y - 2;
                    lineControl.Bounds = new Rectangle(rect.X, 0, rect.Width, this.Height - 1);
                }
                else
                {
                    rect.Height -= 2;
                    rect.Width = 4;
                    rect.X = p.X + 2;
                    lineControl.Bounds = new Rectangle(0, rect.Y, this.Width - 1, rect.Height);
                }

                this.SuspendLayout();
                lineControl.CreateControl();
                Controls.Add(lineControl);
                lineControl.BringToFront();
                Rectangle b = lineControl.Bounds;
                // LineRect is relative to the line control: with the strip at panel (10, 98) and
                // control bounds at (10, 0), the line is drawn at (0, 98).
                rect.Offset(-b.X, -lineControl.Bounds.Y);

                lineControl.LineRect = rect;
                // Capturing the mouse makes the release arrive here even if the pointer leaves the
                // panel.
                Capture = true;
                this.ResumeLayout(false);
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A left release ending a resize fixes the graph's height at the pointer's content-space
        /// distance from the graph top, with a floor of five axis-font heights. Example: e.Y = 300,
        /// AutoScrollPosition.Y = -40, top = 34 gives 306; with a 14-pixel font the floor is 70, so
        /// 306 is kept. A right release opens the popup with the panel as sender.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (bLocked)
            {
                base.OnMouseUp(e);
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (sizingGraph != null)
                {
                    if (isLayoutHorizontal)
                        sizingGraph.forcedHeight = Math.Max(e.Y - AutoScrollPosition.Y - sizingGraph.rectAll.Top, (int)(5 * gdi.axisFontSize.Height));
                    else
                        sizingGraph.forcedHeight = Math.Max(e.X - AutoScrollPosition.X - sizingGraph.rectAll.Left, (int)(5 * gdi.axisFontSize.Height));

                    // The drag line is removed and disposed, capture released, and the graph
                    // relaid out and scrolled into view before sizingGraph is cleared.
                    Controls.Remove(lineControl);
                    lineControl.Dispose();
                    lineControl = null;

                    this.Capture = false;
                    ResumeLayout();
                    this.DoLayout();
                    ScrollControlIntoView((Control)sizingGraph.content);
                    OnScroll();
                    sizingGraph = null;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                OnShowPopup(this, this.PointToScreen(new Point(e.X, e.Y)));
            }

            base.OnMouseUp(e);
        }
        
        /// <summary>
        /// An installed wheel handler takes the wheel event alone, so the panel does not scroll;
        /// otherwise the base class scrolls and legends and markers are repositioned.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (bLocked)
            {
                base.OnMouseWheel(e);
                return;
            }
            if (mouseWheelHandler != null)
                mouseWheelHandler.HandleMouseWheel(e);
                
            else
            {
                base.OnMouseWheel(e);
                if (ScrollBarsVisible)
                    OnScroll();
            }
        }

        protected IMouseWheelHandler mouseWheelHandler;
        
        public IMouseWheelHandler MouseWheelHandler
        {
            get
            {
                return mouseWheelHandler;
            }
            set
            {
                mouseWheelHandler = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Changed is raised by OnChanged; BeginDrag and EndDrag pass drag notifications on to the
        /// parent.
        /// </summary>
        public event EventHandler Changed;							
        public event EventHandler BeginDrag;						
        public event EventHandler EndDrag;							

        #endregion

		#region Layouting

		/// <summary>
		/// Recalculates the layout of the graphs
		/// </summary>
		public void DoLayout()
		{
            // Real time is suspended for the whole relayout so AdvanceTime cannot move axes
            // mid-layout.
            SuspendRealTime();
			bool scroll = ScrollBarsVisible;
			this.PerformLayout();

			// notify that scroll bar state has changed?
			if (scroll != ScrollBarsVisible)
				this.PerformLayout();

			UpdateChannelsRealTimeState();
			this.Invalidate(true);
            ResumeRealTime();
           
		}

		/// <summary>
		/// Pushes savedRealtime, the user's choice, rather than bRealTime to every channel on every
		/// axis, so temporary suspensions do not change the channels' state.
		/// </summary>
		protected void UpdateChannelsRealTimeState()
		{
			foreach (IBaseGraph graph in graphs)
			{
				foreach (YAxisScope yAxis in graph.yAxises)
				{
					foreach (ChannelRef channel in yAxis.channelRefs)
					{
						channel.SetRealTime(savedRealtime);
					}
				}
			}
		}

		/// <summary>
		/// Collects the names of all channels used by this group.
		/// </summary>
		/// <param name="channels">string list that is filled</param>
		public void GetChannels( List<string> channels ) 
		{
			foreach (IBaseGraph graph in graphs)
				graph.GetAllChannels( channels );
		}

        public void GetAllChannels(List<ChannelRef> channels)
        {
            foreach (IBaseGraph graph in graphs)
                graph.GetAllChannels(channels);
        }

		/// <summary>
		/// Suspends real time and makes legends opaque for the drag; HandleEndDrag restores
		/// transparency and resumes. The two must be paired or the suspend counter stays raised and
		/// triggering stops.
		/// </summary>
		public void HandleBeginDrag()
		{
            SuspendRealTime();
            foreach (IBaseGraph graph in graphs)
            {
                if (graph.legend != null)
                    graph.legend.Transparent = false;
            }
		}

		public void HandleEndDrag()
		{
            foreach (IBaseGraph graph in graphs)
            {
                if (graph.legend != null)
                    graph.legend.Transparent = true;
            }

            ResumeRealTime();
		}

		/// <summary>
		/// Local handling runs before the event is passed on.
		/// </summary>
		public void OnBeginDrag()
		{
			HandleBeginDrag();

			// forward event to parents (workspace or designer)
			if( BeginDrag != null )
				BeginDrag( this, EventArgs.Empty );
		}

		public void OnEndDrag()
		{
			HandleEndDrag();

			// forward event to parents (workspace or designer)
			if( EndDrag != null )
				EndDrag( this, EventArgs.Empty );
		}

		/// <summary>
		/// Drag coordinates arrive in screen space and are converted first. Afterwards at most one
		/// graph shows a frame, the one under the pointer.
		/// </summary>
		public void OnGraphDragOver(DragEventArgs drgevent)
		{
			// Alle Graphen bis auf dem gegebenen Punkt unsichtbar schalten
            Point pt = this.PointToClient(new Point(drgevent.X, drgevent.Y));
            IBaseGraph graph = GraphFromPoint(pt.X, pt.Y);
            if (graph != null)
                graph.ShowFrame = true;

            // alle anderen wieder auschalten
            foreach (IBaseGraph g in graphs)
                if (g != graph)
                    g.ShowFrame = false;
		}


		/// <summary>
		/// Returns the index of the graph at position.
		/// </summary>
		/// <param name="x">x position</param>
		/// <param name="y">y position</param>
		/// <returns>index</returns>
		/// <remarks>same as in recorder manager</remarks>
		public int GetGraphIndexFromPoint( int x, int y )
		{
			x -= AutoScrollPosition.X;
			y -= AutoScrollPosition.Y;

			if( isLayoutHorizontal ) 
			{
				for( int i=0; i<graphs.Count; i++ ) 
				{
					IBaseGraph g = (IBaseGraph) graphs[i];
					Rectangle r = g.rectAll;
					if( r.Top >= y )
						return i;
				}

				if( graphs.Count > 0 ) 
				{
					Rectangle r = ((IBaseGraph)graphs[graphs.Count-1]).rectAll;
					if( r.Bottom > y )
						return graphs.Count-1;
				}
			}
			else
			{
				for( int i=0; i<graphs.Count; i++ ) 
				{
					IBaseGraph g = (IBaseGraph) graphs[i];
					Rectangle r = g.rectAll;
					if( r.Right >= x )
						return i;
				}

				if( graphs.Count > 0 ) 
				{
					Rectangle r = ((IBaseGraph)graphs[graphs.Count-1]).rectAll;
					if( r.Left > x )
						return graphs.Count-1;
				}
			}

			return graphs.Count;
		}

		/// <summary>
		/// Any supported drag object gets the allowed effect; frame highlighting is only done for
		/// Graph or ChannelRef payloads stored under the GraphManDragObject type name.
		/// </summary>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
            if (GraphManDragObject.IsDragObjectSupported(drgevent.Data))
            {
                drgevent.Effect = drgevent.AllowedEffect;
                if (drgevent.Data.GetDataPresent("qualelia.Client.GraphMan.GraphManDragObject"))
                {
                    GraphManDragObject od = (GraphManDragObject)drgevent.Data.GetData("qualelia.Client.GraphMan.GraphManDragObject");
                    if (od.DragObject is Graph || od.DragObject is ChannelRef)
                        OnGraphDragOver(drgevent);
                }
            }
            base.OnDragOver(drgevent);

        }

		/// <summary>
		/// The dropped object handles its own insertion; it gets the raw drag-event coordinates,
		/// which WinForms gives in screen space, and a 0 argument. Legends are refreshed before the
		/// single layout pass.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{		
			base.OnDragDrop (drgevent);
			GraphManDragObject dropObj = GraphManDragObject.ExtractDragObjectFromClipboard( drgevent.Data, false );
			if( dropObj != null ) 
			{
				SuspendLayout();

				dropObj.DragObject.OnDrop( this, 0, new Point(drgevent.X, drgevent.Y));
				UpdateLegends(-2);
				this.ResumeLayout(false);
				DoLayout();
		 	}
		}

		/// <summary>
		///  returns true if a graph panel can be added (IBaseManager method)
		/// </summary>
		/// <returns>returns true if successful</returns>
		public bool graphAddable
		{ 
            // True only while the view is empty and unlocked.
            get { return graphs.Count == 0 && !Locked; }
		}

        /// <summary>
        /// For each graph with a legend, repositions the legend and invalidates the markers named
        /// X1, X2, Y1 and Y2; getMarker must return a marker for each of these names.
        /// </summary>
        protected void OnScroll()
        {
            foreach (GraphScope g in graphs)
            {
                if (g.legend != null)
                {
                    g.legend.PositionLegend();
                    g.getMarker("X1").Invalidate();
                    g.getMarker("X2").Invalidate();
                    g.getMarker("Y1").Invalidate();
                    g.getMarker("Y2").Invalidate();
                }
            }
        }

        protected bool bLocked = false;
        /// <summary>
        /// Locking disables the toolbar; mouse, wheel and key handlers also check bLocked and fall
        /// through to base handling.
        /// </summary>
        public bool Locked
        {
            get 
            { 
                return bLocked; 
            }
            set
            {
                if (bLocked == value)
                    return;

                bLocked = value;
                toolBar.Enabled = !bLocked;
            }
        }

        protected bool hidden = false;
        /// <summary>
        /// Hiding suspends real time and showing resumes it; the early return on an unchanged value
        /// keeps these calls balanced. Marker visibility then follows Realtime, the user's setting,
        /// in both directions.
        /// </summary>
        public bool Hidden
        {
            get
            {
                return hidden;
            }
            set
            {
                if (value == hidden)
                    return;

                if (value)
                {
                    SuspendRealTime();
                }
                else
                {
                    ResumeRealTime();
                }


                hidden = value;

                foreach (GraphScope g in graphs)
                {
                    if (g.legend != null)
                    {
                        g.legend.PositionLegend();
                        g.getMarker("X1").Visible = Realtime;
                        g.getMarker("X2").Visible = Realtime;
                        g.getMarker("Y1").Visible = Realtime;
                        g.getMarker("Y2").Visible = Realtime;
                    }
                }
            }
        }

		#endregion

		#region Toolbar

		/// <summary>
		/// Created by InitializeToolbar; enabled states are set by UpdateToolBarButtons and the
		/// run, stop and one-shot handlers.
		/// </summary>
		protected ToolStrip toolBar;
        protected ToolStripButton btAutoColor;
        protected ToolStripButton btAutoScale;
        protected ToolStripButton btRestoreManualScale;
        protected ToolStripButton btZoomOut;
        protected ToolStripButton btZoomOutAll;
        protected ToolStripButton btRunTrigger;
        protected ToolStripButton btStopTrigger;
        protected ToolStripButton btOneShot;
		protected ToolStripButton btTriggerSettings;
        protected ToolStripButton btXmulTwo;
		protected ToolStripButton btXdivTwo;
		protected ToolStripButton btYmulTwo;
		protected ToolStripButton btYdivTwo;
        protected ToolStripButton btScaleX;
        protected ToolStripButton btScaleY;
        protected ToolStripLabel lblTriggerValue;
        protected ToolStripLabel lblTriggerValueData;


        /// <summary>
        /// OnLayout offsets the graph area by this many pixels when the toolbar is shown.
        /// </summary>
        const int TOOLBAR_HEIGHT = 34;
        const int TOOLBAR_SPACE = 0;

		/// <summary>
		/// Each button uses its description as text, an image from the shared large toolbar list by
		/// index, and a click handler, shown as image only. The toolbar is only added to Controls
		/// in OnLayout. The trailing UpdateToolBarButtons call disables every graph-dependent
		/// button while no graph exists.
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
            toolBar.Height = 32;

            btAutoColor = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_AutoColor_Descr, GdiResources.LargeToolbar.Images[0], OnAutoColor));
            btAutoColor.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btAutoScale = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_AutoScale_Descr, GdiResources.LargeToolbar.Images[1], OnAutoScale));
            btAutoScale.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btRestoreManualScale = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_RestoreManual_Descr, GdiResources.LargeToolbar.Images[10], OnRestoreManualScale));
            btRestoreManualScale.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btZoomOut = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_ZoomOut_Descr, GdiResources.LargeToolbar.Images[2], OnZoomOut));
            btZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btZoomOutAll = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_ZoomOutAll_Descr, GdiResources.LargeToolbar.Images[3], OnZoomOutAll));
            btZoomOutAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btRunTrigger = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_RunTrigger_Descr, GdiResources.LargeToolbar.Images[11], OnRunTrigger));
            btRunTrigger.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btStopTrigger = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_StopTrigger_Descr, GdiResources.LargeToolbar.Images[12], OnStopTrigger));
            btStopTrigger.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btOneShot = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_OneShot_Descr, GdiResources.LargeToolbar.Images[13], OnOneShotTrigger));
            btOneShot.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btTriggerSettings = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_RunTrigger_Descr, GdiResources.LargeToolbar.Images[14], OnTriggerSettings));
            btTriggerSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
			// OnTriggerSettings hands this tag to the properties dialog, so the dialog edits the
			// trigger container.
			btTriggerSettings.Tag = triggerContainer;
			btXmulTwo = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_Xmul, GdiResources.LargeToolbar.Images[16], OnXAxisMulTwo));
            btXmulTwo.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btXdivTwo = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_Xdiv, GdiResources.LargeToolbar.Images[17], OnXAxisDivTwo));
            btXdivTwo.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btYmulTwo = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_Ymul, GdiResources.LargeToolbar.Images[18], OnYAxisMulTwo));
            btYmulTwo.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btYdivTwo = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_Ydiv, GdiResources.LargeToolbar.Images[19], OnYAxisDivTwo));
            btYdivTwo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btScaleX = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_ScaleX, GdiResources.LargeToolbar.Images[20], OnXAxisScale));
            btScaleX.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btScaleY = (ToolStripButton)(toolBar.Items.Add(Resources.Recorder_ScaleY, GdiResources.LargeToolbar.Images[21], OnYAxisScale));
            btScaleY.DisplayStyle = ToolStripItemDisplayStyle.Image;

            lblTriggerValue = new ToolStripLabel(Resources.Recorder_TriggerValue, null);
            lblTriggerValue.Alignment = ToolStripItemAlignment.Left;
            lblTriggerValue.AutoSize = true;
            lblTriggerValue.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            toolBar.Items.Add(lblTriggerValue);

            // Shows "-" until UpdateLegends or AdvanceTime writes trigger values into it.
            lblTriggerValueData = new ToolStripLabel("-", null);
            lblTriggerValueData.Alignment = ToolStripItemAlignment.Left;
            lblTriggerValueData.AutoSize = true;
            lblTriggerValueData.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolBar.Items.Add(lblTriggerValueData);

            UpdateToolBarButtons();
		}		

		#endregion
		
		#region Zoom/ Scale

        /// <summary>
        /// Auto-scales every graph, then relayouts; RestoreManualScale below does not relayout.
        /// </summary>
        public void AutoScaleAll()
        {
            foreach (IBaseGraph g in graphs)
                g.AutoScale();
            DoLayout();
        }

        public void RestoreManualScale()
        {
            foreach (IBaseGraph g in graphs)
                g.RestoreManualScale();
        }

		#endregion

		#region manual color
		/// <summary>
		/// Recolors channels in every graph and repaints the panel and its children.
		/// </summary>
		public void AutoColorChannels()
		{
            foreach (IBaseGraph g in graphs)
                g.AutoColorChannels();

            this.Invalidate(true);
		}
		#endregion

		#region event handling for buttons
        /// <summary>
        /// Toggles by going through the run and stop handlers so the button states change with
        /// Realtime.
        /// </summary>
        void OnRealtime(object sender, EventArgs e)
        {
            if (!Realtime)
                OnRunTrigger(sender, e);
            else
                OnStopTrigger(sender, e);
        }

        /// <summary>
        /// Real time is suspended while the modal dialog is open. Afterwards the first graph's
        /// trigger marker is repositioned, so it follows any edited trigger settings; with a graph
        /// present that marker must exist.
        /// </summary>
        void OnTriggerSettings(object sender, EventArgs e)
        {
            SuspendRealTime();
            ToolStripButton btn = (ToolStripButton)sender;
            PropertiesForm form = new PropertiesForm();
            form.LoadDatasource(btn.Tag, true);
            form.ShowDialog(this);
            form.Dispose();
            if (graphs.Count > 0)
                ((GraphScope)graphs[0]).triggerMarker.PositionTriggerMarker();
            ResumeRealTime();
        }

		/// <summary>
		/// Doubles the requested span of the first graph's unzoomed time scale, e.g. 10 ms becomes
		/// 20 ms. The casts require a FixedTimeAxisScope whose unzoomed scale is a ScaleTime; a
		/// zero span is left alone.
		/// </summary>
		private void OnXAxisMulTwo(object sender, EventArgs e)
		{
			if ((graphs.Count > 0)&&(((GraphScope)graphs[0]).xAxis != null))
			{
                TimeSpan zoomDivTime = ((ScaleTime)((FixedTimeAxisScope)((GraphScope)graphs[0]).xAxis).Unzoomed).RequestedSpan;     

                if (zoomDivTime.TotalMilliseconds > 0)
                {
                    FixedTimeAxisScope axis = ((GraphScope)graphs[0]).xAxis as FixedTimeAxisScope;
                    ScaleTime scale = axis.Unzoomed as ScaleTime;
                    axis.SetTimeRange(new TimeSpan(scale.RequestedSpan.Ticks * 2));
                }
			}
		}

		/// <summary>
		/// Halves the requested span only when it exceeds 1 ms, so 1 ms and below stay unchanged.
		/// Integer tick division: 10 ms = 100000 ticks becomes 50000.
		/// </summary>
		private void OnXAxisDivTwo(object sender, EventArgs e)
		{
			if ((graphs.Count > 0)&&(((GraphScope)graphs[0]).xAxis != null))
			{
                TimeSpan zoomDivTime = ((ScaleTime)((FixedTimeAxisScope)((GraphScope)graphs[0]).xAxis).Unzoomed).RequestedSpan;

                if (zoomDivTime.TotalMilliseconds > 1)
                {
                    FixedTimeAxisScope axis = ((GraphScope)graphs[0]).xAxis as FixedTimeAxisScope;
                    ScaleTime scale = axis.Unzoomed as ScaleTime;
                    axis.SetTimeRange(new TimeSpan(scale.RequestedSpan.Ticks / 2));
                }
            }
		}

		/// <summary>
		/// Each Y axis of the first graph gets a manual scale symmetric about zero, twice the
		/// larger magnitude of its current manual bounds: (-3, 5) gives 10, so the new scale is
		/// (-10, 10). An asymmetric scale becomes symmetric.
		/// </summary>
		private void OnYAxisMulTwo(object sender, EventArgs e)
		{
			if ((graphs.Count > 0)&&(((GraphScope)graphs[0]).yAxises != null)&&(((GraphScope)graphs[0]).yAxises.Count > 0))
			{
				for (int i=0; i < ((GraphScope)graphs[0]).yAxises.Count; i++)
				{
					// scale range multiply by 2		
					double zoomScale = Math.Max(Math.Abs(((YAxis)((GraphScope)graphs[0]).yAxises[i]).ManualScale.X),Math.Abs(((YAxis)((GraphScope)graphs[0]).yAxises[i]).ManualScale.Y)) * 2;
					((YAxis)((GraphScope)graphs[0]).yAxises[i]).EnableManualScale((-1) * zoomScale, zoomScale);		
				}
				DoLayout();
			}
		}

		/// <summary>
		/// Same as doubling but halved: manual bounds (-3, 5) give 2.5, so the scale becomes (-2.5,
		/// 2.5).
		/// </summary>
		private void OnYAxisDivTwo(object sender, EventArgs e)
		{
			if ((graphs.Count > 0)&&(((GraphScope)graphs[0]).yAxises != null)&&(((GraphScope)graphs[0]).yAxises.Count > 0))
			{
				for (int i=0; i < ((GraphScope)graphs[0]).yAxises.Count; i++)
				{
					// scale range devide by 2
					double zoomScale = Math.Max(Math.Abs(((YAxis)((GraphScope)graphs[0]).yAxises[i]).ManualScale.X),Math.Abs(((YAxis)((GraphScope)graphs[0]).yAxises[i]).ManualScale.Y)) / 2;
					((YAxis)((GraphScope)graphs[0]).yAxises[i]).EnableManualScale((-1) * zoomScale, zoomScale);		
			}
				DoLayout();
			}
		}

        /// <summary>
        /// Opens the axis trackbar dialog for the first graph's time axis, 25 pixels high, as wide
        /// as the panel and placed at the cursor's screen height; skipped when the span is 1 ms or
        /// less.
        /// </summary>
        private void OnXAxisScale(object sender, EventArgs e)
        {
            if ((graphs.Count > 0) && (((GraphScope)graphs[0]).xAxis != null))
            {
                if (((ScaleTime)((FixedTimeAxisScope)((GraphScope)graphs[0]).xAxis).Unzoomed).RequestedSpan.TotalMilliseconds > 1)
                {
                    AxisTrackbar form = new AxisTrackbar(this, ((GraphScope)graphs[0]).xAxis, this);
                    form.Left = PointToScreen(this.Location).X;
                    form.Width = this.Width;
                    form.Top = Cursor.Position.Y;
                    form.Height = 25;
                    form.StartPosition = FormStartPosition.Manual;
                    form.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Same dialog for the first graph's first Y axis, with no span check.
        /// </summary>
        private void OnYAxisScale(object sender, EventArgs e)
        {
            if ((graphs.Count > 0) && (((GraphScope)graphs[0]).yAxises != null) && (((GraphScope)graphs[0]).yAxises.Count > 0))
            {
                    AxisTrackbar form = new AxisTrackbar(this, (Axis)((GraphScope)graphs[0]).yAxises[0], this);
                    form.Left = PointToScreen(this.Location).X;
                    form.Width = this.Width;
                    form.Top = Cursor.Position.Y;
                    form.Height = 25;
                    form.StartPosition = FormStartPosition.Manual;
                    form.ShowDialog(this);
            }
        }

        /// <summary>
        /// While set, AdvanceTime stops real time after the next trigger hit, and the popup leaves
        /// out its one-shot entry.
        /// </summary>
        bool bOneShot = false;
        /// <summary>
        /// Starts real time in one-shot mode: run and stop are enabled, one-shot is disabled until
        /// run or stop is pressed.
        /// </summary>
        private void OnOneShotTrigger(object sender, EventArgs e)
        {
            bOneShot = true;
            Realtime = true;
            btRunTrigger.Enabled = true;
            btStopTrigger.Enabled = true;
            btOneShot.Enabled = false;
        }

        /// <summary>
        /// counterRT counts open SuspendRealTime calls; bRealTime is the effective state that
        /// AdvanceTime checks.
        /// </summary>
        int counterRT = 0;
        bool bRealTime = true;

        /// <summary>
        /// Continuous triggering: run is disabled while running, stop and one-shot enabled, and
        /// one-shot mode cleared.
        /// </summary>
        private void OnRunTrigger(object sender, EventArgs e)
        {
            bOneShot = false;
            Realtime = true;
            btRunTrigger.Enabled = false;
            btStopTrigger.Enabled = true;
            btOneShot.Enabled = true;
        }

        /// <summary>
        /// Stops real time and clears one-shot mode; run and one-shot are enabled again.
        /// </summary>
        private void OnStopTrigger(object sender, EventArgs e)
        {
            bOneShot = false;
            Realtime = false;
            btRunTrigger.Enabled = true;
            btStopTrigger.Enabled = false;
            btOneShot.Enabled = true;
        }

        void OnAutoColor(object sender, EventArgs e) 
        { 
            AutoColorChannels(); 
        }
        void OnZoomOut(object sender, EventArgs e) 
        { 
            ZoomOutOneLevel(); 
        }
        void OnZoomOutAll(object sender, EventArgs e) 
        { 
            ZoomOutAll(); 
        }
        void OnAutoScale(object sender, EventArgs e)
        { 
            AutoScaleAll(); 
        }
        void OnRestoreManualScale(object sender, EventArgs e)
        { 
            RestoreManualScale();
        }
        /// <summary>
        /// The menu item's Tag must hold a TriggerModes value; only a fixed trigger takes a mode.
        /// </summary>
        void OnTriggerModeChange(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item == null)
                return;
            if (Trigger is TriggerFixed)
            {
                TriggerMode = (TriggerModes)item.Tag;
            }
        }

        /// <summary>
        /// A forced height of 0 makes OnLayout use the computed normal height.
        /// </summary>
        public void AutoSizeAllGraphs()
        {
            foreach (IBaseGraph g in graphs)
            {
                g.forcedHeight = 0;
            }
            DoLayout();
        }

		/// <summary>
		/// Exposes the base scroll position, which WinForms reports as negative offsets;
		/// GraphFromPoint, GetGraphIndexFromPoint and OnMouseUp subtract it to get content
		/// coordinates.
		/// </summary>
		public Point AutoScrollPosition
		{
			get 
			{
				return base.AutoScrollPosition; 
			}

			set 
			{
				base.AutoScrollPosition = value;
			}
		}

		/// <summary>
		/// Fills only the clip rectangle with the configured background brush and skips empty
		/// clips; the base class is not called, so no default erase happens.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if( e.ClipRectangle.IsEmpty )
				return;

			e.Graphics.FillRectangle( gdi.brushBackground, e.ClipRectangle );
		}

        /// <summary>
        /// The layout is fixed as horizontal, so every branch on isLayoutHorizontal takes its
        /// horizontal path.
        /// </summary>
        public bool isLayoutHorizontal { get { return true; } }
        public bool isLayoutVertical { get { return false; } }
        public bool isLayoutScope { get { return true; } }
        /// <summary>
        /// Reports Scope; the setter ignores the value and only relayouts.
        /// </summary>
        public LayoutType layoutType
        {
            get { return LayoutType.Scope; }
            set
            {
                DoLayout();
            }
        }
        
        /// <summary>
        /// Reports HighQuality; the setter ignores the value and only repaints.
        /// </summary>
        public SmoothingMode SmoothingMode
		{
			get { return SmoothingMode.HighQuality; }
			set { this.Invalidate(true); }
		}

        /// <summary>
        /// No header space while printing, 15 pixels otherwise.
        /// </summary>
        public int headerSize
		{
			get 
			{
				if( gdi.IsPrinting ) 
					return 0;
                return 15;    
			}			
		}

        /// <summary>
        /// With a graph, run and stop follow Realtime and one-shot is enabled exactly while real
        /// time runs; the zoom and restore buttons follow IsZoomed and IsManualScaled. With no
        /// graph all these buttons are disabled.
        /// </summary>
        protected void UpdateToolBarButtons()
        {
            if (graphs.Count > 0)
            {
                btRunTrigger.Enabled = !Realtime;
                btStopTrigger.Enabled = Realtime;
                btOneShot.Enabled = !btRunTrigger.Enabled;
                btXdivTwo.Enabled = true;
                btXmulTwo.Enabled = true;
                btYdivTwo.Enabled = true;
                btYmulTwo.Enabled = true;
                btScaleX.Enabled = true;
                btScaleY.Enabled = true;
                btAutoColor.Enabled = true;
                btAutoScale.Enabled = true;
                btZoomOut.Enabled = this.IsZoomed;
                btZoomOutAll.Enabled = this.IsZoomed;
                btRestoreManualScale.Enabled = IsManualScaled;
                btTriggerSettings.Enabled = true;
            }
            else
            {
                btRunTrigger.Enabled = false;
                btStopTrigger.Enabled = false;
                btOneShot.Enabled = false;
                btXmulTwo.Enabled = false;
                btXdivTwo.Enabled = false;
                btYmulTwo.Enabled = false;
                btYdivTwo.Enabled = false;
                btScaleX.Enabled = false;
                btScaleY.Enabled = false;
                btAutoColor.Enabled = false;
                btAutoScale.Enabled = false;
                btZoomOut.Enabled = false;
                btZoomOutAll.Enabled = false;
                btRestoreManualScale.Enabled = false;
                btTriggerSettings.Enabled = false;
            }
        }

        #region RealTime
        private bool savedRealtime = true;
        /// <summary>
        /// Setting an unchanged value does nothing. The effective state follows at once only when
        /// nothing is suspended; otherwise ResumeRealTime applies it when the counter returns to
        /// zero. Turning on while suspended leaves bRealTime false here, so the idle timer is
        /// started and navigators shown. Running zooms out fully and stops the idle timer; stopping
        /// starts it. Navigators are visible only while stopped, and OnChanged(true) updates the
        /// buttons, raises Changed and relayouts.
        /// </summary>
        public bool Realtime
        {
            get { return savedRealtime; }
            set
            {
                if (savedRealtime == value)
                    return;

                savedRealtime = value;
                if (counterRT == 0)
                    bRealTime = savedRealtime;
                UpdateChannelsRealTimeState();

                // hide/show navigators
                if (bRealTime)
                {
                    ZoomOutAll();
                    StopIdleTimer();
                }
                else
                    StartIdleTimer();
                foreach (IBaseGraph g in graphs)
                {
                    if (g.navigator != null)
                        ((Control)g.navigator).Visible = !bRealTime;
                }

                this.Invalidate(true);
                OnChanged(true);
            }
        }

        public TimeSpan UpdateTime { get { return Config.UpdateTime; } }

        /// <summary>
        /// The lock guards the counter shared with ResumeRealTime. Nesting: two suspends give
        /// counter 2, the first resume leaves 1 and bRealTime false, the second restores bRealTime
        /// from savedRealtime.
        /// </summary>
        public void SuspendRealTime()
        {
            lock (this)
            {
                if (counterRT == 0)
                    bRealTime = false;
                counterRT++;
            }
        }

        /// <summary>
        /// An extra resume at counter 0 is clamped to 0 and leaves bRealTime unchanged.
        /// </summary>
        public void ResumeRealTime()
        {
            lock (this)
            {
                counterRT--;
                if (counterRT < 0)
                    counterRT = 0;
                else if (counterRT == 0)
                    bRealTime = savedRealtime;
            }
        }

        /// <summary>
        /// A WinForms timer, so ticks run on the UI thread; created on first use with a one-second
        /// interval.
        /// </summary>
        Timer idleTimer;

        void StartIdleTimer()
        {
            if (idleTimer == null)
            {
                idleTimer = new Timer();
                idleTimer.Interval = 1000;
                idleTimer.Tick += new EventHandler(idleTimer_Tick);
            }
            idleTimer.Enabled = true;
        }

        void StopIdleTimer()
        {
            if (idleTimer != null)
                idleTimer.Enabled = false;
        }

        /// <summary>
        /// Once the idle seconds from IdleTimer.GetIdleSeconds exceed the scope preference limit,
        /// real time resumes; the Realtime setter then stops this timer.
        /// </summary>
        void idleTimer_Tick(object sender, EventArgs e)
        {
            int idle = IdleTimer.GetIdleSeconds();
            if (idle > Preferences.Scope.MaxIdleTime.TotalSeconds)
                Realtime = true;
        }


        /// <summary>
        /// True when either scroll bar is shown.
        /// </summary>
        public bool ScrollBarsVisible
        {
            get
            {
                return (VScroll || HScroll);
            }
        }  
        #endregion

        #endregion

        #region PopUp

        /// <summary>
        /// When unlocked, F3 to F6 and F12 run their actions and return true so the key is
        /// consumed; the shortcut labels on popup items mirror these keys. F12 passes a null
        /// sender, so OnOneShotMenu picks the selected or first graph. Other keys give focus to the
        /// panel before base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
		{
            if (!bLocked)
            {
                switch (keyData)
                {
                    case Keys.F3:
                        ZoomOutOneLevel();
                        return true;
                    case Keys.F4:
                        ZoomOutAll();
                        return true;
                    case Keys.F5:
                        AutoScaleAll();
                        return true;
                    case Keys.F6:
                        OnRealtime(null, EventArgs.Empty);
                        return true;
                    case Keys.F12:
                        OnOneShotMenu(null, EventArgs.Empty);
                        return true;
                }
            }
            Focus();
			return base.ProcessCmdKey (ref msg, keyData);
		}

        /// <summary>
        /// The menu is built anew for each call according to the sender's type: graph, Y axis or X
        /// axis. Properties comes first and the toolbar and legend-value toggles last. Each item's
        /// Tag carries the sender so the handler knows its target.
        /// </summary>
        public void OnShowPopup(object sender, Point screenPt)
        {
            ContextMenuStrip popup = new ContextMenuStrip();
            ToolStripMenuItem item = new ToolStripMenuItem(Resources.Recorder_Properties, null, this.OnShowProperties);
            item.Tag = sender;
            popup.Items.Add(item);

            if (sender is IBaseGraph)
            {
                popup.Items.Add(new ToolStripSeparator());

                item = new ToolStripMenuItem(Resources.Recorder_AutoScale, null, OnAutoScaleMenu);
                item.Tag = sender;
                item.ShortcutKeys = Keys.F5;
                popup.Items.Add(item);

                item = new ToolStripMenuItem(Resources.Recorder_AutoColor_Descr, null, OnAutoColorMenu);
                item.Tag = sender;
                popup.Items.Add(item);

                item = new ToolStripMenuItem(Resources.Recorder_RemoveGraph, null, OnRemoveMenu);
                item.Tag = sender;
                popup.Items.Add(item);

                if (!bOneShot)
                {
                    popup.Items.Add(new ToolStripSeparator());

                    item = new ToolStripMenuItem(Resources.Recorder_OneShot_Descr, null, OnOneShotMenu);
                    item.Tag = sender;
                    item.ShortcutKeys = Keys.F12;
                    popup.Items.Add(item);
                }
            }
            else if (sender is YAxisScope)
            {
                popup.Items.Add(new ToolStripSeparator());

                item = new ToolStripMenuItem(Resources.Recorder_AutoScale, null, OnAutoScaleMenu);
                item.Tag = sender;
                item.ShortcutKeys = Keys.F5;
                popup.Items.Add(item);

                var temp = (YAxisScope)sender;
                // Restore is offered only for an axis that is not auto-scaled and whose zoomed
                // scale differs from its manual one.
                if (!temp.AutoScaled && !temp.ManualScale.IsEqual(temp.Zoomed))
                {
                    item = new ToolStripMenuItem(Resources.Recorder_RestoreManual_Descr, null, OnRestoreManualScaleMenu);
                    item.Tag = sender;
                    popup.Items.Add(item);
                }

                item = new ToolStripMenuItem(Resources.Recorder_RemoveYAxis, null, OnRemoveMenu);
                item.Tag = sender;
                popup.Items.Add(item);

            }
            else if (sender is XAxis)
            {
                popup.Items.Add(new ToolStripSeparator());

                // The text names the action the item will perform: stop while running, run while
                // stopped.
                item = new ToolStripMenuItem((Realtime ? Resources.Recorder_StopTrigger_Descr : Resources.Recorder_RunTrigger_Descr), null, OnRealtime);
                item.Tag = sender;
                item.ShortcutKeys = Keys.F6;
                popup.Items.Add(item);

                if (IsZoomed)
                {
                    item = new ToolStripMenuItem(Resources.Recorder_ZoomOut_Descr, null, OnZoomOut);
                    item.Tag = sender;
                    item.ShortcutKeys = Keys.F3;
                    popup.Items.Add(item);
                }
            }



            popup.Items.Add(new ToolStripSeparator());

            item = new ToolStripMenuItem(Resources.Recorder_ShowToolbar, null, OnShowToolbar);
            item.Checked = Config.ShowToolbar;
            item.Tag = sender;
            popup.Items.Add(item);

            item = new ToolStripMenuItem(Resources.Recorder_ShowValuesInLegend, null, OnShowValuesInLegend);
            item.Checked = ShowValuesInLegend;
            item.Tag = sender;
            popup.Items.Add(item);

            if (popup.Items.Count > 0)
                popup.Show(screenPt);
        }

        /// <summary>
        /// Opens the property dialog for the item's Tag centred over the panel with real time
        /// suspended, then repositions the first graph's trigger marker.
        /// </summary>
        public void OnShowProperties(object sender, EventArgs e)
        {
            SuspendRealTime();
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            PropertiesForm form = new PropertiesForm();
            form.LoadDatasource(item.Tag, true);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog(this);
            form.Dispose();
            if (graphs.Count > 0)
                ((GraphScope)graphs[0]).triggerMarker.PositionTriggerMarker();
            ResumeRealTime();
        }

        /// <summary>
        /// Checked reflects the current setting, so its negation toggles it; DoLayout lets OnLayout
        /// apply the visibility and toolbar offset.
        /// </summary>
        protected void OnShowToolbar(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            Config.ShowToolbar = !item.Checked;
            DoLayout();
        }

        protected void OnShowValuesInLegend(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            ShowValuesInLegend = !item.Checked;
        }

        /// <summary>
        /// A graph tag auto-scales the whole graph; otherwise a Y axis tag auto-scales just that
        /// axis.
        /// </summary>
        protected void OnAutoScaleMenu(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            IBaseGraph g = item.Tag as IBaseGraph;
            if (g != null)
            {
                g.AutoScale();
                return;
            }

            YAxisScope y = item.Tag as YAxisScope;
            if (y != null)
                y.AutoScale();
        }

        /// <summary>
        /// The target graph comes from the menu item's Tag, else the selected graph, else the first
        /// graph; one-shot mode is started on that graph's manager when it is a ScopeManager.
        /// </summary>
        protected void OnOneShotMenu(object sender, EventArgs e)
        {
            IBaseGraph g = null;
            if (sender != null)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                g = item.Tag as IBaseGraph;
            }
            else if (SelectedGraph != null)
                g = SelectedGraph;
            else if (graphs.Count > 0)
                g = (IBaseGraph)graphs[0];

            if (g != null && g.manager != null && g.manager is ScopeManager)
                ((ScopeManager)g.manager).OnOneShotTrigger(sender, e);
        }

        protected void OnAutoColorMenu(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            IBaseGraph g = item.Tag as IBaseGraph;
            if (g != null)
            {
                g.AutoColorChannels();
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// A graph is removed with its channels disposed; a Y axis is removed from its own graph.
        /// Both relayout.
        /// </summary>
        protected void OnRemoveMenu(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            IBaseGraph g = item.Tag as IBaseGraph;
            if (g != null)
            {
                RemoveGraph(g, true);
                DoLayout();
                return;
            }

            YAxisScope ysc = item.Tag as YAxisScope;
            if (ysc != null)
            {
                ysc.graph.RemoveYAxis(ysc, true);
                DoLayout();
            }
        }

        /// <summary>
        /// Toggles a fixed height: a fixed graph goes back to automatic sizing with a relayout,
        /// while an automatic one is frozen at its current height, which needs no relayout because
        /// nothing moves.
        /// </summary>
        protected void OnFixedGraphHeightMenu(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            IBaseGraph g = item.Tag as IBaseGraph;
            if (g != null)
            {
                if (g.forcedHeight != 0)
                {
                    g.forcedHeight = 0;
                    DoLayout();
                    return;
                }

                g.forcedHeight = g.rectAll.Height;
            }
        }

        protected void OnSpaceGraphsEquallyMenu(object sender, EventArgs e)
        {
            AutoSizeAllGraphs();
        }

        protected void OnRestoreManualScaleMenu(object sender, EventArgs e)
        {
            var menu = (ToolStripMenuItem)sender;
            var axis = menu.Tag as YAxisScope;
            if (axis != null)
                axis.RestoreManualScale();
        }

        /// <summary>
        /// The item's checked state sets the scrolling mode of a time axis tag.
        /// </summary>
        protected void OnChangeAxisType(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            TimeAxis xa = item.Tag as TimeAxis;
            if (xa != null)
            {
                TimeAxis.SetScrollingMode(xa, item.Checked);
                DoLayout();
            }
        }

        public void OnChanged()
        {
            OnChanged(false);
        }

        /// <summary>
        /// Updates toolbar buttons before raising Changed, so listeners see current button states;
        /// relayouts only when asked.
        /// </summary>
        public void OnChanged(bool bDoLayout)
        {
            UpdateToolBarButtons();
            if (Changed != null)
                Changed(this, EventArgs.Empty);
            if (bDoLayout)
                DoLayout();
        }
        /// <summary>
        /// Stored in the view's configuration; turning it on refreshes legends at once, turning it
        /// off here does not.
        /// </summary>
        public bool ShowValuesInLegend
        {
            get
            {
                return oscConfig.ShowValuesInLegend;
            }
            set
            {
                oscConfig.ShowValuesInLegend = value;
                if (value)
                    UpdateLegends(-2);
            }
        }

        /// <summary>
        /// For each graph with a legend, once the trigger has a channel, the legend is updated for
        /// the timestamp at the pixel. For the first graph the timestamp counts as the trigger time
        /// only if it exceeds half the x range span, else -1. The label shows "measured / level"
        /// with two decimals when the channel value differs from the trigger level, e.g. 1.234 and
        /// 1.5 give "1.23 / 1.50"; otherwise just the level. With -1 the measured part is NaN, and
        /// any comparison with NaN is unequal, so the two-part format is used.
        /// </summary>
        public void UpdateLegends(int xPixel)
        {
            long ticks = -1;
            foreach (IBaseGraph g in graphs)
            {
                if (g.legend != null && Trigger.Channel != null)
                {
                    ticks = g.GetTimestampAt(xPixel);
                    g.legend.UpdateLegend(ticks, xPixel < 0);
                    if (g == graphs[0] && Trigger.Channel.GetData() != null)
                    {
                        long triggerTimestamp = (ticks > g.xAxis.Range.Range.Ticks / 2) ? ticks : -1;
                        if (g.navigator != null)
                            g.navigator.triggerTime = triggerTimestamp;
                        if (Trigger.Value != (triggerTimestamp != -1 ? Trigger.Channel.GetData().GetValue(triggerTimestamp) : float.NaN))
                            lblTriggerValueData.Text =
                                String.Format("{0:F2} / {1:F2}", 
                                    (triggerTimestamp != -1 ? Trigger.Channel.GetData().GetValue(triggerTimestamp) : float.NaN), Trigger.Value);
                        else
                            lblTriggerValueData.Text = String.Format("{0:F2}", Trigger.Value);
                    }
                        
                    ((Control)g.legend).Invalidate();
                }
            }
        }

        /// <summary>
        /// Set by other code in the assembly; AdvanceTime relayouts at its end when set, and
        /// OnLayout clears it.
        /// </summary>
        internal bool relayoutNeeded = false;
        public bool RelayoutNeeded
        {
            get
            {
                return relayoutNeeded;
            }
            set
            {
                relayoutNeeded = value;
            }
        }

        /// <summary>
        /// Trigger search state: lastSearchPos is where the next search resumes, lastStartPos the
        /// last hit, and lastSearchValue the trigger level of the last search. Starting at NaN
        /// makes the first comparison unequal, so the first search starts from lastStartPos.
        /// </summary>
        internal long lastSearchPos = 0;
        internal long lastStartPos = 0;
        internal float lastSearchValue = float.NaN;
        /// <summary>
        /// Set first thing in Dispose so layout events during teardown return early.
        /// </summary>
        bool bDisposed = false;

		/// <summary>
		/// Lays out only the first graph. Scrolling is reset so rectangles come out in content
		/// coordinates, and one measured "0" in the axis font gives the text size. The height left
		/// after the toolbar and one text line for a visible X axis is floored at five text lines.
		/// Example: client height 400 with toolbar gives 366, minus 13 gives 353, and a scroll size
		/// of 366 needs no scrolling; client height 80 gives 46, 33 raised to 65, and 78 scrolls.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
            if (bDisposed)
                return;
            SuspendRealTime();

            try
            {
                this.AutoScrollPosition = new Point(0, 0);

                Graphics g = this.CreateGraphics();
                Size size = g.MeasureString("0", gdi.fontAxis).ToSize();

                int allSizes = 0;

                int toolBarOffset = Config.ShowToolbar ? TOOLBAR_HEIGHT : 0;
                Rectangle r = new Rectangle(0, toolBarOffset, ClientSize.Width - 10, ClientSize.Height - toolBarOffset);
                int normalHeight = 0;

                if (grphs.Count > 0)
                {
                    GraphScope graph = grphs[0] as GraphScope;
                    if (graph.Visible)
                    {
                        graph.ShowXAxis = true;
                        allSizes += size.Height;
                    }

                    normalHeight = (isLayoutHorizontal ? r.Height : r.Width) - allSizes;
                    normalHeight = Math.Max(normalHeight, 5 * size.Height);

                    allSizes += normalHeight;

                    AutoScrollMinSize = isLayoutHorizontal ? new Size(0, allSizes) : new Size(allSizes, 0);


                    int maxX1, maxX2;
                    maxX1 = maxX2 = 0;

                    // graphs can have a fixed height
                    int height = graph.forcedHeight > 0 ? graph.forcedHeight : normalHeight;

                    // Phase 1
                    r.Height = height;

                    // Phase 1 returns the widest label extent, which Phase 2 needs to line graphs
                    // up, and fills maxX2 by reference.
                    maxX1 = Math.Max(maxX1, graph.OnLayoutPhase1(g, r, size, ref maxX2));

                    r.Offset(0, height); // bottom edge

                    if (graph.ShowXAxis)
                        r.Offset(0, size.Height);

                    // Phase 2
                    graph.OnLayoutPhase2(g, maxX1, size, 0);

                    // Scope mode: only one graph caps
                    graph.OnEndLayout();
                    // Markers are positioned only after the graph's final rectangles exist.
                    graph.getMarker("X1").PositionMarker();
                    graph.getMarker("X2").PositionMarker();
                    graph.getMarker("Y1").PositionMarker();
                    graph.getMarker("Y2").PositionMarker();
                }
                g.Dispose();
                toolBar.SuspendLayout();
                toolBar.Visible = oscConfig.ShowToolbar;
                // The toolbar is added to Controls on the first layout pass only.
                if (toolBar.Parent == null)
                    Controls.Add(toolBar);
                toolBar.ResumeLayout(false);
            }
            finally
            {
                ResumeRealTime();
                RelayoutNeeded = false;
            }
			base.OnLayout (levent);
		}

		#endregion

		#region Disposal

		/// <summary>
		/// Stops the idle timer, lets every graph release its channels, then empties the list and
		/// drops the toolbar reference.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            bDisposed = true;
			if( disposing ) 
			{
                qualeliaLogger.Log(Level.Debug, "Disposing ScopeManager " + Name);
                if (idleTimer != null)
                {
                    StopIdleTimer();
                    idleTimer = null;
                }
                this.SuspendLayout();

                foreach (GraphScope gs in graphs)
                    gs.OnRemove(true);
                
                graphs.Clear();
                toolBar = null;

                this.ResumeLayout(false);
            }

			base.Dispose( disposing );
		}

		#endregion
		#region Trigger handling

		/// <summary>
		/// Does nothing while real time is off or there is no trigger. Graphs using the same fixed
		/// time axis as the graph just handled are skipped. With half = half the axis range, the
		/// search ends at timeRef minus half, so a hit is placed at the window's centre. The search
		/// only runs once that end has reached lastSearchPos.
		/// </summary>
		public void AdvanceTime(DateTime timeRef)
		{
			if( bRealTime == false )
				return;
            if (Trigger == null)
                return;

            FixedTimeAxisScope sharedAxis = null;
			foreach (IBaseGraph graph in graphs) 
			{
                if (graph is GraphScope && graph.xAxis != sharedAxis && graph.xAxis is FixedTimeAxisScope && graph.yAxises.Count > 0)
				{

                    sharedAxis = (FixedTimeAxisScope)graph.xAxis;
                    if (timeRef.Ticks - (sharedAxis.Range.End - sharedAxis.Range.Begin) / 2 >= lastSearchPos)
                    {
					    bool found = false;
					    long ticks = 0L;
					    // The loop adds the hold-off before searching, so the first search starts
					    // at lastSearchPos; after a level change it restarts from the last hit
					    // minus half the range.
					    long ticks2 = lastSearchPos - Config.HoldOffInterval.Ticks;
					    if (lastSearchValue != Trigger.Value)
					    {
						    lastSearchValue = Trigger.Value;
						    ticks2 = lastStartPos - (sharedAxis.Range.End - sharedAxis.Range.Begin) / 2;
					    }
                        // If the start already lies past the search end, the whole method returns,
                        // skipping later graphs and the final relayout.
                        if (ticks2 + (sharedAxis.Range.End - sharedAxis.Range.Begin) / 2 > timeRef.Ticks)
                            return;

					    // Each pass resumes one hold-off after the previous hit and keeps the last
					    // one found, so the latest hit before the end wins. Example with 10 ms
					    // hold-off and hits at 100 and 130 ms before an end of 150 ms: 130 ms is
					    // kept.
					    do
					    {
						    ticks2 += Config.HoldOffInterval.Ticks;

						    found = Trigger.FindX(ticks2, timeRef.Ticks - (sharedAxis.Range.End - sharedAxis.Range.Begin) / 2, out ticks2);
						    if( found ) 
						    {
							    ticks = ticks2;
						    }
					    } while (found && ticks2 < timeRef.Ticks - (sharedAxis.Range.End - sharedAxis.Range.Begin) / 2);

                        // A non-zero ticks value marks a hit.
                        if (ticks != 0)
                            found = true;
                        else
                            lastSearchPos = timeRef.Ticks - (sharedAxis.Range.End - sharedAxis.Range.Begin) / 2;

                        // The next search resumes one channel timebase, subtracted as ticks,
                        // before the current end; 1000 is used when the trigger channel has no
                        // data.
                        int timebase = 1000;
                        if (Trigger.Channel != null)
                        {
                            IChannelData cd = Trigger.Channel.GetData();
                            if (cd != null)
                                timebase = cd.Timebase;
                        }

                        lastSearchPos = timeRef.Ticks - (sharedAxis.Range.End - sharedAxis.Range.Begin) / 2 - timebase; // timebase

					    if( found ) 
					    {
						    // In one-shot mode the first hit stops real time, so later calls
						    // return at the top.
						    if (bOneShot)
							    OnStopTrigger(this, null);

                            lastStartPos = ticks;
                            // After a hit the next search skips past the hold-off plus 1000 ticks,
                            // overriding the position set just above.
                            lastSearchPos = ticks + Config.HoldOffInterval.Ticks + 1000;

                            // The shared axis moves to the hit minus half the range, and an
                            // auto-scaled first Y axis is rescaled over the new range.
                            sharedAxis.AdvanceTime(new DateTime(ticks - (sharedAxis.Range.End - sharedAxis.Range.Begin) / 2), true);						
						
						    if (graph.yAxises.Count > 0 && ((YAxisScope)graph.yAxises[0]).AutoScaled)
							    ((YAxisScope)graph.yAxises[0]).AutoScale(sharedAxis.Range);

                            if (graph.legend != null)
                            {
                                graph.legend.UpdateLegend(ticks, false);
                                if (graph == graphs[0])
                                {
                                    long triggerTimestamp = (ticks > graph.xAxis.Range.Range.Ticks / 2) ? ticks : -1;
                                    if (graph.navigator != null)
                                        graph.navigator.triggerTime = triggerTimestamp;
                                    if (Trigger.Value != (triggerTimestamp != -1 ? Trigger.Channel.GetData().GetValue(triggerTimestamp) : float.NaN))
                                        lblTriggerValueData.Text =
                                            String.Format("{0:F2} / {1:F2}",
                                                (triggerTimestamp != -1 ? Trigger.Channel.GetData().GetValue(triggerTimestamp) : float.NaN), Trigger.Value);
                                    else
                                        lblTriggerValueData.Text = String.Format("{0:F2}", Trigger.Value);
                                }
                            }
					    }
                    }
				}

				// When the first channel's data ends before the axis range, the axis is set back
				// to the last hit. The check that lastStartPos minus half is not below
				// DateTime.MinValue.Ticks keeps the DateTime constructor from throwing on negative
				// ticks.
				if (graph.yAxises.Count > 0 && lastStartPos - (sharedAxis.Range.End - sharedAxis.Range.Begin) / 2 >= DateTime.MinValue.Ticks
                    && (YAxis)graph.yAxises[0] != null && ((YAxis)graph.yAxises[0]).channelRefs != null
                    && ((YAxis)graph.yAxises[0]).channelRefs.Count > 0 && ((YAxis)graph.yAxises[0]).channelRefs[0].GetData() != null
                    && ((YAxis)graph.yAxises[0]).channelRefs[0].GetData().AvailableTimeRange.End < sharedAxis.Range.End)
                {
                    sharedAxis.AdvanceTime(new DateTime(lastStartPos - (sharedAxis.Range.End - sharedAxis.Range.Begin) / 2), true);
                    if (graph.yAxises.Count > 0 && ((YAxisScope)graph.yAxises[0]).AutoScaled)
						((YAxisScope)graph.yAxises[0]).AutoScale(sharedAxis.Range);
				}
			}

            if (RelayoutNeeded)
                DoLayout();
		}

        #endregion

        #region IO XML
        /// <summary>
        /// Writes a version 4 RecorderScope element. Flags are "1" or "0", times are milliseconds
        /// formatted with GraphManager.NI, and colors are 8 hex ARGB digits, e.g. opaque red gives
        /// "FFFF0000". Smoothing is "1" only for AntiAlias. Graphs follow with their count, and the
        /// trigger only when one exists.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlOut)
        {
            xmlOut.WriteStartElement("RecorderScope");
            xmlOut.WriteAttributeString("Name", ViewName);
            xmlOut.WriteAttributeString("Version", "4");

            xmlOut.WriteElementString("Realtime", Realtime ? "1" : "0");
            xmlOut.WriteElementString("TransparentLegends", oscConfig.TransparentLegends ? "1" : "0");
            xmlOut.WriteElementString("Smoothing", Config.DrawMode == SmoothingMode.AntiAlias ? "1" : "0");
            xmlOut.WriteElementString("UpdateTime", Config.UpdateTime.TotalMilliseconds.ToString( GraphManager.NI));
            xmlOut.WriteElementString("HoldoffInterval", Config.HoldOffInterval.TotalMilliseconds.ToString(GraphManager.NI));

            // GDI Ressourcen
            xmlOut.WriteStartElement("GDI");

            xmlOut.WriteElementString("BackgroundColor", oscConfig.BackgroundColor.ToArgb().ToString("X8"));
            xmlOut.WriteElementString("GraphColor", ColorBlendConverter.ConvertToString(oscConfig.BackColor));
            xmlOut.WriteElementString("GridColor", oscConfig.GridColor.ToArgb().ToString("X8"));
            xmlOut.WriteElementString("AxisColor", oscConfig.AxisColor.ToArgb().ToString("X8"));

            for (int i = 0; i < Config.NrSignalColors; i++)
                xmlOut.WriteElementString("SignalColor_" + i.ToString(), oscConfig.SignalColors[i].ToArgb().ToString("X8"));

            FontConverter fc = new FontConverter();
            xmlOut.WriteElementString("AxisFont", fc.ConvertToString(oscConfig.AxisFont));
            xmlOut.WriteElementString("LegendFont", fc.ConvertToString(oscConfig.LegendFont));

            xmlOut.WriteEndElement();

            // Traces / Graphs
            xmlOut.WriteStartElement("Graphs");
            xmlOut.WriteAttributeString("Count", graphs.Count.ToString());

            foreach (IBaseGraph g in graphs)
            {
                g.SaveToXml(xmlOut);
            }

            xmlOut.WriteEndElement();

            if (Trigger != null)
            {
                xmlOut.WriteStartElement("Trigger");
                Trigger.SaveToXml(xmlOut);
                xmlOut.WriteEndElement();
            }
            xmlOut.WriteEndElement();
        }


		/// <summary>
		/// Both resolvers are null so no external resources are fetched while parsing. The Name
		/// attribute is required; a missing Version counts as 1. Missing elements fall back to the
		/// current configuration or scope preferences. Smoothing "1" loads as HighQuality, anything
		/// else as HighSpeed. Graphs load before the trigger, which binds to the first graph, and
		/// the final Config = Config builds the GDI resources skipped by a loading constructor.
		/// </summary>
		public void LoadFromXml(XmlTextReader xmlIn)
		{
			//read in dom
			xmlIn.XmlResolver = null;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlIn);
			XmlNode node = xmlDoc.SelectSingleNode("child::RecorderScope");

            ViewName = node.Attributes["Name"].Value;
			

			int version = 1;

			XmlAttribute versionAttribute = node.Attributes["Version"];
			string ver = (versionAttribute != null) ? versionAttribute.Value : null;
			if (ver != null)
				version = int.Parse(ver);

            Config.DrawMode = XmlHelper.LoadElementBool(node, "Smoothing", false) ?
                GraphManager.HighQuality : GraphManager.HighSpeed;
            Config.TransparentLegends = XmlHelper.LoadElementBool(node, "TransparentLegends", true);
            Config.UpdateTime = TimeSpan.FromMilliseconds(XmlHelper.LoadElementDouble(node, "UpdateTime", Preferences.Scope.UpdateTime.TotalMilliseconds));
            Config.HoldOffInterval = TimeSpan.FromMilliseconds(XmlHelper.LoadElementDouble(node, "HoldoffInterval", Preferences.Scope.HoldOffInterval.TotalMilliseconds));

			// This local node shadows the gdi field inside this method.
			XmlNode gdi = node["GDI"];
			
            Config.BackgroundColor = XmlHelper.LoadElementColor(gdi, "BackgroundColor", Config.BackgroundColor);
            Config.BackColor = ColorBlendConverter.ConvertFromString(XmlHelper.LoadElementString(gdi, "GraphColor"));
            Config.GridColor = XmlHelper.LoadElementColor(gdi, "GridColor", Config.GridColor);
            Config.AxisColor = XmlHelper.LoadElementColor(gdi, "AxisColor", Config.AxisColor);

			// The loop runs over the preference count of signal colors, while saving uses the view
			// configuration's count.
			for( int i=0; i<Preferences.Scope.NrSignalColors; i++ )
                Config.SignalColors[i] = XmlHelper.LoadElementColor(gdi, "SignalColor_" + i.ToString(), Config.SignalColors[i]);
			
			FontConverter fc = new FontConverter();
            Config.AxisFont = (Font)fc.ConvertFromString(XmlHelper.LoadElementString(gdi, "AxisFont"));
            Config.LegendFont = (Font)fc.ConvertFromString(XmlHelper.LoadElementString(gdi, "LegendFont"));
			
			// Load all the graphs
			XmlNode gnodes = node.SelectSingleNode("Graphs");

			foreach (XmlNode gnode in gnodes.ChildNodes)
			{
                GraphScope.LoadFromXml(this, gnode, version);
			}

			// Load the trigger Info -- nach IBaseGraph LoadXML, weil Farben verwendet werden
			XmlNode xn;
            if (graphs.Count > 0)
            {
                xn = node.SelectSingleNode("Trigger");
                if (xn != null)
                {
                    Trigger = qualelia.Client.GraphMan.Trigger.LoadFromXml(xn, (IBaseGraph)graphs[0]);
                }
            }

            Config = Config;
		}

        #endregion

        #region IView Implementation

        /// <summary>
        /// Each time axis is zoomed out once, then each graph; consecutive graphs sharing an axis
        /// zoom it only once, since only the previous axis is compared.
        /// </summary>
        public void ZoomOutOneLevel()
        {
            XAxis shared = null;
            foreach (IBaseGraph g in graphs)
            {
                if (g.xAxis != shared)
                {
                    shared = g.xAxis;
                    shared.ZoomOut();
                }
                g.ZoomOut();
            }
        }

        public void ZoomOutAll()
        {
            foreach (var g in graphs)
            {
                ((IBaseGraph)g).ZoomOutAll();
            }
        }

        public Control MainControl
        {
            get
            {
                return this;
            }
        }

        public string ViewName
        {
            get
            {
                return viewName;
            }
            set
            {
                viewName = value;
            }
        }

        public string ViewType
        {
            get
            {
                return PluginViewType;
            }
        }

        /// <summary>
        /// Ctrl adds the channel to the selected graph on a new Y axis; Shift adds it to an
        /// existing axis of the selected graph; no modifier asks for a new graph, which with a
        /// graph present still lands in the first graph on a new axis.
        /// </summary>
        public void AddChannel(string id)
        {
            if ((ModifierKeys & Keys.Control) == Keys.Control)
                AddChannel(id, false, true);
            else if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                ChannelRef channel = new ChannelRef(id, false);
                AddToSelectedGraph(channel, false);
            }
            else
                AddChannel(id, true, true);
        }

        /// <summary>
        /// A digital channel never gets a new Y axis here; AddToSelectedGraph puts it on the first
        /// axis.
        /// </summary>
        public void AddChannel(string id, bool newGraph, bool newYAxis)
        {
            ChannelRef channel = new ChannelRef(id, false);
            if (!newGraph)
                AddToSelectedGraph(channel, (!channel.Digital && newYAxis));
            else
                AddNewGraph(channel);
        }

        /// <summary>
        /// Iterates over array copies of the graph, axis and channel lists, so channels can be
        /// removed while looping; graphs and axes are kept.
        /// </summary>
        public void DeleteAllChannels()
        {
            if (graphs != null)
            {
                GraphScope[] graphlist = (GraphScope[])graphs.ToArray(typeof(GraphScope));
                foreach (var graph in graphlist)
                {
                    if (graph.yAxises != null)
                    {
                        YAxis[] yAxisList = (YAxis[])graph.yAxises.ToArray(typeof(YAxis));
                        foreach (var yaxis in yAxisList)
                        {
                            ChannelRef[] chlist = yaxis.channelRefs.ToArray();
                            if (chlist != null)
                            {
                                foreach (var channel in chlist)
                                    yaxis.RemoveChannel(channel);
                            }
                        }
                    }
                }
            }
        }

		public bool CanClose
		{
			get { return true; }
		}

        /// <summary>
        /// The view adds no external context menu entries.
        /// </summary>
        public SortedDictionary<string, EventHandler> ContextMenuEntries
        {
            get { return null; }
        }

        /// <summary>
        /// Play state can only be set while a graph is selected, and reads as playing only then.
        /// </summary>
        public void GraphSetPlay(bool play)
        {
            if (SelectedGraph != null)
                Realtime = play;
        }

        public bool GraphGetPlay()
        {
            return SelectedGraph != null && Realtime;
        }

        public void GraphAutoColor()
        {
            AutoColorChannels();
        }

        public void GraphAutoScale()
        {
            AutoScaleAll();
        }

        public void GraphZoomOut(bool all)
        {
            if (all)
                ZoomOutAll();
            else
                ZoomOutOneLevel();
        }

        /// <summary>
        /// Reassigning Config reapplies the configuration, and its relayout lets OnLayout show or
        /// hide the toolbar.
        /// </summary>
        public bool ShowToolbar
        {
            set
            {
                oscConfig.ShowToolbar = value;
                Config = Config;
            }
        }

        #endregion

        #region IView2 Implementation

        /// <summary>
        /// Forwards to Control.Update, which repaints invalidated regions at once.
        /// </summary>
        void IBaseManager.Update()
        {
            Update();
        }

        #endregion

    }



}
