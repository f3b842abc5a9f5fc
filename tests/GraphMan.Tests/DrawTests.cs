/*
 * Drives the trend graph view inside a shown form and checks what it paints and how it reacts. The
 * checks cover curve placement in pixels, the pause cursor and the idle return to live, the signal
 * grid, zoom, auto scale, moving a channel between axes, the top-to-bottom layout, the properties
 * dialog and the gradient editor. The plugin and host are shared statics on GraphManTests.
 * StepTrend builds a view with one "step" channel on a manual 0..10 axis. Close must end every
 * test that used StepTrend.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using qualelia.Client.GraphMan;
using qualelia.Client.View;
using Xunit;

namespace GraphMan.Tests
{
    public class DrawTests
    {
        public DrawTests()
        {
            // xUnit makes a new instance for every test, so the shared plugin gets its host again
            // before each one.
            GraphManTests.Plugin.SetHost(GraphManTests.Host);
        }

        // A trend with the "step" signal (2 in the older half of the window, 8 in the newer half)
        // on a manual 0..10 axis.
        static GraphManager StepTrend(out Form form)
        {
            FakeHost host = GraphManTests.Host;
            // This is half the visible time span in ticks of 100 ns. At 60 s it is 30 s, or
            // 300,000,000 ticks, and the signal steps from 2 to 8 that far before host.Now.
            long half = TimeSpan.FromSeconds(Preferences.TimeAxis.Seconds / 2).Ticks;
            host.Signals["step"] = t => t < host.Now - half ? 2 : 8;
            GraphManager view = (GraphManager)GraphManTests.Plugin.CreateView("TrendGraph");
            // Unsmoothed, so the curve has the channel's own colour whatever the saved preference.
            view.Config.DrawMode = GraphManager.HighSpeed;
            form = GraphManTests.Show(view);
            view.AddChannel("step");
            ((YAxis)((Graph)view.graphs[0]).yAxises[0]).EnableManualScale(0, 10);
            // Moves the window's end to the host's current time, so the step lands in the middle
            // of the visible range.
            view.AdvanceTime(new DateTime(host.Now));
            view.DoLayout();
            // Lets pending layout and paint messages run before the caller measures pixels.
            Application.DoEvents();
            return view;
        }

        // A paused view runs the idle timer; going live stops it before the view goes.
        static void Close(GraphManager view)
        {
            view.Realtime = true;
            view.Dispose();
        }

        /// <summary>
        /// Returns the first row from the top whose pixel at column x is exactly colour c, or -1 if
        /// there is none.
        /// </summary>
        static int CurveRow(Bitmap bmp, int x, Color c)
        {
            for (int y = 0; y < bmp.Height; y++)
                if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb())
                    return y;
            return -1;
        }

        [Fact]
        public void CurveIsPaintedWhereTheDataIs()
        {
            Form form;
            GraphManager view = StepTrend(out form);
            using (form)
            {
                Graph graph = (Graph)view.graphs[0];
                Control content = (Control)graph.content;
                ChannelRef channel = ((YAxis)graph.yAxises[0]).channelRefs[0];
                // A negative ColorIndex falls back to the first palette colour.
                Color color = view.Config.SignalColors[Math.Max(0, channel.ColorIndex)];
                Bitmap bmp = new Bitmap(content.Width, content.Height);
                content.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));

                // These are the inner plot rectangle's offsets relative to the content control,
                // whose own bitmap is being sampled.
                int top = graph.rectInner.Top - content.Top, height = graph.rectInner.Height;
                int left = graph.rectInner.Left - content.Left, width = graph.rectInner.Width;
                // On a 0..10 axis, value 2 lies 80% of the way down. With top 10 and height 200,
                // yAt2 is 170 and yAt8 is 50.
                int yAt2 = top + height * 8 / 10, yAt8 = top + height * 2 / 10;
                int older = CurveRow(bmp, left + width / 4, color), newer = CurveRow(bmp, left + width * 3 / 4, color);
                // In the LeftToRight layout the two sampled columns swap roles, so their rows are
                // exchanged.
                if (view.layoutType == qualelia.Client.GraphMan.Interfaces.LayoutType.LeftToRight)
                {
                    int t = older; older = newer; newer = t;
                }
                // The 2 px tolerance covers rounding and the line's thickness.
                Assert.InRange(older, yAt2 - 2, yAt2 + 2);
                Assert.InRange(newer, yAt8 - 2, yAt8 + 2);
                // The axis labels leave the process-wide default format as it was.
                Assert.Equal(StringAlignment.Near, StringFormat.GenericDefault.Alignment);
                Close(view);
            }
        }

        [Fact]
        public void PauseShowsTheCursorAtATime()
        {
            Form form;
            GraphManager view = StepTrend(out form);
            using (form)
            {
                // Leaving live mode must show exactly one Marker.
                view.Realtime = false;
                Application.DoEvents();
                Marker marker = view.Controls.OfType<Marker>().Single();
                Assert.True(marker.Visible);
                Graph graph = (Graph)view.graphs[0];
                // The time under the cursor's pixel must fall inside the visible range.
                long t = graph.GetTimestampAt(marker.xPixel);
                Assert.InRange(t, graph.xAxis.Range.Begin, graph.xAxis.Range.End);
                ChannelRef channel = ((YAxis)graph.yAxises[0]).channelRefs[0];
                // The curve stays visible under the cursor beside its line.
                Bitmap bmp = new Bitmap(marker.Width, marker.Height);
                marker.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                int color = view.Config.SignalColors[Math.Max(0, channel.ColorIndex)].ToArgb();
                // Scans the marker's left and right edge columns, skipping 10 px at top and
                // bottom, for the signal colour.
                Assert.Contains(color, Enumerable.Range(10, bmp.Height - 20).SelectMany(y => new[] { bmp.GetPixel(0, y).ToArgb(), bmp.GetPixel(bmp.Width - 1, y).ToArgb() }));
                // The legend must show 2 or 8, in V, depending on which half of the visible span
                // before host.Now the cursor time t falls in.
                Assert.Contains("(" + (t < GraphManTests.Host.Now - (graph.xAxis.Range.End - graph.xAxis.Range.Begin) / 2 ? "2" : "8") + " V)", channel.GetLegendText(t));
                // Idle longer than MaxIdleTime (here 0 s) brings the view back to live by itself.
                TimeSpan idle = Preferences.GraphMan.MaxIdleTime;
                Preferences.GraphMan.MaxIdleTime = TimeSpan.Zero;
                try
                {
                    // Pumps messages for up to 4 s, stopping as soon as the view is live again.
                    for (DateTime end = DateTime.Now.AddSeconds(4); !view.Realtime && DateTime.Now < end; Application.DoEvents()) ;
                }
                finally
                {
                    // Restored in finally, so later tests run with the normal idle time even if
                    // the wait throws.
                    Preferences.GraphMan.MaxIdleTime = idle;
                }
                Assert.True(view.Realtime);
                Assert.False(marker.Visible);
                Close(view);
            }
        }

        [Fact]
        public void SignalPageWritesPenWidthToTheChannel()
        {
            Form form;
            GraphManager view = StepTrend(out form);
            using (form)
            using (SignalPropertiesTab tab = new SignalPropertiesTab(true))
            {
                // The single channel yields one grid row.
                tab.LoadDatasource(view, false);
                DataGridView grid = tab.Controls.OfType<DataGridView>().Single();
                Assert.Equal(1, grid.Rows.Count);
                // Column 2 of that row is the pen width. SaveDatasource then writes it to the
                // ChannelRef.
                grid.Rows[0].Cells[2].Value = 3;
                tab.SaveDatasource(false);
                ChannelRef channel = ((YAxis)((Graph)view.graphs[0]).yAxises[0]).channelRefs[0];
                Assert.Equal(3, channel.PenWidth);
                Close(view);
            }
        }

        [Fact]
        public void ZoomInAndBackOutRestoresTheTimeRange()
        {
            Form form;
            GraphManager view = StepTrend(out form);
            using (form)
            {
                Graph graph = (Graph)view.graphs[0];
                long span = graph.xAxis.Range.End - graph.xAxis.Range.Begin;
                Control content = (Control)graph.content;
                // The zoom rectangle is a quarter of the content width. Content is wider than the
                // plot area, so the expected span lies between a fifth and a third of the
                // original.
                graph.ZoomIn(new System.Drawing.Rectangle(content.Width / 4, 0, content.Width / 4, content.Height));
                Assert.InRange(graph.xAxis.Range.End - graph.xAxis.Range.Begin, span / 5, span / 3);
                Assert.True(view.IsZoomed);
                view.ZoomOutAll();
                // ZoomOutAll must restore the span exactly, not approximately.
                Assert.Equal(span, graph.xAxis.Range.End - graph.xAxis.Range.Begin);
                Close(view);
            }
        }

        [Fact]
        public void TimeRangeSetWhileZoomedIsKept()
        {
            Form form;
            GraphManager view = StepTrend(out form);
            using (form)
            {
                TimeAxis x = (TimeAxis)((Graph)view.graphs[0]).xAxis;
                // Zooms to the fraction 0.2..0.5 of the axis, so the axis is zoomed when the new
                // range is set.
                x.ZoomIn(0.2, 0.5);
                // Setting a range while zoomed must drop back to level 0. The unzoomed scale must
                // record the 42 s as the requested span.
                x.SetTimeRange(TimeSpan.FromSeconds(42));
                Assert.Equal(0, x.ZoomLevel);
                Assert.Equal(TimeSpan.FromSeconds(42), ((ScaleTime)x.Unzoomed).RequestedSpan);
                Close(view);
            }
        }

        // Drags a peg of the background gradient editor as the mouse does.
        class GradientDrag : GradientEditControl
        {
            /// <summary>
            /// Sends one left-button press at fromX, a single move to toX and a release there, all
            /// on row y.
            /// </summary>
            public void Drag(int fromX, int toX, int y)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, fromX, y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, toX, y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, toX, y, 0));
            }
        }

        [Fact]
        public void GradientPegDraggedPastAnotherKeepsTheBlendInOrder()
        {
            using (GradientDrag edit = new GradientDrag())
            {
                // 200 px wide: the bar runs from x 6 over 188 px and the pegs sit below y 31.
                edit.Size = new Size(200, 50);
                // The bar starts at x 6 and is 188 px wide, so position p sits at 6 + 188p.
                // Position 0.25 is at 53 and position 0.9 at 175, since 169/188 ≈ 0.899.
                System.Drawing.Drawing2D.ColorBlend blend = new System.Drawing.Drawing2D.ColorBlend(4);
                blend.Colors = new[] { Color.White, Color.Red, Color.Blue, Color.Black };
                blend.Positions = new[] { 0f, 0.25f, 0.75f, 1f };
                edit.Blend = blend;
                // The red peg at 0.25 is dragged past the blue one to 0.9.
                edit.Drag(6 + 47, 6 + 169, 40);
                blend = edit.Blend;
                // After red passes blue, the colours are reordered so the positions stay
                // ascending.
                Assert.Equal(new[] { Color.White, Color.Blue, Color.Red, Color.Black }, blend.Colors);
                Assert.InRange(blend.Positions[2], 0.85f, 0.95f);
            }
        }

        [Fact]
        public void AutoScaleFitsTheAxisToTheData()
        {
            Form form;
            GraphManager view = StepTrend(out form);
            using (form)
            {
                YAxis axis = (YAxis)((Graph)view.graphs[0]).yAxises[0];
                // Fits the y axis to the step data of 2 and 8.
                view.AutoScaleAll();
                // The end pixel maps to about 2 and pixel 0 to about 8. The axis therefore spans
                // the data with at most 0.5 of margin at each end.
                Assert.InRange(axis.PixelToScale(axis.pixelRange), 1.5, 2);
                Assert.InRange(axis.PixelToScale(0), 8, 8.5);
                Close(view);
            }
        }

        [Fact]
        public void LegendDropMovesAChannelOntoAnotherAxis()
        {
            Form form;
            GraphManager view = StepTrend(out form);
            using (form)
            {
                // Adding a second channel puts it in a second graph, as the next line asserts.
                view.AddChannel("sine");
                Assert.Equal(2, view.graphs.Count);
                YAxis target = (YAxis)((Graph)view.graphs[0]).yAxises[0];
                ChannelRef sine = ((YAxis)((Graph)view.graphs[1]).yAxises[0]).channelRefs[0];
                // Dropping the sine's ref on the first graph's axis, with index -1 and an empty
                // point, must move it there. That axis then holds both channels.
                sine.OnDrop(target, -1, System.Drawing.Point.Empty);
                Assert.Same(target, sine.yAxis);
                Assert.Equal(2, target.channelRefs.Count);
                Close(view);
            }
        }

        [Fact]
        public void TopToBottomLayoutPaintsTheCurveAcross()
        {
            Form form;
            GraphManager view = StepTrend(out form);
            using (form)
            {
                // In this layout the time axis runs down the plot and values run across it.
                view.layoutType = qualelia.Client.GraphMan.Interfaces.LayoutType.TopToBottom;
                Application.DoEvents();
                Graph graph = (Graph)view.graphs[0];
                Control content = (Control)graph.content;
                Color color = view.Config.SignalColors[0];
                Bitmap bmp = new Bitmap(content.Width, content.Height);
                content.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                // Rotates 90° clockwise, so an original row y becomes column bmp.Width - 1 - y and
                // the original x becomes the row.
                bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                int top = graph.rectInner.Top - content.Top, height = graph.rectInner.Height, width = graph.rectInner.Width;
                // After the rotation, rows are values and columns are time.
                int a = CurveRow(bmp, bmp.Width - 1 - (top + height / 4), color), b = CurveRow(bmp, bmp.Width - 1 - (top + height * 3 / 4), color);
                // Values 2 and 8 on a 0..10 axis lie 6/10 of the plot width apart. At width 300
                // that is 180 ± 3 px.
                Assert.InRange(Math.Abs(a - b), width * 6 / 10 - 3, width * 6 / 10 + 3);
                Close(view);
            }
        }

        [Fact]
        public void PropertiesDialogAppliesAManualYScale()
        {
            Form form;
            GraphManager view = StepTrend(out form);
            using (form)
            using (PropertiesForm dialog = new PropertiesForm())
            {
                YAxis axis = (YAxis)((Graph)view.graphs[0]).yAxises[0];
                // Starts in Auto, so the switch to Manual after Apply is visible.
                axis.ScaleMode = ScaleModeEnum.Auto;
                dialog.LoadDatasource(axis, false);
                dialog.Show();
                ((RadioButton)dialog.Controls.Find("rbManualscale", true)[0]).Checked = true;
                // -1.5 is written with the current culture's decimal separator rather than a fixed
                // point.
                dialog.Controls.Find("tbMin", true)[0].Text = (-1.5).ToString();
                dialog.Controls.Find("tbMax", true)[0].Text = "20";
                ((Button)dialog.Controls.Find("btApply", true)[0]).PerformClick();
                Assert.Equal(ScaleModeEnum.Manual, axis.ScaleMode);
                Assert.Equal(-1.5, axis.ManualScale.X);
                Assert.Equal(20, axis.ManualScale.Y);
                Close(view);
            }
        }
    }
}
