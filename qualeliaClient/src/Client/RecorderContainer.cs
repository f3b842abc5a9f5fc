/*
 * Hosts views in a tabbed layout and drives them in time. Each tab page's Tag holds a
 * ViewInstance, and the Views list is what the drag, lock, toolbar, hide and timing calls walk.
 * Views enter through AddView or, when a layout is read back, through the PageLoading callback,
 * and leave through RemoveView. A Windows Forms timer runs refTimer_Tick, which keeps a reference
 * time a tuned delay behind the high-resolution clock, capped at the server's available time, and
 * advances each view on its own tick count. Relayout, LoadLayout and SetSlowMode reset that delay,
 * and a server time sync re-anchors the reference time on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using Crownwood.DotNetMagic.Controls;
using qualelia.Client.View;
using qualelia.Client.Data;
using Localizer = qualelia.Utility.Localizer;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;
using TabControl = Crownwood.DotNetMagic.Controls.TabControl;
using qualelia.Logging;

namespace qualelia.Client
{
    public class RecorderContainer: System.Windows.Forms.UserControl
    {
        public Crownwood.DotNetMagic.Controls.TabbedGroups tabbedGroups1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Timer intervals in milliseconds, chosen by SetSlowMode; the constructor starts with
        /// FastTime.
        /// </summary>
        private static int SlowTime = 1000;
        private static int FastTime = 50;
        private System.Windows.Forms.Timer refTimer;
        /// <summary>
        /// Time last handed to the views through AdvanceTime. SetSlowMode sets it to tick 0, so the
        /// next realtime tick sees a span over one second and jumps straight to the available time.
        /// </summary>
        private DateTime refTime = DateTime.Now;
        private HiResTime hiResTime = new HiResTime();
        private Mainfrm frm;
        /// <summary>
        /// Set in Dispose and checked by InternalOnServerTimeSync, which can still run later from a
        /// queued BeginInvoke.
        /// </summary>
        private bool bDisposed = false;
        /// <summary>
        /// Layout format version read by GlobalLoading and consulted by PageLoading; it stays 0
        /// when the saved layout has no Version element.
        /// </summary>
        private int loadVersion = 0;
        /// <summary>
        /// Desired timer state: the tick and sync handlers disable the timer while they work and
        /// restore Enabled from this flag, not from the timer itself.
        /// </summary>
        private bool bTimerRunning;
        internal static string DefaultViewType = "TrendGraph";
        internal List<ViewInstance> Views = new List<ViewInstance>();
        /// <summary>
        /// Pairs a view with the number of timer ticks left before its next AdvanceTime. The same
        /// instance is kept both in Views and in the owning tab page's Tag.
        /// </summary>
        internal class ViewInstance
        {
            public IView View;
            public int TicksToUpdate;
            public ViewInstance(IView view)
            {
                this.View = view;
                this.TicksToUpdate = 0;
            }
        }
        private List<int> viewTicksToUpdate = new List<int>();
        
        /// <summary>
        /// The timer stays off until StartTimer. Subscribing to TimeSync requires frm.dataStore to
        /// be set by this point.
        /// </summary>
        public RecorderContainer(Mainfrm frm)
        {
            InitializeComponent();
            Mainfrm.Style(tabbedGroups1);
            this.frm = frm;
            this.Dock = DockStyle.Fill;
            this.AllowDrop = true;
            refTimer.Interval = FastTime;
            refTimer.Enabled = false;
            bTimerRunning = refTimer.Enabled;
            frm.dataStore.TimeSync+=new EventHandler(OnServerTimeSync);
        }

        protected override void Dispose( bool disposing )
        {
            bDisposed = true;
            if( disposing ) 
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabbedGroups1 = new Crownwood.DotNetMagic.Controls.TabbedGroups();
            this.refTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabbedGroups1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabbedGroups1
            // 
            this.tabbedGroups1.AccessibleDescription = "";
            this.tabbedGroups1.AccessibleName = "";
            this.tabbedGroups1.AllowDrop = true;
            this.tabbedGroups1.AtLeastOneLeaf = false;
            this.tabbedGroups1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabbedGroups1.Location = new System.Drawing.Point(0, 0);
            this.tabbedGroups1.Name = "tabbedGroups1";
            this.tabbedGroups1.ProminentLeaf = null;
            this.tabbedGroups1.ResizeBarColor = System.Drawing.SystemColors.Control;
            this.tabbedGroups1.SaveControls = false;
            this.tabbedGroups1.Size = new System.Drawing.Size(475, 462);
            this.tabbedGroups1.TabIndex = 0;
            this.tabbedGroups1.GlobalLoading += new Crownwood.DotNetMagic.Controls.TabbedGroups.GlobalLoadingHandler(this.tabbedGroups1_GlobalLoading);
            this.tabbedGroups1.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabbedGroups1_DragDrop);
            this.tabbedGroups1.PageContextMenu += new Crownwood.DotNetMagic.Controls.TabbedGroups.PageContextMenuHandler(this.tabbedGroups1_PageContextMenu);
            this.tabbedGroups1.DragOver += new System.Windows.Forms.DragEventHandler(this.tabbedGroups1_DragOver);
            this.tabbedGroups1.TabControlCreated += new Crownwood.DotNetMagic.Controls.TabbedGroups.TabControlCreatedHandler(this.tabbedGroups1_TabControlCreated);
            this.tabbedGroups1.PageSaving += new Crownwood.DotNetMagic.Controls.TabbedGroups.PageSavingHandler(this.tabbedGroups1_PageSaving);
            this.tabbedGroups1.PageCloseRequest += new Crownwood.DotNetMagic.Controls.TabbedGroups.PageCloseRequestHandler(this.tabbedGroups1_PageCloseRequest);
            this.tabbedGroups1.GlobalSaving += new Crownwood.DotNetMagic.Controls.TabbedGroups.GlobalSavingHandler(this.tabbedGroups1_GlobalSaving);
            this.tabbedGroups1.PageLoading += new Crownwood.DotNetMagic.Controls.TabbedGroups.PageLoadingHandler(this.tabbedGroups1_PageLoading);
            this.tabbedGroups1.TabControlRemoved += new Crownwood.DotNetMagic.Controls.TabbedGroups.TabControlRemovedHandler(this.tabbedGroups1_TabControlRemoved);
            // 
            // refTimer
            // 
            this.refTimer.Interval = 50;
            this.refTimer.Tick += new System.EventHandler(this.refTimer_Tick);
            // 
            // RecorderContainer
            // 
            this.AccessibleDescription = "";
            this.AccessibleName = "";
            this.AllowDrop = true;
            this.Controls.Add(this.tabbedGroups1);
            this.Name = "RecorderContainer";
            this.Size = new System.Drawing.Size(475, 462);
            ((System.ComponentModel.ISupportInitialize)(this.tabbedGroups1)).EndInit();
            this.ResumeLayout(false);
        }

        #region Public & Internal properties + methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Builds a fresh map from view name to that view's menu entries, sorted by name. Only
        /// IView2 views with a non-empty set count. When two views share a name, the earlier one in
        /// Views is kept.
        /// </summary>
        internal SortedDictionary<string, SortedDictionary<string, EventHandler>> ContextMenuEntries
        {
            get
            {
                SortedDictionary<string, SortedDictionary<string, EventHandler>> items = new SortedDictionary<string,SortedDictionary<string,EventHandler>>();
                foreach (ViewInstance vi in Views)
                {
                    IView view = vi.View;
                    IView2 view2 = (view as IView2);
                    if (view2 != null)
                    {
                        SortedDictionary<string, EventHandler> entries = view2.ContextMenuEntries;
                        if (entries != null && entries.Count>0 && !items.ContainsKey(view.ViewName))
                        {
                            items.Add(view.ViewName, entries);
                        }
                    }                    
                }
                return items;
            }
        }

        /// <summary>
        /// Returns the selected tab's view in the active leaf, or null when there is no active
        /// leaf, no selected tab, or no ViewInstance in its Tag. If the active leaf holds no
        /// TabControl, a default view is added first, which makes its new leaf the active one.
        /// </summary>
        public IView CurrentView
        {
            get
            {
                if (tabbedGroups1.ActiveLeaf == null)
                    return null;
                TabControl tc = tabbedGroups1.ActiveLeaf.GroupControl as TabControl;
                if (tc == null)
                {
                    AddDefaultView();
                    tc = tabbedGroups1.ActiveLeaf.GroupControl as TabControl;
                }
                if (tc.SelectedTab != null)
                {
                    ViewInstance vi = tc.SelectedTab.Tag as ViewInstance;
                    if (vi != null)
                        return vi.View;
                }
                return null;
            }
        }

        public IView AddDefaultView()
        {
            return AddView(DefaultViewType);
        }

        /// <summary>
        /// Creates the view through the plugin manager, registers it in Views and places it alone
        /// in a new leaf that becomes active. On any exception the message and stack trace are
        /// shown and null is returned, so callers test for null.
        /// </summary>
        public IView AddView(string viewType)
        {
            try
            {
                IView view = ViewPluginManager.Instance.CreateView(viewType);
                view.BeginDrag += view_BeginDrag;
                view.EndDrag += view_EndDrag;
                ViewInstance vi = new ViewInstance(view);
                Views.Add(vi);

                view.MainControl.Dock = DockStyle.Fill;
                Crownwood.DotNetMagic.Controls.TabPage tabPage = new TabPage(view.ViewName, view.MainControl);
                tabPage.Tag = vi;
                TabGroupLeaf tgl = tabbedGroups1.RootSequence.AddNewLeaf();
                tgl.TabPages.Add(tabPage);
                tabbedGroups1.ActiveLeaf = tgl;
                // New views take the container's current toolbar setting.
                if (view is IControlView)
                    (view as IControlView).ShowToolbar = showToolbars;
                return view;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
            return null;
        }

        /// <summary>
        /// Detaches the view's control from the page, unhooks the drag relays, disposes the view
        /// and drops its ViewInstance, so timer ticks and bulk setters no longer reach it. Expects
        /// the page Tag to hold a ViewInstance.
        /// </summary>
        private void RemoveView(Crownwood.DotNetMagic.Controls.TabPage tabPage)
        {
            ViewInstance vi = tabPage.Tag as ViewInstance;
            tabPage.Control = null;

            IView view = vi.View;
            view.BeginDrag -= view_BeginDrag;
            view.EndDrag -= view_EndDrag;
            view.Dispose();     // just to be sure

            Views.Remove(vi);
        }

        /// <summary>
        /// Only the selected page's view is visible: the page being left is marked Hidden and the
        /// newly selected one is unhidden.
        /// </summary>
        void tc_SelectionChanged(TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            if (oldPage != null)
            {
                ViewInstance vi = oldPage.Tag as ViewInstance;
                if (vi != null)
                    vi.View.Hidden = true;
            }
            if (newPage != null)
            {
                ViewInstance vi = newPage.Tag as ViewInstance;
                if (vi != null)
                    vi.View.Hidden = false;
            }
        }

        /// <summary>
        /// The getter reports only the first page of the first leaf, and false when there is none.
        /// The setter walks every leaf through FirstLeaf/NextLeaf and applies the value to every
        /// page's view.
        /// </summary>
        public bool Hidden
        {
            get
            {
                TabGroupLeaf tgl = tabbedGroups1.FirstLeaf();
                if (tgl != null && tgl.TabPages.Count > 0)
                {
                    ViewInstance vi = tgl.TabPages[0].Tag as ViewInstance;
                    if (vi != null)
                        return vi.View.Hidden;
                }
                return false;
            }
            set
            {
                TabGroupLeaf tgl = tabbedGroups1.FirstLeaf();
                while (tgl != null)
                {
                    foreach (TabPage tabPage in tgl.TabPages)
                    {
                        ViewInstance vi = tabPage.Tag as ViewInstance;
                        if (vi != null)
                            vi.View.Hidden = value;
                    }
                    tgl = tabbedGroups1.NextLeaf(tgl);
                }
            }
        }
        #endregion

        #region Callbacks voor Tabs

        /// <summary>
        /// Each new tab control is styled and hooked for selection and page drags;
        /// TabControlRemoved unhooks the same handlers.
        /// </summary>
        private void tabbedGroups1_TabControlCreated(TabbedGroups tg, TabControl tc)
        {
            Mainfrm.Style(tc, true, true);
            tc.SelectionChanged += new SelectTabHandler(tc_SelectionChanged);
            tc.PageDragStart += new PageDragStartHandler(tc_PageDragStart);
        }

        /// <summary>
        /// Removing a tab control removes the views on all its pages, keeping Views in step with
        /// the layout.
        /// </summary>
        private void tabbedGroups1_TabControlRemoved(TabbedGroups tg, TabControl tc)
        {
            tc.SelectionChanged -= new SelectTabHandler(tc_SelectionChanged);
            tc.PageDragStart -= new PageDragStartHandler(tc_PageDragStart);
            foreach (TabPage tabPage in tc.TabPages)
                RemoveView(tabPage);
        }

        /// <summary>
        /// Closing is refused while Locked or when an IView2 view reports CanClose false. Otherwise
        /// the view is removed before the page goes.
        /// </summary>
        void tabbedGroups1_PageCloseRequest(TabbedGroups tg, TGCloseRequestEventArgs e)
        {
            if (Locked)
            {
                e.Cancel = true;
                return;
            }
            ViewInstance vi = e.TabPage.Tag as ViewInstance;
            if (vi.View is IView2)
            {
                if ((vi.View as IView2).CanClose == false)
                {
                    e.Cancel = true;
                    return;
                }
            }

            RemoveView(e.TabPage);
        }

        #endregion

        #region Callbacks voor drag & drop
        /// <summary>
        /// Accepts a ChannelDragObject with whatever effect the source allows, or clipboard data
        /// the view host resolves to a channel id as a move. Nothing is accepted while Locked or
        /// without a view host.
        /// </summary>
        private void tabbedGroups1_DragOver(object sender, DragEventArgs e)
        {
            if (Locked || ViewPluginManager.Instance.ViewHost == null)
                return;

            if (e.Data.GetDataPresent(typeof(ChannelDragObject)))
            {
                e.Effect = e.AllowedEffect;
            }
            else if (ViewPluginManager.Instance.ViewHost.GetChannelIdFromClipboard(e.Data) != null)
            {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// A drop on the container only acts when it holds no views: it then creates the default
        /// view and adds the dropped channel. For a ChannelDragObject, only the first id in Ids is
        /// added.
        /// </summary>
        private void tabbedGroups1_DragDrop(object sender, DragEventArgs e)
        {
            if (Locked || ViewPluginManager.Instance.ViewHost == null)
                return;
            if (e.Data.GetDataPresent(typeof(ChannelDragObject)))
            {
                ChannelDragObject drag = e.Data.GetData(typeof(ChannelDragObject)) as ChannelDragObject;
                if (drag != null && Views.Count == 0)
                {
                    // Dan voegen wij een default recorder toe om kanalen in te slepen, dan maar TrendGraph
                    IView view = AddDefaultView();
                    if (view != null)
                    {
                        //Some view is added
                        view.AddChannel(drag.Ids[0]);
                        view.DoLayout();
                    }
                    return;
                }
            }
            else if (ViewPluginManager.Instance.ViewHost.GetChannelIdFromClipboard(e.Data) != null
                && Views.Count == 0)
            {
                IView view = AddDefaultView();
                if (view != null)
                {
                    view.AddChannel(ViewPluginManager.Instance.ViewHost.GetChannelIdFromClipboard(e.Data));
                    view.DoLayout();
                }
            }
        }

        /// <summary>
        /// Relays a page drag to every view. The MouseUp hook added here removes itself in
        /// OnTabPageMouseUp, so each start pairs with one end.
        /// </summary>
        void tc_PageDragStart(TabControl sender, Crownwood.DotNetMagic.Controls.TabPage movePage, MouseEventArgs mea)
        {
            sender.MouseUp += new MouseEventHandler(OnTabPageMouseUp);
            foreach (RecorderContainer.ViewInstance vi in Views)
            {
                vi.View.HandleBeginDrag();
            }
        }

        void OnTabPageMouseUp(object sender, MouseEventArgs e)
        {
            (sender as TabControl).MouseUp -= new MouseEventHandler(OnTabPageMouseUp);
            foreach (RecorderContainer.ViewInstance vi in Views)
            {
                vi.View.HandleEndDrag();
            }
        }

        public void StartDrag()
        {
            foreach (RecorderContainer.ViewInstance vi in Views)
            {
                vi.View.HandleBeginDrag();
            }
        }

        public void StopDrag()
        {
            foreach (RecorderContainer.ViewInstance vi in Views)
            {
                vi.View.HandleEndDrag();
            }
        }

        /// <summary>
        /// Echoes one view's drag start to every other view, skipping the sender so it is not told
        /// of its own drag; view_EndDrag mirrors this for the end.
        /// </summary>
        void view_BeginDrag(object sender, EventArgs e)
        {
            foreach (RecorderContainer.ViewInstance vi in Views)
            {
                if (vi.View != sender)
                    vi.View.HandleBeginDrag();
            }
        }

        void view_EndDrag(object sender, EventArgs e)
        {
            foreach (RecorderContainer.ViewInstance vi in Views)
            {
                if (vi.View != sender)
                    vi.View.HandleEndDrag();
            }
        }
        #endregion

        #region Save &Load
        /// <summary>
        /// Lays out each view, then, with a server present, resets the delay to 1.25 times its
        /// update time and clears the average. Example: an UpdateTime of 400 ms gives a 500 ms
        /// delay.
        /// </summary>
        public void Relayout()
        {
            foreach (RecorderContainer.ViewInstance vi in this.Views)
            {
                vi.View.DoLayout();
            }
            IServerDataStore server = null;
            if (this.frm.dataStore != null)
            {
                server = this.frm.dataStore.GetServer();
            }
            if (server != null)
            {
                this.timeDelay = TimeSpan.FromTicks((long) (1.25*server.UpdateTime.Ticks));
                this.movAvgDelay = 0.0;
            }
        }

        public void SaveLayout(XmlTextWriter xmlOut)
        {
            tabbedGroups1.SaveConfigToXml(xmlOut);
        }

        /// <summary>
        /// The layout's GlobalLoading and PageLoading callbacks rebuild the views; the delay is
        /// then reset as in Relayout.
        /// </summary>
        public void LoadLayout(XmlTextReader xmlIn)
        {
            tabbedGroups1.LoadConfigFromXml(xmlIn);
            IServerDataStore server = this.frm.dataStore.GetServer();
            if (server != null)
            {
                this.timeDelay = TimeSpan.FromTicks((long) (1.25*server.UpdateTime.Ticks));
                this.movAvgDelay = 0.0;
            }
        }

        /// <summary>
        /// Written by GlobalSaving. Loading reads ShowTabs only when the saved version is above 0,
        /// and a view Type attribute only when it is above 1.
        /// </summary>
        private static readonly int Version = 2;

        void tabbedGroups1_GlobalSaving(TabbedGroups tg, XmlTextWriter xmlOut)
        {
            xmlOut.WriteElementString("Version", Version.ToString());
            xmlOut.WriteElementString("ShowTabs", (tg.DisplayTabMode != DisplayTabModes.HideAll) ? "1" : "0");
        }

        /// <summary>
        /// Steps into the element if it has content and reads an optional Version. Without one,
        /// loadVersion stays 0 and tabs are shown. With one, a ShowTabs element is expected next,
        /// and any value but "0" shows tabs.
        /// </summary>
        void tabbedGroups1_GlobalLoading(TabbedGroups tg, XmlTextReader xmlIn)
        {
            // verander mode dan 
            loadVersion = 0;
            if (!xmlIn.IsEmptyElement)
                xmlIn.Read();
            if (xmlIn.IsStartElement("Version"))
                loadVersion = int.Parse(xmlIn.ReadElementString("Version"));
            if (loadVersion > 0)
            {
                bool bShow = xmlIn.ReadElementString("ShowTabs") != "0";
                tg.DisplayTabMode = (bShow) ? DisplayTabModes.ShowAll : DisplayTabModes.HideAll;
            }
            else
            {
                tg.DisplayTabMode = DisplayTabModes.ShowAll;
            }
        }

        /// <summary>
        /// Writes each page as a View element carrying a Type attribute and then the view's own
        /// XML, the shape PageLoading reads when loadVersion is above 1.
        /// </summary>
        void tabbedGroups1_PageSaving(TabbedGroups tg, TGPageSavingEventArgs e)
        {
            ViewInstance vi = e.TabPage.Tag as ViewInstance;
            IView view = vi.View;
            e.XmlOut.WriteStartElement("View");
            e.XmlOut.WriteAttributeString("Type", view.ViewType);
            view.SaveToXml(e.XmlOut);
            e.XmlOut.WriteEndElement();
        }

        /// <summary>
        /// Layouts above version 1 pick the view type from the Type attribute; older ones always
        /// load the default type. If creation or loading fails, the error is shown and a new
        /// default view fills the page instead. The view then takes the current lock state and is
        /// registered like AddView does.
        /// </summary>
        void tabbedGroups1_PageLoading(TabbedGroups tg, TGPageLoadingEventArgs e)
        {
            IView view;
            try
            {
                string viewType = DefaultViewType;
                if (loadVersion > 1)
                {
                    e.XmlIn.Read();
                    viewType = e.XmlIn.GetAttribute("Type");
                }
                view = ViewPluginManager.Instance.CreateView(viewType);
                e.XmlIn.Read();
                view.LoadFromXml(e.XmlIn);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                if (ex.InnerException != null)
                    msg =  ex.Message + "\r\n" + ex.InnerException.Message;
                MessageBox.Show(Form.ActiveForm, msg, "Error loading recorder");
                view = ViewPluginManager.Instance.CreateView(DefaultViewType);
            }
            view.Locked = bLocked;
            view.BeginDrag += view_BeginDrag;
            view.EndDrag += view_EndDrag;
            ViewInstance vi = new ViewInstance(view);
            Views.Add(vi);

            view.MainControl.Dock = DockStyle.Fill;
            e.TabPage.Control = view.MainControl;
            e.TabPage.Title = view.ViewName;
            e.TabPage.Tag = vi;
        }

        /// <summary>
        /// No menu while Locked. Otherwise adds a separator and Rename, then any IView2 entries in
        /// key order, each wired to its own handler.
        /// </summary>
        void tabbedGroups1_PageContextMenu(TabbedGroups tg, TGContextMenuEventArgs e)
        {
            if (Locked)
            {
                e.Cancel = true;
                return;
            }
            e.ContextMenuStrip.Items.Add("-");
            ToolStripMenuItem menuItemRename = new ToolStripMenuItem(Localizer.GetString("Rename"), null, new EventHandler(OnViewRename));
            e.ContextMenuStrip.Items.Add(menuItemRename);
            ViewInstance vi = e.TabPage.Tag as ViewInstance;
            if (vi.View is IView2)
            {
                SortedDictionary<string, EventHandler> entries = (vi.View as IView2).ContextMenuEntries;
                if (entries != null && entries.Count > 0)
                {
                    e.ContextMenuStrip.Items.Add("-");
                    foreach (string s in entries.Keys)
                    {
                        e.ContextMenuStrip.Items.Add(s, null, entries[s]);
                    }
                }
            }
        }

        /// <summary>
        /// Renames the selected tab of the active leaf; on OK, both the tab title and the view's
        /// ViewName take the new name.
        /// </summary>
        private void OnViewRename(object sender, EventArgs e)
        {
            if (tabbedGroups1.ActiveLeaf == null)
                return;
            TabControl tc = tabbedGroups1.ActiveLeaf.GroupControl as TabControl;

            TabPage tabPage = tc.SelectedTab;

            RenameRecorderForm frm = new RenameRecorderForm();
            frm.RecorderName = tabPage.Title;
            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                tabPage.Title = frm.RecorderName;
                ViewInstance vi = tabPage.Tag as ViewInstance;
                vi.View.ViewName = frm.RecorderName;
            }
            frm.Dispose();

        }
        #endregion

        #region Reference time + refTimer operations
        /// <summary>
        /// Every view appends its channel ids to one shared list, in Views order.
        /// </summary>
        public string[] GetCurrentChannels()
        {
            List<string> ids = new List<string>();
            foreach (ViewInstance vi in Views)
            {
                vi.View.GetChannels(ids);
            }
            return ids.ToArray();
        }

        /// <summary>
        /// Both StartTimer and StopTimer update bTimerRunning, because the handlers re-enable the
        /// timer from that flag.
        /// </summary>
        public void StartTimer()
        {
            bTimerRunning = true;
            refTimer.Enabled = true;
        }

        public void StopTimer()
        {
            bTimerRunning = false;
            refTimer.Enabled = false;
        }

        /// <summary>
        /// CheckRealTime looks for Realtime views before a tick advances anything.
        /// </summary>
        public void StartRecorders()
        {
            foreach (ViewInstance vi in Views)
            {
                vi.View.Realtime = true;
            }   
        }

        public void StopRecorders()
        {
            foreach (ViewInstance vi in Views)
            {
                vi.View.Realtime = false;
            }
        }

        /// <summary>
        /// Changes the tick interval. With a server, it zeroes refTime so the next realtime tick
        /// jumps to the available time. It also resets the delay to 1.25 times UpdateTime plus
        /// ConfigMinimumTime as ticks.
        /// </summary>
        public void SetSlowMode(bool bSlowmode)
        {
            if (bSlowmode)
                refTimer.Interval = SlowTime;
            else
                refTimer.Interval = FastTime;

            IServerDataStore server = this.frm.dataStore.GetServer();
            if (server == null)
                return;

            this.refTime = new DateTime(0L);
            this.timeDelay = TimeSpan.FromTicks((long) ((1.25*server.UpdateTime.Ticks) + server.ConfigMinimumTime));
            this.movAvgDelay = 0.0;
        }

        /// <summary>
        /// True when any view is realtime. Views not in realtime get TicksToUpdate 0, so on a
        /// normal tick after they return the count drops to -1 and they advance at once.
        /// </summary>
        bool CheckRealTime()
        {
            bool bRealtime = false;
            foreach (ViewInstance vi in Views)
            {
                if (vi.View.Realtime)
                    bRealtime = true;
                else
                    vi.TicksToUpdate = 0;
            }
            return bRealtime;
        }

        /// <summary>
        /// The timer is disabled for the whole pass and restored from bTimerRunning on every exit,
        /// so the next interval counts from the end of this pass.
        /// </summary>
        void refTimer_Tick(object sender, EventArgs e)
        {
            this.refTimer.Enabled = false;

            if (this.frm.Disposing || (this.frm == null) || (this.frm.dataStore == null))
            {
                this.refTimer.Enabled = this.bTimerRunning;
            }
            else
            {
                IServerDataStore server = this.frm.dataStore.GetServer();
                if (server == null)
                {
                    this.refTimer.Enabled = this.bTimerRunning;
                }
                else
                {
                    if (!this.CheckRealTime())
                    {
                        this.refTimer.Enabled = this.bTimerRunning;
                    }
                    else
                    {
                        // The target lags the high-resolution clock by timeDelay, which the end of
                        // this method retunes.
                        DateTime time = this.hiResTime.GetNow() - this.timeDelay;
                        DateTime availableTime = server.AvailableTime;
                        // An AvailableTime of tick 0 is treated as no data, and the views are left
                        // untouched.
                        if (availableTime.Ticks == 0L)
                        {
                            this.refTimer.Enabled = this.bTimerRunning;
                        }
                        else
                        {
                            TimeSpan span = time - this.refTime;
                            // A lag over one second, such as after SetSlowMode zeroes refTime,
                            // jumps every view to the available time at once instead of stepping.
                            if (span > TimeSpan.FromSeconds(1.0))
                            {
                                // If the server has nothing newer than refTime, nothing moves this
                                // tick.
                                if (availableTime > this.refTime)
                                {
                                    this.refTime = availableTime;
                                    foreach (ViewInstance vi in this.Views)
                                    {
                                        vi.View.AdvanceTime(this.refTime);
                                        // TicksToUpdate counts timer ticks until this view's next
                                        // AdvanceTime. Example: an UpdateTime of 500 ms with a 50
                                        // ms interval gives 10 ticks. Integer division means an
                                        // UpdateTime below the interval gives 0, so that view
                                        // advances on every tick.
                                        vi.TicksToUpdate = ((int)vi.View.UpdateTime.TotalMilliseconds) / this.refTimer.Interval;
                                    }
                                }
                            }
                            else
                            {
                                // Normal step: refTime follows the delayed clock but never passes
                                // the server's available time.
                                this.refTime = new DateTime(Math.Min(time.Ticks, availableTime.Ticks));
                                foreach (ViewInstance vi in this.Views)
                                {
                                    // Example: a view loaded with 10 advances on the tenth
                                    // following tick and is then reloaded.
                                    vi.TicksToUpdate--;
                                    if (vi.TicksToUpdate <= 0)
                                    {
                                        vi.View.AdvanceTime(this.refTime);
                                        vi.TicksToUpdate = ((int)vi.View.UpdateTime.TotalMilliseconds) / this.refTimer.Interval;
                                    }
                                }

                                // Example: UpdateTime 500 ms and interval 50 give highOrderAverage
                                // 10 and allowedAverageDelay (500*9/2 + 50)/10 = 230 ms, plus
                                // ConfigMinimumTime/10000.
                                double allowedAverageDelay;
                                double highOrderAverage;
                                {
                                    TimeSpan updateTime = server.UpdateTime;
                                    double duration = updateTime.TotalMilliseconds;
                                    highOrderAverage = duration / ((double)this.refTimer.Interval);

                                    allowedAverageDelay = (duration*(highOrderAverage - 1) / 2 +
                                                           this.refTimer.Interval)/highOrderAverage +
                                                          (server.ConfigMinimumTime/10000);
                                }
                                
                                // diff is how far the available time leads the delayed clock.
                                // movAvgDelay is an exponential average over about
                                // highOrderAverage ticks. Example: factor 10, average 200 and diff
                                // 300 give (200*9 + 300)/10 = 210.
                                double diff = (availableTime - time).TotalMilliseconds;
                                this.movAvgDelay = (this.movAvgDelay*(highOrderAverage - 1.0) + diff) / highOrderAverage;

                                // The delay grows by 2% of how far this tick's span exceeded the
                                // interval and shrinks by 1% of how far the average lead exceeds
                                // the allowed one. Example: delay 500, span 60, interval 50,
                                // average 240, allowed 230 give 500 + 0.2 - 0.1 = 500.1 ms.
                                double totalDelaydiff =
                                    timeDelay.TotalMilliseconds + 0.02*(span.TotalMilliseconds - refTimer.Interval) -
                                    0.01*(movAvgDelay - allowedAverageDelay);
                                this.timeDelay = TimeSpan.FromMilliseconds(totalDelaydiff);
                            }
                            this.refTimer.Enabled = this.bTimerRunning;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread with the timer paused. It moves refTime to the server's available
        /// time and, if that is not tick 0, advances every view to it and repaints. After Dispose
        /// the timer is left off.
        /// </summary>
        void InternalOnServerTimeSync()
        {
            this.refTimer.Enabled = false;
            if (!this.bDisposed)
            {
                if (this.frm.dataStore.GetServer() != null)
                {
                    this.refTime = this.frm.dataStore.GetServer().AvailableTime;
                    if (this.refTime.Ticks != 0L)
                    {
                        foreach (ViewInstance vi in this.Views)
                            vi.View.AdvanceTime(this.refTime);
                        this.Invalidate(true);
                    }
                }
                this.refTimer.Enabled = this.bTimerRunning;
            }
        }
        
        /// <summary>
        /// TimeSync may be raised off the UI thread; BeginInvoke queues the work there without
        /// waiting.
        /// </summary>
        void OnServerTimeSync(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                 // Execute in right thread
                BeginInvoke(new MethodInvoker(this.InternalOnServerTimeSync));
                return;
            }
            
            InternalOnServerTimeSync();
        }

        #endregion

        #region Properties for global window properties

        bool bLocked;
        /// <summary>
        /// Assigning the current value does nothing. Otherwise it locks the layout and resize bars
        /// and passes the state to every view.
        /// </summary>
        public bool Locked
        {
            get { return bLocked; }
            set
            {
                if (bLocked == value)
                    return;
                bLocked = value;
                tabbedGroups1.LayoutLock = bLocked;
                tabbedGroups1.ResizeBarLock = bLocked;
                foreach (ViewInstance vi in Views)
                {
                    vi.View.Locked = bLocked;
                }
            }
        }

        bool showToolbars = true;
        /// <summary>
        /// How far the tick target trails the high-resolution clock. Relayout, LoadLayout and
        /// SetSlowMode reset it from the server update time, and each normal tick retunes it.
        /// </summary>
        TimeSpan timeDelay;
        /// <summary>
        /// Running average in milliseconds of how far the available time leads the delayed clock;
        /// it is cleared whenever timeDelay is reset.
        /// </summary>
        double movAvgDelay;

        /// <summary>
        /// Applies to every IControlView now and, through showToolbars, to views later created by
        /// AddView.
        /// </summary>
        public bool ShowToolbars
        {
            get { return showToolbars; }
            set 
            { 
                showToolbars = value;
                foreach (ViewInstance vi in Views)
                {
                    if (vi.View is IControlView)
                        (vi.View as IControlView).ShowToolbar = showToolbars;
                }
            }
        }

        public DisplayTabModes TabModes
        {
            get
            {
                return tabbedGroups1.DisplayTabMode;
            }
            set
            {
                tabbedGroups1.DisplayTabMode = value;
            }
        }
        #endregion

    }
}
