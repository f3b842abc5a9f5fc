/*
 * Tests drive the client's main window against its two local data sources: a recorded data file
 * written into a fresh temporary settings folder, and a logic runtime session listed in a text
 * file that the PADT_ONLINE_SESSIONS environment variable points to. Each test builds the window
 * through NewWindow and then connects it in one of two ways. One way fills the file dialog and
 * runs ApplyServerChange; the other saves a ClientConfiguration.xml and calls ConnectToServers.
 * Data arrives asynchronously on the window's message loop, so every wait goes through PumpUntil,
 * and private handlers are reached by reflection through Call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using qualelia.Client;
using qualelia.Client.Data;
using qualelia.Client.View;
using qualelia.IoConfiguration;
using Xunit;

namespace ClientSources.Tests
{
    // The client's two local data sources: a recorded data file played back (IBAFILESLib stand-in)
    // and a local logic runtime session (PadtOnlineServerLib stand-in).
    public class ClientSourcesTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name gives each test instance its own folder, since xUnit creates a
        /// new instance for every test.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "qlsources-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by NewWindow so that Dispose can close whatever window the test made.
        /// </summary>
        Mainfrm frm;

        /// <summary>
        /// Runs before each test, so every test starts with an empty settings folder.
        /// </summary>
        public ClientSourcesTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            // A test that never called NewWindow leaves this null, hence the check.
            if (frm != null && !frm.IsDisposed) frm.Dispose();
            // The variable is process-wide, so it is cleared here; otherwise a later test would
            // still see the last test's sessions file.
            Environment.SetEnvironmentVariable("PADT_ONLINE_SESSIONS", null);
            // Deletes recursively, taking the data file, the sessions file and the saved
            // configuration with it.
            Directory.Delete(dir, true);
        }

        Mainfrm NewWindow()
        {
            // The window takes its settings from the test folder, and with AutoConnect off nothing
            // connects until the test asks.
            frm = new Mainfrm(false, new[] { "-settings", dir });
            frm.AutoConnect = false;
            return frm;
        }

        static bool PumpUntil(Func<bool> done)
        {
            // Checks done, then runs Application.DoEvents so queued messages and timer ticks are
            // handled on this thread, and sleeps 10 ms. It gives up after ten seconds.
            for (DateTime end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            // A final check, so a condition met during the last pass still counts as success.
            return done();
        }

        static void Call(object target, string method, params object[] args)
        {
            // Looks the method up by name among the runtime type's non-public instance methods.
            // Exceptions thrown inside it arrive wrapped in TargetInvocationException.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        // The channel's buffered samples, checked to come in time order.
        static List<float> Values(IChannelInfo info)
        {
            // Read takes the range by ref; it starts as the whole available range.
            TimeRange range = info.Data.AvailableTimeRange;
            List<float> values = new List<float>();
            // Starting at long.MinValue lets the first sample pass the order check.
            long x = long.MinValue;
            // The loop ends on a null iterator as well as at the end of the buffer, so a channel
            // without data yields an empty list.
            for (IChannelDataIterator it = info.Data.Read(ref range); it != null && !it.IsEob(); it.Next())
            {
                // Equal timestamps pass; only a step backwards fails.
                Assert.True(it.CurrentX >= x);
                x = it.CurrentX;
                values.Add(it.CurrentValue);
            }
            return values;
        }

        static string Samples(float[] values)
        {
            // Invariant culture keeps the decimal point a dot on any machine; for example, {0,
            // 0.5, 1} becomes "samples=0 0.5 1".
            return "samples=" + string.Join(" ", values.Select(v => v.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        string DataFile(params string[] lines)
        {
            // The file is always run.dat in the test folder, so each call overwrites the previous
            // one.
            string file = Path.Combine(dir, "run.dat");
            // The three header lines come before the caller's lines; Module_name_0=Press supplies
            // the module name that the first test expects.
            File.WriteAllLines(file, new[] { "clk=0.001", "frames=2000", "Module_name_0=Press" }.Concat(lines));
            return file;
        }

        // The settings folder's ClientConfiguration.xml, naming one server.
        void SaveServer(Type srvType, string address)
        {
            // Starts from a default configuration and replaces only the first server entry. The
            // type is stored by its full name through Type.ToString.
            ClientConfiguration config = new ClientConfiguration();
            config.serverInfos[0].SrvType = srvType.ToString();
            config.serverInfos[0].Address = address;
            config.Save(Path.Combine(dir, "ClientConfiguration.xml"));
        }

        // Chooses the data file as the user does and applies it as the main window does.
        IServer PlayFile(params string[] lines)
        {
            string file = DataFile(lines);
            NewWindow();
            using (FileSelectionForm dlg = new FileSelectionForm(frm.clientconfig, null))
            {
                // Sets the path box and invokes the Apply handler directly, so the dialog is never
                // shown modally.
                dlg.Controls["txtFile"].Text = file;
                Call(dlg, "btApply_Click", dlg, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            // What the main window does once the dialog says OK.
            Call(frm, "ApplyServerChange");
            // After ApplyServerChange, the first configured server is the one built for the chosen
            // file.
            return frm.clientconfig.Servers[0];
        }

        [Fact]
        public void ChosenFilePlaysItsSamplesIntoTheDataStoreInTimeOrder()
        {
            // Forty samples: 0, 0.5, 1 … 19.5.
            float[] samples = Enumerable.Range(0, 40).Select(i => i * 0.5f).ToArray();
            IServer server = PlayFile("[0:1]", "name=Pressure", "unit=bar", "$PDA_Tbase=0.01", Samples(samples));
            Assert.IsType<qualeliaFilesServer>(server);
            Assert.True(server.Connected);
            CModule module = server.IoConfiguration.Modules.Single();
            CSignal signal = module.Analog.Single(s => s.Valid);
            // The module name comes from the header line, and the signal name and unit come from
            // the section's own lines.
            Assert.Equal(new object[] { "Press", "Pressure", "bar", 100000 }, new object[] { module.Name, signal.Name, signal.Unit, signal.Timebase });

            IViewHost host = ViewPluginManager.Instance.ViewHost;
            // The view host's type follows the connected server's kind.
            Assert.IsType<qualeliaFilesViewHost>(host);
            // The id "0:1" is the section header "[0:1]" without its brackets.
            IChannelInfo info = host.DataProvider.AddReferences(new[] { "0:1" })[0];
            Assert.True(info.Valid);
            // Waits until all 40 have arrived; the comparison after it reads the buffer again,
            // which repeats the time-order check.
            Assert.True(PumpUntil(() => Values(info).Count >= samples.Length));
            Assert.Equal(samples, Values(info));
        }

        [Fact]
        public void FileWithFastAndSlowChannelPlaysBothWhole()
        {
            float[] fast = Enumerable.Range(0, 60).Select(i => (float)i).ToArray();
            // The channels differ tenfold both in $PDA_Tbase (0.01 against 0.1) and in sample
            // count (60 against 6).
            float[] slow = { 100, 101, 102, 103, 104, 105 };
            PlayFile("[0:1]", "name=Fast", "$PDA_Tbase=0.01", Samples(fast), "[0:2]", "name=Slow", "$PDA_Tbase=0.1", Samples(slow));
            IChannelInfo[] infos = ViewPluginManager.Instance.ViewHost.DataProvider.AddReferences(new[] { "0:1", "0:2" });
            // The slow channel's samples after its first one must not reset the fast channel's buffer.
            Assert.True(PumpUntil(() => Values(infos[0]).Count >= fast.Length && Values(infos[1]).Count >= slow.Length));
            Assert.Equal(fast, Values(infos[0]));
            Assert.Equal(slow, Values(infos[1]));
        }

        [Fact]
        public void FileReferencesSkipAnIdTheFileCannotName()
        {
            // Two samples are enough to give the file one readable channel.
            PlayFile("[0:1]", "name=Pressure", "$PDA_Tbase=0.01", Samples(new float[] { 1, 2 }));
            // A layout made against a runtime session names its channel by variable path.
            IChannelInfo[] infos = ViewPluginManager.Instance.ViewHost.DataProvider.AddReferences(new[] { "Main.Level", "0:1" });
            // The unnameable id is dropped from the result entirely rather than left as an invalid
            // entry.
            Assert.Equal(new[] { "0:1" }, infos.Select(i => i.Id));
        }

        [Fact]
        public void ChannelReferencedBeforeTheFileConnectsGetsTheFilesNameAndUnit()
        {
            // The saved configuration names the file server with the data file's path as its
            // address.
            SaveServer(typeof(qualeliaFilesServer), DataFile("[0:0]", "name=Pressure", "unit=bar", "$PDA_Tbase=0.01", Samples(new float[] { 70, 74 })));
            NewWindow();
            // As a layout restored at start does, before the window connects.
            IChannelInfo info = ViewPluginManager.Instance.ViewHost.DataProvider.AddReferences(new[] { "0:0" })[0];
            // The reference already exists when the connection is made, so its name and unit must
            // be filled in afterwards.
            frm.ConnectToServers();
            // Polls until the connection has made the info valid.
            Assert.True(PumpUntil(() => info.Valid));
            Assert.Equal(new[] { "Pressure", "bar" }, new[] { info.Channel.Name, info.Channel.Unit });
        }

        // Attaches the window to session Line1 of a runtime running these variables.
        SignalTreeSearchControl AttachSession(params string[] variables)
        {
            // One line per variable, as these tests write them: session name, a number, type and
            // variable path.
            string sessions = Path.Combine(dir, "sessions.txt");
            File.WriteAllLines(sessions, variables);
            Environment.SetEnvironmentVariable("PADT_ONLINE_SESSIONS", sessions);
            // The address joins host and session name with '#'.
            SaveServer(typeof(LogicServer), "localhost#Line1");
            NewWindow();
            frm.ConnectToServers();
            // The signal tree is expected as the first docked content.
            SignalTreeSearchControl tree = (SignalTreeSearchControl)frm.DockManager.Contents[0].Control;
            // The tree's configuration only fills in after the session connects, so the test waits
            // for it.
            Assert.True(PumpUntil(() => tree.Config != null && tree.Config.Modules != null));
            return tree;
        }

        [Fact]
        public void AttachedRuntimeSessionFillsSignalTreeAndDeliversChangingValues()
        {
            // The Line2 variable lies in another session: it shows up among the session names but
            // not in the tree.
            SignalTreeSearchControl tree = AttachSession("Line1 1 REAL Main.Level", "Line1 1 BOOL Main.Pump", "Line2 3 INT Other.Count");
            LogicServer server = (LogicServer)frm.clientconfig.Servers[0];
            List<string> names = new List<string>();
            server.GetSessionNames(ref names);
            Assert.Equal(new[] { "Line1", "Line2" }, names);

            CModule module = tree.Config.Modules.Single();
            Assert.Equal("Main", module.Name);
            // Logic signal names join type and path with '#', as in "REAL#Main.Level".
            Assert.Equal("REAL#Main.Level", ((CSignalLogic)module.Analog.Single()).SignalName);
            Assert.Equal("BOOL#Main.Pump", ((CSignalLogic)module.Digital.Single()).SignalName);

            IViewHost host = ViewPluginManager.Instance.ViewHost;
            Assert.IsType<qualeliaLogicViewHost>(host);
            IChannelInfo info = host.DataProvider.AddReferences(new[] { "REAL#Main.Level" })[0];
            Assert.True(info.Valid);
            // At least three distinct values shows that the delivered value changes over time, not
            // just that one sample arrived.
            Assert.True(PumpUntil(() => Values(info).Distinct().Count() >= 3));
        }

        [Fact]
        public void VariableReferencedAgainInOtherCaseKeepsDelivering()
        {
            AttachSession("Line1 1 REAL Main.Level");
            // The upper-case reference is refused, and the original reference must keep delivering
            // samples afterwards.
            IChannelInfo[] infos = ViewPluginManager.Instance.ViewHost.DataProvider.AddReferences(new[] { "REAL#Main.Level", "REAL#MAIN.LEVEL" });
            Assert.False(infos[1].Valid);
            Assert.True(PumpUntil(() => Values(infos[0]).Count > 0));
        }

        [Fact]
        public void LogicSearchResultIsDraggedByItsSignalName()
        {
            SignalTreeSearchControl tree = AttachSession("Line1 1 REAL Main.Level");
            // Showing the window gives the tree and its controls real handles and screen positions
            // for the drag.
            frm.Show();
            ((Crownwood.DotNetMagic.Controls.TabControl)tree.Controls.Find("tabControl1", true)[0]).SelectedIndex = 1;
            tree.Controls.Find("tbSearch", true)[0].Text = "Level";
            // With "Level" typed into the box, the private Search fills resultsList, and its first
            // item is selected for the drag.
            Call(tree, "Search");
            ListView results = (ListView)tree.Controls.Find("resultsList", true)[0];
            results.Items[0].Selected = true;
            ChannelDragObject dropped = null;
            // The target form sits at (50, 50) on screen, and the pointer is then moved to (20,
            // 20) inside it.
            using (Form target = new Form { AllowDrop = true, StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(50, 50) })
            {
                target.DragEnter += (s, e) => e.Effect = DragDropEffects.Copy;
                target.DragDrop += (s, e) => dropped = (ChannelDragObject)e.Data.GetData(typeof(ChannelDragObject));
                target.Show();
                // The drag drops at once onto the window under the pointer.
                Cursor.Position = target.PointToScreen(new System.Drawing.Point(20, 20));
                // Answering the first QueryContinueDrag with Drop ends the drag at once, so
                // DoDragDrop inside the handler returns without user input.
                tree.QueryContinueDrag += (s, e) => e.Action = DragAction.Drop;
                Call(tree, "resultsList_ItemDrag", results, new ItemDragEventArgs(MouseButtons.Left, results.Items[0]));
            }
            // The dropped ids carry the signal name "REAL#Main.Level", not the list item's text.
            Assert.Equal(new[] { "REAL#Main.Level" }, dropped.Ids);
        }

        [Fact]
        public void LogicChannelTreeSelectsBySignalName()
        {
            AttachSession("Line1 1 REAL Main.Level", "Line1 1 BOOL Main.Pump");
            // CreateChannelTree comes from IViewHost2, so the host is cast to that interface.
            IChannelTree tree = ((IViewHost2)ViewPluginManager.Instance.ViewHost).CreateChannelTree();
            // What a widget's channel dialog and a configuration change do with the selection.
            tree.SelectedChannel = "BOOL#Main.Pump";
            Assert.Equal("BOOL#Main.Pump", tree.SelectedChannel);
            // Feeding the read selection back in must leave it unchanged.
            tree.SelectChannels(tree.GetSelectedChannels());
            Assert.Equal(new[] { "BOOL#Main.Pump" }, tree.GetSelectedChannels());
        }

        [Fact]
        public void RuntimeSintIsReadSigned()
        {
            AttachSession("Line1 1 SINT Main.Small");
            LogicServer server = (LogicServer)frm.clientconfig.Servers[0];
            // The variable table must be available before AddChannel can resolve the name.
            Assert.True(PumpUntil(() => server.VartabAvailable));
            List<float> values = new List<float>();
            // Each message's first data item is read as a float starting at byte offset 1.
            server.NewIoDataEvent += (src, msg) => values.Add(BitConverter.ToSingle((byte[])msg.data[0], 1));
            Assert.True(server.AddChannel("SINT#Main.Small"));
            Assert.True(server.RequestVariablesFromServer());
            // The runtime's reply to that request carries the byte 0xFD in each sample.
            object hist = typeof(LogicServer).GetField("histSession", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server);
            Dictionary<int, byte[]> replies = (Dictionary<int, byte[]>)hist.GetType().GetField("results", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(hist);
            // The loop writes at offsets 20, 25, 30 and so on, up to the end of each reply.
            foreach (byte[] reply in replies.Values)
                for (int at = 4 + 12 + 4; at < reply.Length; at += 5)
                    reply[at] = 0xFD;
            Assert.True(PumpUntil(() => values.Count > 0));
            // The byte 0xFD read as a signed byte is -3; read unsigned it would be 253.
            Assert.Equal(-3f, values[0]);
        }

        [Fact]
        public void MissingFileAndUnknownSessionAreRefused()
        {
            NewWindow();
            // The path is never created, so the dialog must refuse it.
            string missing = Path.Combine(dir, "missing.dat");
            using (FileSelectionForm dlg = new FileSelectionForm(frm.clientconfig, null))
            {
                dlg.Controls["txtFile"].Text = missing;
                Call(dlg, "btApply_Click", dlg, EventArgs.Empty);
                // DialogResult stays None, which keeps the dialog open.
                Assert.Equal(DialogResult.None, dlg.DialogResult);
            }
            // The refused path must not reach the first server entry.
            Assert.NotEqual(missing, frm.clientconfig.serverInfos[0].Address);
            // Connecting directly to a missing file also fails.
            Assert.False(new qualeliaFilesServer(missing, 0).Connect(null, false));

            string sessions = Path.Combine(dir, "sessions.txt");
            File.WriteAllLines(sessions, new[] { "Line1 1 REAL Main.Level" });
            Environment.SetEnvironmentVariable("PADT_ONLINE_SESSIONS", sessions);
            StringWriter log = new StringWriter();
            // Trace output is captured into a StringWriter; the finally block removes the listener
            // so other tests do not write into it.
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            try
            {
                // Line9 is not listed in the sessions file.
                LogicServer server = new LogicServer("localhost#Line9", 0);
                Assert.False(server.Connect(null, false));
                Assert.False(server.Connected);
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            // The failure must also be logged through Trace.
            Assert.Contains("Couldn't get online-session instance", log.ToString());
        }
    }
}
