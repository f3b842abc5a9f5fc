/*
 * Exercises the client's main window and its data classes under xUnit, each test getting a fresh
 * folder in the temp directory that the constructor creates and Dispose deletes, together with any
 * window the test left open. Window tests build Mainfrm through NewWindow with that folder as its
 * settings folder, then drive layouts, recorder views, the preferences dialog and the ActiveX
 * wrapper, reaching private members by reflection where there is no public entry point. Modal
 * dialogs are answered by a WinForms timer that polls Application.OpenForms, because the call that
 * opens them does not return until they close. The last tests check configuration saving and the
 * ring buffers, fed with hand-built byte records and a clock that maps every time to itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Controls;
using qualelia;
using qualelia.Client;
using qualelia.Client.Data;
using qualelia.Client.View;
using Xunit;
using TabControl = Crownwood.DotNetMagic.Controls.TabControl;

namespace Client.Tests
{
    public class ClientTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// folder and no settings file carries over between tests.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "qlclient-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by NewWindow or by the ActiveX test so that Dispose can dispose it; only the most
        /// recent window is kept here.
        /// </summary>
        Mainfrm frm;

        public ClientTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            // A window that was shown and then closed is already disposed, so only one still open
            // is disposed here.
            if (frm != null && !frm.IsDisposed) frm.Dispose();
            // The recursive delete also removes the configuration and layout files the window
            // wrote into the folder.
            Directory.Delete(dir, true);
        }

        Mainfrm NewWindow()
        {
            // "-settings" with the temp folder sends the window's configuration and layout files
            // there instead of the usual settings folder.
            frm = new Mainfrm(false, new[] { "-settings", dir });
            frm.AutoConnect = false;
            return frm;
        }

        /// <summary>
        /// Returns null when the plugin manager reports no view types; callers branch on that to
        /// run a smaller check without plugins.
        /// </summary>
        static string FirstViewType()
        {
            ViewInfo[] views = ViewPluginManager.Instance.GetViews();
            return views.Length > 0 ? views[0].Type : null;
        }

        [Fact]
        public void WindowStartsWithPluginsTreeAndRecorderArea()
        {
            NewWindow();
            // The plugin manager must report views exactly when View.*.dll files sit in a Plugins
            // folder beside the client assembly, so this assertion holds both with and without
            // built plugins.
            string plugins = Path.Combine(Path.GetDirectoryName(typeof(Mainfrm).Assembly.Location), "Plugins");
            bool pluginFiles = Directory.GetFiles(plugins, "View.*.dll").Length > 0;
            Assert.Equal(pluginFiles, ViewPluginManager.Instance.GetViews().Length > 0);
            // Creating the window registers it with the plugin manager singleton.
            Assert.Same(frm, ViewPluginManager.Instance.frm);
            Assert.IsType<SignalTreeSearchControl>(frm.DockManager.Contents[0].Control);
            Assert.Same(frm, frm.RecorderControl.Parent);
            // ShowSignalTree is checked only after Show, once the window is on screen.
            frm.Show();
            Assert.True(frm.ShowSignalTree);
            frm.Close();
            // Closing saves the configuration and the layouts into the settings folder.
            Assert.True(File.Exists(Path.Combine(dir, "ClientConfiguration.xml")));
            Assert.True(File.Exists(Path.Combine(dir, "Layouts.xml")));
        }

        [Fact]
        public void LayoutsAddSwitchSaveLoadRoundTrip()
        {
            NewWindow();
            LayoutCollection layouts = frm.layouts;
            Layout first = layouts.CurrentLayout;
            string type = FirstViewType();
            if (type != null)
                frm.RecorderControl.AddView(type);
            // AddLayout names a layout after its position, so the second one is "layout 2"; making
            // it current captures the window into the first layout's cached XML.
            Layout second = layouts.AddLayout();
            layouts.CurrentLayout = second;
            Assert.Equal("layout 2", second.Name);
            // The first layout was captured when switching away; the new one starts as a copy of
            // the window and gets a second view.
            Assert.Contains("<TabbedGroups", first.CachedLayout);
            if (type != null)
                frm.RecorderControl.AddView(type);
            string file = Path.Combine(dir, "layouts.xml");
            layouts.SaveToFile(file);

            // Loading the file just written restores both names and the selection, which was
            // layout 2 when it was saved.
            layouts.LoadFromFile(file);
            Assert.Equal(new[] { "layout 1", "layout 2" }, layouts.List.Cast<Layout>().Select(l => l.Name));
            Assert.Equal("layout 2", layouts.GetSelectedLayout().Name);
            // Switching back rebuilds the recorder from layout 1's cache, which held one view when
            // captured, or none without plugins.
            layouts.CurrentLayout = layouts.GetLayout("layout 1");
            Assert.Equal(type == null ? 0 : 1, frm.RecorderControl.Views.Count);
            if (type != null)
                Assert.Contains("<View Type=\"" + type + "\"", layouts.GetLayout("layout 1").CachedLayout);
        }

        [Fact]
        public void LayoutsSavedWithoutSelectionLoadAgain()
        {
            NewWindow();
            LayoutCollection layouts = frm.layouts;
            // After Clear and two AddLayout calls no layout has been made current, which is what
            // makes the save write no selection.
            layouts.Clear();
            layouts.AddLayout();
            layouts.AddLayout();
            string file = Path.Combine(dir, "layouts.xml");
            layouts.SaveToFile(file);   // no layout selected: SelectedLayout is -1
            layouts.LoadFromFile(file);
            Assert.Equal(new[] { "layout 1", "layout 2" }, layouts.List.Cast<Layout>().Select(l => l.Name));
            // A file saved without a selection loads with the first layout selected.
            Assert.Equal("layout 1", layouts.GetSelectedLayout().Name);
        }

        [Fact]
        public void RecorderViewsAddRenameCloseLock()
        {
            NewWindow();
            string type = FirstViewType();
            if (type == null)
            {
                // No plugin built: an unknown view type is refused with the localized message.
                Exception ex = Assert.ThrowsAny<Exception>(() => ViewPluginManager.Instance.CreateView("NoSuchView"));
                Assert.Equal("Unknown view type 'NoSuchView'.", ex.Message);
                return;
            }
            frm.Show();
            RecorderContainer rc = frm.RecorderControl;
            // A newly added view becomes the current one.
            IView view = rc.AddView(type);
            Assert.Same(view, rc.CurrentView);

            // This is the WinForms timer, so its Tick runs on the UI thread inside the message
            // loop of the modal rename dialog.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += delegate
            {
                RenameRecorderForm f = Application.OpenForms.OfType<RenameRecorderForm>().FirstOrDefault();
                if (f != null)
                {
                    answer.Stop();
                    f.RecorderName = "Renamed";
                    f.DialogResult = DialogResult.OK;
                }
            };
            answer.Start();
            // The private rename handler is called by reflection with a null sender; it returns
            // only after the dialog the timer filled in and accepted has closed.
            typeof(RecorderContainer).GetMethod("OnViewRename", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rc, new object[] { null, EventArgs.Empty });
            Assert.Equal("Renamed", view.ViewName);

            // The active leaf's tab control carries the view's tab, and its private RequestClose
            // is the path a close request on that tab takes.
            TabControl tc = (TabControl)rc.tabbedGroups1.ActiveLeaf.GroupControl;
            MethodInfo close = typeof(TabControl).GetMethod("RequestClose", BindingFlags.NonPublic | BindingFlags.Instance);
            // Locking the recorder locks its views, and a close request while locked leaves the
            // view in place.
            rc.Locked = true;
            Assert.True(view.Locked);
            close.Invoke(tc, null);
            Assert.Single(rc.Views);
            rc.Locked = false;
            // Once unlocked, the same request removes the view and leaves the tabbed groups with
            // no leaf.
            close.Invoke(tc, null);
            Assert.Empty(rc.Views);
            Assert.Null(rc.tabbedGroups1.FirstLeaf());
        }

        [Fact]
        public void ActiveXCallsReachMainfrm()
        {
            using (qualelia.Client.ActiveX ax = new qualelia.Client.ActiveX())
            {
                IAXProperties props = ax;
                // The control keeps its window in a private field; it is stored in frm so Dispose
                // can clean it up if it is still open.
                Mainfrm inner = (Mainfrm)typeof(qualelia.Client.ActiveX).GetField("frm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ax);
                frm = inner;
                // The embedded window is not top level.
                Assert.False(inner.TopLevel);
                props.SaveOnExit = false;
                props.LayoutLock = true;
                props.ShowIconLoad = false;
                props.DefaultMode = "Oscilloscope";
                // The "address:port" string is split into the address and port of the first server
                // entry, as the asserts below show.
                props.ConnectionString = "127.0.0.1:9999";
                Assert.True(inner.RecorderControl.Locked);
                Assert.False(inner.ShowIconLoad);
                // DefaultViewType is static, so it outlives this control; it is set to
                // "TrendGraph" before the control is disposed and stays that way for later tests
                // in the same process.
                Assert.Equal("Oscilloscope", RecorderContainer.DefaultViewType);
                Assert.Equal("127.0.0.1", inner.clientconfig.serverInfos[0].Address);
                Assert.Equal(9999, inner.clientconfig.serverInfos[0].PortNr);
                // Setting the connection string does not connect.
                Assert.False(props.Connected);
                props.DefaultMode = "TrendGraph";
            }
        }

        [Fact]
        public void PreferencesButtonShowsClientAndPluginPagesAndSavesTheChange()
        {
            NewWindow();
            frm.Show();
            string[] pages = null;
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += delegate
            {
                // The dialog is found by its type name; its page titles are read from its tree
                // control before the checkbox is ticked and the dialog accepted.
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "PreferencesForm");
                if (dlg == null)
                    return;
                answer.Stop();
                pages = dlg.Controls.OfType<TreeControl>().Single().Nodes.Cast<Node>().Select(n => n.Text).ToArray();
                ((CheckBox)dlg.Controls.Find("chkMinimizeToTray", true).Single()).Checked = true;
                ((Button)dlg.AcceptButton).PerformClick();
            };
            answer.Start();
            ((ToolStripButton)typeof(Mainfrm).GetField("btPreferences", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).PerformClick();
            // The client's page first, then one page per view type of the plugins.
            Assert.Equal(1 + ViewPluginManager.Instance.GetViews().Length, pages.Length);
            // Accepting the dialog writes the configuration to the settings folder at once, since
            // the window is never closed in this test.
            Assert.True(ClientConfiguration.Load(Path.Combine(dir, "ClientConfiguration.xml")).MinimizeToTray);
        }

        [Fact]
        public void ClientConfigurationRoundTripBuildsServers()
        {
            string file = Path.Combine(dir, "cfg.xml");
            string data = Path.Combine(dir, "x.dat");
            ClientConfiguration config = new ClientConfiguration();
            // A files server type is looked up by name in the assembly that holds qualeliaServer,
            // with the data file as the address and port 0.
            config.serverInfos[0] = new ServerInfo(data, 0, typeof(qualeliaServer).Assembly.GetType("qualelia.Client.qualeliaFilesServer"));
            config.serverInfos[0].UserName = "op";
            config.serverInfos[0].Password = "secret";
            config.AutoReconnect = false;
            config.MinimizeToTray = true;
            config.Save(file);
            // The password is not written as plain text, yet it loads back unchanged.
            Assert.DoesNotContain("secret", File.ReadAllText(file));

            ClientConfiguration loaded = ClientConfiguration.Load(file);
            Assert.Equal(data, loaded.serverInfos[0].Address);
            Assert.Equal("secret", loaded.serverInfos[0].Password);
            Assert.False(loaded.AutoReconnect);
            Assert.True(loaded.MinimizeToTray);
            // Loading builds a server object of the saved type from the first server entry, named
            // after its address.
            Assert.Equal("qualeliaFilesServer", loaded.Servers[0].GetType().Name);
            Assert.Equal(data, loaded.Servers[0].ServerName);
            // A missing file gives one PDA server on this machine.
            Assert.IsType<qualeliaServer>(ClientConfiguration.Load(Path.Combine(dir, "none.xml")).Servers[0]);
        }

        /// <summary>
        /// Maps every time to itself, so the buffers place samples at exactly the times inserted.
        /// </summary>
        class SameClock : ITimeSynchronizer
        {
            public TimeRange ClientToServer(TimeRange t) { return t; }
            public long ClientToServer(long t) { return t; }
            public DateTime ClientToServer(DateTime t) { return t; }
            public TimeRange ServerToClient(TimeRange t) { return t; }
            public long ServerToClient(long t) { return t; }
            public DateTime ServerToClient(DateTime t) { return t; }
        }

        [Fact]
        public unsafe void CompressedRingBuffersKeepABlockStartingWithinOneTimebase()
        {
            // The second block starts 50 ticks (half a timebase) after the expected time.
            AnalogCompressedRingBuffer analog = new AnalogCompressedRingBuffer("0:0", 100, 10, new SameClock());
            DigitalCompressedRingBuffer digital = new DigitalCompressedRingBuffer("0.0", 100, 10, new SameClock());
            for (int i = 0; i < 2; i++)
            {
                // Each block is one RealData record and one BoolData record saying 10 samples; 5
                // and 2 bytes are the record sizes this test lays out.
                byte[] a = new byte[5], d = new byte[2];
                fixed (byte* p = a) *(RealData*)p = new RealData(i + 1, 10);
                fixed (byte* p = d) { BoolData* b = (BoolData*)p; b->Count = 10; b->Value = i; }
                // Block 0 covers 1000 to 2000; block 1 covers 2050 to 3050 instead of starting at
                // 2000.
                TimeRange range = new TimeRange(1000 + i * 1050, 2000 + i * 1050);
                analog.Insert(a, range);
                digital.Insert(d, range);
            }
            // At 2500, inside block 1, the buffers give that block's values (analog i+1 = 2,
            // digital i = 1), so the late block was kept.
            Assert.Equal(2f, analog.GetValue(2500));
            Assert.Equal(1f, digital.GetValue(2500));
        }

        /// <summary>
        /// Concatenates the serialized records in order into the single payload one Insert takes.
        /// </summary>
        static byte[] Records(params byte[][] records)
        {
            return records.SelectMany(r => r).ToArray();
        }

        [Fact]
        public void TimedRingBuffersFindTheSampleInEffect()
        {
            // Analog: samples 1 at 1000 and 2 at 2000; 1600 lies nearer the last sample.
            AnalogTimedRingBuffer analog = new AnalogTimedRingBuffer("0:0", 0, 8, new SameClock());
            analog.Insert(Records(new RealDataTimed(1, -1000).GetBytes(), new RealDataTimed(2, 1000).GetBytes()), new TimeRange(1000, 2000));
            // The buffer returns 1, the sample taken at 1000, not the one at 2000 that is nearer
            // to 1600: a value holds until the next sample.
            Assert.Equal(1f, analog.GetValue(1600));
            // The next block repeats the change at 1500 before the range; the one at 3000 stays at 3000.
            analog.Insert(Records(new RealDataTimed(5, -1500).GetBytes(), new RealDataTimed(3, 1500).GetBytes()), new TimeRange(2500, 3000));
            // After the second block the available range ends at 3000, and reading at that time
            // gives that block's sample 3.
            Assert.Equal(3000, analog.AvailableTimeRange.End);
            Assert.Equal(3f, analog.GetValue(3000));

            // Digital: true at 1000, false at 2000, true at 3000, false at 6000.
            DigitalTimedRingBuffer digital = new DigitalTimedRingBuffer("0.0", 0, 8, new SameClock());
            digital.Insert(Records(new BoolDataTimed(true, -1000).GetBytes(), new BoolDataTimed(false, 1000).GetBytes(),
                new BoolDataTimed(true, 1000).GetBytes(), new BoolDataTimed(false, 3000).GetBytes()), new TimeRange(1000, 6000));
            // At 2000 the signal has just gone false, which reads as 0.
            Assert.Equal(0f, digital.GetValue(2000));
            // A step plot reads to the end and stops there.
            TimeRange all = digital.AvailableTimeRange;
            IChannelDataIterator it = digital.Read(ref all);
            // Capped at 100 steps, so an iterator that never reaches the end fails the assertion
            // instead of hanging the test.
            for (int n = 0; n < 100 && !it.IsEob(); n++)
                it.NextPoint();
            Assert.True(it.IsEob());
            // The last point is 6000, the end of the inserted range.
            Assert.Equal(6000, it.CurrentX);
        }

        [Fact]
        public unsafe void CompressedRingBufferDropsOldestRecordsWhenFull()
        {
            // 4 records of 10 samples each at timebase 100 into a ring of 3: the oldest record
            // is overwritten and the available range starts one record later.
            AnalogCompressedRingBuffer rb = new AnalogCompressedRingBuffer("0:0", 100, 3, new SameClock());
            // Four 5-byte RealData records, with values 0 to 3 and 10 samples each.
            byte[] bytes = new byte[4 * 5];
            fixed (byte* p = bytes)
                for (int i = 0; i < 4; i++)
                    ((RealData*)p)[i] = new RealData(i, 10);
            // At timebase 100 record i covers 1000+1000i to 2000+1000i; a ring of 3 keeps records
            // 1 to 3, so the range starts at 2000.
            rb.Insert(bytes, new TimeRange(1000, 5000));
            Assert.Equal(2000, rb.AvailableTimeRange.Begin);
            // 2000 falls in record 1 (value 1) and 4990 in record 3 (value 3).
            Assert.Equal(1f, rb.GetValue(2000));
            Assert.Equal(3f, rb.GetValue(4990));
            // 1500 lies in the overwritten record 0, so no value is found and NaN comes back.
            Assert.True(float.IsNaN(rb.GetValue(1500)));
        }
    }
}
