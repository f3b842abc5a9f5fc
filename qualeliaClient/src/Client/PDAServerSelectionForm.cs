/*
 * Lets the user pick a server address and port by typing it, choosing it from a most-recently-used
 * list kept in the profile, or picking it from servers found by a network search, and writes the
 * choice into the ClientConfiguration on Apply. A search started through ServiceLocator reports
 * each found host through ServiceDiscovered, which moves the call onto the UI thread before
 * filling the list view. The field ar holds the running search: OnSearchServers starts a search
 * when ar is null and stops it otherwise, and stopTimer ends the search after a delay. A short
 * search runs automatically on load, and closing the dialog stops any search still running.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Text;

using qualelia;
using qualelia.Logging;
using qualelia.Utility;
using qualelia.Utility.Controls;

namespace qualelia.Client
{
	internal class PDAServerSelectionForm : System.Windows.Forms.Form , IServiceDiscovered
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btCancel;
		private System.Windows.Forms.Button btApply;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbPortNr;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ColumnHeader clAddress;
		private System.Windows.Forms.ColumnHeader clPort;
		private System.Windows.Forms.ColumnHeader clVersion;
		private System.Windows.Forms.ListView lvServers;
		private System.Windows.Forms.CheckBox ckAutoConnect;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.ColumnHeader clHostName;
		private System.Windows.Forms.Panel panel1;
		private qualelia.Utility.Controls.GradientWaitingBar waitBar;
		private System.Windows.Forms.Timer stopTimer;

		/// <summary>
		/// Configuration that Apply fills with the address, port, server type and auto-reconnect
		/// flag.
		/// </summary>
		private ClientConfiguration clientConfig;
		private System.Windows.Forms.ComboBox cbAddress;
		private System.Windows.Forms.HelpProvider helpProvider;

		/// <summary>
		/// Handle of the running server search, or null when none runs; whether it is null decides
		/// if OnSearchServers starts or stops a search.
		/// </summary>
		private System.IAsyncResult ar;

		public PDAServerSelectionForm(ClientConfiguration config, System.Windows.Forms.HelpProvider helpProvider)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.clientConfig = config;
			
			LoadMRUList();
			
			ckAutoConnect.Checked = clientConfig.AutoReconnect;

			// Only the first server entry is shown and edited; with no entries the boxes fall back
			// to localhost and port 9170.
			if (clientConfig.serverInfos.Length>0)
			{
				cbAddress.Text =  clientConfig.serverInfos[0].Address;
				tbPortNr.Text =  clientConfig.serverInfos[0].PortNr.ToString();
			}
			else
			{
				cbAddress.Text = "localhost";
				tbPortNr.Text = "9170";
			}

			this.AcceptButton = btApply;
			this.CancelButton = btCancel;

			btSearch.Text = Localizer.GetString("Search");

			// The timer limits how long a search runs: 5000 ms for a search the user starts, or
			// 1000 ms as set by DoInitialSearch for the automatic one, and each tick resets it to
			// 5000.
			stopTimer = new System.Windows.Forms.Timer();
			stopTimer.Interval = 5000;
            stopTimer.Tick += OnStopTimerTick;

			
			this.helpProvider = helpProvider;
			// A null help provider leaves the dialog without F1 help.
			if (helpProvider != null)
			{
				helpProvider.SetShowHelp(this, true);
				helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
				helpProvider.SetHelpKeyword(this, "746.htm");
			}
		}

	

	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			

				// The help provider passed to the constructor is disposed with the form, so the
				// caller must not use it afterwards.
				if (helpProvider != null)
				{
					helpProvider.Dispose();
				}
				helpProvider = null;
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDAServerSelectionForm));
			this.btCancel = new System.Windows.Forms.Button();
			this.btApply = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tbPortNr = new System.Windows.Forms.TextBox();
			this.lvServers = new System.Windows.Forms.ListView();
			this.clHostName = new System.Windows.Forms.ColumnHeader();
			this.clAddress = new System.Windows.Forms.ColumnHeader();
			this.clPort = new System.Windows.Forms.ColumnHeader();
			this.clVersion = new System.Windows.Forms.ColumnHeader();
			this.label3 = new System.Windows.Forms.Label();
			this.btSearch = new System.Windows.Forms.Button();
			this.ckAutoConnect = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbAddress = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// btCancel
			// 
			resources.ApplyResources(this.btCancel, "btCancel");
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Name = "btCancel";
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btApply
			// 
			resources.ApplyResources(this.btApply, "btApply");
			this.btApply.Name = "btApply";
			this.btApply.Click += new System.EventHandler(this.btApply_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// tbPortNr
			// 
			resources.ApplyResources(this.tbPortNr, "tbPortNr");
			this.tbPortNr.Name = "tbPortNr";
			// 
			// lvServers
			// 
			resources.ApplyResources(this.lvServers, "lvServers");
			this.lvServers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clHostName,
            this.clAddress,
            this.clPort,
            this.clVersion});
			this.lvServers.FullRowSelect = true;
			this.lvServers.MultiSelect = false;
			this.lvServers.Name = "lvServers";
			this.lvServers.UseCompatibleStateImageBehavior = false;
			this.lvServers.View = System.Windows.Forms.View.Details;
			this.lvServers.DoubleClick += new System.EventHandler(this.lvServers_DoubleClick);
			this.lvServers.SelectedIndexChanged += new System.EventHandler(this.OnServerSelectionChanged);
			// 
			// clHostName
			// 
			resources.ApplyResources(this.clHostName, "clHostName");
			// 
			// clAddress
			// 
			resources.ApplyResources(this.clAddress, "clAddress");
			// 
			// clPort
			// 
			resources.ApplyResources(this.clPort, "clPort");
			// 
			// clVersion
			// 
			resources.ApplyResources(this.clVersion, "clVersion");
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// btSearch
			// 
			resources.ApplyResources(this.btSearch, "btSearch");
			this.btSearch.Name = "btSearch";
			this.btSearch.Click += new System.EventHandler(this.OnSearchServers);
			// 
			// ckAutoConnect
			// 
			resources.ApplyResources(this.ckAutoConnect, "ckAutoConnect");
			this.ckAutoConnect.Name = "ckAutoConnect";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// cbAddress
			// 
			this.cbAddress.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbAddress.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbAddress.FormattingEnabled = true;
			resources.ApplyResources(this.cbAddress, "cbAddress");
			this.cbAddress.Name = "cbAddress";
			// 
			// PDAServerSelectionForm
			// 
			this.AcceptButton = this.btApply;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.btCancel;
			this.Controls.Add(this.cbAddress);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ckAutoConnect);
			this.Controls.Add(this.btSearch);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbPortNr);
			this.Controls.Add(this.lvServers);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btApply);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerSelectionForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// Starts the short automatic search each time the form loads.
			DoInitialSearch();

		}

		private void btApply_Click(object sender, EventArgs e)
		{
			int portNr;
			// A port box that holds no decimal integer keeps the dialog open on that box.
			if (!int.TryParse(tbPortNr.Text, out portNr))
			{
				tbPortNr.Focus();
				return;
			}
			// The port is checked before anything else changes, so a bad port leaves the cursor
			// and the configuration untouched.
			Cursor = Cursors.WaitCursor;
			// An empty server list first gets the one entry that the dialog edits.
			if (clientConfig.serverInfos.Length == 0)
				clientConfig.serverInfos = new ServerInfo[] { new ServerInfo() };
			clientConfig.serverInfos[0].Address = cbAddress.Text;
			clientConfig.serverInfos[0].PortNr =portNr;
			clientConfig.serverInfos[0].SrvType = typeof(qualeliaServer).ToString();
			clientConfig.AutoReconnect = ckAutoConnect.Checked;
			
			// The MRU list is saved only on Apply, and the accepted address goes to its head.
			SaveMRUList();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Stops a search still in progress, together with its timer, however the dialog
			// closes: Apply, Cancel or the window frame.
			if (ar != null)
			{
				stopTimer.Enabled = false;
				ServiceLocator.StopLocateService(ar);
			}
			base.OnClosing (e);
		}

		private void OnServerSelectionChanged(object sender, EventArgs e)
		{
			if (lvServers.SelectedItems.Count>0)
			{
				// MultiSelect is off, so at most one row is selected; the host name column
				// (sub-item 0) goes to the address box and the port column (sub-item 2) to the
				// port box.
				ListViewItem lvs = lvServers.SelectedItems[0];
				cbAddress.Text =  lvs.SubItems[0].Text;
				tbPortNr.Text = lvs.SubItems[2].Text;
			}
		}

		private void DoInitialSearch()
		{
			// The 1000 ms interval shortens this search and also tells ServiceDiscovered not to
			// auto-select the first server; OnStopTimerTick restores 5000.
			stopTimer.Interval = 1000;
			OnSearchServers(this, EventArgs.Empty);
		}


		private void OnSearchServers(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			// While a search runs the button acts as Stop: the search and timer halt, the waiting
			// bar is removed and the button reads Search again.
			if (ar!=null)
			{
				stopTimer.Enabled = false;

				try
				{
					ServiceLocator.StopLocateService(ar);
				}
				catch (Exception ex)
				{
					Logging.qualeliaLogger.Log(Level.Exception,"Error stopping server search : " + ex.Message);
				}

				panel1.Controls.Remove(waitBar);
				waitBar.Dispose();
				waitBar = null;
				ar = null;
				btSearch.Text = Localizer.GetString("Search");
			}
			else
			{
				// Starting a search clears earlier results and shows an animated bar in panel1
				// while it runs.
				lvServers.Items.Clear();
				//start waitbar
				waitBar = new GradientWaitingBar();
				waitBar.Interval = 20;
				waitBar.Speed = 2;
				waitBar.Dock = DockStyle.Fill;
				panel1.Controls.Add(waitBar);

				btSearch.Text = Localizer.GetString("Stop");
				Guid target =new Guid("6730B7EF-1760-4652-9460-B09B45024B53");
				try
				{
					ar = ServiceLocator.StartLocateService(target,this);
					// The timer starts only after the locator has accepted the search; if starting
					// throws, the catch puts the UI back in its idle state.
					stopTimer.Enabled = true;
				}
				catch (Exception ex)
				{
					Logging.qualeliaLogger.Log(Level.Exception,"Error starting server search : " + ex.Message);
					panel1.Controls.Remove(waitBar);
					waitBar.Dispose();
					waitBar = null;
					ar = null;
					btSearch.Text = Localizer.GetString("Search");
				}
			}
			Cursor = Cursors.Default;
			
		}

		delegate void ServiceDiscoveredDelegate(ServiceLocator.HostResponse host);
		public void ServiceDiscovered(qualelia.Utility.ServiceLocator.HostResponse host)
		{
			// Found hosts may be reported from another thread; Invoke calls this method again on
			// the UI thread and waits for it to finish.
			if (this.InvokeRequired)
			{
				ServiceDiscoveredDelegate d = new ServiceDiscoveredDelegate(this.ServiceDiscovered);
				this.Invoke(d, new object[]{host});
				return;
			}

			string[] Items = new string[4];
			Items[0]= host.EndpointProperties["HostName"] as string;
			Items[1]= host.IPAddress.ToString();
			Items[2]= host.EndpointProperties["PortNr"] as string;
			Items[3]= host.EndpointProperties["Version"] as string;

			ListViewItem lvi = new ListViewItem(Items);
			// The colour compares the host's minimum client version with this client's. An equal
			// value shows green, a different value of 6010 or more shows blue, and any lower
			// different value shows red; hosts without the property keep the default colour.
			if (host.EndpointProperties["MinimumClientVersion"] != null)
			{
				int version = (int)(host.EndpointProperties["MinimumClientVersion"]);
				if (qualeliaServer.ClientVersion != version)
				{
					if (version >= 6010)
						lvi.ForeColor = Color.Blue;
					else
						lvi.ForeColor = Color.Red;
				}
				else
					lvi.ForeColor = Color.Green;
			}

			lvServers.Items.Add(lvi);

			// Only in a search the user started is the first found server selected, which fills
			// the address and port boxes through OnServerSelectionChanged.
			if (stopTimer.Interval != 1000)
				lvi.Selected = (lvServers.Items.Count == 1);

		}

		private void OnStopTimerTick(object sender, EventArgs e)
		{
			// The tick fires once per search; if the search is still running, calling
			// OnSearchServers with ar set stops it.
			stopTimer.Enabled = false;
			if (ar != null)
			{
				OnSearchServers(this, EventArgs.Empty);
			}
			stopTimer.Interval = 5000;
		}

		private void lvServers_DoubleClick(object sender, EventArgs e)
		{
			// A double-click applies the row, which the selection change has already copied into
			// the boxes.
			if (btApply.Enabled)
				btApply_Click(sender, e);
		}

		void LoadMRUList()
		{
			cbAddress.Items.Clear();
			string list = Utility.Profiler.ReadProfileString("Client", "ServersMRUListPDA", "");
			// The profile stores all entries as one colon-separated string.
			string[] items = list.Split(new char[]{':'});
			if (items.Length>0)
				cbAddress.Items.AddRange(items);
		}

		void SaveMRUList()
		{
			StringBuilder sb = new StringBuilder();

			// Example: with text "b" and items a, b, c the saved string is "b:a:c", with the
			// current address first and then the first ten items, skipping the current one.
			string curr = cbAddress.Text;
			if (curr.Length>0)
			{
				sb.Append(curr);
			}

			//at most 10 items
			for (int index=0; index<(cbAddress.Items.Count) && index<10; ++index)
			{
				string item = (string)cbAddress.Items[index];
				//skip the current server !!!
				if (item == curr) continue;
				if (sb.Length>0)
				{
					sb.Append(":"+item);
				}
				else
				{
					sb.Append(item);
				}
			}

			Profiler.WriteProfileString("Client", "ServersMRUListPDA", sb.ToString());
		}
	}

}
