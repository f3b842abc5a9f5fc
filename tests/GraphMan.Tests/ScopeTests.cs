/*
 * Tests the oscilloscope view: fixed and delayed triggers finding edges, time cursors, auto
 * scaling, layout save and load, and captures after channels, axes or graphs are removed. Signals
 * are lambdas from ticks to a value, stored in the shared fake host's Signals under a channel id,
 * so each test shapes the data it triggers on. TriggerOnSine puts a rising trigger at level 5 on
 * "sine". Capture moves the host clock forward, runs one capture, puts the clock back and returns
 * the tool bar's last text.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using qualelia.Client.GraphMan;
using Xunit;

namespace GraphMan.Tests
{
    public class ScopeTests
    {
        public ScopeTests()
        {
            // xUnit builds a new instance per test, so every scope test starts with the shared
            // fake host on the plugin.
            GraphManTests.Plugin.SetHost(GraphManTests.Host);
        }

        [Fact]
        public void FixedTriggerFindsTheRisingEdge()
        {
            FakeHost host = GraphManTests.Host;
            // The edge lies one second before the host's clock: 0 before it, 10 from it on, so the
            // level 5 is crossed once, rising.
            long edge = host.Now - TimeSpan.FromSeconds(1).Ticks;
            host.Signals["edge"] = t => t < edge ? 0 : 10;
            ScopeManager scope = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            using (Form form = GraphManTests.Show(scope))
            {
                scope.AddChannel("edge");
                GraphScope graph = (GraphScope)scope.graphs[0];
                ChannelRef channel = ((YAxis)graph.yAxises[0]).channelRefs[0];
                TriggerFixed trigger = new TriggerFixed(graph, channel, 5, TriggerSlopeTypes.Rising, TriggerModes.Normal, 0);
                long at;
                // The search starts 2 s before the edge and runs to now; the found point may
                // differ from the edge by one host timebase, the sampling step.
                Assert.True(trigger.FindX(edge - TimeSpan.FromSeconds(2).Ticks, host.Now, out at));
                Assert.InRange(at, edge - host.Timebase, edge + host.Timebase);
                trigger.Slope = TriggerSlopeTypes.Falling;
                // The same span holds only a rising step, so a falling trigger must find nothing.
                Assert.False(trigger.FindX(edge - TimeSpan.FromSeconds(2).Ticks, host.Now, out at));
                scope.Dispose();
            }
        }

        [Fact]
        public void DelayedTriggerTakesBOnlyWithinTheResetTime()
        {
            FakeHost host = GraphManTests.Host;
            // A rises 3 s before now and B rises 1 s after it, at 2 s before now.
            long a = host.Now - TimeSpan.FromSeconds(3).Ticks, b = a + TimeSpan.FromSeconds(1).Ticks;
            host.Signals["a"] = t => t < a ? 0 : 10;
            host.Signals["b"] = t => t < b ? 0 : 10;
            // Built with a null graph and bare channel references, so these triggers work without
            // any view.
            TriggerFixed edgeA = new TriggerFixed(null, new ChannelRef("a", false), 5, TriggerSlopeTypes.Rising, TriggerModes.Normal, 0);
            TriggerFixed edgeB = new TriggerFixed(null, new ChannelRef("b", false), 5, TriggerSlopeTypes.Rising, TriggerModes.Normal, 0);
            // The search starts 1 s before A.
            long from = a - TimeSpan.FromSeconds(1).Ticks, at;
            // B comes 1 s after A: inside a 2 s reset time it fires, outside 0.5 s it must not.
            Assert.True(new TriggerDelay(edgeA, edgeB, null, (int)TimeSpan.FromSeconds(2).Ticks, 0, 1).FindX(from, host.Now, out at));
            // When the delayed trigger fires, it reports B's edge, within one timebase.
            Assert.InRange(at, b - host.Timebase, b + host.Timebase);
            Assert.False(new TriggerDelay(edgeA, edgeB, null, (int)TimeSpan.FromMilliseconds(500).Ticks, 0, 1).FindX(from, host.Now, out at));
        }

        [Fact]
        public void FixedTriggerTakesPropertiesWithoutAutoSamplesInNormalMode()
        {
            // Properties takes plain ints: Value 7 must come out as 7f and Mode as Normal, even
            // though no auto-mode settings are in the dictionary.
            TriggerFixed trigger = new TriggerFixed();
            trigger.Properties = new System.Collections.Generic.Dictionary<string, object>
                { { "Value", 7 }, { "Mode", (int)TriggerModes.Normal }, { "Slope", (int)TriggerSlopeTypes.Falling } };
            Assert.Equal(7f, trigger.Value);
            Assert.Equal(TriggerModes.Normal, trigger.Mode);
        }

        [Fact]
        public void ScopeCursorsMeasureTheTimeBetweenThem()
        {
            ScopeManager scope = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            using (Form form = GraphManTests.Show(scope))
            {
                scope.AddChannel("sine");
                // Advancing to the host's clock fills the graph; DoEvents lets it lay out and
                // paint before the cursor pixels are set.
                scope.AdvanceTime(new DateTime(GraphManTests.Host.Now));
                Application.DoEvents();
                GraphScope graph = (GraphScope)scope.graphs[0];
                ScopeMarker x1 = graph.getMarker("X1"), x2 = graph.getMarker("X2");
                x1.xPixel = graph.rectInner.Left + 10;
                // Both cursors at the same pixel must give a zero difference in this exact format.
                x2.xPixel = graph.rectInner.Left + 10;
                Assert.Equal("X2-X1: [00:00.000]", graph.GetMarkerTimeDiff());
                // Half the plot width is half the axis span.
                x2.xPixel = graph.rectInner.Left + 10 + graph.rectInner.Width / 2;
                // The cursors are half the plot width apart, so the shown span should be half the
                // axis range.
                TimeSpan half = new TimeSpan(graph.xAxis.Range.Range.Ticks / 2);
                string text = graph.GetMarkerTimeDiff();
                // "X2-X1: [" is 8 characters, so the next 9 are the mm:ss.fff time; the ±5% band
                // leaves room for pixel rounding.
                double shown = TimeSpan.ParseExact(text.Substring(8, 9), @"mm\:ss\.fff", null).TotalMilliseconds;
                Assert.InRange(shown, half.TotalMilliseconds * 0.95, half.TotalMilliseconds * 1.05);
                // The cursor grid shows the signal's values at both cursors.
                graph.legend.UpdateLegend(graph.GetTimestampAt(-2), true);
                // The legend holds exactly one grid; the unboxing cast requires row 0, column 3 to
                // hold a double, and that double must not be NaN.
                DataGridView grid = ((Control)graph.legend).Controls.OfType<DataGridView>().Single();
                Assert.False(double.IsNaN((double)grid.Rows[0].Cells[3].Value));
                scope.Dispose();
            }
        }

        [Fact]
        public void ScopeLayoutKeepsItsTriggerChannelAndCaptures()
        {
            ScopeManager scope = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            ScopeManager copy = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            using (Form form = GraphManTests.Show(scope))
            {
                TriggerOnSine(scope);
                scope.Config.UpdateTime = TimeSpan.FromMilliseconds(200);
                // The original scope is disposed before the copy loads, so the copy can only get
                // the trigger and update time from the XML.
                string xml = GraphManTests.Save(scope);
                scope.Dispose();

                // The client loads a layout's view first and then puts it on its page.
                copy.LoadFromXml(new XmlTextReader(new StringReader(xml)));
                form.Controls.Add(copy.MainControl);
                copy.MainControl.Dock = DockStyle.Fill;
                Application.DoEvents();
                // With ?. a missing trigger channel gives null, so the assertion fails instead of
                // throwing.
                Assert.Equal("sine", copy.Trigger.Channel?.Id);
                Assert.Equal(200, copy.Config.UpdateTime.TotalMilliseconds);
                // Starts with 5.00: the trigger channel's value at the trigger equals the level,
                // shown with two decimals.
                Assert.StartsWith("5.00", Capture(copy));
                copy.Dispose();
            }
        }

        [Fact]
        public void ScopeLayoutWithoutVersionLoads()
        {
            ScopeManager scope = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            ScopeManager copy = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            scope.Config.UpdateTime = TimeSpan.FromMilliseconds(200);
            // Removing the version attribute text makes a layout without a version; the copy must
            // still read the 200 ms update time, without being put on a form.
            string xml = GraphManTests.Save(scope).Replace(" Version=\"4\"", "");
            copy.LoadFromXml(new XmlTextReader(new StringReader(xml)));
            Assert.Equal(200, copy.Config.UpdateTime.TotalMilliseconds);
            scope.Dispose();
            copy.Dispose();
        }

        [Fact]
        public void ScopeAutoScaleWidensWhenOnlyTheMaximumGrows()
        {
            FakeHost host = GraphManTests.Host;
            // The step comes 1 s before now and the first range starts 2 s before it, holding only
            // the −5.5 part.
            long step = host.Now - TimeSpan.FromSeconds(1).Ticks, from = step - TimeSpan.FromSeconds(2).Ticks;
            host.Signals["step"] = t => t < step ? -5.5f : 10;
            ScopeManager scope = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            using (Form form = GraphManTests.Show(scope))
            {
                scope.AddChannel("step");
                YAxisScope axis = (YAxisScope)((GraphScope)scope.graphs[0]).yAxises[0];
                // What the scope does after each capture while the axis scales itself.
                axis.AutoScale(new qualelia.Client.Data.TimeRange(from, step));
                // With only −5.5 in range, the axis top becomes 5.5.
                Assert.Equal(5.5, axis.Zoomed.Y);
                // The wider range now holds 10 at the same minimum, so only the maximum grows.
                axis.AutoScale(new qualelia.Client.Data.TimeRange(from, host.Now));
                // 10 is now on the axis, not clipped above it.
                Assert.InRange(axis.Zoomed.Y, 10, 11);
                scope.Dispose();
            }
        }

        [Fact]
        public void ScopeCapturesAfterItsOnlySignalIsRemoved()
        {
            ScopeManager scope = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            using (Form form = GraphManTests.Show(scope))
            {
                scope.AddChannel("sine");
                ChannelRef channel = ((YAxis)((GraphScope)scope.graphs[0]).yAxises[0]).channelRefs[0];
                // What the legend's Remove does; the graph goes with its last axis.
                channel.yAxis.RemoveChannel(channel);
                Assert.Empty(scope.graphs);
                TriggerOnSine(scope);
                Assert.StartsWith("5.00", Capture(scope));
                scope.Dispose();
            }
        }

        [Fact]
        public void ScopeCapturesAfterItsTriggerAxisIsRemovedWithTheGraphKept()
        {
            ScopeManager scope = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            using (Form form = GraphManTests.Show(scope))
            {
                TriggerOnSine(scope);
                GraphScope graph = (GraphScope)scope.graphs[0];
                // The graph stays but its only axis goes; the scope must then clear the trigger's
                // channel.
                graph.RemoveYAxis((YAxis)graph.yAxises[0], true, false);
                Assert.Null(scope.Trigger.Channel);
                TriggerOnSine(scope);
                Assert.StartsWith("5.00", Capture(scope));
                scope.Dispose();
            }
        }

        [Fact]
        public void ScopeTicksWhileItsGraphHasNoAxis()
        {
            ScopeManager scope = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            using (Form form = GraphManTests.Show(scope))
            {
                scope.AddChannel("sine");
                GraphScope graph = (GraphScope)scope.graphs[0];
                graph.RemoveYAxis((YAxis)graph.yAxises[0], true, false);
                // A tick with an axis-less graph must neither throw nor replace the graph.
                scope.AdvanceTime(new DateTime(GraphManTests.Host.Now));
                Assert.Same(graph, scope.graphs[0]);
                scope.Dispose();
            }
        }

        [Fact]
        public void ScopeTimeAxisDragsAndHalvesBeforeItsFirstCapture()
        {
            ScopeManager scope = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            using (Form form = GraphManTests.Show(scope))
            {
                scope.AddChannel("sine");
                TimeAxis x = (TimeAxis)((GraphScope)scope.graphs[0]).xAxis;
                // What the axis control does while the time axis is dragged far toward earlier time.
                Scale scale = x.Zoomed;
                // Dragging 10000 pixels applies to a copy of the zoomed scale, which is then set
                // back; the range end is expected to stay at 0.
                x.layout.Drag(scale, new System.Drawing.Point(0, 0), new System.Drawing.Point(10000, 0));
                x.Zoomed = scale;
                Assert.Equal(0, x.Range.End);
                // What the tool bar's X/2 button does.
                TimeSpan span = ((ScaleTime)x.Unzoomed).RequestedSpan;
                // Halving must change the requested span itself, not only the visible zoom.
                x.SetTimeRange(new TimeSpan(span.Ticks / 2));
                Assert.Equal(span.Ticks / 2, ((ScaleTime)x.Unzoomed).RequestedSpan.Ticks);
                scope.Dispose();
            }
        }

        [Fact]
        public void ScopeScaleZoomedToASubRangeStaysCentredOnZero()
        {
            ScaleDoubleScope scale = new ScaleDoubleScope(-10, 10);
            // Mapping 0.25 and 0.5 linearly onto −10..10 would give −5 and 0; the scope scale must
            // instead give −5..5, symmetric about zero.
            scale.Zoom(0.25, 0.5);
            Assert.Equal(-5, scale.X);
            Assert.Equal(5, scale.Y);
        }

        // Adds sine and triggers the scope on its rising edge through 5.
        static void TriggerOnSine(ScopeManager scope)
        {
            scope.AddChannel("sine");
            GraphScope graph = (GraphScope)scope.graphs[0];
            ChannelRef channel = ((YAxis)graph.yAxises[0]).channelRefs[0];
            // Normal mode at level 5, rising; the capture checks read this trigger.
            scope.Trigger = new TriggerFixed(graph, channel, 5, TriggerSlopeTypes.Rising, TriggerModes.Normal, 0);
        }

        // Runs one capture and returns what the tool bar shows of it: the trigger channel's
        // value at the trigger next to the level.
        static string Capture(ScopeManager scope)
        {
            // The scope searches from the clock time it was made at, as a server's data runs.
            FakeHost host = GraphManTests.Host;
            long now = host.Now;
            // Host is static and shared, so the old clock is put back in finally even when
            // AdvanceTime throws.
            host.Now = DateTime.Now.Ticks + TimeSpan.FromSeconds(2).Ticks;
            try { scope.AdvanceTime(new DateTime(host.Now)); }
            finally { host.Now = now; }
            // The scope holds exactly one tool bar; its last item shows the capture's value.
            ToolStrip bar = scope.Controls.OfType<ToolStrip>().Single();
            return bar.Items[bar.Items.Count - 1].Text;
        }
    }
}
