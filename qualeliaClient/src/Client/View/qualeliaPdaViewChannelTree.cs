/*
 * Wraps a ClientSignalTree as an IChannelTree, exposing selection as string signal ids taken from
 * node keys instead of tree nodes, and forwarding the tree's select, selection-changed and
 * double-click events as channel events. On construction it loads the first server's IO
 * configuration, if there is one, and subscribes to ViewPluginManager's IoConfigChanged,
 * unsubscribing when the signal tree is disposed. The bIgnoreSelect flag, shared by the
 * config-change handler, SelectChannels and the event forwarders, keeps programmatic selection
 * from raising events. Only nodes whose Tag is a CSignal count as channels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using qualelia.Client.Data;
using qualelia.IoConfiguration;

namespace qualelia.Client.View
{
    class qualeliaPdaViewChannelTree : IChannelTree
    {
        #region member variables
        private ClientSignalTree signalTree;
        #endregion
        #region constructor
        /// <summary>
        /// ViewPluginManager.Instance.frm must already be assigned, since the client configuration
        /// is read through it. The subscription to the static manager keeps this object reachable
        /// until the signal tree is disposed.
        /// </summary>
        public qualeliaPdaViewChannelTree()
        {
            signalTree = new ClientSignalTree(null);
            signalTree.Disposed += OnSignalTreeDisposed;

            signalTree.Tree.AfterSelect += Tree_AfterSelect;
            signalTree.Tree.AfterSelectionChanged += Tree_AfterSelectionChanged;
            ((Control)signalTree.Tree).DoubleClick += Tree_DoubleClick;
            ViewPluginManager.Instance.IoConfigChanged += OnIoConfigChanged;
            // With no servers, or a first server without IoConfiguration, the tree stays empty
            // until an IoConfigChanged arrives.
            if (ViewPluginManager.Instance.frm.clientconfig.Servers.Count > 0)
            {
                IServer server = ViewPluginManager.Instance.frm.clientconfig.Servers[0];
                if (server.IoConfiguration != null)
                    signalTree.Config = server.IoConfiguration;
            }
        }

        /// <summary>
        /// Removes the handler added in the constructor so the shared manager no longer calls into
        /// a disposed tree.
        /// </summary>
        private void OnSignalTreeDisposed(object sender, EventArgs e)
        {            
            ViewPluginManager.Instance.IoConfigChanged -= OnIoConfigChanged;
        }

        /// <summary>
        /// Assigning Config rebuilds the nodes, so the selected ids are captured first and
        /// reselected by id afterwards; channels missing from the new configuration end up
        /// unselected. In multi-select mode SelectChannels clears the flag itself and then raises
        /// AfterSelectionChanged once.
        /// </summary>
        private void OnIoConfigChanged(string src, string initiator, qualelia.IoConfiguration.CIoConfig newConfig)
        {
            bIgnoreSelect = true;
            string[] selectedChannels = this.GetSelectedChannels();
            signalTree.Config = newConfig;
            this.SelectChannels(selectedChannels);
            bIgnoreSelect = false;
        }
        #endregion
        #region public functions
        public System.Windows.Forms.Control Control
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

        /// <summary>
        /// The getter returns null when nothing is selected or the selected node is not a signal,
        /// such as a grouping node. The setter clears the selection for null, empty or unparsable
        /// ids and for ids with no node in the tree.
        /// </summary>
        public string SelectedChannel
        {
            get
            {
            	Node node = signalTree.Tree.SelectedNode;
            	if (node == null || !(node.Tag is qualelia.IoConfiguration.CSignal))
            		return null;
                return node.Key.ToString();            
            }
            set
            {
            	Node node = null;
            	if (!String.IsNullOrEmpty(value))
            	{
		            bool bParseOk;
		            SignalId id = SignalId.Parse(value, out bParseOk);
		            if (bParseOk)
		            {
		                node = signalTree.GetSignalNode(id);
		            }            		
            	}
                signalTree.Tree.SelectedNode = node;
            }         
        }

        public event ChannelNodeEventHandler AfterSelect;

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
        /// Single-select gives zero or one id; multi-select gives the keys of the selected signal
        /// nodes in SelectedNodes order, skipping every other node.
        /// </summary>
        public string[] GetSelectedChannels()
        {
            if (!this.MultiSelect)
            {
                string sel = SelectedChannel;
                if (sel == null)
                    return new string[0];
                return new string[]{sel};
            }
            List<string> ret = new List<string>();
            SelectedNodeCollection nodes = signalTree.Tree.SelectedNodes;
            foreach (Node node in nodes)
            {
                if (node.Tag is qualelia.IoConfiguration.CSignal)
                    ret.Add(node.Key.ToString());                
            }
            return ret.ToArray();
        }

        /// <summary>
        /// channels must not be null. Single-select mode uses only the first id, and an empty array
        /// clears the selection. Multi-select mode deselects all, selects each id that parses and
        /// has a node, suppressing events meanwhile, then raises AfterSelectionChanged once.
        /// </summary>
        public void SelectChannels(string[] channels)
        {
            if (!this.MultiSelect)
            {
                if (channels.Length > 0)
                    this.SelectedChannel = channels[0];
                else
                    this.SelectedChannel = null;
            }
            else
            {
                bIgnoreSelect = true;
                signalTree.Tree.DeselectAll();
                foreach (string chn in channels)
                {
                    bool bParseOk;
		            SignalId id = SignalId.Parse(chn, out bParseOk);
		            if (bParseOk)
		            {
		                Node node = signalTree.GetSignalNode(id);
		            	if (node != null)
		            		node.Select();
		            }            		                
                }
                bIgnoreSelect = false;
                Tree_AfterSelectionChanged(signalTree.Tree, EventArgs.Empty);
            }
        }

        public event EventHandler AfterSelectionChanged;

        void Tree_AfterSelectionChanged(object sender, EventArgs e)
        {
            if (!bIgnoreSelect && AfterSelectionChanged != null)
                AfterSelectionChanged(sender, e);
        }

        /// <summary>
        /// A non-signal node is reported as null so subscribers can treat it as a deselection.
        /// </summary>
        void Tree_AfterSelect(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.NodeEventArgs e)
        {
            if (bIgnoreSelect)
                return;
            if (AfterSelect != null)
            {
                string sel = null;
                if (e.Node.Tag is qualelia.IoConfiguration.CSignal)
                    sel = e.Node.Key.ToString();
                AfterSelect(this, sel);
            }
        }

        /// <summary>
        /// The id is ulong.MaxValue minus the tree's current special-node count, e.g. MaxValue when
        /// the count is 0 and MaxValue-2 when it is 2, keeping these ids at the top of the range.
        /// The returned string can be passed to SelectedChannel like any channel id.
        /// </summary>
        public string AddSpecialNode(string text, System.Drawing.Image image)
        {
            ulong specialid = ulong.MaxValue - (ulong)signalTree.NrSpecialNodes;
            signalTree.AddSpecialNode(specialid, text, image);
            return new SignalId(specialid).ToString();
        }

        /// <summary>
        /// Set while selection is changed in code; when true, Tree_AfterSelect and
        /// Tree_AfterSelectionChanged raise nothing.
        /// </summary>
        private bool bIgnoreSelect;
    
        public event ChannelNodeEventHandler DoubleClick;

        /// <summary>
        /// Uses the current selection as the clicked channel and raises nothing when it is not a
        /// signal.
        /// </summary>
        void Tree_DoubleClick(object sender, EventArgs e)
        {
            if (DoubleClick == null)
                return;
            string sel = SelectedChannel;
            if (sel != null)
                DoubleClick(this, sel);
        }

        #endregion
    }
}
