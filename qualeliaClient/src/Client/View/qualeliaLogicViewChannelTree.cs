/*
 * Wraps a ClientSignalTree as an IChannelTree. Tree events are translated into channel-id events,
 * and selection can be read or set by id. The tree follows I/O configuration changes from the
 * ViewPluginManager singleton, saving the selection before a new config is applied and restoring
 * it afterwards. bIgnoreSelect is raised while the code changes the selection itself, so
 * subscribers see no intermediate events. In single-select mode a channel is a logic signal's
 * SignalName, while multi-select and AfterSelect report node keys.
 */
using System;
using qualelia;
using System.Security;
using System.Windows.Forms;



namespace qualelia.Client.View
{
	 internal class qualeliaLogicViewChannelTree : IChannelTree
	{
		#region data
		private ClientSignalTree signalTree;

		//events
		private ChannelNodeEventHandler _afterSelect;
		private System.EventHandler _afterSelectionChanged;

		/// <summary>
		/// While true, tree selection events are not forwarded to AfterSelect or
		/// AfterSelectionChanged subscribers.
		/// </summary>
		bool bIgnoreSelect = false;
		private ChannelNodeEventHandler _doubleClick;
		#endregion

		#region constructors

		/// <summary>
		/// The initial config comes from the first configured server, if any server exists and it
		/// has a configuration.
		/// </summary>
		public qualeliaLogicViewChannelTree()
		{
			signalTree = new ClientSignalTree(null);
            signalTree.Disposed += new System.EventHandler(OnSignalTreeDisposed);
			signalTree.Tree.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(Tree_AfterSelect);
			signalTree.Tree.AfterSelectionChanged += new System.EventHandler(Tree_AfterSelectionChanged);
            signalTree.Tree.DoubleClick += new EventHandler(Tree_DoubleClick);

			ViewPluginManager.Instance.IoConfigChanged += new IoConfigChangedHandler(OnIoConfigChanged);
			if (ViewPluginManager.Instance.frm.clientconfig.Servers.Count>0)
			{
				qualelia.Client.Data.IServer server = ViewPluginManager.Instance.frm.clientconfig.Servers[0];	
				if (server.IoConfiguration!=null)
                {
                   signalTree.Config = server.IoConfiguration;
                } 
			}
		}

        /// <summary>
        /// The singleton would otherwise keep a reference to this object after its control is gone.
        /// </summary>
        private void OnSignalTreeDisposed(object sender, EventArgs e)
        {
            ViewPluginManager.Instance.IoConfigChanged -= new IoConfigChangedHandler(OnIoConfigChanged);
        }

		/// <summary>
		/// In multi-select mode, SelectChannels clears the flag itself before firing
		/// AfterSelectionChanged, so subscribers still receive one notification after the restore.
		/// </summary>
		private void OnIoConfigChanged(string src, string initiator, qualelia.IoConfiguration.CIoConfig newConfig)
		{
			//activate flag to ignore treeview events
			bIgnoreSelect = true;

			string[] selected = GetSelectedChannels();
			
			//set config
			signalTree.Config = newConfig;

            //restore selection
			SelectChannels(selected);

			bIgnoreSelect = false;
		}

		#endregion

		#region IChannelTree Members

		public Control Control
		{
			get
			{
				return signalTree;
			}
		}

		public bool AllowDrag
		{
			get
			{
				return signalTree.AllowDrag;
			}
			set
			{
				signalTree.AllowDrag = value;
			}
		}

		public ChannelTreeFilter Filter
		{
			get
			{
				return signalTree.Filter;
			}
			set
			{
				signalTree.Filter = value;
			}
		}

		public string SelectedChannel
		{
			// Only nodes tagged with CSignalLogic count. Any other node reads as no selection.
			get
			{
				//get selected node
				Crownwood.DotNetMagic.Controls.Node selNode = signalTree.Tree.SelectedNode;

                //if null or not cchannel node: return null
				if (selNode == null || !(selNode.Tag is qualelia.IoConfiguration.CSignalLogic))
					return null;

				//else get channelname
				return ((IoConfiguration.CSignalLogic)selNode.Tag).SignalName;
			}
			set
			{
				Crownwood.DotNetMagic.Controls.Node node=null;

				//create node from id
				if (!string.IsNullOrEmpty(value))
				{
                    bool ok;
                    // The out flag reports whether the string parsed. A null or empty value, or
                    // one that matches no node, leaves node null, which clears the selection.
                    SignalId signalId = SignalId.Parse(value, out ok);
                    if (ok)
                    {
                        node = signalTree.GetSignalNode(signalId);
                    }
                    else
                    {
                        // Logic signals share an empty id; the getter gives their SignalName.
                        node = FindLogicNode(signalTree.Tree.Nodes, value);
                    }
				}

				//select node
				signalTree.Tree.SelectedNode = node;
			}
		}

		/// <summary>
		/// Depth-first search that visits a parent before its children and returns the first node
		/// whose logic signal has the given name.
		/// </summary>
		private static Crownwood.DotNetMagic.Controls.Node FindLogicNode(Crownwood.DotNetMagic.Controls.NodeCollection nodes, string signalName)
		{
			foreach (Crownwood.DotNetMagic.Controls.Node n in nodes)
			{
				IoConfiguration.CSignalLogic signal = n.Tag as IoConfiguration.CSignalLogic;
				if (signal != null && signal.SignalName == signalName)
					return n;
				Crownwood.DotNetMagic.Controls.Node found = FindLogicNode(n.Nodes, signalName);
				if (found != null)
					return found;
			}
			return null;
		}

		public event ChannelNodeEventHandler AfterSelect
		{
			add
			{
				_afterSelect += value;
			}
			remove
			{
				_afterSelect -= value;
			}
		}

		public bool MultiSelect
		{
			get
			{
				return signalTree.MultiSelect;
			}
			set
			{
				signalTree.MultiSelect = value;
			}
		}

		/// <summary>
		/// Returns an empty array rather than null when nothing is selected. In multi-select mode,
		/// only nodes tagged with a CSignal contribute their keys.
		/// </summary>
		public string[] GetSelectedChannels()
		{
			if (!MultiSelect) //get selected channels
			{
				string channel = this.SelectedChannel;

				if (channel == null)
					return new string[0];
				else
					return new string[1]{channel};
			}

			else //multi-select allowed
			{
				System.Collections.Generic.List<string> channelids = new System.Collections.Generic.List<string>();

				//get selected objects
				Crownwood.DotNetMagic.Controls.SelectedNodeCollection coll = signalTree.Tree.SelectedNodes;

				foreach (Crownwood.DotNetMagic.Controls.Node node in coll)
				{
					if (node.Tag is IoConfiguration.CSignal)
					{
						channelids.Add(node.Key.ToString());
					}
				}

				return channelids.ToArray();
			}
		}

		/// <summary>
		/// In single-select mode only the first id is used, and an empty array clears the
		/// selection. In multi-select mode, ids that fail to parse or match no node are skipped
		/// silently, and unlike the single-select setter there is no fallback search by logic name.
		/// </summary>
		public void SelectChannels(string[] channels)
		{
			if (!MultiSelect)
			{
				if (channels.Length>0)
					SelectedChannel = channels[0];
				else
					SelectedChannel = null;

				return;
			}

			//multi-select allowed
			{
				bIgnoreSelect = true;

				//make sure no nodes are selected
				signalTree.Tree.DeselectAll();

                foreach (string channel in channels)
                {
                    bool ok;
                    SignalId signalId = SignalId.Parse(channel, out ok);
                    if (ok)
                    {
                        Crownwood.DotNetMagic.Controls.Node node = signalTree.GetSignalNode(signalId);
                        if (node != null)
                            node.Select();
                    }
                }
				bIgnoreSelect = false;

                //fire event
				Tree_AfterSelectionChanged(signalTree.Tree, System.EventArgs.Empty);
			}
		}

		public event System.EventHandler AfterSelectionChanged
		{
			add
			{
				_afterSelectionChanged += value;
			}
			remove
			{
				_afterSelectionChanged -= value;
			}
		}

		private void Tree_AfterSelectionChanged(object sender, System.EventArgs e)
		{
			if (!bIgnoreSelect && _afterSelectionChanged != null)
				_afterSelectionChanged(sender, e);
		}	

		/// <summary>
		/// Subscribers are still called for nodes that are not signals, with a null id.
		/// </summary>
		private void Tree_AfterSelect(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.NodeEventArgs e)
		{
			if (!bIgnoreSelect && _afterSelect!=null)
			{
				string id=null;

				//if leaf node get iosignal id
				if (e.Node.Tag is IoConfiguration.CSignal)
					id = e.Node.Key.ToString();

				_afterSelect(this, id);
			}	
		}

		/// <summary>
		/// Example: with 2 special nodes already present, the new node gets id ulong.MaxValue - 2.
		/// The returned string is that id formatted by SignalId.
		/// </summary>
		public string AddSpecialNode(string text, System.Drawing.Image image)
		{
			//generate ulong id
            ulong id = ulong.MaxValue- (ulong)signalTree.NrSpecialNodes; //add at end
			
            //add node in tree
            signalTree.AddSpecialNode(id, text, image);

            //generate channelid
            return new qualelia.SignalId (id).ToString();
		}

        public event ChannelNodeEventHandler DoubleClick
        {
            add
            {
                _doubleClick += value;
            }
            remove
            {
                _doubleClick -= value;
            }
        }

		/// <summary>
		/// Fires only when SelectedChannel resolves, which means a logic-signal node is selected.
		/// </summary>
		private void Tree_DoubleClick(object sender, EventArgs e)
		{
			 if (_doubleClick==null)
				return;

             string selChannel = this.SelectedChannel;
			 if (selChannel!=null)
                 _doubleClick(this, selChannel);
		}
		#endregion
	}
}
