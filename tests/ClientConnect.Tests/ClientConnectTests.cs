using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using qualelia;
using qualelia.Client;
using qualelia.Client.Data;
using qualelia.Client.Events;
using qualelia.IoConfiguration;
using qualelia.Utility;
using qualelia.Utility.Collections;
using Xunit;

namespace ClientConnect.Tests
{
    /// <summary>
    /// The client window against the PDA server stand-in, run as its own process on a free
    /// 127.0.0.1 port.
    /// </summary>
    public class ClientConnectTests : IDisposable
    {
        /// <summary>
        /// Unique for each test instance, since xUnit creates one per test; it is handed to the
        /// window as its settings folder, so no test reads settings another test saved.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "qlconnect-" + Guid.NewGuid().ToString("N"));
        readonly int port;
        Process server;
        Mainfrm frm;

        public ClientConnectTests()
        {
            Directory.CreateDirectory(dir);
            // Binding to port 0 lets the system choose a free port. The listener is stopped at
            // once so the server process can bind that port itself.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
        }

        public void Dispose()
        {
            // SaveOnExit is cleared before closing so the window writes nothing back. The null
            // check covers tests that never create a window, and the IsDisposed check covers a
            // window that is already gone.
            if (frm != null && !frm.IsDisposed)
            {
                frm.SaveOnExit = false;
                frm.Close();
                frm.Dispose();
            }
            StopServer();
            Directory.Delete(dir, true);
        }

        void StartServer(string password = "")
        {
            string exe = typeof(qualelia.PdaServer.PdaServer).Assembly.Location;
            // The server takes the port and the password as arguments, so an empty password leaves
            // a trailing blank. Standard output is redirected so the loop below can read it.
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " " + password) { UseShellExecute = false, RedirectStandardOutput = true });
            // Polls for up to 10 s until a TCP connection on the port succeeds; each attempt that
            // throws SocketException counts as not ready.
            Assert.True(Pump(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 10000));
            // The server answers discovery only once it reports listening, after its TCP channel.
            while (!server.StandardOutput.ReadLine().Contains("Listening on")) { }
        }

        void StopServer()
        {
            if (server != null && !server.HasExited)
            {
                server.Kill();
                server.WaitForExit();
            }
        }

        /// <summary>
        /// Returns true as soon as done holds, or false once more than ms milliseconds have passed.
        /// DoEvents between the checks lets timers, modal dialogs and calls posted to this thread
        /// run meanwhile.
        /// </summary>
        static bool Pump(Func<bool> done, int ms)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done())
            {
                if (w.ElapsedMilliseconds > ms)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Reads a non-public instance field by name. With these flags GetField searches only what
        /// the runtime type exposes, so a private field declared on a base class gives null, and
        /// GetValue then throws NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Invokes a non-public instance method with the given arguments, as its event or timer
        /// would, without waiting for that event.
        /// </summary>
        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// With a password the test is left to connect and answer the login dialog. Without one the
        /// window connects here, and the wait ends once the search control holds the server's I/O
        /// configuration.
        /// </summary>
        qualeliaServer Connect(string password = "")
        {
            StartServer(password);
            frm = new Mainfrm(false, new[] { "-settings", dir });
            frm.AutoConnect = false;
            frm.ConnectionString = "127.0.0.1:" + port;
            frm.Show();
            if (password == "")
            {
                frm.ConnectToServers();
                Assert.True(Pump(() => SearchControl.Config != null, 5000));
            }
            return (qualeliaServer)frm.clientconfig.Servers[0];
        }

        /// <summary>
        /// The signal search control is expected as the first docked content of the window.
        /// </summary>
        SignalTreeSearchControl SearchControl { get { return (SignalTreeSearchControl)frm.DockManager.Contents[0].Control; } }

        [Fact]
        public void RefusedLoginOpensDialogThenDisconnects()
        {
            // The window has not connected yet, and a login without credentials against a
            // password-protected server is refused.
            qualeliaServer s = Connect("secret");
            Assert.False(s.Connect(null, false));
            bool dialogSeen = false;
            // The assertion after ConnectToServers only holds if this timer fired before that call
            // returned. So the timer ticks inside the login dialog's own message loop, types the
            // password into the field that hides its characters, and presses the accept button.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += delegate
            {
                PdaLoginForm login = Application.OpenForms.OfType<PdaLoginForm>().FirstOrDefault();
                if (login == null)
                    return;
                t.Stop();
                dialogSeen = true;
                login.Controls.OfType<TextBox>().Single(b => b.UseSystemPasswordChar).Text = "secret";
                ((Button)login.AcceptButton).PerformClick();
            };
            t.Start();
            frm.ConnectToServers();
            Assert.True(dialogSeen);
            Assert.True(frm.Connected);
            // After the login, the server name carries the port and the logged-on user is admin.
            Assert.Equal("PdaServer:" + port, s.ServerName);
            Assert.Equal("admin", s.GetLoggedOnUser().UserName);
            frm.DisconnectFromServers();
            Assert.False(frm.Connected);
            // Once disconnected, the server object gives no archiver configuration.
            Assert.Null(s.GetArchiverConfig());
        }

        [Fact]
        public void SignalTreeFillsFromServerWithFiltersAndSearch()
        {
            Connect();
            ClientSignalTree tree = Field<ClientSignalTree>(SearchControl, "signalTree");
            Assert.Equal(new[] { "0. Generator", "1. Process" }, tree.Tree.Nodes.Cast<Crownwood.DotNetMagic.Controls.Node>().Take(2).Select(n => n.Text));
            int shown = tree.Tree.Nodes[1].Nodes.Count;
            // The filter is a flag set: or-ing in Invalid must add exactly one child under the
            // second top-level node.
            tree.Filter |= qualelia.Client.View.ChannelTreeFilter.Invalid;   // "Spare" is not wired
            Assert.Equal(shown + 1, tree.Tree.Nodes[1].Nodes.Count);

            // Search is called directly and fills resultsList. The names are sorted before
            // comparing, so the order of the list itself is not checked.
            Field<TextBox>(SearchControl, "tbSearch").Text = "Clock*";
            Call(SearchControl, "Search");
            ListView results = Field<ListView>(SearchControl, "resultsList");
            Assert.Equal(new[] { "Clock_1Hz", "Clock_5Hz" }, results.Items.Cast<ListViewItem>().Select(i => ((CSignal)i.Tag).Name).OrderBy(n => n));
            // With comments searched, the single hit is Temperature, whose name holds no "Oven",
            // so the match can only come from its comment.
            Field<CheckBox>(SearchControl, "ckSearchComments").Checked = true;
            Field<TextBox>(SearchControl, "tbSearch").Text = "*Oven*";
            Call(SearchControl, "Search");
            Assert.Equal("Temperature", ((CSignal)results.Items.Cast<ListViewItem>().Single().Tag).Name);
        }

        [Fact]
        public void LiveDataReachesDataStoreAndView()
        {
            Connect();
            // AddSignal gives the graph one reference to 0:0, and AddReferences below takes a
            // second one, which the RefCount check at the end counts.
            frm.CreateGraph("TrendGraph");
            frm.AddSignal("0:0", false, false);
            IDataProvider store = frm.dataStore;
            // The three references are resolved at once; the third comes back as an entry marked
            // not valid rather than being left out.
            IChannelInfo[] infos = store.AddReferences(new[] { "0:0", "0.0", "1:2" });
            Assert.False(infos[2].Valid);   // the server refuses a signal that isn't wired
            // Waits until more than one second of data, 10,000,000 ticks, is available. That is
            // half of the 2 s period, and any half period of a 10 V sine reaches a zero and a
            // peak, spanning at least 10 V, which the bounds below rely on.
            Assert.True(Pump(() => infos[0].Data.AvailableTimeRange.End - infos[0].Data.AvailableTimeRange.Begin > TimeSpan.FromSeconds(1).Ticks, 5000));

            TimeRange range = infos[0].Data.AvailableTimeRange;
            IChannelDataIterator it = infos[0].Data.Read(ref range);
            float min = float.MaxValue, max = float.MinValue;
            // Reads until the iterator's end mark, capped at 100000 samples so an iterator that
            // never ends cannot hang the test.
            for (int n = 0; !it.IsEob() && n < 100000; n++, it.Next())
            {
                min = Math.Min(min, it.CurrentValue);
                max = Math.Max(max, it.CurrentValue);
            }
            Assert.InRange(min, -10.01f, 0f);   // 10 V sine, 2 s period
            Assert.InRange(max, 0f, 10.01f);
            Assert.True(max - min > 5);
            // Timebase is in 100 ns ticks: 100000 ticks × 100 ns = 10 ms, so 100 samples a second.
            Assert.Equal(100000, infos[1].Data.Timebase);   // the 1 Hz clock: 10 ms in ticks
            range = infos[1].Data.AvailableTimeRange;
            it = infos[1].Data.Read(ref range);
            for (int n = 0; !it.IsEob() && n < 100000; n++, it.Next())
                Assert.Contains(it.CurrentValue, new[] { 0f, 1f });
            Assert.Equal(2, ((ChannelInfo)infos[0]).RefCount);   // the view and this reader
        }

        [Fact]
        public void ReconnectsAfterServerStopsAndStartsAgain()
        {
            qualeliaServer s = Connect();
            bool lost = false;
            // Registered before the server is stopped so the loss event cannot be missed.
            s.ConnectionLost += delegate { lost = true; };
            StopServer();
            // The window handles the loss on its own thread (posted there); AutoReconnect starts its timer.
            System.Windows.Forms.Timer reconnect = Field<System.Windows.Forms.Timer>(frm, "reconnectTimer");
            Assert.True(Pump(() => lost && !frm.Connected && reconnect.Enabled, 10000));
            StartServer();
            // The timer's handler is called directly instead of waiting for its interval. The next
            // assertion checks Connected without pumping, so the handler must connect before it
            // returns.
            Call(frm, "OnReconnectTimer", null, EventArgs.Empty);
            Assert.True(frm.Connected);
            Assert.True(Pump(() => SearchControl.Config != null, 5000));
            // A fresh reference made after the reconnect must receive data, which shows the new
            // session streams values and not only that the connection opened.
            IChannelInfo info = frm.dataStore.AddReferences(new[] { "1:0" })[0];
            Assert.True(Pump(() => !info.Data.AvailableTimeRange.IsEmpty, 5000));
        }

        [Fact]
        public void ServerSelectionListsDiscoveredServerAndKeepsMru()
        {
            StartServer();
            // Discovery is pointed at the server's loopback port before the dialog opens, so the
            // dialog's search finds this server.
            ServiceLocator.Address = IPAddress.Loopback;
            ServiceLocator.Port = port;
            // The dialog writes this MRU entry, so its value is saved here and written back in
            // finally.
            string mru = Profiler.ReadProfileString("Client", "ServersMRUListPDA", "");
            try
            {
                ClientConfiguration config = new ClientConfiguration();
                using (PDAServerSelectionForm dlg = new PDAServerSelectionForm(config, null))
                {
                    dlg.Show();
                    ListView list = Field<ListView>(dlg, "lvServers");
                    Assert.True(Pump(() => list.Items.Count > 0, 5000));
                    // The first three columns hold the address twice, then the port, all compared
                    // as text.
                    Assert.Equal(new[] { "127.0.0.1", "127.0.0.1", port.ToString() }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(i => i.Text));
                    list.Items[0].Selected = true;
                    // DoEvents lets the selection change reach the dialog before the accept button
                    // is pressed.
                    Application.DoEvents();
                    ((Button)dlg.AcceptButton).PerformClick();
                }
                Assert.Equal("127.0.0.1", config.serverInfos[0].Address);
                Assert.Equal(port, config.serverInfos[0].PortNr);
                // Accepting puts the chosen server first in the MRU list.
                Assert.StartsWith("127.0.0.1", Profiler.ReadProfileString("Client", "ServersMRUListPDA", ""));
            }
            finally
            {
                Profiler.WriteProfileString("Client", "ServersMRUListPDA", mru);
            }
        }

        [Fact]
        public void ServerSelectionStaysOpenOnNonNumericPort()
        {
            ClientConfiguration config = new ClientConfiguration();
            using (PDAServerSelectionForm dlg = new PDAServerSelectionForm(config, null))
            {
                // A port that is not a number makes apply leave DialogResult at None, so the
                // dialog stays open. The configuration keeps its port, which the final assertion
                // expects to be 9170 for a new ClientConfiguration.
                Field<TextBox>(dlg, "tbPortNr").Text = "91x";
                Call(dlg, "btApply_Click", dlg, EventArgs.Empty);
                Assert.Equal(DialogResult.None, dlg.DialogResult);
            }
            Assert.Equal(9170, config.serverInfos[0].PortNr);
        }

        [Fact]
        public void ServerSelectionSavesIntoAConfigurationWithoutServers()
        {
            string mru = Profiler.ReadProfileString("Client", "ServersMRUListPDA", "");
            try
            {
                // With an empty server array, apply must add the first entry; the dialog's fields,
                // left as opened, give localhost.
                ClientConfiguration config = new ClientConfiguration { serverInfos = new ServerInfo[0] };
                using (PDAServerSelectionForm dlg = new PDAServerSelectionForm(config, null))
                {
                    Call(dlg, "btApply_Click", dlg, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                }
                Assert.Equal("localhost", config.serverInfos.Single().Address);
            }
            finally
            {
                Profiler.WriteProfileString("Client", "ServersMRUListPDA", mru);
            }
        }

        [Fact]
        public void ServerOperationsPassThrough()
        {
            qualeliaServer s = Connect();
            // The event list follows the server it is given; its events arrive later, so the check
            // below waits for them with Pump.
            EventList events = new EventList(frm);
            events.Server = s;
            bool stopped = false;
            s.StopEvent += delegate { stopped = true; };
            // IsRunning turns false at once, while StopEvent arrives later and has to be waited
            // for.
            s.Stop();
            Assert.False(s.IsRunning());
            Assert.True(Pump(() => stopped, 5000));
            Assert.True(s.Start(null));
            Assert.True(s.IsRunning());
            Assert.True(Pump(() => events.Cast<qualeliaEvent>().Any(e => e.Description.StartsWith("Acquisition started")), 5000));
            // The stop must appear in the server's event history, which is read directly rather
            // than waited for.
            Assert.Contains(s.GetEventHistory().Cast<qualeliaEvent>(), e => e.Description.StartsWith("Acquisition stopped"));

            s.AddUser(new qualeliaPdaUser("op", PdaServerRightsFlag.AllNonAdmin, PdaClientRightsFlag.All), "pw");
            Assert.Contains("op", s.GetUsers().Select(u => u.UserName));
            s.RemoveUser("op");
            Assert.DoesNotContain("op", s.GetUsers().Select(u => u.UserName));

            qualelia.Server.Archiver.ArchiverConfiguration arch = s.GetArchiverConfig();
            // The archiver configuration read from the server is sent back unchanged and must be
            // accepted. TestPath then checks this test's own temp folder, which exists.
            Assert.True(s.SetNewArchiverConfiguration(ref arch, null));
            Assert.True(s.TestPath(dir, "", "", false, out string error));

            string initiator = null;
            s.IoConfigChangedEvent += delegate(string src, string init, CIoConfig cfg) { initiator = init; };
            // The auto-detected I/O configuration is validated and set. The change event must name
            // this client as initiator, and the search control must then take the server's new
            // configuration.
            IAcqIoConfig acq = s.IoManager.AutoDetectIOConfiguration();
            Assert.True(s.IoManager.ValidateIOConfiguration(ref acq, false, null));
            Assert.True(s.IoManager.SetNewIOConfiguration(ref acq, null));
            Assert.True(Pump(() => initiator != null, 5000));
            Assert.Equal(s.ClientName, initiator);
            Assert.True(Pump(() => SearchControl.Config == s.IoConfiguration, 5000));
        }

        [Fact]
        public void DiagnosticsPassThroughTheWrappers()
        {
            qualeliaServer s = Connect();
            IDiagnoseProvider3 diag = (IDiagnoseProvider3)s.IoManager.CreateDiagnoseProvider();
            // Writes 1, 2, 3 at offset 16, with 1 as first argument. Reading 4 bytes from 15 gives
            // the byte at 15, still 0, followed by the three written bytes.
            diag.WriteMemory(1, 16, new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 0, 1, 2, 3 }, diag.ReadMemory(1, 15, 4));
            Assert.True(diag.DoCommand(DiagCommandType.ResetIntCounters, null));
            // Browsing OPC servers on the loopback host finds none, and creating a diagnostic
            // technostring gives a positive value.
            Assert.Empty(s.IoManager.CreateOPCDiagnoseProvider().BrowseOPCServers("127.0.0.1", new UserAccount()));
            Assert.True(s.IoManager.CreateTechnostringDiagnoseProvider().CreateDiagTechnostring(null) > 0);
            Assert.Equal("Coil", ((CTechnostringConfig)s.IoManager.TechnostringConfiguration.Technostrings[0]).Name);
        }
    }
}
