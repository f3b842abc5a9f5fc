/*
 * Holds the scope trigger model: an abstract Trigger with XML save and load keyed by type name,
 * the level-crossing TriggerFixed, a container tying the active trigger to a ScopeManager, and a
 * drop target that moves the active trigger onto another channel. Trigger.LoadFromXml creates the
 * subclass from its full type name and assigns the graph before the subclass reads its attributes,
 * so subclasses can look up channels in that graph. TriggerFixed.FindX walks channel samples from
 * after the last match up to endStamp, looking for a crossing of its level in the chosen slope
 * direction. In the Auto modes it falls back to a timed trigger when no crossing is found.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

using qualelia.Client.Data;

namespace qualelia.Client.GraphMan
{
    /// <summary>
    /// Tracks the axis and channel of the manager's active trigger and retargets that trigger when
    /// a channel is dropped on it.
    /// </summary>
    internal class TriggerSelector : IDragDropObject
    {
        private ChannelRef channel = null;
        private YAxisScope axis;

        public ChannelRef Channel
        {
            get { return channel; }
            set { channel = value; }
        }

        public YAxisScope Axis
        {
            get { return axis; }
            set { axis = value; }
        }

        public TriggerSelector(YAxisScope triggerAxis)
        {
            axis = triggerAxis;
            // Channel stays null when the manager has no active trigger.
            if (((ScopeManager)axis.graph.manager).Trigger != null)
                channel = ((ScopeManager)axis.graph.manager).Trigger.Channel;
        }

        /// <summary>
        /// Only a ChannelRef drop that differs from the current trigger channel changes anything.
        /// The trigger takes the new channel, the axis becomes that channel's y-axis, the trigger
        /// marker is re-placed, and the legend is repainted.
        /// </summary>
        public void OnDrop(object dropOver, int position, Point dropPoint)
        {
            if (dropOver is ChannelRef)
            {
                ChannelRef oldChan = ((ScopeManager)axis.manager).Trigger.Channel;
                ChannelRef newChan = (ChannelRef)dropOver;
                if (oldChan != newChan)
                {
                    ((ScopeManager)axis.manager).Trigger.Channel = newChan;
                    axis = (YAxisScope)((ScopeManager)axis.manager).Trigger.Channel.yAxis;
                    channel = ((ScopeManager)axis.manager).Trigger.Channel;
                    ((GraphScope)axis.graph).triggerMarker.PositionTriggerMarker();
                    ((System.Windows.Forms.Control)axis.graph.legend).Invalidate(); // Making sure the legend is refreshed
                }
            }
        }
    }

    /// <summary>
    /// Holds the active trigger for one ScopeManager.
    /// </summary>
    internal class TriggerContainer
    {
        private ScopeManager mgr;
        private Trigger trigger;

        public ScopeManager manager
        {
            get { return mgr; }
        }

        public Trigger Trigger
        {
            get { return trigger; }
            // A trigger given without a graph is attached to the manager's first graph when the
            // manager has one; null is stored as is.
            set
            {
                if (value != null && value.Graph == null && mgr != null && mgr.graphs.Count > 0)
                {
                    value.Graph = mgr.graphs[0] as GraphScope;
                }
                trigger = value;
            }
        }

        public TriggerContainer(ScopeManager mgr)
        {
            this.trigger = null;
            this.mgr = mgr;
        }
    }

    /// <summary>
    /// Base of the trigger kinds; FindX looks forward from lastTimestamp up to endStamp and, when
    /// it returns true, puts the trigger point in timestamp.
    /// </summary>
    internal abstract class Trigger
    {
        protected ChannelRef channel;
        protected GraphScope graph;

        public abstract bool FindX(long lastTimestamp, long endStamp, out long timestamp);

        public abstract void SaveToXmlInternal(XmlTextWriter xmlOut);

        public abstract void LoadFromXmlInternal(XmlNode triggerNode);

        public abstract Dictionary<string, object> Properties
        {
            get;
            set;
        }

        public Trigger(GraphScope grph)
        {
            graph = grph;
        }

        public virtual GraphScope Graph
        {
            get { return graph; }
            set { graph = value; }
        }

        public virtual float Value
        {
            get { return 0f; }
            set { } // readonly
        }

        public virtual ChannelRef Channel
        {
            get { return channel; }
            set { channel = value; }
        }

        /// <summary>
        /// The Type attribute written first is what LoadFromXml uses to choose the class again.
        /// </summary>
        public void SaveToXml(XmlTextWriter xmlOut)
        {
            xmlOut.WriteAttributeString("Type", GetType().FullName);
            SaveToXmlInternal(xmlOut);
        }

        /// <summary>
        /// Type.GetType with a full name but no assembly finds only types in the calling assembly
        /// or the core library, and an unknown name yields a null trigger. The class needs a
        /// parameterless constructor for Activator.CreateInstance. Graph is set before
        /// LoadFromXmlInternal because TriggerFixed looks up its channel in graph. grph must be a
        /// GraphScope or the cast throws.
        /// </summary>
        public static Trigger LoadFromXml(XmlNode triggerNode, qualelia.Client.GraphMan.Interfaces.IBaseGraph grph)
        {
            Trigger trigger = null;
            Type t = Type.GetType(triggerNode.Attributes["Type"].Value);
            if (t != null)
            {
                trigger = (Trigger)Activator.CreateInstance(t);
                trigger.Graph = (GraphScope)grph;
                if (trigger != null)
                    trigger.LoadFromXmlInternal(triggerNode);
            }
            return trigger;
        }
    }

    /// <summary>
    /// Fires where consecutive samples of its channel cross a fixed level in the chosen direction.
    /// </summary>
    internal class TriggerFixed : Trigger
    {
        /// <summary>
        /// Level compared against each sample; Properties and the digital clamp keep it integral,
        /// though XML loading can restore a fraction.
        /// </summary>
        private float value;
        private TriggerSlopeTypes slope;
        /// <summary>
        /// The parameterless constructor keeps this AutoLevel default but sets autoTriggerSamples
        /// to 0.
        /// </summary>
        private TriggerModes mode = TriggerModes.AutoLevel;
        /// <summary>
        /// Multiplied by the data timebase to get how far past the search start an Auto or
        /// AutoLevel trigger fires when no crossing is found.
        /// </summary>
        private int autoTriggerSamples = 500;

        public TriggerFixed()
            : base(null)
        {
            channel = null;
            this.value = 0;
            this.autoTriggerSamples = 0;
        }

        /// <summary>
        /// Defaults for a new trigger on a channel: level 0, either slope, Auto mode, 500 samples.
        /// </summary>
        public TriggerFixed(ChannelRef chan, GraphScope grph)
            : base(grph)
        {
            channel = chan;
            this.value = 0;
            slope = TriggerSlopeTypes.Either;
            mode = TriggerModes.Auto;
            this.autoTriggerSamples = 500;
        }

        public TriggerFixed(GraphScope graph, ChannelRef channel,
            int value, TriggerSlopeTypes slope, TriggerModes mode,
            int autoTriggerSamples)
            : base(graph)
        {
            this.channel = channel;
            this.value = value;
            this.slope = slope;
            this.mode = mode;
            this.autoTriggerSamples = autoTriggerSamples;
        }

        #region Trigger Members

        public override string ToString()
        {
            return "Fixed";
        }

        public override Dictionary<string, object> Properties
        {
            // Level is truncated to int, e.g. 2.7 becomes 2; mode and slope are stored as their
            // int values.
            get
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("Value", (int)this.value);
                dict.Add("Mode", (int)this.mode);
                dict.Add("Slope", (int)this.slope);
                dict.Add("AutoTriggerSamples", this.autoTriggerSamples);
                return dict;
            }
            // Ignored unless Value, Mode and Slope are present, plus AutoTriggerSamples in Auto or
            // AutoLevel mode. Values must be boxed ints. On a digital channel any nonzero level
            // becomes 1, e.g. 5 gives 1.
            set
            {
                if (value.ContainsKey("Value") && value.ContainsKey("Mode") && value.ContainsKey("Slope"))
                {
                    if ((int)value["Mode"] == (int)TriggerModes.Auto || (int)value["Mode"] == (int)TriggerModes.AutoLevel)
                        if (!value.ContainsKey("AutoTriggerSamples"))
                            return;
                    this.value = (int)value["Value"];
                    if (channel != null && channel.Digital && this.value != 0)
                        this.value = 1;
                    this.mode = (TriggerModes)value["Mode"];
                    this.slope = (TriggerSlopeTypes)value["Slope"];
                    if (value.ContainsKey("AutoTriggerSamples"))
                        this.autoTriggerSamples = (int)value["AutoTriggerSamples"];
                }
            }
        }

        /// <summary>
        /// The number of samples after which an trigger automatically is
        /// fired if nothing occurs (maximum number of samples to search).
        /// </summary>
        public int AutoTriggerSamples
        {
            get { return (autoTriggerSamples); }
            set { autoTriggerSamples = value; }
        }

        public override float Value
        {
            get
            {
                return value;
            }
            // Setting the level also shows the graph's trigger marker; unlike Properties, it does
            // not clamp digital levels.
            set
            {
                this.value = value;
                if (graph != null && graph.triggerMarker != null)
                    graph.triggerMarker.Visible = true; // Make it available
            }
        }

        public TriggerSlopeTypes Slope
        {
            get { return slope; }
            set { slope = value; }
        }

        public TriggerModes Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// Returns false, with timestamp left at lastTimestamp, when there is no channel, no data,
        /// or no crossing and no auto fallback applies.
        /// </summary>
        public override bool FindX(long lastTimestamp, long endStamp, out long timestamp)
        {
            bool triggerfound = false;
            IChannelData data;
            PointF pMinMax = PointF.Empty;

            timestamp = lastTimestamp;
            if (channel != null)
            {
                // Get data
                data = channel.GetData();
                if (data == null)
                    return false;
                TimeRange dataRange = data.AvailableTimeRange;
                int timebase = (data.Timebase > 0) ? data.Timebase : 1;

                float deltaVal;

                // A level outside the min-max of the available data, or NaN, moves to the ceiling
                // of the midpoint through Value, so the marker shows; e.g. min -2 and max 5 give
                // -2 + 3.5 = 1.5, then 2.
                if (this.mode == TriggerModes.AutoLevel)
                {
                    pMinMax = channel.GetMinMax(dataRange, false);
                    // If this is an automatic trigger and the value is out
                    // of the min-max range, set it in the middle.
                    if (!(this.value >= pMinMax.X && this.value <= pMinMax.Y))
                    {
                        qualelia.Logging.qualeliaLogger.Log(qualelia.Logging.Level.Debug,
                            String.Format("Fixed trigger: AutoLevel trigger. Old trigger level: {0}", this.value.ToString()));
                        deltaVal = pMinMax.Y - pMinMax.X;
                        Value = (int)Math.Ceiling((pMinMax.X + deltaVal / 2));
                        qualelia.Logging.qualeliaLogger.Log(qualelia.Logging.Level.Debug,
                            String.Format("Fixed trigger: AutoLevel trigger. New trigger level: {0}", this.value.ToString()));
                    }
                }

                // Reads from the start of the available data to endStamp; Read takes timeRange by
                // ref, and its Begin is later used by the auto fallback.
                TimeRange timeRange = new TimeRange(data.AvailableTimeRange.Begin, endStamp);
                // We read until we find something...
                IChannelDataIterator it = data.Read(ref timeRange);
                if (it != null)
                {
                    // Start at the last matched position if it lies within the available data
                    if (lastTimestamp + (long)data.Timebase <= dataRange.End && lastTimestamp + (long)data.Timebase > dataRange.Begin)
                        it.GotoX(lastTimestamp);
                    // Keeps the iterator at least one timebase past the start of the data, when
                    // the data spans more than that.
                    if (it.CurrentX < dataRange.Begin + (long)data.Timebase && (dataRange.Begin + (long)data.Timebase < dataRange.End))
                        it.GotoX(dataRange.Begin + (long)data.Timebase);
                    // Steps over a point at or before lastTimestamp, so a crossing already
                    // returned is not found again on the next call.
                    if (it.CurrentX <= lastTimestamp)
                        it.Next(); // Continue after last matched item

                    // Hold the previous sample and the one before it; NaN means not yet read, so
                    // the first sample only seeds them.
                    float prevMatch = float.NaN, kPrevMatch = float.NaN;

                    while (!it.IsEob())
                    {
                        if (!float.IsNaN(prevMatch))
                        {
                            switch (slope)
                            {
                                // Level 2 with previous 1 and current 3 (or exactly 2) is a rising
                                // hit; the reported X is the current sample's.
                                case TriggerSlopeTypes.Rising:
                                    if (it.CurrentValue >= value && prevMatch < value)
                                        triggerfound = true;
                                    break;
                                // Previous sample above the level and current at or below it.
                                case TriggerSlopeTypes.Falling:
                                    if (it.CurrentValue <= value && prevMatch > value)
                                        triggerfound = true;
                                    break;
                                // Needs three samples: the previous one has reached or passed the
                                // level from the other side of the one before, and the current one
                                // is higher than the previous. E.g. level 2 with samples 1, 2, 3
                                // fires on the 3, and samples 3, 1, 1.5 fire on the 1.5.
                                case TriggerSlopeTypes.Alternating:
                                    if (!float.IsNaN(kPrevMatch) && (
                                        (prevMatch >= value && kPrevMatch < value && it.CurrentValue > prevMatch) ||
                                        (prevMatch <= value && kPrevMatch > value && it.CurrentValue > prevMatch)))
                                        triggerfound = true;
                                    break;
                                // A crossing in either direction, using the Rising and Falling
                                // tests.
                                case TriggerSlopeTypes.Either:
                                    if ((it.CurrentValue <= value && prevMatch > value) ||
                                        (it.CurrentValue >= value && prevMatch < value))
                                        triggerfound = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Shifts the two-sample history before the hit check, so the loop also
                        // advances it on the matching sample.
                        kPrevMatch = prevMatch;
                        prevMatch = it.CurrentValue;
                        if (triggerfound)
                        {
                            timestamp = it.CurrentX;
                            break;
                        }
                        it.NextPoint();
                    }
                }

                // The auto fallback counts in timebase units, taken as 1000 when the data reports
                // none.
                timebase = 1000;    // Default to 1000 per point
                if (data.Timebase > 0)
                    timebase = data.Timebase;

                if (!triggerfound)
                {
                    // Only Auto and AutoLevel fall back. The fire point is autoTriggerSamples
                    // timebases after the later of the read start and lastTimestamp, used only if
                    // it is within endStamp and endStamp is before the end of the available data.
                    // E.g. read start 0, lastTimestamp 5000, 500 samples and timebase 1000 give
                    // 505000. The long cast keeps samples times timebase from overflowing int.
                    if (this.mode == TriggerModes.Auto || this.mode == TriggerModes.AutoLevel)
                    {
                        if (channel != null && Math.Max(timeRange.Begin, lastTimestamp) +
                            (long)autoTriggerSamples * timebase <= endStamp
                            && endStamp < data.AvailableTimeRange.End)
                        {
                            triggerfound = true;
                            timestamp = Math.Max(timeRange.Begin, lastTimestamp) + (long)autoTriggerSamples * timebase;
                        }
                    }
                }
            }
            return triggerfound;
        }

        #endregion

        #region Xml Loading

        public override void SaveToXmlInternal(XmlTextWriter xmlOut)
        {
            // The level is written with float.ToString and read back with float.Parse, both using
            // the current culture.
            xmlOut.WriteAttributeString("Value", value.ToString());
            xmlOut.WriteAttributeString("AutoTriggerSamples", autoTriggerSamples.ToString());
            xmlOut.WriteAttributeString("Mode", ((int)mode).ToString());
            xmlOut.WriteAttributeString("Slope", ((int)slope).ToString());
            // The channel is stored by Id and by its y-axis legend position, which loading uses to
            // find the same channel again.
            if (channel != null)
            {
                xmlOut.WriteStartElement("Channel");
                xmlOut.WriteAttributeString("Name", Channel.Id);
                xmlOut.WriteAttributeString("YAxis_X", Channel.yAxis.rectLegend.X.ToString());
                xmlOut.WriteAttributeString("YAxis_Y", Channel.yAxis.rectLegend.Y.ToString());
                xmlOut.WriteEndElement();
            }
        }

        /// <summary>
        /// graph must already be set. The channel becomes the first one with the saved Id on a
        /// y-axis whose legend rectangle sits at the saved X and Y; with no match, the channel
        /// keeps its previous value.
        /// </summary>
        public override void LoadFromXmlInternal(XmlNode triggerNode)
        {
            value = float.Parse(triggerNode.Attributes["Value"].Value);
            autoTriggerSamples = int.Parse(triggerNode.Attributes["AutoTriggerSamples"].Value);
            mode = (TriggerModes)int.Parse(triggerNode.Attributes["Mode"].Value);
            slope = (TriggerSlopeTypes)int.Parse(triggerNode.Attributes["Slope"].Value);
            foreach (XmlNode xmlNode in triggerNode.ChildNodes)
            {
                if (xmlNode.Name == "Channel")
                {
                    string chanId = xmlNode.Attributes["Name"].Value;
                    int yAxisX = int.Parse(xmlNode.Attributes["YAxis_X"].Value);
                    int yAxisY = int.Parse(xmlNode.Attributes["YAxis_Y"].Value);
                    foreach (YAxis yAxis in graph.yAxises)
                    {
                        if (yAxis.rectLegend.X == yAxisX &&
                            yAxis.rectLegend.Y == yAxisY)
                        {
                            foreach (ChannelRef chan in yAxis.channelRefs)
                            {
                                if (chan.Id == chanId)
                                {
                                    channel = chan;
                                    break;
                                }
                            }
                            // Stops scanning axes once a channel is set, so the first matching
                            // axis wins.
                            if (channel != null)
                                break;
                        }
                    }
                    if (channel != null)
                        break;
                }
            }
        }

        #endregion
    }
}
