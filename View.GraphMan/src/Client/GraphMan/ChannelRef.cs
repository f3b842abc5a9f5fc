/*
 * Wraps one data channel id for display in a graph or scope, keeping a reference to it registered
 * with the host data provider from construction until Dispose. Display settings such as fill, pen
 * width, color and offset live here; fill and pen width start from the graph or scope preferences
 * and are saved to and restored from XML. Plotting code reads values through GetData, which yields
 * live data or a frozen snapshot taken by SetRealTime(false). GetMinMax turns those values into a
 * vertical range. OnDrop handles drag and drop: it moves the channel onto another manager, graph,
 * axis or channel position, building new graphs and y-axes as needed.
 */
using System;
using System.Drawing;
using System.Data;
using qualelia;
using qualelia.Client;
using qualelia.Client.Data;
using qualelia.Client.GraphMan;
using qualelia.Utility;
using System.Xml;
using qualelia.Client.GraphMan.Interfaces;
using System.Windows.Forms;

namespace qualelia.Client.GraphMan
{
    /// <summary>
    /// A single plotted channel: it identifies the data by id, holds the line settings, and records
    /// through yAxis which axis currently shows it.
    /// </summary>
    [Serializable()]
	internal class ChannelRef : IDisposable, IDragDropObject
	{
		/// <summary>
		/// RegisterData must run before the Digital test because Digital reads channelInfo when the
		/// provider returned one. isGraphChannel picks Preferences.Graph over
		/// Preferences.ScopeGraph; Clone and LoadFromXml always pass true.
		/// </summary>
		public ChannelRef(string id, bool isGraphChannel)
		{
			this.id = id;

            _axis = null;

            RegisterData();

            PrefGraph p = isGraphChannel ? Preferences.Graph : Preferences.ScopeGraph;

            if (Digital)
            {
                bFilled = p.DigitalFilled;
                penWidth = p.DigitalPenWidth;
            }
            else
            {
                bFilled = p.AnalogFilled;
                penWidth = p.AnalogPenWidth;
            }
        }

		/// <summary>
		/// Written as the Version attribute of each saved Channel element.
		/// </summary>
		static readonly int Version = 2; //Version 2 has offset.

		/// <summary>
		/// The id is put in front of the channel name only when it contains no '#': id "A1" with
		/// channel name "Speed" gives "A1 Speed", while id "x#3" gives just "Speed". With no
		/// channel info, or an empty name, the bare id is shown.
		/// </summary>
		public string Name
        {
            get
            {
                if (channelInfo != null && channelInfo.Channel != null && channelInfo.Channel.Name != String.Empty)
                    return (!id.Contains("#") ? id + " " : "") + channelInfo.Channel.Name;

                return id;
            }
        }

		/// <summary>
		/// Empty rather than null when nothing is known, so the legend text methods can test
		/// against String.Empty.
		/// </summary>
		public string Unit
		{
			get
			{
				if (channelInfo != null && channelInfo.Channel != null)
					return (channelInfo.Channel.Unit);
				else
					return String.Empty;
			}
		}


		public string Id
		{
			get { return id; }
            set { id = value; }
		}

		/// <summary>
		/// The registered channel decides first; without it the data provider is asked directly by
		/// id.
		/// </summary>
		public bool Digital
		{
			get 
			{
                if (channelInfo != null && channelInfo.Channel != null)
                    return channelInfo.Channel.Digital;
                return GraphManViewPlugin.Host.DataProvider.IsDigital(id);
			}
		}

		public bool Valid
		{
			get { return channelInfo != null && channelInfo.Valid; }
		}

		/// <summary>
		/// Fallback when no channel info exists: 1 for digital and 0 for analog.
		/// </summary>
		public int ImageIndex
		{
            get 
            {
                if (channelInfo != null && channelInfo.Channel != null)
                    return channelInfo.Channel.ImageIndex;

                if (Digital) return 1;
                return 0;
            }
		}
        /// <summary>
        /// Asks the provider for a reference to this one id and keeps only the first entry
        /// returned. When the result is null or empty, channelInfo stays null and the members below
        /// fall back to id-based or default values.
        /// </summary>
        protected void RegisterData()
        {
            IChannelInfo[] cis = GraphManViewPlugin.Host.DataProvider.AddReferences(new string[] { id });

            if (cis != null && cis.Length > 0)
            {
                channelInfo = cis[0];
            }
        }

        /// <summary>
        /// Returns the frozen snapshot while one exists, otherwise the live data; null when the
        /// channel never registered.
        /// </summary>
        public IChannelData GetData()
        {
            if (channelInfo == null) return null;
            if (clonedData == null) return channelInfo.Data;
            return clonedData;
        }

        /// <summary>
        /// Leaving real time clones the data once; further calls while still frozen keep that first
        /// snapshot. Returning to real time drops the snapshot so GetData reads live data again.
        /// </summary>
        public void SetRealTime(bool bRealtime)
        {
            if (channelInfo == null) return;
            if (bRealtime) clonedData = null;
            else
            {
                if (clonedData == null) clonedData = channelInfo.CloneData();
            }
        }
        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Releases the provider reference taken in RegisterData. The finalizer calls this with
        /// disposing false, and only the explicit path suppresses finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing) 
        {
            qualelia.Client.GraphMan.GraphManViewPlugin.Host.DataProvider.RemoveReferences(new string[] { id });
            channelInfo = null;
            if (disposing) GC.SuppressFinalize(this);
        }

        ~ChannelRef() 
        {
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// Same as the overload below, without reporting whether any data was found.
        /// </summary>
        public PointF GetMinMax(TimeRange range, bool bAddMargin)
        {
            bool dataAv;
            return GetMinMax(range, bAddMargin, out dataAv);
        }

        /// <summary>
        /// Returns the lowest value in X and the highest in Y. The range is passed by ref to Read,
        /// so the range actually available is tested for emptiness, and NaN samples are skipped.
        /// </summary>
        public PointF GetMinMax(TimeRange range, bool bAddMargin, out bool dataAv)
        {
            // MaxValue/MinValue act as "nothing seen yet"; any real sample replaces both.
            PointF result = new PointF(Single.MaxValue, Single.MinValue);

            IChannelData data = GetData();
            if (data != null)
            {
                IChannelDataIterator it = data.Read(ref range);

                if (!range.IsEmpty)
                {
                    result = new PointF(Single.MaxValue, Single.MinValue);
                    while (!it.IsEob())
                    {
                        //vraag hoogste en laagste punt op
                        if (!Single.IsNaN(it.CurrentValue))
                        {
                            if (it.CurrentValue < result.X)
                                result.X = it.CurrentValue;
                            if (it.CurrentValue > result.Y)
                                result.Y = it.CurrentValue;
                        }
                        it.NextPoint();
                    }
                }
            }
            // No usable sample: a scaled channel supplies its own Min and Max, otherwise a fixed
            // span of -10000 to 10000 is used, and dataAv reports false.
            if (result.X == Single.MaxValue)
            {
                if (channelInfo != null)
                {
                    IScaledChannel sc = channelInfo.Channel as IScaledChannel;
                    if (sc != null) result = new PointF((float)sc.Min, (float)sc.Max);
                }
                if (result.X == Single.MaxValue) result = new PointF(-10000, 10000);
                dataAv = false;
            }
            else
            {
                dataAv = true;
            }

            // Widens each side by one percent of the span: min 0 and max 200 give a margin of 2
            // and a result of (-2, 202).
            if (bAddMargin)
            {
                double margin = (result.Y - result.X) / 100;
                result.X -= (float)margin;
                result.Y += (float)margin;
            }
            return result;
        }

        /// <summary>
        /// The axis that currently holds this channel, or null when it is on none; the drop code
        /// removes the channel from this axis before placing it elsewhere.
        /// </summary>
        public YAxis yAxis
        {
            get { return _axis; }
            set { _axis = value; }
        }

        public int ColorIndex
        {
            get { return colorIndex; }
            set { colorIndex = value; }
		}

		public int PenWidth
		{	
			get {return penWidth;}
			set {penWidth = value;}
		}

		public bool Filled
		{
			get {return bFilled;}
			set {bFilled = value;}
		}

		/// <summary>
		/// "Name (Unit)", or just the name when the unit is empty.
		/// </summary>
		public string LegendString
		{
			get
			{
				if (Unit != String.Empty)
					return Name + " (" + Unit + ")";
				else
					return Name; 
			}
		}

        public override string ToString()
        {
            return LegendString;
        }

		/// <summary>
		/// A negative timestamp asks for the plain legend. Otherwise the value at that time is
		/// shown in brackets, formatted by TextFormatter.AutoFormat and followed by the unit if
		/// there is one; "?" stands in when the value is NaN or no data is available.
		/// </summary>
		public string GetLegendText(long timestamp)
		{
			if (timestamp < 0)
			{
				if (Unit != String.Empty)
					return Name + " (" + Unit + ")";
				else
					return Name; 
			}

			IChannelData data = GetData();
			if (data != null)
			{
				float val = data.GetValue(timestamp);
				if (Single.IsNaN(val))
				{
					if (Unit != String.Empty)
						return Name + " (? "+Unit+")";
					else
						return Name + " (?)"; 
				}
				else
				{
                    if (Unit != String.Empty) 
                        return String.Format("{0} ({1} {2})", Name, TextFormatter.AutoFormat(val), Unit);
                    else
                        return String.Format("{0} ({1})", Name, TextFormatter.AutoFormat(val) );
				}
			}
			else
            {
                if (Unit != String.Empty)
                    return Name + " (? " + Unit + ")";
                else
                    return Name + " (?)";
            }
		}


        /// <summary>
        /// The copy registers its own provider reference through the constructor and takes over the
        /// fill, color, pen width and offsets. It starts with no axis, with visibility true and in
        /// real time.
        /// </summary>
        public virtual ChannelRef Clone()
        {
            ChannelRef res = new ChannelRef(this.Id, true);
            res.bFilled = bFilled;
            res.colorIndex = colorIndex;
            res.penWidth = penWidth;
            res.offset = offset;
            res.autoOffset = autoOffset;
            return res;
        }


        /// <summary>
        /// With Ctrl held and the channel already on an axis, a copy one pen width thinner is
        /// dropped and the original stays where it is; otherwise this channel itself is moved.
        /// </summary>
        public void OnDrop(object dropOver, int position, System.Drawing.Point dropPoint)
        {
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control 
                && yAxis != null)
            {
                ChannelRef clone = this.Clone();  //copy all special settings
                --clone.penWidth;
                clone.OnInternalDrop(dropOver, position, dropPoint);
            }
            else
            {
                OnInternalDrop(dropOver, position, dropPoint);
            }

        }

		/// <summary>
		/// Dispatches on the type of the drop target. Case 1 only takes managers that allow new
		/// graphs, and case 5 takes the scope managers that do not.
		/// </summary>
		protected void OnInternalDrop(object dropOver, int position, System.Drawing.Point dropPoint)
		{
			//case 1) Manager
            if (dropOver is IBaseManager && ((IBaseManager)dropOver).graphAddable)
			{
				IBaseManager manager = (IBaseManager)dropOver;

                XAxis xAxis = null;
                YAxis preferredYAsis = null;
				// Detaches from the current axis but keeps that axis for its scale, and its
				// graph's x-axis for reuse.
				if (yAxis != null)
				{
                    preferredYAsis = yAxis;
					xAxis = yAxis.graph.xAxis;   //in all cases move the previous axis objects
					yAxis.RemoveChannel(this);
				}

                // The old x-axis is kept only within the same manager. Otherwise the first
                // TimeAxis among the manager's graphs is used, or a default x-axis is created.
                if (xAxis == null || xAxis.manager != (object)manager) //not on same graph system, new xAxis...
                {
                    xAxis = null;
                    if (manager.graphs.Count > 0)
                    {
                        foreach (IBaseGraph graph in manager.graphs)
                        {
                            if (graph.xAxis is TimeAxis)
                            {
                                xAxis = graph.xAxis;
                                break;
                            }
                        }
                    }
                    if (xAxis == null)
                    {
                        xAxis = manager.CreateDefaultXAxis();
                    }
                }

				//create a graph at the drop point.
				dropPoint = ((System.Windows.Forms.Control)manager).PointToClient(dropPoint);
                // The drop point arrives in screen coordinates and is turned into manager
                // coordinates to find where the new graph is inserted.
                position = manager.GetGraphIndexFromPoint(dropPoint.X, dropPoint.Y);

				IBaseGraph newGraph;
                if (manager is GraphManager)
                    newGraph = new Graph(manager, xAxis, ViewType.YT, position);
                else
                    newGraph = new GraphScope(manager, xAxis, ViewType.YT, position);

                // The new axis range comes from the channel's own data over the x-axis range with
                // a one percent margin, unless the previous axis supplies its X and Y.
                PointF myMinMax = GetMinMax(xAxis.Range, true);
                double minY = myMinMax.X, maxY = myMinMax.Y;
                if (preferredYAsis != null)
                {
                    minY = preferredYAsis.X;
                    maxY = preferredYAsis.Y;
                }

                // A manual scale on the previous axis is cloned; otherwise its zoomed scale is
                // used. Either way only its X and Y go into the new scale.
                Scale scale = null;
                if (preferredYAsis != null)
                {
                    scale = null;
                    if (preferredYAsis.ScaleMode == ScaleModeEnum.Manual)
                        scale = (Scale)preferredYAsis.ManualScale.Clone();
                    else
                        scale = preferredYAsis.Zoomed;
                }

                YAxis newYAxis;
                // A GraphManager gets a plain YAxis with ScaleDouble; any other manager gets the
                // scope variants.
                if (manager is GraphManager)
				    newYAxis = new YAxis(newGraph, (Scale)(scale == null? new ScaleDouble(minY, maxY) : new ScaleDouble(scale.X, scale.Y)));
                else
                    newYAxis = new YAxisScope(newGraph, (Scale)(scale == null ? new ScaleDoubleScope(minY, maxY) : new ScaleDoubleScope(scale.X, scale.Y)));
				newYAxis.AddChannel(this, -1);
			}
			//case 2) Graph
            else if (dropOver is IBaseGraph)
            {
                IBaseGraph graph = (IBaseGraph)dropOver;
                // The first y-axis of a graph is where digital channels are collected.
                YAxis axis = (YAxis)graph.yAxises[0];

				//check if we want to make the trigger channel analogue
				bool bWasTrigger = false;
				// Records whether this channel is the trigger of the scope it is being dropped
				// back onto, so the trigger can be set to this channel again after it has been
				// removed and re-added.
				if (yAxis != null && dropOver == yAxis.graph && dropOver is GraphScope && ((ScopeManager)((GraphScope)dropOver).manager).Trigger != null && ((ScopeManager)((GraphScope)dropOver).manager).Trigger.Channel == this)
					bWasTrigger = true;

                if (Digital)
                {
                    // Already on the digital axis of this graph: nothing to do.
                    if (yAxis == axis) return;
                    if (yAxis != null) yAxis.RemoveChannel(this);
                    axis.AddChannel(this, -1);
                }
                else
                {
                    YAxis preferredYAxis = yAxis;
                    if (yAxis != null)
                    {
                        // Already the only channel on the only axis of this graph, so a move would
                        // change nothing.
                        if (yAxis.graph == graph && graph.yAxises.Count == 1 && yAxis.channelRefs.Count == 1)
                            return;
                        yAxis.RemoveChannel(this);
                    }

                    // A first axis holding only digital channels also takes the analog one.
                    // Otherwise the channel gets a new axis of its own, keeping the previous
                    // axis's range or using -10000 to 10000.
                    if (axis.NrAnalog == 0 && axis.NrDigital != 0)
                        axis.AddChannel(this, -1);
                    else
                    {
                        
                        double minY = -10000, maxY = 10000;
                        if (preferredYAxis != null)
                        {
                            minY = preferredYAxis.X;
                            maxY = preferredYAxis.Y;
                        }

                        YAxis newAxis;
                        if (graph is Graph)
                            newAxis = new YAxis(graph, (Scale)new ScaleDouble(minY, maxY));
                        else
                            newAxis = new YAxisScope(graph, (Scale)new ScaleDoubleScope(minY, maxY));

                        newAxis.AddChannel(this, -1);
                    }
                }
                
				//check if we want this channel to be trigger
				if (bWasTrigger)
					((ScopeManager)((GraphScope)dropOver).manager).Trigger.Channel = this;
			}//case 3) Yaxis or scope yaxis
            else if (dropOver is YAxis || dropOver is YAxisScope)
            {
                // Case 3: analog channels join the axis they were dropped on, while digital ones
                // go to the first axis of that axis's graph.
                YAxis axis = (YAxis)dropOver;
                if (yAxis == axis) return;
                
                if (Digital)
                {
                    YAxis axis2 = (YAxis)axis.graph.yAxises[0];
                    if (yAxis != null) yAxis.RemoveChannel(this);
                    axis2.AddChannel(this, -1); //normally add to end.
                }
                else
                {
                    if (yAxis != null)
                        yAxis.RemoveChannel(this);

                    axis.AddChannel(this, -1);
                }
            }
            //case 4) channelRef
			else if (dropOver is ChannelRef)
			{
				ChannelRef previous = (ChannelRef)dropOver;
                // Case 4: the channel is placed next to the channel it was dropped on.
                if (this == previous) return; //nothing to do when dropping on itself.

                if (Digital)
                {
                    YAxis axis = (YAxis)previous.yAxis.graph.yAxises[0];
                    if (yAxis != null) yAxis.RemoveChannel(this);
                    int index = -1;
                    // A digital channel is inserted by position only when the target channel is on
                    // the first axis; otherwise index stays -1 and it is appended. The target at
                    // index 2 with position 1 gives index 3.
                    if (previous.yAxis == axis) // same axis
                    {
                        index = axis.channelRefs.IndexOf(previous);
                        index += position;
                    }
                    axis.AddChannel(this, index); //normally add to end.
                }
                else 
                {
                    if (yAxis != null) yAxis.RemoveChannel(this);
                    YAxis axis = previous.yAxis;
                    // For analog channels a position of 0 or less inserts at the target's own
                    // index, before it; a positive position adds to that index.
                    int index = axis.channelRefs.IndexOf(previous);
                    if (position > 0) index += position;
                    axis.AddChannel(this, index);
                }
			}//case 5)Manager
            else if (dropOver is IBaseManager && !((IBaseManager)dropOver).graphAddable
                && dropOver is ScopeManager && ((ScopeManager)dropOver).graphs.Count > 0)
            {
                // Case 5: a scope manager that cannot add graphs, dropped on while it has at least
                // one graph, is handled like a drop on its first graph.
                IBaseGraph graph = ((IBaseManager)dropOver).graphs[0] as IBaseGraph;
                YAxis axis = (YAxis)graph.yAxises[0];

                //check if we want to make the trigger channel analogue
                bool bWasTrigger = false;
                if (yAxis != null && dropOver == yAxis.graph && dropOver is GraphScope && ((ScopeManager)((GraphScope)dropOver).manager).Trigger != null && ((ScopeManager)((GraphScope)dropOver).manager).Trigger.Channel == this)
                    bWasTrigger = true;

                if (Digital)
                {
                    if (yAxis == axis) return;
                    if (yAxis != null) yAxis.RemoveChannel(this);
                    axis.AddChannel(this, -1);
                }
                else
                {
                    YAxis preferredYAxis = yAxis;
                    if (yAxis != null)
                    {
                        if (yAxis.graph == graph && graph.yAxises.Count == 1 && yAxis.channelRefs.Count == 1)
                            return;
                        yAxis.RemoveChannel(this);
                    }

                    if (axis.NrAnalog == 0 && axis.NrDigital != 0)
                        axis.AddChannel(this, -1);
                    else
                    {

                        double minY = -10000, maxY = 10000;
                        if (preferredYAxis != null)
                        {
                            minY = preferredYAxis.X;
                            maxY = preferredYAxis.Y;
                        }

                        YAxis newAxis;
                        if (graph is Graph)
                            newAxis = new YAxis(graph, (Scale)new ScaleDouble(minY, maxY));
                        else
                            newAxis = new YAxisScope(graph, (Scale)new ScaleDoubleScope(minY, maxY));

                        newAxis.AddChannel(this, -1);
                    }
                }

                //check if we want this channel to be trigger
                if (bWasTrigger)
                    ((ScopeManager)((GraphScope)dropOver).manager).Trigger.Channel = this;
            }
		}


		/// <summary>
		/// Writes one Channel element with Id and Version attributes and one child element for each
		/// setting. Booleans are stored as "1" or "0", and the offset uses the GraphManager.NI
		/// format.
		/// </summary>
		public void SaveToXml(XmlTextWriter xmlOut)
		{
			xmlOut.WriteStartElement("Channel");

			 xmlOut.WriteAttributeString("Id", Id.ToString());
			 xmlOut.WriteAttributeString("Version", Version.ToString());
			 xmlOut.WriteElementString("ColorIndex", colorIndex.ToString());
			 xmlOut.WriteElementString("PenWidth", penWidth.ToString());
             xmlOut.WriteElementString("Filled", bFilled ? "1" : "0");
			 xmlOut.WriteElementString("Offset", Offset.ToString(GraphManager.NI));
             xmlOut.WriteElementString("AutoOffset", AutoOffset ? "1" : "0");

			 xmlOut.WriteEndElement();
        }

        /// <summary>
        /// The Id attribute is required. Each setting passes the constructor's default as fallback,
        /// so a missing element leaves that default in place.
        /// </summary>
        public static ChannelRef LoadFromXml(XmlNode channelNode)
        {
            string id = channelNode.Attributes["Id"].Value;

            ChannelRef channel = new ChannelRef(id, true);
            channel.colorIndex = XmlHelper.LoadElementInt(channelNode, "ColorIndex", channel.ColorIndex);
            channel.PenWidth = XmlHelper.LoadElementInt(channelNode, "PenWidth", channel.PenWidth);
            channel.Offset = (float)XmlHelper.LoadElementDouble(channelNode, "Offset", channel.Offset);
            channel.AutoOffset = XmlHelper.LoadElementBool(channelNode, "AutoOffset", channel.AutoOffset);
            channel.Filled = XmlHelper.LoadElementBool(channelNode, "Filled", channel.Filled);

            return channel;
        }

        protected string id;
        /// <summary>
        /// Null when the provider returned no info; every property above checks this before use.
        /// </summary>
        protected IChannelInfo channelInfo;
        /// <summary>
        /// Non-null only while the channel is frozen by SetRealTime(false).
        /// </summary>
        protected IChannelData clonedData;
        protected int colorIndex = -1; // by default there are no colors....
        public System.Drawing.Rectangle rectLegend;
        protected bool bFilled;
        protected int penWidth;
        private float offset;
        public float Offset
        {
            get { return offset; }
            set { offset = value; }
        }
        private bool autoOffset;
        public bool AutoOffset
        {
            get { return autoOffset; }
            set { autoOffset = value; }
        }
        public bool bVisible = true;

        /// <summary>
        /// Set through the yAxis property.
        /// </summary>
        protected YAxis _axis;

    }
}
