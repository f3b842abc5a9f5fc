/*
 * Tests the graph view plugin's trend graph and oscilloscope views: the client finding both view
 * types, layouts saved to XML and loaded into fresh views, new axes and channels taking
 * preferences, preferences written to the registry and read back, and one matrix solve. The tests
 * share the static fake host, the static plugin, the global Preferences and the thread culture.
 * Several of them change that state and put it back in finally blocks, which is why parallel runs
 * are switched off for the assembly. Save and Show are also used by ScopeTests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using qualelia.Client.GraphMan;
using qualelia.Client.View;
using qualelia.Utility.Matrix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GraphMan.Tests
{
    public class GraphManTests
    {
        /// <summary>
        /// Static so that ScopeTests works against the same host and plugin instance; each test
        /// class's constructor calls SetHost again before every test.
        /// </summary>
        internal static FakeHost Host = new FakeHost();
        internal static GraphManViewPlugin Plugin = new GraphManViewPlugin();

        public GraphManTests()
        {
            // The client test hands the plugin the client's own host; each test puts the fake back.
            Plugin.SetHost(Host);
        }

        /// <summary>
        /// Writes the view's layout into a string; the Flush is needed so buffered XML reaches the
        /// StringWriter before it is read, and the round-trip tests compare these strings exactly.
        /// </summary>
        internal static string Save(IView view)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter w = new XmlTextWriter(sw);
            view.SaveToXml(w);
            w.Flush();
            return sw.ToString();
        }

        /// <summary>
        /// Docks the view's main control in a shown 600x400 form and pumps pending messages so the
        /// control is created and sized before the test touches it; the caller disposes the form.
        /// </summary>
        internal static Form Show(IView view)
        {
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(600, 400);
            view.MainControl.Dock = DockStyle.Fill;
            form.Controls.Add(view.MainControl);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ClientLoadsPluginWithBothViewTypes()
        {
            // Climbs from the test assembly's folder until one holds qualeliaClient; at the drive
            // root GetDirectoryName gives null and Path.Combine throws, so the test fails there
            // instead of looping.
            string dir = Path.GetDirectoryName(new Uri(typeof(GraphManTests).Assembly.CodeBase).LocalPath);
            while (!Directory.Exists(Path.Combine(dir, "qualeliaClient")))
                dir = Path.GetDirectoryName(dir);
            string exe = Path.Combine(dir, "qualeliaClient", "bin", "Debug", "qualeliaLab.exe");
            // Loads the client executable by reflection and reaches the plugin manager through its
            // static Instance; passing true makes a missing type throw.
            Type manager = Assembly.LoadFrom(exe).GetType("qualelia.Client.View.ViewPluginManager", true);
            object instance = manager.GetProperty("Instance").GetValue(null, null);
            manager.GetMethod("LoadPlugins").Invoke(instance, null);
            ViewInfo[] views = (ViewInfo[])manager.GetMethod("GetViews").Invoke(instance, null);
            Assert.Contains(views, v => v.Type == "TrendGraph");
            Assert.Contains(views, v => v.Type == "Oscilloscope");
        }

        [Fact]
        public void TrendGraphLayoutRoundTrips()
        {
            IView view = Plugin.CreateView("TrendGraph");
            IView copy = Plugin.CreateView("TrendGraph");
            // Kept so the finally block can restore it; the using disposes the form only after
            // that finally has run.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            using (Form form = Show(view))
            try
            {
                // On a comma locale the layout's numbers still round-trip.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                view.AddChannel("sine");
                view.AddChannel("bit");
                // Reaches the first y axis of the first graph through the casts into the manager's
                // internals.
                YAxis y = (YAxis)((Graph)((GraphManager)view).graphs[0]).yAxises[0];
                // Manual scale, zoom and a 1.5 offset put fractional numbers into the layout,
                // which under de-DE would be written with commas if formatted by culture.
                y.EnableManualScale(0, 100);
                y.ZoomIn(0.2, 0.5);
                y.channelRefs[0].Offset = 1.5f;
                view.DoLayout();
                string xml = Save(view);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                Assert.Equal("2", doc.SelectSingleNode("/Recorder/Graphs/@Count").Value);
                Assert.Equal(2, doc.SelectNodes("//Channel").Count);

                // The copy's control joins the form before loading, as the view's would on a page.
                form.Controls.Add(copy.MainControl);
                copy.LoadFromXml(new XmlTextReader(new StringReader(xml)));
                // Exact string equality shows that every saved setting, including zoom and offset,
                // survives the load.
                Assert.Equal(xml, Save(copy));
                Assert.Equal(new ScaleDouble(0, 100), ((YAxis)((Graph)((GraphManager)copy).graphs[0]).yAxises[0]).ManualScale);

                List<string> channels = new List<string>();
                // Reads the channel ids straight from the saved document, in the order they were
                // added.
                Plugin.GetChannels(doc, channels);
                Assert.Equal(new[] { "sine", "bit" }, channels);
                copy.Dispose();
                view.Dispose();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TrendGraphSavesAnAxisThatStartsInManualMode()
        {
            GraphManager view = (GraphManager)Plugin.CreateView("TrendGraph");
            ScaleModeEnum mode = Preferences.YAxis.ScaleMode;
            using (Form form = Show(view))
            try
            {
                // Set before AddChannel so the new axis starts in manual mode, and its saved
                // layout must still carry a ManualScale maximum.
                Preferences.YAxis.ScaleMode = ScaleModeEnum.Manual;
                view.AddChannel("sine");
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Save(view));
                Assert.NotNull(doc.SelectSingleNode("//ManualScale/Max"));
            }
            finally
            {
                Preferences.YAxis.ScaleMode = mode;
                view.Dispose();
            }
        }

        [Fact]
        public void AddedChannelTakesTheRecorderPenWidth()
        {
            GraphManager view = (GraphManager)Plugin.CreateView("TrendGraph");
            int width = Preferences.Graph.AnalogPenWidth;
            using (Form form = Show(view))
            try
            {
                // Two more than the scope width, so the two preferences always differ and the
                // check tells which one the channel took.
                Preferences.Graph.AnalogPenWidth = Preferences.ScopeGraph.AnalogPenWidth + 2;
                view.AddChannel("sine");
                ChannelRef channel = ((YAxis)((Graph)view.graphs[0]).yAxises[0]).channelRefs[0];
                Assert.Equal(Preferences.Graph.AnalogPenWidth, channel.PenWidth);
            }
            finally
            {
                Preferences.Graph.AnalogPenWidth = width;
                view.Dispose();
            }
        }

        [Fact]
        public void TrendGraphTakesSettingsBeforeItIsOnAForm()
        {
            // The client loads a view and sets its tool bar before it puts the view on its page.
            GraphManager view = (GraphManager)Plugin.CreateView("TrendGraph");
            view.AddChannel("sine");
            ChannelRef channel = ((YAxis)((Graph)view.graphs[0]).yAxises[0]).channelRefs[0];
            // The colour index is set to 5 before any form exists; with one channel,
            // GraphAutoColor must hand it the first index, 0.
            channel.ColorIndex = 5;
            view.Config.ShowValuesInLegend = false;
            view.ShowToolbar = true;
            view.GraphAutoColor();
            Assert.Equal(0, channel.ColorIndex);
            view.Dispose();
        }

        [Fact]
        public void PreferencesSaveToRegistryAndLoadBack()
        {
            IViewPreferences prefs = Plugin.GetPreferences();
            PrefTimeAxis saved = Preferences.TimeAxis.Clone();
            var savedScope = Preferences.Scope.Clone();
            // The hold-off interval is saved on its own and is set again after the scope clone is
            // put back.
            TimeSpan holdOff = Preferences.Scope.HoldOffInterval;
            try
            {
                Preferences.TimeAxis.Seconds = 42;
                Preferences.Scope.UpdateTime = TimeSpan.FromMilliseconds(200);
                Preferences.Scope.HoldOffInterval = TimeSpan.FromMilliseconds(20);
                // Builds the preference nodes; two are expected.
                prefs.LoadPreferences();
                Assert.Equal(2, prefs.Nodes.Count);
                prefs.SavePreferences();
                // Fresh objects read from the registry paths, so the values checked are the ones
                // stored by SavePreferences; seconds are compared to three decimal places.
                PrefTimeAxis loaded = new PrefTimeAxis("Preferences\\TimeAxis", false);
                loaded.LoadFromRegistry();
                Assert.Equal(42, loaded.Seconds, 3);
                PrefScope scope = new PrefScope("Preferences\\Scope");
                scope.LoadFromRegistry();
                Assert.Equal(200, scope.UpdateTime.TotalMilliseconds);
                Assert.Equal(20, scope.HoldOffInterval.TotalMilliseconds);
            }
            finally
            {
                // Restores the saved objects and writes them back, so the registry does not keep
                // 42 seconds and the test timings.
                Preferences.TimeAxis = saved;
                Preferences.Scope = savedScope;
                Preferences.Scope.HoldOffInterval = holdOff;
                Preferences.SaveToRegistry();
                prefs.Dispose();
            }
        }

        [Fact]
        public void CholeskySolvesASymmetricPositiveDefiniteSystem()
        {
            // 4x + 2y = 2 and 2x + 3y = 1 give x = 0.5, y = 0.
            Matrix a = new Matrix(2, 2), b = new Matrix(2, 1);
            // Symmetric, with 4 > 0 and determinant 4·3 − 2·2 = 8 > 0, so positive definite;
            // checking: 4·0.5 + 2·0 = 2 and 2·0.5 + 3·0 = 1.
            a[0, 0] = 4; a[0, 1] = 2; a[1, 0] = 2; a[1, 1] = 3;
            b[0, 0] = 2; b[1, 0] = 1;
            Matrix x = new CholeskyDecomposition(a).Solve(b);
            Assert.Equal(0.5, x[0, 0], 9);
            Assert.Equal(0, x[1, 0], 9);
        }
    }
}
