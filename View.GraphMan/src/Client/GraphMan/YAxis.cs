/*
 * Manages a chart's vertical value axis and the form that resizes an axis with a slider. YAxis
 * holds the channels plotted against it, picks their colour indices, and sets its value range from
 * the channels' min/max over the x axis time range or from a fixed manual range. It lays itself
 * and its legend out through its manager, maps values to pixels, moves itself between graphs when
 * dropped, and saves and loads its state as XML. AxisTrackbar is a borderless form whose slider
 * writes a new time span or a symmetric manual range back into an axis and then asks the manager
 * to lay out again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using qualelia.Client.Data;
using qualelia.Client.GraphMan.Interfaces;
using qualelia.Utility;
using qualelia.Utility.Matrix;
using qualelia.Client.View;

namespace qualelia.Client.GraphMan
{
	/// <summary>
	/// A vertical value axis that owns a list of channel references and keeps its scale either
	/// computed from their data (auto modes) or fixed (manual mode).
	/// </summary>
	internal class YAxis : Axis, IDragDropObject
	{
		#region Members

        protected IBaseGraph _graph;		

		protected ScientificMode displayMode;

		/// <summary>
		/// Any value other than Manual counts as auto scaling, as AutoScaled shows.
		/// </summary>
		protected ScaleModeEnum scaleMode;
		/// <summary>
		/// Stays null in every auto mode; ManualScale then falls back to Zoomed.
		/// </summary>
		protected Scale manualScale;

		/// <summary>
		/// Holds analog and digital channels together; the counting properties below split them on
		/// ChannelRef.Digital.
		/// </summary>
		public List<ChannelRef> channelRefs;
        protected Rectangle _rectLegend;

        public Rectangle rectLegend
        {
            get { return _rectLegend; }
            set { _rectLegend = value; }
		}

		#endregion

		#region Properties

		/// <summary>
		/// get the type to this axis -> Y
		/// </summary>
        public override AxisType AxisType
		{
            get { return AxisType.Y; }
		}

		/// <summary>
		/// get manager
		/// </summary>
		public override IBaseManager manager
		{
			get 
			{
				if(graph == null)
					return null;
				else
					return graph.manager;
			}
		}

        public IBaseGraph graph
		{
			get { return _graph; }
			set { _graph = value; }
		}

		public override ScientificMode DisplayMode
		{
			get 
			{ 
				return displayMode; 
			}
			set 
			{ 
				displayMode = value;
			}
		}
		
		public int NrAnalog
		{
			get 
			{
				int nr = 0;
				foreach(ChannelRef c in channelRefs)
				{
					if(!c.Digital)
						nr++;
				}
				return nr;
			}
		}
		
		public int NrDigital
		{
			get
			{
				int nr = 0;
				foreach(ChannelRef c in channelRefs)
				{
					if(c.Digital)
						nr++;
				}
				return nr;
			}
		}

		/// <summary>
		/// Builds a fresh array in list order, so callers can remove channels from channelRefs
		/// while walking it.
		/// </summary>
		public ChannelRef[] DigitalChannels
		{
			get
			{
				ChannelRef[] chans = new ChannelRef[NrDigital];
				int j = 0;
				foreach(ChannelRef c in channelRefs)
				{
					if(c.Digital)
						chans[j++] = c;
				}
				return chans;
			}
		}
		
		/// <summary>
		/// An axis that carries only digital channels is hidden, since only analog channels count
		/// here.
		/// </summary>
		public override bool Visible
		{
			get { return NrAnalog != 0; }
		}

		public bool AutoScaled
		{
            get { return scaleMode != ScaleModeEnum.Manual; }
		}
		
		public Scale ManualScale
		{
			get {	return manualScale != null ? manualScale : Zoomed; }
		}

		#endregion

		public YAxis(Scale scale) : this(null, scale)
		{}

        public YAxis(IBaseGraph graph, Scale scale)
            : base(scale)
		{
			this._graph = graph;
            // Scope graphs take their starting scale mode and display mode from the scope
            // preferences, all other graphs from the general ones.
            PrefYAxis prefsYAxis = (graph is GraphScope) ? Preferences.ScopeYAxis : Preferences.YAxis;
            this.scaleMode = prefsYAxis.ScaleMode;
			this.manualScale = null;
			this.channelRefs = new List<ChannelRef>(4);

			// Without a graph the axis is not registered anywhere, and manager returns null until
			// one is set.
			if(graph != null)
				graph.AddYAxis(this);

            this.displayMode = prefsYAxis.DisplayMode;
		}

		#region Layout & drawing

		/// <summary>
		/// Do the layout of the Y-axis, returns width or 
		/// height needed depending on the
		/// layout mode of the manager
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rectOuter"></param>
		/// <param name="rectInner"></param>
		/// <returns></returns>
		public override int OnLayout(Graphics g, Rectangle rectOuter, Rectangle rectInner)
		{
			// A horizontal layout with several axes puts them in line; a single axis uses the
			// not-in-line layout. The two vertical layouts always use in-line.
			bool bMultipleAxises = graph.yAxises.Count > 1;
			
			switch (manager.layoutType)
			{
				case LayoutType.LeftToRight:
					if(bMultipleAxises)
						layout = new AxisLayoutInLine(this, true, false);
					else
						layout = new AxisLayoutNotInLine(this, true, false);
					break;
				
				case LayoutType.RightToLeft:
					if(bMultipleAxises)
						layout = new AxisLayoutInLine(this, true, true);
					else
						layout = new AxisLayoutNotInLine(this, true, true);
					break;

				case LayoutType.TopToBottom:
					layout = new AxisLayoutInLine(this,  false, false);
					break;

				case LayoutType.BottomToTop:
					layout = new AxisLayoutInLine(this,  false, true);
					break;
                case LayoutType.Scope:
                    if (bMultipleAxises)
                        layout = new AxisLayoutInLine(this, true, true);
                    else
                        layout = new AxisLayoutNotInLine(this, true, true);
                    break;
			}

			layout.SetDrawingLimits(rectOuter, rectInner);
			// The layout returns the axis thickness: its width in a horizontal layout, its height
			// otherwise, and rectAll is sized to match.
			int nWidthHeight = layout.OnLayout(g, ZoomedScale);

			if(manager.isLayoutHorizontal)
			{
				rectAll = new Rectangle(rectInner.Location, new Size(nWidthHeight, rectInner.Height));
			}
			else
			{
				rectAll = new Rectangle(rectInner.Location, new Size(rectInner.Width, nWidthHeight));
			}

			CreateControl();
	
			Rectangle rectTemp = rectAll;
			// rectAll is in unscrolled coordinates; the child control is shifted by the manager's
			// scroll position so it lines up with the scrolled content.
			rectTemp.Offset(manager.AutoScrollPosition);
			control.Bounds = rectTemp;
			return nWidthHeight;
		}

		/// <summary>
		/// Stacks one legend row per visible channel under the rows already in globalRectLegend,
		/// growing its height and width. _rectLegend.Height ends up as only the height this axis
		/// added.
		/// </summary>
		public virtual void LayoutLegend(Graphics g, ref Rectangle globalRectLegend)
		{
			int nGlobalRectLegendStart = globalRectLegend.Height;

			//compute default legend height
			Size sizeText = g.MeasureString("0", gdi.fontLegend).ToSize();
			int nRectHeight = sizeText.Height + 1;
			rectLegend = new Rectangle(globalRectLegend.Left, globalRectLegend.Bottom, nRectHeight, 0);

			Rectangle rectInner = graph.rectInner;
			// Both limits are the graph's inner area less the legend's outer offset and twice its
			// inner offset.
			int maxWidth = rectInner.Width - GraphLegend.OuterOffset - 2*GraphLegend.InnerOffset;
			int maxHeight = graph.rectInner.Height - GraphLegend.OuterOffset - 2*GraphLegend.InnerOffset;
			
			foreach (ChannelRef c in channelRefs)
			{
				// Once the legend reaches maxHeight, every later channel gets an empty legend
				// rectangle even if it is visible.
				if(c.bVisible && globalRectLegend.Height < maxHeight)
				{
					string strLegend = c.LegendString;
					SizeF sizeF = g.MeasureString(strLegend, gdi.fontLegend);
					// Each row is widened by the text height, and by the error image plus two
					// pixels for an invalid channel, then capped at maxWidth.
					sizeF.Width += sizeF.Height;

					if(!c.Valid)
						sizeF.Width += (GdiResources.error.ImageSize.Width+2);

					int nRectWidth = (int) Math.Min(maxWidth, sizeF.Width);

					//now at last the real height and width
					c.rectLegend = new Rectangle(globalRectLegend.Left, globalRectLegend.Bottom, nRectWidth, (int) sizeF.Height+1);

					//adapt height of legend            	
					globalRectLegend.Height += c.rectLegend.Height;
					// The row that crosses the limit is shortened by the overflow. For example,
					// with maxHeight 100, a legend at 90 and a 15 pixel row, the total becomes
					// 105, so the row is cut to 10 and the legend stays at 100.
					if(globalRectLegend.Height > maxHeight)
					{
						c.rectLegend.Height -= globalRectLegend.Height-maxHeight;
						globalRectLegend.Height = maxHeight;
					}

					globalRectLegend.Width = Math.Max(globalRectLegend.Width, c.rectLegend.Width);
				}
				else
					c.rectLegend = Rectangle.Empty;
			} 

			_rectLegend.Height = globalRectLegend.Height - nGlobalRectLegendStart;
		}
		#endregion

		#region Mapping of x and y coords

		public override Matrix Transform
		{
			get
			{	
				// The value range X..Y is scaled by pixelRange/(Y-X) and flipped, so Y maps to
				// pixel 0 and X maps to pixelRange.
				double s1 = pixelRange / (Y-X);
				double s2 = -s1;
				double l1 = Y*s1;
				return new Matrix(1, 0, 0, s2, 0, l1);
			}
		}

        /// <summary>
        /// In a horizontal layout the pixel grows downwards from the top value. For example, with
        /// X=0, Y=10 and pixelRange=200, s1 is 20, so value 10 gives 0 and value 0 gives 200. In a
        /// vertical layout the pixel grows from X.
        /// </summary>
        public override double ScaleToPixel(double val)
        {
            double s1 = pixelRange / (Y - X);
            if (manager.isLayoutHorizontal)
                return (Y - val) * s1;
            else
                return (val - X) * s1;
        }

        /// <summary>
        /// This is the inverse of ScaleToPixel. With the same numbers in a horizontal layout, pixel
        /// 50 gives 10 - 50*0.05 = 7.5.
        /// </summary>
        public override double PixelToScale(double val)
        {
            double s1 = (Y - X) / pixelRange;
            if (manager.isLayoutHorizontal)
                return Y - val * s1;
            else
                return X + val * s1;
        }

		#endregion

		#region Channels

		/// <summary>
		/// add one channel to the axis. 
		/// </summary>
		/// <param name="channel"></param>
		/// <param name="position"></param>
		public virtual void AddChannel(ChannelRef channel, int position)
		{
            //add color index
            if (channel.ColorIndex < 0)
            {
                // look for unused color index
                for (int i = 0; i < gdi.penChannel.Length; i++)
                {
                    // bUsed starts true and turns false as soon as a channel on any axis of this
                    // graph already has index i. The first i that stays true is taken.
                    bool bUsed = true;
                    foreach (YAxis yAxis in graph.yAxises)
                    {
                        foreach (ChannelRef cRef in yAxis.channelRefs)
                        {
                            if (cRef.ColorIndex == i)
                            {
                                bUsed = false;
                                break;
                            }
                        }
                    }
                    if (bUsed)
                    {
                        channel.ColorIndex = i;
                        break;
                    }
                }

                // If the search assigned nothing, the index falls back to this axis's channel
                // count modulo the number of pens.
                if (channel.ColorIndex < 0)                    
                    channel.ColorIndex = channelRefs.Count % gdi.penChannel.Length;
                
            }

			// A negative position or one past the end appends; any other position inserts before
			// the channel that is there now.
			if(position < 0 || position >= channelRefs.Count)
				channelRefs.Add(channel);
			else
				channelRefs.Insert(position, channel);

			channel.yAxis = this;

			// Each added channel re-scales an auto-scaled axis at once.
			if(AutoScaled)
				AutoScale();
		}

		/// <summary>
		/// removes the specified channel
		/// </summary>
		/// <param name="channel"></param>
		public virtual void RemoveChannel(ChannelRef channel)
		{
			// Removing the last channel also takes this axis out of its graph, and no re-scale is
			// done then.
			channel.yAxis = null;
			channelRefs.Remove(channel);

            //if no channel left, remove y axis
			if(channelRefs.Count == 0 && graph != null)
			{
				graph.RemoveYAxis(this, false);
			}
			else if(AutoScaled)
				AutoScale();
		}

		/// <summary>
		/// add a number of channels
		/// </summary>
		/// <param name="channels"></param>
		/// <param name="position"></param>
		public virtual void AddChannels(ArrayList channels, int position)
		{
            // The search runs once for the whole batch. Channels without an index then get
            // consecutive indices from that start, wrapping round. For example, with 8 pens and
            // start 6, three channels get 6, 7 and 0.
            int colorIndex = 0;
            // look for unused color index
            for (int i = 0; i < gdi.penChannel.Length ; i++)
            {
                bool bUsed = true;
                foreach (YAxis yAxis in graph.yAxises)
                {
                    foreach (ChannelRef cRef in yAxis.channelRefs)
                    {
                        if (cRef.ColorIndex == i)
                        {
                            bUsed = false;
                            break;
                        }
                    }
                }
                if (bUsed)
                {
                    colorIndex = i;
                    break;
                }
            }

			foreach(ChannelRef c in channels)
			{ 
				if(c.ColorIndex < 0)
				{ 
					c.ColorIndex = colorIndex;
                    colorIndex++;
                    colorIndex %= gdi.penChannel.Length;
				}

				if(position < 0 || position >= channelRefs.Count)
					channelRefs.Add(c);
				else
				{ 
					channelRefs.Insert(position, c);
					// Advancing the position keeps the inserted channels in the same order they
					// had in the list.
					position++;
				}

				c.yAxis = this;
			}

			// The batch is re-scaled once at the end rather than once per channel.
			if(AutoScaled)
				AutoScale();
		}

		#endregion

		#region Scaling

		/// <summary>
		/// Before the first OnLayout there is no layout, so changes are ignored until then.
		/// </summary>
		public override void OnChange()
		{
			if(layout == null)
				return;

			Graphics g = ((Control)manager).CreateGraphics();
			int width = layout.OnLayout(g, ZoomedScale);
			g.Dispose();
			graph.UpdateContent(-1);	

			control.Invalidate();
			bool bChanged = false;

			// Only a horizontal layout reports a change in thickness; in a vertical layout
			// bChanged stays false.
			if(manager.isLayoutHorizontal)
				bChanged = width != rectAll.Width;

			manager.OnChanged(bChanged);
		}
		
		
		public override void OnRemove()
		{
			OnRemove(true);
		}

        /// <summary>
        /// Clearing _graph here makes a later AutoScale do nothing and makes manager return null.
        /// </summary>
        public virtual void OnRemove(bool bDisposeChannels)
		{
			//dispose all channels
			if(bDisposeChannels)
			{
				foreach (ChannelRef c in channelRefs)
					c.Dispose();
			}

			base.OnRemove();
			_graph = null;
		}	
		
		public override void AutoScale()
		{
			if(_graph != null && _graph.xAxis != null)
				AutoScale(_graph.xAxis.Range);
		}
			
		public virtual void AutoScale(TimeRange range)
		{  
			PointF p = GetMinMax(range);
			
			// GetMinMax leaves X at float.MaxValue when no channel produced defined data, and the
			// scale is then left as it is.
			if(p.X < float.MaxValue)
			{
                ScaleDouble zoomed = (ScaleDouble)ZoomedScale;
				// OnChange runs only when SetXY returns true.
				if(zoomed.SetXY(p.X, p.Y))
				{
					OnChange();
				}
			}			
		}

		/// <summary>
		/// Sets a fixed range and leaves scaleStack with a copy of it as its only entry, then lays
		/// out again without invalidating or notifying the manager.
		/// </summary>
		public virtual void EnableManualScale(double min, double max)
		{
			manualScale = new ScaleDouble(min, max);
			scaleMode = ScaleModeEnum.Manual;
			scaleStack.Clear();
			scaleStack.Add(manualScale.Clone());
			
			Graphics g = ((Control)manager).CreateGraphics();
			layout.OnLayout(g, ZoomedScale);
			g.Dispose();
		}
		
		public ScaleModeEnum ScaleMode
		{
			get { return scaleMode; }
			set
			{
				// Setting the mode it already has does nothing. Leaving Manual drops the manual
				// range and re-scales at once; entering Manual keeps the current scale.
				if(scaleMode == value)
					return;

				scaleMode = value;

				if(scaleMode != ScaleModeEnum.Manual)
				{
					manualScale = null;
					AutoScale();
				}
			}
		}

		/// <summary>
		/// in manual scale mode, restores the saved manual scale
		/// </summary>
		public void RestoreManualScale()
		{
			if(scaleMode == ScaleModeEnum.Manual)
			{
				scaleStack.Add(ManualScale.Clone());
				OnChange();
			}
		}

		/// <summary>
		/// updates the scale dynamically to the current time range of the x axis;
		/// returns true if the width of the axis changed
		/// </summary>
		/// <returns></returns>
		public bool UpdateDynamicScale()
		{
			// Only the two dynamic modes follow the x axis range; every other mode returns false
			// at once.
			if(scaleMode == ScaleModeEnum.DynamicAuto || scaleMode == ScaleModeEnum.DynamicAutoIncrOnly)
			{ 
				TimeRange time = _graph.xAxis.Range;
				PointF p = GetMinMax(time);

				if(p.X < float.MaxValue)
				{ 
					// k is the value span of one pixel. For example, with X=0, Y=100 and
					// pixelRange=200, k is 0.5, so a new min or max must move by at least half a
					// unit before the axis is re-scaled.
					float k = (float)((1.0 * (Y-X))/pixelRange);

					if(Math.Abs(X - p.X) >= k || Math.Abs(Y - p.Y) >= k)
					{
						// In DynamicAutoIncrOnly the range only grows. Unless X or Y sits at the
						// literal values tested here, a new min/max inside the current range
						// returns false, and otherwise the range is widened to the union of both.
						if(scaleMode == ScaleModeEnum.DynamicAutoIncrOnly && X != -10200d && Y != 10200d)
						{
							if(p.X < X || p.Y > Y)
							{
								p.X = Math.Min(p.X, (float) X);
								p.Y = Math.Max(p.Y, (float) Y);
							}
							else 
								return false;
						}

						ScaleDouble zoomed = (ScaleDouble) ZoomedScale;
						if(zoomed.SetXY(p.X, p.Y))
						{
							Graphics g = ((Control) manager).CreateGraphics();
							int nWidthHeight = layout.OnLayout(g, ZoomedScale);
							g.Dispose();
							control.Invalidate();
							graph.UpdateContent(-1);

							// The result is true when the new thickness differs from
							// rectAll.Width, so the caller knows to lay out again.
							return nWidthHeight != rectAll.Width;
						}
					}
				}
			}

			return false;
		}

		protected PointF GetMinMax(TimeRange range)
		{
			PointF p = new PointF(float.MaxValue, float.MinValue);
			// An axis that carries only digital channels always gets the range 0..1.
			if(NrAnalog == 0 && NrDigital > 0)
			{
				p = new PointF(0,1);
			}
			else
			{
				bool bSaveDefined;
		
				foreach(ChannelRef c in channelRefs)
				{
					if(c.Digital)
						continue;
				
					PointF pNew = c.GetMinMax(range, false, out bSaveDefined);						
				
					if(bSaveDefined)
					{
						if(pNew.X < p.X)
							p.X = pNew.X;
						if(pNew.Y > p.Y)
							p.Y = pNew.Y;
					}
				}
			
				// One percent of the span is added on each side. For example, min 0 and max 100
				// give k=1 and a range of -1..101; when the span gives k of 1e17 or more, no
				// margin is added.
				if(p.X < float.MaxValue)
				{
				    double k = (p.Y - p.X)/100; //add constant offsets (used for the zoom threshold, too)
				    if(k < 1e17)
				    {
					    p.X -= (float) k;
					    p.Y += (float) k;
				    }
				}
			}

			return p;
		}

		#endregion

		#region Mouse wheel
		
		public override Scale Zoom(int mouseWheel)
		{ 
			// Without analog channels, wheel zooming returns the current scale unchanged.
			if(NrAnalog > 0)
				return base.Zoom(mouseWheel);
			else
        		return ZoomedScale;
		}

		public override void ZoomIn(double xFrom, double xTo)
		{ 
			if(NrAnalog > 0)
				base.ZoomIn(xFrom, xTo);
			else
			    scaleStack.Add((ZoomedScale.Clone()));
		}
		#endregion

		#region GraphManager callback

		/// <summary>
		/// Copies another axis's scale mode and its manual range or zoomed scale, leaving
		/// scaleStack with that one entry. A null axis changes nothing.
		/// </summary>
		public void ApplyScaling(YAxis axis)
		{
			if(axis != null)
			{ 
				scaleMode = axis.ScaleMode;
				scaleStack.Clear();
				if(scaleMode == ScaleModeEnum.Manual)
				{
					manualScale = (Scale) axis.ManualScale.Clone();
					scaleStack.Add(manualScale.Clone());
				}
				else
					scaleStack.Add(axis.Zoomed);
			}
		}


		public void OnDrop(object dropOver, int position, Point dropPoint)
		{
			// Dropping on a manager puts the axis in a new YT graph at the graph index under the
			// drop point. Its x axis is this graph's own, or the first YT graph's in another
			// manager, or a new default one.
			if (dropOver is GraphManager)
			{
				GraphManager m = (GraphManager) dropOver;
				XAxis x = null;

				if (m == manager)
				{
					x = graph.xAxis;

					// A lone axis in the only graph of its own manager has nowhere to go, so the
					// drop is ignored.
					if (graph.yAxises.Count == 1 && manager.graphs.Count == 1)
						return;
				}
				else
				{
					// search for suitable xAxis
					for (int i = 0; i < m.graphs.Count; i++)
					{
						Graph g;
						g = (Graph)m.graphs[i];

						if (g.viewType == ViewType.YT)
						{
							x = g.xAxis;
							break;
						}
					}

					if (x == null)
						x = m.CreateDefaultXAxis();
				}

				graph.RemoveYAxis(this, false);
				dropPoint = m.PointToClient(dropPoint);
				position = m.GetGraphIndexFromPoint(dropPoint.X, dropPoint.Y);

				Graph g2 = new Graph(m, x, ViewType.YT, position);
				g2.AddYAxis(this);

				return;
			}
			else if (dropOver is IBaseGraph || dropOver is YAxis || dropOver is YAxisScope || dropOver is ChannelRef)
			{
                // A drop on an axis or a channel is resolved to the graph it belongs to.
                IBaseGraph targetGraph = dropOver as IBaseGraph;
				if (targetGraph == null)
				{
					YAxis yaTarget = dropOver as YAxis;
					if (yaTarget != null)
                        targetGraph = yaTarget.graph;
					else
                        targetGraph = (dropOver as ChannelRef).yAxis.graph;
				}
				
                if (targetGraph == graph)
				{
                    if (graph.yAxises.Count == 1)
                        return;

					//still withing the same target -> only reorder the axis
					ChannelRef[] arrDigChannels = DigitalChannels;

                    // Removing and adding again moves this axis to the end of the list. Because
                    // the graph has more than one axis, index 0 is then another axis, which takes
                    // over the digital channels.
                    targetGraph.yAxises.Remove(this);
                    targetGraph.yAxises.Add(this);
					
					if (arrDigChannels.Length > 0)
					{
						YAxis yNew = (YAxis) targetGraph.yAxises[0];
						//move digitalchannels to the new yAxis
						for (int i = 0; i < arrDigChannels.Length; i++)
						{
							RemoveChannel(arrDigChannels[i]);
							yNew.AddChannel(arrDigChannels[i], -1);
						}
					}
				}
				else //remove and insert into other graph
				{
					graph.RemoveYAxis(this, false);	

					
					// After this axis is removed, the target's first axis receives or hands over
					// digital channels, depending on which side has analog channels.
					YAxis yNew = (YAxis) targetGraph.yAxises[0]; //new target yAxis with 1 existing channel

					// An axis with no analog channels is not kept: its digital channels move to
					// the target axis. Removing the last one also takes this axis out of its
					// graph.
					if (NrAnalog == 0)//then just move the remaining, digital (and correct) channels
					{
						ChannelRef[] arrDigChannels = DigitalChannels;

						foreach (ChannelRef r in arrDigChannels)
						{							
							RemoveChannel(r);
                            yNew.AddChannel(r, -1);
						}
					
					}
					else if(yNew.NrAnalog == 0) //there are digital channels in yNew-> replace yNew
					{
                        targetGraph.AddYAxis(this);
                        targetGraph.RemoveYAxis(yNew, false);

						ChannelRef[] arrDigChannels = yNew.DigitalChannels;

						foreach (ChannelRef r in arrDigChannels)
						{							
							yNew.RemoveChannel(r);
							AddChannel(r, -1);
						}
					}
					else
					{
                        // When both axes have analog channels, this one is added after the target
                        // axis and its digital channels move to the target axis.
                        targetGraph.AddYAxis(this);//put new yAxis behind target yAxis

						ChannelRef[] arrDigChannels = DigitalChannels;
						foreach (ChannelRef r in arrDigChannels)
						{							
							RemoveChannel(r);
							yNew.AddChannel(r, -1);
						}
					}
					
					return;
				}
			}
		}

		#endregion

		#region Save/Load

		protected override void InternalSaveToXml(XmlTextWriter xmlOut) 
		{
			// A manual axis writes AutoScale 0 plus its ManualScale; an auto axis writes 1 plus
			// its numeric ScaleMode.
			xmlOut.WriteElementString("AutoScale", AutoScaled ? "1" : "0");
			if(!AutoScaled)
			{ 
				xmlOut.WriteStartElement("ManualScale");
				ManualScale.SaveToXml(xmlOut);
				xmlOut.WriteEndElement();
			}
			else
				xmlOut.WriteElementString("ScaleMode", ((int)scaleMode).ToString());

			xmlOut.WriteStartElement("Channels");
			xmlOut.WriteAttributeString("Count", channelRefs.Count.ToString());
			foreach(ChannelRef c in channelRefs)
				c.SaveToXml(xmlOut);
			xmlOut.WriteEndElement();
		}

		protected override void InternalLoadFromXml(XmlNode axisNode, int version)
		{	
			// bAutoScale is true when the stored AutoScale element reads false, and then the saved
			// ManualScale is loaded and the mode set to Manual.
			bool bAutoScale = !XmlHelper.LoadElementBool(axisNode, "AutoScale", true);

			//load axis scaling for analog axis
			if(bAutoScale)
			{
				manualScale = ScaleDouble.LoadFromXml(axisNode["ManualScale"]);
                scaleMode = ScaleModeEnum.Manual;
			}
			else
			{
				// Files above version 3 carry ScaleMode, read with a default of 1; older files
				// fall back to Auto.
				if(version > 3)
                    scaleMode = (ScaleModeEnum)XmlHelper.LoadElementInt(axisNode, "ScaleMode", 1);
				else
                    scaleMode = ScaleModeEnum.Auto;
			}

			//load channels
			XmlNode channelsNode = axisNode["Channels"];
			// Loaded channels are attached directly, with no colour search and no re-scale, unlike
			// AddChannel.
			foreach(XmlNode channelNode in channelsNode.ChildNodes)
			{
				ChannelRef channelRef = ChannelRef.LoadFromXml(channelNode);
				channelRefs.Add(channelRef);
				channelRef.yAxis = this;
			}
		}
		
		#endregion

	}
    /// <summary>
    /// A borderless popup slider for an axis. Moving the slider rewrites the axis range and lays
    /// the view out again, and the popup closes when the mouse leaves it or its slider.
    /// </summary>
    internal class AxisTrackbar : Form
    {
        TrackBar bar;
        Axis axis;
        IBaseManager mgr;
        private ToolTip tip;

        public AxisTrackbar(Control parent, Axis axis, IBaseManager mgr)
        {
            this.MouseLeave += AxisTrackbar_MouseLeave;
            this.bar = new TrackBar();
            this.bar.Dock = DockStyle.Fill;
            this.Controls.Add(bar);
            tip = new ToolTip();
            tip.UseFading = true;

            this.axis = axis;
            this.mgr = mgr;
            this.FormBorderStyle = FormBorderStyle.None;

            bar.Scroll += new EventHandler(bar_Scroll);
            bar.MouseLeave += new EventHandler(AxisTrackbar_MouseLeave);

            if (axis is TimeAxis)
            {
                bar.Minimum = 1;
                // For a time axis the slider runs up to eight times the current span in seconds,
                // starting at the current span, with about 20 tick marks.
                bar.Maximum = ((int)((TimeAxis)axis).Range.Range.TotalSeconds)*8;
                bar.TickFrequency = bar.Maximum / 20;
                bar.Value = (int)((TimeAxis)axis).Range.Range.TotalSeconds;
            }
            else if (axis is YAxis)
            {
                bar.Minimum = 1;
                // For a Y axis the slider starts at the larger absolute bound of the unzoomed
                // scale and goes up to eight times it. For example, unzoomed -3..50 gives value 50
                // and maximum 400.
                bar.Maximum = (int)Math.Max(Math.Abs(((YAxis) axis).Unzoomed.X), Math.Abs(((YAxis) axis).Unzoomed.Y)) * 8;
                bar.Value = (int)Math.Max(Math.Abs(((YAxis)axis).Unzoomed.X), Math.Abs(((YAxis)axis).Unzoomed.Y));
                bar.TickFrequency = bar.Maximum / 20;
            }
            // ValueChanged is hooked only after the starting value is set, so setting it up does
            // not rewrite the axis.
            bar.ValueChanged += new EventHandler(bar_ValueChanged);
        }

        void bar_Scroll(object sender, EventArgs e)
        {
            string sTip = string.Empty;
            if (axis is TimeAxis)
            {
                sTip = bar.Value + " s";
            }
            else if (axis is YAxis)
            {
                // The tooltip shows the symmetric range that a Y axis will get, for example "-80 -
                // 80".
                int minVal = (-1 * bar.Value);
                sTip =   minVal.ToString()+ " - " + bar.Value.ToString();
            }
            tip.SetToolTip(bar, sTip);
        }

        void AxisTrackbar_MouseLeave(object sender, EventArgs e)
        {
            Close();
        }

        void bar_ValueChanged(object sender, EventArgs e)
        {
            if (axis != null && mgr != null)
            {
                if (axis is TimeAxis)
                {
                    ((TimeAxis)axis).SetTimeRange(new TimeSpan(0, 0, 0, bar.Value));
                }
                else if (axis is YAxis)
                {
                    ((YAxis)axis).EnableManualScale(-1*bar.Value, bar.Value);
                }
                ((IView)mgr).DoLayout();
            }
        }
    }
}
