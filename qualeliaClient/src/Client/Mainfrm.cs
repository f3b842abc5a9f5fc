/*
 * Builds and runs the client window, either standalone through Main or as a borderless child when
 * embedded. The constructor loads the XML configuration, hands it to GlobalDataStore and the
 * server objects, builds the docking area and toolbar, and loads the layout file. Server callbacks
 * are marshalled to the UI thread by OnUi before they touch the data store, layouts or signal
 * tree. Connection changes drive a reconnect timer and UpdateState, which redraws the connect
 * button, status text and lock state. Server or file changes go through RebuildServers, which
 * unhooks the old server objects before new ones are built and hooked. Closing saves settings and
 * layouts, then disconnects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using qualelia.Client.Data;
using qualelia.Client.Events;
using qualelia.Client.View;
using qualelia.IoConfiguration;
using qualelia.Logging;
using qualelia.Utility;
using TabControl = Crownwood.DotNetMagic.Controls.TabControl;

namespace qualelia.Client
{
    /// <summary>
    /// The client's main window: signal tree docked at the left, recorder area filling the rest,
    /// a toolbar for connection, layouts, views and preferences. Embedded (as the ActiveX control)
    /// it is a borderless child form.
    /// </summary>
    public class Mainfrm : Form
    {
        #region member variables
        /// <summary>
        /// Created once in the constructor and refreshed by Update(clientconfig) each time the
        /// server objects are rebuilt.
        /// </summary>
        internal GlobalDataStore dataStore;
        public ClientConfiguration clientconfig;
        private RecorderContainer recorderControl;
        private DockingManager dockManager;
        private Content signalContent;
        private SignalTreeSearchControl signalTree;
        internal LayoutCollection layouts;
        private ToolStrip toolBar;
        private ToolStripSplitButton btConnect;
        private ToolStripButton btLayoutAdd, btLayoutRemove, btLoad, btSave, btPreferences, btStartLayout, btStopLayout, btLock;
        private ToolStripComboBox cbLayouts;
        private ToolStripDropDownButton btViews;
        private StatusStrip statusBar;
        private ToolStripStatusLabel lbStatus;
        private NotifyIcon trayIcon;
        private HelpProvider helpProvider = new HelpProvider();
        private Timer reconnectTimer = new Timer();
        /// <summary>
        /// When true the form is a borderless non-top-level child, does not auto-connect, never
        /// minimizes to the tray and connects non-interactively.
        /// </summary>
        private bool embedded;
        private bool autoConnect;
        private bool saveOnExit = true;
        private string settingsDir;
        private string layoutToLoad;
        private string layoutToSave;
        private bool keepAlive, inRuntimeMode, testMode;
        /// <summary>
        /// Set while FillLayoutBox repopulates the combo so the resulting SelectedIndexChanged
        /// events do not switch layouts.
        /// </summary>
        private bool fillingLayoutBox;
        #endregion

        #region construction
        public Mainfrm(bool embedded, string[] args)
        {
            this.embedded = embedded;
            autoConnect = !embedded;
            settingsDir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "qualelia"), "qualeliaLab");
            // The loop stops one before the end because each flag needs the following argument as
            // its value; a flag given last is ignored and a repeated flag keeps its last value.
            // For example {"-settings", "D:\cfg"} makes ConfigFile
            // "D:\cfg\ClientConfiguration.xml".
            for (int i = 0; args != null && i < args.Length - 1; i++)
            {
                if (args[i] == "-settings")
                    settingsDir = args[i + 1];
                else if (args[i] == "-layouts")
                    layoutToLoad = args[i + 1];
            }
            if (embedded)
            {
                TopLevel = false;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
            }
            Text = "qualeliaLab";
            Size = new Size(1024, 720);
            // Loaded before anything else so the data store, the servers and the preference checks
            // below all work with the same object.
            clientconfig = ClientConfiguration.Load(ConfigFile);

            ViewPluginManager.Instance.frm = this;
            // Plugins must be loaded before CreateToolBar, which fills the New View menu from
            // GetViews.
            ViewPluginManager.Instance.LoadPlugins();
            dataStore = new GlobalDataStore();
            dataStore.Update(clientconfig);

            SuspendLayout();
            recorderControl = new RecorderContainer(this);
            Controls.Add(recorderControl);
            dockManager = new DockingManager(this, VisualStyle.IDE);
            dockManager.InnerControl = recorderControl;
            signalTree = new SignalTreeSearchControl(this);
            signalContent = dockManager.Contents.Add(signalTree, Localizer.GetString("Signals"));
            dockManager.AddContentWithState(signalContent, State.DockLeft);
            CreateToolBar();
            statusBar = new StatusStrip();
            lbStatus = new ToolStripStatusLabel();
            statusBar.Items.Add(lbStatus);
            Controls.Add(statusBar);
            Controls.Add(toolBar);
            // Brings the recorder area to the front of the z-order after the status and tool bars
            // are added.
            recorderControl.BringToFront();
            ResumeLayout(false);

            // The tick interval comes from the connection manager's reconnection time; the timer
            // only runs after a lost connection when AutoReconnect is on.
            reconnectTimer.Interval = (int)qualeliaConnectionManager.ReconnectionTime.TotalMilliseconds;
            reconnectTimer.Tick += new EventHandler(OnReconnectTimer);
            // Hooked after the timer is set up because OnConnectionLost starts it.
            HookServers();

            layouts = new LayoutCollection(this);
            // A -layouts argument replaces the default Layouts.xml in the settings folder; needs
            // cbLayouts from CreateToolBar for FillLayoutBox.
            LoadLayouts(layoutToLoad ?? LayoutFile);
            recorderControl.StartTimer();
            SetScreenSaver(clientconfig.SuppressScreenSaver);
            // Run last because it reads btConnect, lbStatus, btLock and the recorder's lock state,
            // which all exist only by now.
            UpdateState();
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // The splash covers the constructor's loading of configuration, plugins and layouts
            // and fades once the form is first shown.
            SplashFrm.ShowSplash();
            Mainfrm frm = new Mainfrm(false, args);
            frm.Shown += delegate { SplashFrm.FadeOut(); };
            Application.Run(frm);
        }

        private void CreateToolBar()
        {
            toolBar = new ToolStrip();
            toolBar.Renderer = new qualeliaToolstripRenderer();
            toolBar.ImageScalingSize = new Size(24, 24);
            ImageList images = new ImageList();
            images.ImageSize = new Size(24, 24);
            images.TransparentColor = Color.Magenta;
            // Buttons index into this one strip by position: 0 and 1 are the disconnected and
            // connected icons swapped by UpdateState, and 2 to 10 the other buttons.
            images.Images.AddStrip(Properties.Resources.Toolbars24);
            toolBar.ImageList = images;

            btConnect = new ToolStripSplitButton(Localizer.GetString("Connect"));
            btConnect.ImageIndex = 0;
            // The main part of the split button toggles the connection; the drop-down offers
            // choosing a server or a file.
            btConnect.ButtonClick += delegate { if (Connected) DisconnectFromServers(); else ConnectServers(true); };
            btConnect.DropDownItems.Add(Localizer.GetString("SelectServer"), null, delegate { SelectServer(); });
            btConnect.DropDownItems.Add(Localizer.GetString("SelectFile"), null, delegate { SelectFile(); });
            btLayoutAdd = Button(2, "LayoutAdd", delegate { AddLayout(); });
            cbLayouts = new ToolStripComboBox();
            cbLayouts.DropDownStyle = ComboBoxStyle.DropDownList;
            // Ignored while FillLayoutBox runs, so only a user choice switches the layout.
            cbLayouts.SelectedIndexChanged += delegate { if (!fillingLayoutBox && cbLayouts.SelectedItem != null) layouts.CurrentLayout = (Layout)cbLayouts.SelectedItem; };
            btLayoutRemove = Button(3, "LayoutRemove", delegate { layouts.RemoveCurrentLayout(); FillLayoutBox(); });
            btLoad = Button(4, "LoadLayouts", delegate { LoadLayoutsFromFile(); });
            btSave = Button(5, "SaveLayouts", delegate { SaveLayoutsToFile(); });
            btStartLayout = Button(7, "StartLayout", delegate { recorderControl.StartRecorders(); });
            btStopLayout = Button(8, "StopLayout", delegate { recorderControl.StopRecorders(); });
            btViews = new ToolStripDropDownButton(Localizer.GetString("NewView"));
            btViews.ImageIndex = 9;
            foreach (ViewInfo info in ViewPluginManager.Instance.GetViews())
            {
                // Copied into a local so each menu item's delegate keeps its own view type rather
                // than the loop variable's last value.
                string type = info.Type;
                btViews.DropDownItems.Add(type, null, delegate { recorderControl.AddView(type); });
            }
            btLock = Button(10, "Lock", delegate { LayoutLock = !LayoutLock; });
            btPreferences = Button(6, "Preferences", delegate { ShowPreferences(); });
            foreach (ToolStripItem item in new ToolStripItem[] { btConnect, btLayoutAdd, cbLayouts, btLayoutRemove, btLoad, btSave, btStartLayout, btStopLayout, btViews, btLock, btPreferences })
            {
                // The combo keeps its own display style; every other item shows only its image,
                // with its text moved into the tooltip.
                item.DisplayStyle = item is ToolStripComboBox ? item.DisplayStyle : ToolStripItemDisplayStyle.Image;
                item.ToolTipText = item.Text;
                toolBar.Items.Add(item);
            }
        }

        private ToolStripButton Button(int imageIndex, string key, EventHandler click)
        {
            ToolStripButton bt = new ToolStripButton(Localizer.GetString(key), null, click);
            bt.ImageIndex = imageIndex;
            return bt;
        }

        private string ConfigFile { get { return Path.Combine(settingsDir, "ClientConfiguration.xml"); } }
        private string LayoutFile { get { return Path.Combine(settingsDir, "Layouts.xml"); } }
        #endregion

        #region servers
        /// <summary>
        /// Callbacks may come from a remoting or worker thread; each handler moves to the UI
        /// thread first.
        /// </summary>
        private void HookServers()
        {
            foreach (IServer s in clientconfig.Servers)
            {
                // Local copy so the closures below capture this server and not the loop variable.
                IServer server = s;
                IServerEvents ev = server as IServerEvents;
                if (ev == null)
                    continue;
                ev.ConnectionEstablished += OnConnectionEstablished;
                ev.ConnectionLost += OnConnectionLost;
                // Order matters: the data store is told first, then the plugins, then the signal
                // tree gets the new configuration.
                ev.IoConfigChangedEvent += delegate(string src, string initiator, CIoConfig newConfig)
                {
                    OnUi(delegate
                    {
                        dataStore.OnIoConfigChanged(server);
                        ViewPluginManager.Instance.OnIoConfigChanged(src, initiator, newConfig);
                        signalTree.Config = newConfig;
                    });
                };
                // Start and stop go to the data store's current server, not to the server that
                // raised the event, and do nothing when it has none.
                ev.StartEvent += delegate { OnUi(delegate { if (dataStore.GetServer() != null) dataStore.GetServer().OnServerStart(); }); };
                ev.StopEvent += delegate { OnUi(delegate { if (dataStore.GetServer() != null) dataStore.GetServer().OnServerStopped(); }); };
                qualeliaServer pda = server as qualeliaServer;
                // Only qualeliaServer instances raise ClientUpgrade; the handler just tells the
                // user the required version.
                if (pda != null)
                    pda.ClientUpgrade += delegate(object sender, qualeliaClientUpgradeEventArgs e)
                    {
                        OnUi(delegate { MessageBox.Show(this, String.Format("The server needs client version {0}.", e.Version), Text); });
                    };
            }
        }

        private void UnhookServers()
        {
            // Connected servers are disconnected before their handlers are removed.
            foreach (IServer s in clientconfig.Servers)
            {
                if (s.Connected)
                    s.Disconnect();
                IServerEvents ev = s as IServerEvents;
                if (ev == null)
                    continue;
                ev.ConnectionEstablished -= OnConnectionEstablished;
                ev.ConnectionLost -= OnConnectionLost;
            }
        }

        private void OnUi(MethodInvoker call)
        {
            // A callback arriving after the form is disposed is dropped, because Invoke would
            // throw.
            if (IsDisposed)
                return;
            // BeginInvoke queues the call and returns at once, so the server's thread does not
            // wait for the UI.
            if (InvokeRequired)
                BeginInvoke(call);
            else
                call();
        }

        void OnConnectionEstablished(object sender, ServerEventArgs e)
        {
            OnUi(delegate
            {
                // Stopping the timer here ends any retry loop as soon as a connection succeeds.
                reconnectTimer.Stop();
                // The data store is updated before the layouts so they reconnect against its new
                // state.
                dataStore.OnServerConnectionEstablished(e.Server);
                layouts.OnConnectToServer();
                signalTree.Config = e.Server.IoConfiguration;
                UpdateState();
            });
        }

        void OnConnectionLost(object sender, ServerEventArgs e)
        {
            OnUi(delegate
            {
                dataStore.OnServerConnectionLost(e.Server);
                // Reconnect tries begin only when AutoReconnect is on; otherwise the user must
                // press Connect.
                if (clientconfig.AutoReconnect)
                    reconnectTimer.Start();
                UpdateState();
            });
        }

        void OnReconnectTimer(object sender, EventArgs e)
        {
            // The timer stops itself once connected; otherwise it retries non-interactively, so no
            // dialog opens while unattended.
            if (Connected)
                reconnectTimer.Stop();
            else
                ConnectServers(false);
        }

        private void ConnectServers(bool interactive)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (IServer s in clientconfig.Servers)
                    if (!s.Connected)
                        s.Connect(interactive ? this : null, interactive);
            }
            finally
            {
                // The finally resets the cursor and the state display even when a Connect throws.
                Cursor = Cursors.Default;
                UpdateState();
            }
        }

        /// <summary>
        /// After the server or file choice changed, the servers and the data store are rebuilt
        /// and the new source is connected.
        /// </summary>
        private void ApplyServerChange()
        {
            // The dialogs edit clientconfig in place, so the server objects must be rebuilt before
            // the new settings are saved and connected.
            RebuildServers();
            clientconfig.Save(ConfigFile);
            ConnectServers(true);
        }

        private void RebuildServers()
        {
            // Handlers are removed from the old server objects first, because BuildServers
            // replaces them and they would otherwise keep calling this form.
            UnhookServers();
            clientconfig.BuildServers();
            dataStore.Update(clientconfig);
            HookServers();
        }

        private void SelectServer()
        {
            using (PDAServerSelectionForm dlg = new PDAServerSelectionForm(clientconfig, helpProvider))
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    ApplyServerChange();
        }

        private void SelectFile()
        {
            using (FileSelectionForm dlg = new FileSelectionForm(clientconfig, helpProvider))
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    ApplyServerChange();
        }

        private void UpdateState()
        {
            bool connected = Connected;
            btConnect.ImageIndex = connected ? 1 : 0;
            // The status names only the first server, and shows no name when the collection is
            // empty.
            string name = clientconfig.Servers.Count > 0 ? clientconfig.Servers[0].ServerName : "";
            lbStatus.Text = connected ? Localizer.Format("SuccessServerConnect", name) : Localizer.GetString("NoServers");
            btLock.Checked = LayoutLock;
        }

        public bool AutoConnect
        {
            get { return autoConnect; }
            set { autoConnect = value; }
        }

        public bool Connected
        {
            get { return !clientconfig.Servers.NoConnection; }
        }

        /// <summary>
        /// The first server's address, with ":port" where the server type uses a port.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                ServerInfo info = clientconfig.serverInfos[0];
                // A PortNr of 0 or less gives the address alone, e.g. address "host" with port
                // 8080 gives "host:8080", with port 0 just "host".
                return info.PortNr > 0 ? info.Address + ":" + info.PortNr : info.Address;
            }
            set
            {
                ServerInfo info = clientconfig.serverInfos[0];
                // colon > 1 keeps a colon at index 0 or 1 as part of the address, so "C:\data"
                // stays whole while "host:8080" becomes address "host" and port 8080. If the text
                // after the colon is not a number the whole value becomes the address and PortNr
                // is left unchanged.
                int colon = value.LastIndexOf(':');
                int port;
                if (colon > 1 && int.TryParse(value.Substring(colon + 1), out port))
                {
                    info.Address = value.Substring(0, colon);
                    info.PortNr = port;
                }
                else
                    info.Address = value;
                // The change is applied to the server objects but neither saved nor connected
                // here.
                RebuildServers();
            }
        }

        public void ConnectToServers()
        {
            ConnectServers(!embedded);
        }

        public void DisconnectFromServers()
        {
            // Stopped first so a pending tick does not reconnect the servers being disconnected.
            reconnectTimer.Stop();
            foreach (IServer s in clientconfig.Servers)
                if (s.Connected)
                    s.Disconnect();
            UpdateState();
        }
        #endregion

        #region layouts
        private void LoadLayouts(string fileName)
        {
            try
            {
                layouts.LoadFromFile(fileName);
            }
            catch (Exception ex)
            {
                qualeliaLogger.Log(Level.Exception, ex);
                // On any load error the error is logged and LoadFromFile is retried with null, and
                // selection continues with what that loads.
                layouts.LoadFromFile(null);
            }
            // LoadFromFile selects the layout without applying it.
            Layout selected = layouts.GetSelectedLayout();
            // If the selected layout is already current, assigning CurrentLayout would change
            // nothing, so it is applied directly.
            if (layouts.CurrentLayout == selected)
                selected.ApplyLayout();
            else
                layouts.CurrentLayout = selected;
            FillLayoutBox();
        }

        private void FillLayoutBox()
        {
            // Clear and SelectedItem both raise SelectedIndexChanged; the flag keeps those from
            // reassigning CurrentLayout.
            fillingLayoutBox = true;
            cbLayouts.Items.Clear();
            foreach (Layout l in layouts.List)
                cbLayouts.Items.Add(l);
            cbLayouts.SelectedItem = layouts.CurrentLayout;
            fillingLayoutBox = false;
        }

        private void AddLayout()
        {
            layouts.CurrentLayout = layouts.AddLayout();
            FillLayoutBox();
        }

        private void LoadLayoutsFromFile()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Layouts (*.xml)|*.xml";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    LoadLayouts(dlg.FileName);
            }
        }

        private void SaveLayoutsToFile()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Layouts (*.xml)|*.xml";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    layouts.SaveToFile(dlg.FileName);
            }
        }

        /// <summary>
        /// Writes the current layout as one Layout element.
        /// </summary>
        public void SaveLayout(XmlTextWriter xmlOut)
        {
            // The current state is taken into the layout before it is written, so the output
            // reflects the screen.
            layouts.CurrentLayout.SaveLayout();
            layouts.CurrentLayout.SaveToFile(xmlOut);
        }

        /// <summary>
        /// Replaces the current layout by the Layout element the reader is on.
        /// </summary>
        public void LoadLayout(XmlTextReader xmlIn)
        {
            // Moves past the declaration and whitespace onto the Layout element itself.
            xmlIn.MoveToContent();
            List<string> channels = new List<string>();
            Layout layout = layouts.CurrentLayout;
            // References of the channels on screen are released before loading; LoadLayout fills
            // channels with the ids the new layout uses, which are then referenced.
            dataStore.RemoveReferences(recorderControl.GetCurrentChannels());
            if (layout.LoadLayout(xmlIn, channels))
            {
                if (channels.Count > 0)
                    dataStore.AddReferences(channels.ToArray());
                layout.ApplyLayout();
                FillLayoutBox();
            }
        }

        public string LayoutToLoad
        {
            get { return layoutToLoad; }
            set
            {
                layoutToLoad = value;
                // Before the constructor creates layouts, or for an empty value, the name is only
                // stored.
                if (layouts != null && !String.IsNullOrEmpty(value))
                    LoadLayouts(value);
            }
        }

        public string LayoutToSave
        {
            get { return layoutToSave; }
            // When set, the close handler saves layouts to this file instead of Layouts.xml.
            set { layoutToSave = value; }
        }

        public bool SaveOnExit
        {
            get { return saveOnExit; }
            set { saveOnExit = value; }
        }

        public bool LayoutLock
        {
            get { return recorderControl.Locked; }
            set
            {
                // The lock is pushed to the recorders, the signal tree and the toolbar button so
                // all three agree.
                recorderControl.Locked = value;
                signalTree.Locked = value;
                btLock.Checked = value;
            }
        }
        #endregion

        #region views
        /// <summary>
        /// The selected view, or a new default view when there is none.
        /// </summary>
        private IView ActiveView()
        {
            IView view = recorderControl.CurrentView;
            // Adding a signal with no view selected creates a default view rather than dropping
            // the signal.
            if (view == null)
                view = recorderControl.AddDefaultView();
            return view;
        }

        private IControlView ActiveControlView()
        {
            return recorderControl.CurrentView as IControlView;
        }

        public void AddSignal(string id, bool newGraph, bool newYAxis)
        {
            IView view = ActiveView();
            // Only a control view takes the new-graph and new-Y-axis options; a plain view gets
            // the id alone and the two flags are ignored.
            if (view is IControlView)
                (view as IControlView).AddChannel(id, newGraph, newYAxis);
            else if (view != null)
                view.AddChannel(id);
        }

        public void CreateGraph(string type)
        {
            recorderControl.AddView(type);
        }

        public void GraphSetPlay(bool play)
        {
            IControlView view = ActiveControlView();
            if (view != null)
                view.GraphSetPlay(play);
        }

        public bool GraphGetPlay()
        {
            IControlView view = ActiveControlView();
            // False when the current view is missing or is not a control view.
            return view != null && view.GraphGetPlay();
        }

        public void GraphAutoScale()
        {
            IControlView view = ActiveControlView();
            if (view != null)
                view.GraphAutoScale();
        }

        public void GraphZoomOut(bool all)
        {
            IControlView view = ActiveControlView();
            if (view != null)
                view.GraphZoomOut(all);
        }

        public void DeleteAllEntries()
        {
            IControlView view = ActiveControlView();
            if (view != null)
                view.DeleteAllChannels();
        }

        public bool ShowGraphToolBars
        {
            get { return recorderControl.ShowToolbars; }
            set { recorderControl.ShowToolbars = value; }
        }

        public string DefaultMode
        {
            get { return RecorderContainer.DefaultViewType; }
            set { RecorderContainer.DefaultViewType = value; }
        }

        public bool Hidden
        {
            get { return recorderControl.Hidden; }
            set { recorderControl.Hidden = value; }
        }
        #endregion

        #region window and toolbar properties
        public RecorderContainer RecorderControl
        {
            get { return recorderControl; }
        }

        public DockingManager DockManager
        {
            get { return dockManager; }
        }

        public bool ShowSignalTree
        {
            get { return signalContent.Visible; }
            set
            {
                if (value)
                    dockManager.ShowContent(signalContent);
                else
                    dockManager.HideContent(signalContent);
            }
        }

        public bool ShowToolBar
        {
            get { return toolBar.Visible; }
            set { toolBar.Visible = value; }
        }

        public bool ShowWindowFrame
        {
            get { return FormBorderStyle != FormBorderStyle.None; }
            // Turning the frame on always gives a sizable border, whatever style the form had
            // before.
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.None; }
        }

        public bool KeepAlive { get { return keepAlive; } set { keepAlive = value; } }
        public bool InRuntimeMode { get { return inRuntimeMode; } set { inRuntimeMode = value; } }
        public bool TestMode { get { return testMode; } set { testMode = value; } }

        public bool ShowIconConnect { get { return btConnect.Visible; } set { btConnect.Visible = value; } }
        public bool ShowIconLayoutAdd { get { return btLayoutAdd.Visible; } set { btLayoutAdd.Visible = value; } }
        public bool ShowIconLayoutBox { get { return cbLayouts.Visible; } set { cbLayouts.Visible = value; } }
        public bool ShowIconLayoutRemove { get { return btLayoutRemove.Visible; } set { btLayoutRemove.Visible = value; } }
        public bool ShowIconLoad { get { return btLoad.Visible; } set { btLoad.Visible = value; } }
        public bool ShowIconPreferences { get { return btPreferences.Visible; } set { btPreferences.Visible = value; } }
        public bool ShowIconSave { get { return btSave.Visible; } set { btSave.Visible = value; } }
        public bool ShowIconStartLayout { get { return btStartLayout.Visible; } set { btStartLayout.Visible = value; } }
        public bool ShowIconStopLayout { get { return btStopLayout.Visible; } set { btStopLayout.Visible = value; } }
        public bool ShowIconViews { get { return btViews.Visible; } set { btViews.Visible = value; } }

        public static void Style(TabbedGroups tg)
        {
            tg.ResizeBarColor = SystemColors.Control;
            tg.Font = SystemFonts.DefaultFont;
        }

        public static void Style(TabControl tc)
        {
            tc.Style = VisualStyle.IDE;
            tc.Font = SystemFonts.DefaultFont;
        }

        /// <summary>
        /// Recorder tab controls also get a close box. The stand-in tab control has no page scroll
        /// arrows, so showArrows changes nothing.
        /// </summary>
        public static void Style(TabControl tc, bool showClose, bool showArrows)
        {
            Style(tc);
            tc.ShowClose = showClose;
        }
        #endregion

        #region preferences
        private void ShowPreferences()
        {
            List<IViewPreferences> prefs = new List<IViewPreferences>();
            // The client's own page comes first, followed by each plugin's pages.
            prefs.Add(new ClientPreferences(clientconfig));
            prefs.AddRange(ViewPluginManager.Instance.GetPreferences());
            using (PreferencesForm dlg = new PreferencesForm(prefs))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The configuration is saved and the screen saver setting applied only on OK;
                    // Cancel keeps whatever the pages did not save.
                    clientconfig.Save(ConfigFile);
                    SetScreenSaver(clientconfig.SuppressScreenSaver);
                }
            }
            // Every page is disposed, whichever button closed the dialog.
            foreach (IViewPreferences p in prefs)
                p.Dispose();
        }

        private static void SetScreenSaver(bool suppress)
        {
            try
            {
                // true switches the screen saver off; false restores the state it had before.
                if (suppress)
                    ScreenSaver.SetState(false);
                else
                    ScreenSaver.RestoreOriginalState();
            }
            catch (Exception ex)
            {
                // A failure is logged as a warning and not rethrown, so startup, preferences and
                // closing go on.
                qualeliaLogger.LogFormat(Level.Warning, "Screen saver setting not available: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Tree of the preferences pages of the client and the plugins; OK saves every page.
        /// </summary>
        private class PreferencesForm : Form
        {
            private List<IViewPreferences> prefs;
            private Panel page = new Panel();

            public PreferencesForm(List<IViewPreferences> prefs)
            {
                this.prefs = prefs;
                Text = Localizer.GetString("Preferences").TrimEnd('.');
                ClientSize = new Size(700, 460);
                StartPosition = FormStartPosition.CenterParent;
                TreeControl tree = new TreeControl();
                tree.Dock = DockStyle.Left;
                tree.Width = 180;
                page.Dock = DockStyle.Fill;
                Panel buttons = new Panel();
                buttons.Dock = DockStyle.Bottom;
                buttons.Height = 36;
                Button btOk = new Button();
                btOk.Text = "OK";
                btOk.SetBounds(520, 6, 80, 25);
                // OK saves every page before closing; Cancel closes without saving through its
                // DialogResult.
                btOk.Click += delegate { foreach (IViewPreferences p in prefs) p.SavePreferences(); DialogResult = DialogResult.OK; };
                Button btCancel = new Button();
                btCancel.Text = "Cancel";
                btCancel.DialogResult = DialogResult.Cancel;
                btCancel.SetBounds(608, 6, 80, 25);
                buttons.Controls.AddRange(new Control[] { btOk, btCancel });
                // The fill panel is added first so the later tree and button bar are docked before
                // it and it takes the remaining space.
                Controls.Add(page);
                Controls.Add(tree);
                Controls.Add(buttons);
                AcceptButton = btOk;
                CancelButton = btCancel;
                tree.AfterSelect += delegate(TreeControl tc, NodeEventArgs e)
                {
                    IViewPreferencesNode node = e.Node.Tag as IViewPreferencesNode;
                    // The previous page is removed first; a node without a control leaves the page
                    // empty.
                    page.Controls.Clear();
                    if (node != null && node.PreferencesControl != null)
                    {
                        node.PreferencesControl.Dock = DockStyle.Fill;
                        page.Controls.Add(node.PreferencesControl);
                    }
                };
                foreach (IViewPreferences p in prefs)
                {
                    // Each page loads its values before its nodes are added to the tree.
                    p.LoadPreferences();
                    foreach (IViewPreferencesNode n in p.Nodes)
                        AddNode(tree.Nodes, n);
                }
                tree.ExpandAll();
                // Selecting the first node shows its page as soon as the dialog opens.
                if (tree.Nodes.Count > 0)
                    tree.SelectedNode = tree.Nodes[0];
            }

            private static void AddNode(NodeCollection nodes, IViewPreferencesNode pref)
            {
                // Null nodes are skipped, and children are added recursively under their parent.
                if (pref == null)
                    return;
                Node node = new Node(pref.NodeName);
                node.Tag = pref;
                nodes.Add(node);
                if (pref.Nodes != null)
                    foreach (IViewPreferencesNode child in pref.Nodes)
                        AddNode(node.Nodes, child);
            }
        }
        #endregion

        #region window events
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // autoConnect starts as "not embedded" and can be changed through AutoConnect before
            // the form is shown; the connect is non-interactive.
            if (autoConnect)
                ConnectServers(false);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // clientconfig is checked because setting Size in the constructor can raise a resize
            // before the configuration is loaded.
            if (clientconfig != null && clientconfig.MinimizeToTray && !embedded)
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    // The tray icon is created on the first minimize and reused; double-clicking
                    // restores the window and hides the icon.
                    if (trayIcon == null)
                    {
                        trayIcon = new NotifyIcon();
                        trayIcon.Icon = Icon;
                        trayIcon.Text = Text;
                        trayIcon.DoubleClick += delegate { Show(); WindowState = FormWindowState.Normal; trayIcon.Visible = false; };
                    }
                    trayIcon.Visible = true;
                    Hide();
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // When a handler has cancelled closing, nothing is saved or shut down.
            if (e.Cancel)
                return;
            // Save errors are logged so the rest of the shutdown still runs.
            try
            {
                if (saveOnExit)
                {
                    clientconfig.Save(ConfigFile);
                    // LayoutToSave, when set, replaces the default Layouts.xml.
                    layouts.SaveToFile(layoutToSave ?? LayoutFile);
                }
            }
            catch (Exception ex)
            {
                qualeliaLogger.Log(Level.Exception, ex);
            }
            recorderControl.StopTimer();
            DisconnectFromServers();
            // Restores the screen saver state from before suppression.
            SetScreenSaver(false);
            if (trayIcon != null)
                trayIcon.Dispose();
        }
        #endregion
    }
}
