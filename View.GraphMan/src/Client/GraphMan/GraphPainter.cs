using System;
using System.Collections.Generic;
using System.Drawing;
using qualelia.Client.Data;
using qualelia.Client.GraphMan.Interfaces;
using Matrix = qualelia.Utility.Matrix.Matrix;
using PointD = qualelia.Utility.Matrix.PointD;

namespace qualelia.Client.GraphMan
{
    /// <summary>
    /// Paints a graph's content: the background and grid, then every visible channel through the
    /// Iterator, which hands the channel's samples as content pixels to the painter.
    /// </summary>
    internal abstract class GraphPainter : IChannelPainter
    {
        protected IBaseGraphContent content;
        protected Graphics g;
        protected Rectangle clip;
        private IGraphPainterIterator iterator;

        protected GraphPainter(IBaseGraphContent content, Graphics g, Rectangle clip)
        {
            this.content = content;
            this.g = g;
            this.clip = clip;
        }

        public IGraphPainterIterator Iterator
        {
            get { return iterator; }
            set { iterator = value; }
        }

        public IBaseGraph graph
        {
            get { return content.graph; }
        }

        /// <summary>
        /// Analog channels are painted first when digital ones are to be on top, else last.
        /// </summary>
        public virtual void Paint()
        {
            content.DrawGridLines(g);
            if (iterator == null)
                return;
            g.SmoothingMode = content.manager.SmoothingMode;

            List<ChannelRef> analog = new List<ChannelRef>(), digital = new List<ChannelRef>();
            foreach (YAxis axis in graph.yAxises)
                foreach (ChannelRef c in axis.channelRefs)
                    if (c.bVisible)
                        (c.Digital ? digital : analog).Add(c);

            bool digitalOnTop = content.manager.Config.ShowDigitalOnTop;
            PaintChannels(digitalOnTop ? analog : digital);
            PaintChannels(digitalOnTop ? digital : analog);
        }

        protected void PaintChannels(List<ChannelRef> channels)
        {
            foreach (ChannelRef c in channels)
            {
                if (!iterator.Init(c))
                    continue;
                BeginChannel(c);
                iterator.Iterate();
                EndChannel(c);
            }
        }

        protected abstract void BeginChannel(ChannelRef channel);
        protected abstract void EndChannel(ChannelRef channel);
        public abstract void DrawPoint(float x, float y);
        public abstract void DrawSample(float x, float y);
    }

    /// <summary>
    /// Draws each channel as a line. Samples falling into one pixel along the time direction are
    /// reduced to first, min, max and last, so dense data costs at most four points per pixel.
    /// </summary>
    internal class GraphPainterLine : GraphPainter, IPixelParser
    {
        private PolyLine line;
        private Pen pen;
        private Brush fillBrush;
        private bool bHorizontal;
        private bool bHasData;
        private int column;
        private float first, min, max, last;

        public GraphPainterLine(IBaseGraphContent content, Graphics g, Rectangle clip) : base(content, g, clip)
        {
            bHorizontal = content.manager.isLayoutHorizontal;
            line = new PolyLine(clip.Width + clip.Height, bHorizontal);
        }

        protected override void BeginChannel(ChannelRef channel)
        {
            int color = Math.Max(0, channel.ColorIndex) % content.gdi.penChannel.Length;
            pen = new Pen(content.gdi.penChannel[color].Color, Math.Max(1, channel.PenWidth));
            fillBrush = content.gdi.fillBrush[color];
            line.Filled = channel.Filled;
            // The fill reaches down to the value 0 of the channel's axis, or to the nearer edge.
            PointD[] zero = new PointD[] { new PointD(0, channel.Offset) };
            graph.GetTransformForYAxis(channel.yAxis).TransformPoints(zero);
            line.ZeroValue = (float)(bHorizontal ? zero[0].Y : zero[0].X);
            Reset();
        }

        protected override void EndChannel(ChannelRef channel)
        {
            FlushToLine();
            line.EndLine(g, pen, fillBrush);
            pen.Dispose();
        }

        /// <summary>
        /// A NaN sample ends the current piece of line.
        /// </summary>
        public override void DrawSample(float x, float y)
        {
            if (Single.IsNaN(x) || Single.IsNaN(y))
            {
                FlushToLine();
                line.EndLine(g, pen, fillBrush);
                return;
            }
            Add(x, y);
        }

        public override void DrawPoint(float x, float y)
        {
            g.FillRectangle(fillBrush, x - 2, y - 2, 4, 4);
        }

        #region IPixelParser Members

        public void Reset()
        {
            bHasData = false;
            line.Clear();
        }

        public void Add(float x, float y)
        {
            float t = bHorizontal ? x : y, v = bHorizontal ? y : x;
            int col = (int)Math.Floor(t);
            if (bHasData && col != column)
                FlushToLine();
            if (!bHasData)
            {
                bHasData = true;
                column = col;
                first = min = max = v;
            }
            min = Math.Min(min, v);
            max = Math.Max(max, v);
            last = v;
        }

        public bool HasData()
        {
            return bHasData;
        }

        /// <summary>
        /// Moves the collected pixel into the line: first, then the extremes, then last.
        /// </summary>
        public void FlushToLine()
        {
            if (!bHasData)
                return;
            bHasData = false;
            if (min == max)
            {
                if (bHorizontal) line.AddX(column, first); else line.AddY(column, first);
            }
            else if (first <= last)
            {
                if (bHorizontal) line.AddX(column, first, min, max, last); else line.AddY(column, first, min, max, last);
            }
            else
            {
                if (bHorizontal) line.AddX(column, first, max, min, last); else line.AddY(column, first, max, min, last);
            }
        }

        #endregion
    }

    /// <summary>
    /// Walks a channel's samples over the invalid time range (widened by one sample on each side
    /// so the joining segments are drawn) and maps them through the channel's axis transform.
    /// NaN samples break the line.
    /// </summary>
    internal class GraphPainterIteratorTime : IGraphPainterIterator
    {
        private const float Limit = 1e6f;
        private IBaseGraph graph;
        private GraphPainter painter;
        private TimeRange invalidRange;
        private bool drawSingleSamples;
        private IChannelDataIterator it;
        private Matrix transform;
        private TimeRange range;
        private float offset;

        public GraphPainterIteratorTime(IBaseGraph graph, GraphPainter painter)
        {
            this.graph = graph;
            this.painter = painter;
        }

        public TimeRange InvalidRange
        {
            get { return invalidRange; }
            set { invalidRange = value; }
        }

        public bool DrawSingleSamples
        {
            get { return drawSingleSamples; }
            set { drawSingleSamples = value; }
        }

        public bool Init(ChannelRef channel)
        {
            it = null;
            IChannelData data = channel.GetData();
            if (data == null || channel.yAxis == null)
                return false;
            long timebase = Math.Max(1, data.Timebase);
            range = new TimeRange(Math.Min(invalidRange.Begin, invalidRange.End) - timebase, Math.Max(invalidRange.Begin, invalidRange.End) + timebase);
            it = data.Read(ref range);
            if (it == null || range.IsEmpty)
                return false;
            transform = graph.GetTransformForYAxis(channel.yAxis);
            offset = channel.Offset;
            // Samples are marked when they are at least 5 pixels apart.
            drawSingleSamples = (double)timebase * graph.xAxis.pixelRange / Math.Max(1L, graph.xAxis.Range.End - graph.xAxis.Range.Begin) >= 5;
            return true;
        }

        public void Iterate()
        {
            if (it == null)
                return;
            long xRef = graph.xAxis.Range.Begin;
            PointD[] p = new PointD[1];
            while (!it.IsEob())
            {
                float value = it.CurrentValue;
                if (Single.IsNaN(value))
                    painter.DrawSample(Single.NaN, Single.NaN);
                else
                {
                    p[0] = new PointD((it.CurrentX - xRef) / 10.0, value + offset);
                    transform.TransformPoints(p);
                    float x = (float)Math.Max(-Limit, Math.Min(Limit, p[0].X));
                    float y = (float)Math.Max(-Limit, Math.Min(Limit, p[0].Y));
                    painter.DrawSample(x, y);
                    if (drawSingleSamples)
                        painter.DrawPoint(x, y);
                }
                it.NextPoint();
            }
        }
    }
}
