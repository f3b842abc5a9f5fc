/*
 * Y axis for a scope graph: it derives auto-scale bounds from the analog channels' min/max over a
 * time range and keeps the scope manager's trigger channel pointing at a visible channel as
 * channels are added or removed. Manual scaling replaces the zoom history and re-runs layout.
 * Pixel and scale conversions share one units-per-pixel factor and an offset read from the
 * transform matrix.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using qualelia.Client.Data;
using qualelia.Client.GraphMan.Interfaces;

namespace qualelia.Client.GraphMan
{
    internal class YAxisScope : YAxis
    {
        #region Constructors
        public override qualelia.Client.GraphMan.AxisType AxisType
        {
            get { return AxisType.YScope; }
        }

        public YAxisScope(Scale scale) : base(scale)
        {
        }

        public YAxisScope(IBaseGraph graph, Scale scale) : base (graph, scale)
        {}
        #endregion

        #region Constructor Helper
        /// <summary>
        /// Starts from the inverted sentinel (MaxValue, MinValue) so the first valid analog channel
        /// overwrites both bounds; if none is valid, the sentinel is returned and callers detect it
        /// with X &lt; float.MaxValue. Axes holding only digital channels get a fixed 0..1.
        /// Otherwise the span is padded by 1% on each side, e.g. 0..200 gives add = 2 and -2..202.
        /// </summary>
        protected PointF GetMinMax(TimeRange range)
        {
            PointF minmax = new PointF(float.MaxValue, float.MinValue);
            if (NrAnalog == 0 && NrDigital > 0)
            {
                minmax = new PointF(0, 1);
            }
            else
            {
                foreach (ChannelRef channel in channelRefs)
                    if (!channel.Digital)
                    {
                        bool valid; //valid is set to true if we really receive mins and maxes (i.e. we are not actually requesting data outside file range)
                        PointF mm = channel.GetMinMax(range, true, out valid);
                        if (valid)
                        {
                            if (mm.X < minmax.X) minmax.X = mm.X;
                            if (mm.Y > minmax.Y) minmax.Y = mm.Y;
                        }
                    }
                if (minmax.X < float.MaxValue)
                {
                    double add = (minmax.Y - minmax.X) / 100f;
                    // Padding is skipped when a hundredth of the span is 1e17 or more.
                    if (add < 1e17)
                    {
                        minmax.X -= (float)add;
                        minmax.Y += (float)add;
                    }
                }
            }

            return minmax;
        }
        #endregion

        #region Overrides
        public override void EnableManualScale(double min, double max)
        {
            // Clearing the stack drops any zoom history, leaving a clone of the manual scale as
            // its only entry.
            manualScale = new ScaleDoubleScope(min, max);
            scaleMode = ScaleModeEnum.Manual;
            scaleStack.Clear();
            scaleStack.Add(manualScale.Clone());
            // The manager must be a Windows Forms Control; the temporary Graphics is used for
            // layout only and disposed right after.
            Graphics graphics = ((System.Windows.Forms.Control)manager).CreateGraphics();
            layout.OnLayout(graphics, ZoomedScale);
            graphics.Dispose();
        }

        /// <summary>
        /// The legend width is only ever widened, to the widest channel legend on this axis.
        /// </summary>
        public override void LayoutLegend(Graphics g, ref Rectangle globalRectLegend)
        {
            ((LegendScope)graph.legend).CalcAxisRect(this, globalRectLegend.Bottom);
            foreach (ChannelRef channel in channelRefs)
                globalRectLegend.Width = Math.Max(globalRectLegend.Width, channel.rectLegend.Width);
        }

        public override void AddChannel(ChannelRef channel, int position)
        {
            // A single add always calls CreateTrigger, while AddChannels below does so only when
            // no trigger exists yet.
            base.AddChannel(channel, position);
            ((ScopeManager)((GraphScope)graph).manager).CreateTrigger();
        }

        public override void AddChannels(ArrayList channels, int position)
        {
            base.AddChannels (channels, position);
            if (((ScopeManager)((GraphScope)graph).manager).Trigger == null)
                ((ScopeManager)((GraphScope)graph).manager).CreateTrigger();
        }

        public override void RemoveChannel(ChannelRef channel)
        {
            // When the removed channel is the current trigger on this axis, a replacement is
            // picked: first a visible other channel on this axis, then one on any other axis. If
            // none is found, the trigger channel becomes null.
            if (((ScopeManager)((GraphScope)graph).manager).Trigger != null &&
                ((ScopeManager)((GraphScope)graph).manager).Trigger.Channel == channel &&
                ((ScopeManager)((GraphScope)graph).manager).Trigger.Channel.yAxis == channel.yAxis)
            {
                ChannelRef newTrigger = null;
                foreach (ChannelRef channel2 in channelRefs)
                    if (channel2.bVisible && channel2 != channel)
                    {
                        newTrigger = channel2;
                        break;
                    }
                // The inner break leaves only the channel loop; the newTrigger == null test stops
                // scanning further axes.
                if (newTrigger == null)
                    foreach (YAxis axis in this.graph.yAxises)
                        if (axis != this)
                            if (newTrigger == null)
                                foreach (ChannelRef channel2 in axis.channelRefs)
                                    if (channel2.bVisible && channel2 != channel)
                                    {
                                        newTrigger = channel2;
                                        break;
                                    }
                ((ScopeManager)((GraphScope)graph).manager).Trigger.Channel = newTrigger;
            }
            base.RemoveChannel(channel);
        }

        public override void AutoScale(TimeRange range)
        {
            PointF minmax = GetMinMax(range);
            // With no valid analog data the sentinel is returned and the scale is left unchanged.
            if (minmax.X < float.MaxValue)
            {
                ScaleDoubleScope scale = (ScaleDoubleScope)ZoomedScale;
                // Rescales only when the integer part of a bound changes, and raises
                // OnChange only when SetXY reports a change.
                if (Math.Floor(scale.X) != Math.Floor(minmax.X) || Math.Floor(scale.Y) != Math.Floor(minmax.Y))
                    if (scale.SetXY(minmax.X, minmax.Y)) OnChange();
            }
        }

        /// <summary>
        /// Inverse of ScaleToPixel. With X=0, Y=100, pixelRange=200 the factor is 0.5, so pixel 100
        /// plus the offset maps back to 50.
        /// </summary>
        public override double PixelToScale(double val)
        {
            double factor = (Y - X) / pixelRange;
            return (val - Transform.Array[2][1]) * factor;
        }

        /// <summary>
        /// Divides by units per pixel and adds the matrix offset; with factor 0.5, value 50 gives
        /// 100 plus the offset.
        /// </summary>
        public override double ScaleToPixel(double val)
        {
            double factor = (Y - X) / pixelRange;
            return (val / factor) + Transform.Array[2][1];
        }
        #endregion
    }
}
