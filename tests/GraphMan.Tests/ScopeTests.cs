using System;
using System.Linq;
using System.Windows.Forms;
using qualelia.Client.GraphMan;
using Xunit;

namespace GraphMan.Tests
{
    public class ScopeTests
    {
        public ScopeTests()
        {
            GraphManTests.Plugin.SetHost(GraphManTests.Host);
        }

        [Fact]
        public void FixedTriggerFindsTheRisingEdge()
        {
            FakeHost host = GraphManTests.Host;
            long edge = host.Now - TimeSpan.FromSeconds(1).Ticks;
            host.Signals["edge"] = t => t < edge ? 0 : 10;
            ScopeManager scope = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            using (Form form = GraphManTests.Show(scope))
            {
                scope.AddChannel("edge");
                GraphScope graph = (GraphScope)scope.graphs[0];
                ChannelRef channel = (ChannelRef)((YAxis)graph.yAxises[0]).channelRefs[0];
                TriggerFixed trigger = new TriggerFixed(graph, channel, 5, TriggerSlopeTypes.Rising, TriggerModes.Normal, 0);
                long at;
                Assert.True(trigger.FindX(edge - TimeSpan.FromSeconds(2).Ticks, host.Now, out at));
                Assert.InRange(at, edge - host.Timebase, edge + host.Timebase);
                trigger.Slope = TriggerSlopeTypes.Falling;
                Assert.False(trigger.FindX(edge - TimeSpan.FromSeconds(2).Ticks, host.Now, out at));
                scope.Dispose();
            }
        }

        [Fact]
        public void ScopeCursorsMeasureTheTimeBetweenThem()
        {
            ScopeManager scope = (ScopeManager)GraphManTests.Plugin.CreateView("Oscilloscope");
            using (Form form = GraphManTests.Show(scope))
            {
                scope.AddChannel("sine");
                scope.AdvanceTime(new DateTime(GraphManTests.Host.Now));
                scope.DoLayout();
                Application.DoEvents();
                GraphScope graph = (GraphScope)scope.graphs[0];
                ScopeMarker x1 = graph.getMarker("X1"), x2 = graph.getMarker("X2");
                x1.xPixel = graph.rectInner.Left + 10;
                x2.xPixel = graph.rectInner.Left + 10;
                Assert.Equal("X2-X1: [00:00.000]", graph.GetMarkerTimeDiff());
                // Half the plot width is half the axis span.
                x2.xPixel = graph.rectInner.Left + 10 + graph.rectInner.Width / 2;
                TimeSpan half = new TimeSpan(graph.xAxis.Range.Range.Ticks / 2);
                string text = graph.GetMarkerTimeDiff();
                double shown = TimeSpan.ParseExact(text.Substring(8, 9), @"mm\:ss\.fff", null).TotalMilliseconds;
                Assert.InRange(shown, half.TotalMilliseconds * 0.95, half.TotalMilliseconds * 1.05);
                // The cursor grid shows the signal's values at both cursors.
                graph.legend.UpdateLegend(graph.GetTimestampAt(-2), true);
                DataGridView grid = ((Control)graph.legend).Controls.OfType<DataGridView>().Single();
                Assert.False(double.IsNaN((double)grid.Rows[0].Cells[3].Value));
                scope.Dispose();
            }
        }
    }
}
