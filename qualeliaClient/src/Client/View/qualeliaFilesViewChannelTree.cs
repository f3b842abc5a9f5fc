/*
 * Adapts a ClientSignalTree to IChannelTree, exposing selection as strings taken from node keys
 * and counting only nodes whose Tag is a CSignal. Tree events are raised again through its own
 * AfterSelect, AfterSelectionChanged and DoubleClick events. The bIgnoreSelect flag mutes the
 * first two while selection is rebuilt from code. The tree starts with the first server's IO
 * configuration and follows later changes from ViewPluginManager, keeping the selection across
 * each swap. It drops that subscription when the tree control is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Crownwood.DotNetMagic.Controls;
using qualelia.Client;
using qualelia.Client.Data;


namespace qualelia.Client.View
{
    class qualeliaFilesViewChannelTree : IChannelTree
    {
        /// <summary>
        /// This is the control returned by Control and the source of every event re-raised here.
        /// </summary>
        private ClientSignalTree signalTree;

        public qualeliaFilesViewChannelTree()
        {
            signalTree = new ClientSignalTree(null);
            // Unsubscribing on Disposed stops the long-lived manager from holding this object
            // after its control is gone.
            signalTree.Disposed += new EventHandler(OnSignalTreeDisposed);
            signalTree.Tree.AfterSelect += new NodeEventHandler(Tree_AfterSelect);
            signalTree.Tree.AfterSelectionChanged += new EventHandler(Tree_AfterSelectionChanged);
            ((Control)this.signalTree.Tree).DoubleClick += new EventHandler(Tree_DoubleClick);

            ViewPluginManager.Instance.IoConfigChanged += new IoConfigChangedHandler(OnIoConfigChanged);
            // Only the first server's configuration is used at start; with no servers or a null
            // configuration, the tree gets no config until IoConfigChanged.
            if (ViewPluginManager.Instance.frm.clientconfig.Servers.Count > 0)
            {
                IServer server = ViewPluginManager.Instance.frm.clientconfig.Servers[0];
                if (server.IoConfiguration != null)
                    signalTree.Config = server.IoConfiguration;
            }
        }

        void OnSignalTreeDisposed(object sender, EventArgs e)
        {
            ViewPluginManager.Instance.IoConfigChanged -= new IoConfigChangedHandler(OnIoConfigChanged);
        }

        void OnIoConfigChanged(string src, string initiator, qualelia.IoConfiguration.CIoConfig newConfig)
        {
            // The selection is saved as ids, the config is swapped, and those ids are selected
            // again; ids missing from the new config stay unselected, and events stay muted during
            // the swap.
            bIgnoreSelect = true;
            string[] selSignals = GetSelectedChannels();
            signalTree.Config = newConfig;
            SelectChannels(selSignals);
            bIgnoreSelect = false;
        }

        public Control Control
        {
            get
            {
                return this.signalTree;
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
            get 
            {
                Node node = signalTree.Tree.SelectedNode;
                // Returns null when nothing is selected or the selected node isn't a signal.
                if (node == null || !(node.Tag is qualelia.IoConfiguration.CSignal))
                    return null;
                else
                    return node.Key.ToString();
            }
            set 
            {
                // A null, empty, unparseable or unknown id leaves node null, which clears the
                // selection.
                Node node = null;
                if(!String.IsNullOrEmpty(value) )
                {
                    bool parsed;
                    qualelia.SignalId id = qualelia.SignalId.Parse(value, out parsed);
                    if (parsed)
                        node = signalTree.GetSignalNode(id);
                }
                signalTree.Tree.SelectedNode = node;
            }
        }

        private ChannelNodeEventHandler afterSelect;
        /// <summary>
        /// Explicit accessors over a private delegate; Tree_AfterSelect invokes it with this object
        /// as sender.
        /// </summary>
        public event ChannelNodeEventHandler AfterSelect
        {
            add
            {
                afterSelect += value;
            }
            remove
            {
                afterSelect -= value;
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

        public string[] GetSelectedChannels()
        {
            // Single-select mode yields zero or one id; multi-select mode yields the keys of the
            // selected signal nodes and skips other nodes.
            if (!this.MultiSelect)
            {
                string channel = SelectedChannel;
                if (channel == null)
                    return new string[0];
                else
                    return new string[] { channel };
            }
            else
            {
                List<string> results = new List<string>();
                SelectedNodeCollection sels = signalTree.Tree.SelectedNodes;
                foreach (Node n in sels)
                {
                    if (n.Tag is qualelia.IoConfiguration.CSignal)
                        results.Add(n.Key.ToString());
                }
                return results.ToArray();
            }
        }

        public void SelectChannels(string[] channels)
        {
            // In single-select mode only the first id counts, and an empty array clears the
            // selection.
            if (!MultiSelect)
            {
                if (channels.Length > 0)
                    this.SelectedChannel = channels[0];
                else
                    this.SelectedChannel = null;
            }
            else
            {
                // Events are muted while deselecting and reselecting, then one
                // AfterSelectionChanged is raised for the whole change; unparseable or unknown ids
                // are skipped.
                bIgnoreSelect = true;
                signalTree.Tree.DeselectAll();
                foreach (string ch in channels)
                {
                    bool parsed;
                    qualelia.SignalId id = qualelia.SignalId.Parse(ch, out parsed);
                    if (parsed)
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


        private EventHandler afterSelectionChanged;
        public event EventHandler AfterSelectionChanged
        {
            add
            {
                afterSelectionChanged += value;
            }
            remove
            {
                afterSelectionChanged -= value;
            }
        }

        void Tree_AfterSelectionChanged(object sender, EventArgs e)
        {
            if(!bIgnoreSelect && afterSelectionChanged != null)
                afterSelectionChanged(sender, e);
        }

        /// <summary>
        /// Set by OnIoConfigChanged and SelectChannels to mute both selection events.
        /// </summary>
        bool bIgnoreSelect = false;

        void Tree_AfterSelect(TreeControl tc, NodeEventArgs e)
        {
            if (!bIgnoreSelect && afterSelect != null)
            {
                // Handlers are still called for non-signal nodes, with a null selection.
                string selection = null;
                if(e.Node.Tag is qualelia.IoConfiguration.CSignal)
                    selection = e.Node.Key.ToString();
                afterSelect(this, selection);
            }
        }

        public string AddSpecialNode(string text, Image image)
        {
            // Special-node keys count down from ulong.MaxValue; with NrSpecialNodes at 2 the key
            // is ulong.MaxValue - 2. It is returned as a SignalId string, the same form the
            // selection members take.
            ulong key = ulong.MaxValue - (ulong)signalTree.NrSpecialNodes;
            signalTree.AddSpecialNode(key, text, image);
            return new qualelia.SignalId(key).ToString();
        }


        private ChannelNodeEventHandler doubleClick;
        public event ChannelNodeEventHandler DoubleClick
        {
            add
            {
                doubleClick += value;
            }
            remove
            {
                doubleClick -= value;
            }
        }

        private void Tree_DoubleClick(object sender, EventArgs e)
        {
            if (doubleClick == null)
                return;
            // Uses the current selection, not the click point; no event fires unless a signal node
            // is selected.
            string channel = SelectedChannel;
            if(channel != null)
                doubleClick(this, channel);
        }
    }
}
