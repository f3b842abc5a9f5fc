/*
 * Shows the signals of an I/O configuration in a tree laid out by module, by group or as a flat
 * signal list, optionally with special nodes and technostring blocks, and lets the user drag the
 * signals behind nodes out of it. Config, Mode, Filter, BlockedTechnostring, ClearSpecialNodes and
 * the image overload of AddSpecialNode each rebuild the whole tree through Fill, which reads the
 * shared filter flags and the config. Check boxes spread down to descendants and up to parents
 * while tree_AfterCheck detaches itself through IgnoreCheckChange. A drag collects the signals
 * into an object from the overridable CreateDragObject and runs a copy-only DoDragDrop between the
 * BeforeDrag and AfterDrag hooks.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using qualelia.IoConfiguration;
using qualelia.Logging;


using Crownwood.DotNetMagic.Controls;
using CheckState = Crownwood.DotNetMagic.Controls.CheckState;
using SignalTreeFilter = qualelia.Client.View.ChannelTreeFilter;

namespace qualelia.Utility.Controls.Tree
{
	public class CSignalTreeEx : System.Windows.Forms.UserControl
	{		
        /// <summary>
        /// The inner tree docks over the whole control and is exposed through Tree; nodes that
        /// callers or derived classes add to it are lost at the next Fill, which clears tree.Nodes.
        /// </summary>
        protected Crownwood.DotNetMagic.Controls.TreeControl tree;        
		/// <summary>
		/// The configuration the tree is built from; while it is null, Fill shows only a single
		/// NoServers node. Set it through Config so that the tree is rebuilt.
		/// </summary>
		protected CIoConfig config;
		protected System.Windows.Forms.ImageList dragImageList;

        private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem mSignals;
		private System.Windows.Forms.ToolStripMenuItem mModules;
		private System.Windows.Forms.ToolStripMenuItem mGroups;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;        
		private System.Windows.Forms.ToolStripMenuItem mInvalidSignals;
		private System.Windows.Forms.ToolStripSeparator invalidSeparator;
		private System.Windows.Forms.ToolStripMenuItem mExpand;
        private System.Windows.Forms.ToolStripMenuItem mCollapse;
        private System.Windows.Forms.ToolTip commentTooltip;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Flags naming the layouts the user may pick; AllowedMode only shows or hides the matching
        /// context menu items and leaves the current Mode as it is.
        /// </summary>
        protected SignalTreeMode allowedMode;
      
        private EventHandler ModeChangedEvent;
		
		/// <summary>
		/// The current layout. Through the Mode setter it only ever holds Modules, Groups or
		/// Signals, because any other value is stored as Modules.
		/// </summary>
		protected SignalTreeMode mode = SignalTreeMode.Modules;
        /// <summary>
        /// Flag set that chooses what Fill shows: analog and digital signals, invalid and
        /// temp-disabled ones, the special nodes and the technostring blocks. Writing this field
        /// directly, as AddSpecialNode does, skips the menu sync and the refill that the Filter
        /// setter performs.
        /// </summary>
        protected SignalTreeFilter filter = SignalTreeFilter.Default;
        
        protected string noneNodeText ="";
        protected int noneNodeImageIndex = 52;

        protected bool allowDrag = true;

       
        /// <summary>
        /// Copies of the Invalid and TempDisabled filter bits, taken at the start of each Fill with
        /// a config and read by CreateSignalNode.
        /// </summary>
        private bool showInvalid;
        private bool showTempDisabled;


        /// <summary>
        /// A holder node that each Fill with a config builds fresh. CreateSignalNode puts
        /// temp-disabled signals here instead of under their module or group. Its Tag is null, so
        /// it cannot be dragged.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.Node tempDisabledNode = null;


        /// <summary>
        /// Mirrors whether tree_AfterCheck is currently detached from tree.AfterCheck; change it
        /// through IgnoreCheckChange so that the subscription follows.
        /// </summary>
        protected bool bIgnoreCheckChange;  //om ongewenste checkstate change events te blokken.
        /// <summary>
        /// Backing delegate for TreeAfterCheck, which is invoked only after a user check change has
        /// been spread through the tree.
        /// </summary>
        private NodeEventHandler TreeAfterCheckEvent;


        /// <summary>
        /// The node the tooltip text was last set for, so that moving within one node does not
        /// reset the tooltip; it is null while the pointer is over no node.
        /// </summary>
        private Crownwood.DotNetMagic.Controls.Node tipNode = null;

        /// <summary>
        /// Name of the one technostring block that AddTechnostringNodes leaves out.
        /// </summary>
        protected string blockedTechno = "";

        /// <summary>
        /// Extra nodes placed at the top of the tree while the SpecialNodes filter bit is set. The
        /// same Node objects are re-added after each Fill clears the tree; they are not recreated.
        /// </summary>
        protected List<Crownwood.DotNetMagic.Controls.Node> specialNodes = new List<Node>();

		public CSignalTreeEx()
		{
			InitializeComponent();          
			this.allowedMode = SignalTreeMode.All;          
            // The numeric image indexes used by nodes in this control, such as 23, 46 and 48 and
            // the ImageIndex values of modules and signals, refer to this shared list.
            tree.ImageList = SignalTreeImageList.List;
            tree.LabelEdit = false;           
            this.dragImageList = new ImageList();
            dragImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;

            // Only items with non-empty text go through Localizer.GetString, so the designer texts
            // such as treeShowSignals act as lookup keys.
            foreach (ToolStripItem item in this.contextMenu.Items)
            {
                if (item.Text.Length > 0)
                {
                    item.Text = Localizer.GetString(item.Text);
                }
            }

            // Fill runs with a null config, so a new control shows the NoServers node until Config
            // is set.
            config = null;
            Fill(mode);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.tree = new Crownwood.DotNetMagic.Controls.TreeControl();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mSignals = new System.Windows.Forms.ToolStripMenuItem();
            this.mModules = new System.Windows.Forms.ToolStripMenuItem();
            this.mGroups = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mInvalidSignals = new System.Windows.Forms.ToolStripMenuItem();
            this.invalidSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.mExpand = new System.Windows.Forms.ToolStripMenuItem();
            this.mCollapse = new System.Windows.Forms.ToolStripMenuItem();
            this.commentTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tree
            // 
            this.tree.BorderStyle = Crownwood.DotNetMagic.Controls.TreeBorderStyle.FixedSingle;
            this.tree.ContextMenuStrip = this.contextMenu;
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.FocusNode = null;
            this.tree.HotBackColor = System.Drawing.Color.Empty;
            this.tree.HotForeColor = System.Drawing.Color.Empty;
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Name = "tree";
            this.tree.SelectedNode = null;
            this.tree.SelectedNoFocusBackColor = System.Drawing.SystemColors.Highlight;
            this.tree.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.StandardSelect;
            this.tree.Size = new System.Drawing.Size(257, 355);
            this.tree.TabIndex = 0;
            this.tree.Text = "treeControl1";
            this.tree.DragDrop += new System.Windows.Forms.DragEventHandler(this.tree_DragOver);
            this.tree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tree_MouseMove);
            this.tree.DragOver += new System.Windows.Forms.DragEventHandler(this.tree_DragOver);
            this.tree.NodeDrag += new Crownwood.DotNetMagic.Controls.StartDragEventHandler(this.tree_NodeDrag);
            this.tree.AfterCheck += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.tree_AfterCheck);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSignals,
            this.mModules,
            this.mGroups,
            this.toolStripMenuItem1,
            this.mInvalidSignals,
            this.invalidSeparator,
            this.mExpand,
            this.mCollapse});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(197, 170);
            // 
            // mSignals
            // 
            this.mSignals.Name = "mSignals";
            this.mSignals.Size = new System.Drawing.Size(196, 22);
            this.mSignals.Text = "treeShowSignals";
            this.mSignals.Click += new System.EventHandler(this.mSignals_Click);
            // 
            // mModules
            // 
            this.mModules.Checked = true;
            this.mModules.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mModules.Name = "mModules";
            this.mModules.Size = new System.Drawing.Size(196, 22);
            this.mModules.Text = "treeShowModules";
            this.mModules.Click += new System.EventHandler(this.mModules_Click);
            // 
            // mGroups
            // 
            this.mGroups.Name = "mGroups";
            this.mGroups.Size = new System.Drawing.Size(196, 22);
            this.mGroups.Text = "treeShowGroups";
            this.mGroups.Click += new System.EventHandler(this.mGroups_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(193, 6);
            // 
            // mInvalidSignals
            // 
            this.mInvalidSignals.CheckOnClick = true;
            this.mInvalidSignals.Name = "mInvalidSignals";
            this.mInvalidSignals.Size = new System.Drawing.Size(196, 22);
            this.mInvalidSignals.Text = "treeShowInvalidSignals";
            this.mInvalidSignals.Click += new System.EventHandler(this.mShowInvalid_Click);
            // 
            // invalidSeparator
            // 
            this.invalidSeparator.Name = "invalidSeparator";
            this.invalidSeparator.Size = new System.Drawing.Size(193, 6);
            // 
            // mExpand
            // 
            this.mExpand.Name = "mExpand";
            this.mExpand.Size = new System.Drawing.Size(196, 22);
            this.mExpand.Text = "treeExpandAll";
            this.mExpand.Click += new System.EventHandler(this.mExpand_Click);
            // 
            // mCollapse
            // 
            this.mCollapse.Name = "mCollapse";
            this.mCollapse.Size = new System.Drawing.Size(196, 22);
            this.mCollapse.Text = "treeCollapseAll";
            this.mCollapse.Click += new System.EventHandler(this.mCollapse_Click);
            // 
            // commentTooltip
            // 
            this.commentTooltip.AutoPopDelay = 5000;
            this.commentTooltip.InitialDelay = 500;
            this.commentTooltip.ReshowDelay = 500;
            // 
            // CSignalTreeEx
            // 
            this.Controls.Add(this.tree);
            this.Name = "CSignalTreeEx";
            this.Size = new System.Drawing.Size(257, 355);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Fields
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CIoConfig Config
		{
			get
			{
				return config;
			}
			set
			{
                // Assigning the same reference does nothing. Any other value, null included,
                // rebuilds the tree in the current mode.
                if (config == value) return;
                this.config = value;
                
                Fill(Mode);                
			}
		}

		[Browsable(false)]
        public Crownwood.DotNetMagic.Controls.TreeControl Tree
		{
			get
			{
                return tree;
			}
		}		

		[DefaultValue(SignalTreeMode.All)]
		public SignalTreeMode AllowedMode
		{
			get
			{
				return allowedMode;
			}
			set
			{
				// Each of the three layout items is visible only when its own bit is set. For
				// example, Groups | Signals hides the Modules item, yet the tree can still be
				// showing modules if Mode is Modules.
				allowedMode = value;
                if ((this.allowedMode & SignalTreeMode.Groups) == SignalTreeMode.Groups)
                {
                    mGroups.Visible = true;
                }
                else mGroups.Visible = false;
                if ((this.allowedMode & SignalTreeMode.Modules) == SignalTreeMode.Modules)
                {
                    mModules.Visible = true;
                }
                else mModules.Visible = false;
                if ((this.allowedMode & SignalTreeMode.Signals) == SignalTreeMode.Signals)
                {
                    mSignals.Visible = true;
                }
                else mSignals.Visible = false;
			}
		}

		[DefaultValue(true)]
		public bool AllowInvalids
		{
			get
			{
				return mInvalidSignals.Visible;
			}
			set
			{
                // Shows or hides the invalid-signals menu item together with the separator below
                // it. The Invalid filter bit is not changed, so hiding the item keeps whatever
                // filtering is active.
                mInvalidSignals.Visible = value;
                invalidSeparator.Visible = value;
			}
		}


        [DefaultValue(SignalTreeMode.Modules)]
        public SignalTreeMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                // Any value other than Groups or Signals, for example All, is stored as Modules.
                // The early return compares the requested value, so setting All while in Modules
                // still rechecks the Modules item, refills and raises ModeChanged.
                if (value == this.mode) return;
                this.mModules.Checked = false;
                this.mGroups.Checked = false;
                this.mSignals.Checked = false;
                if (value == SignalTreeMode.Groups)
                {
                    mGroups.Checked = true;
                    this.mode = value;                    
                }
                else if (value == SignalTreeMode.Signals)
                {
                    mSignals.Checked = true;
                    this.mode = value;
                }
                else
                {
                    mModules.Checked = true;
                    this.mode = SignalTreeMode.Modules;
                }
                // The tree is rebuilt before ModeChanged fires, so handlers already see the new
                // nodes.
                Fill(mode);

                if (this.ModeChangedEvent != null)
                    ModeChangedEvent(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Explicit accessors over ModeChangedEvent. Handlers run synchronously from the Mode
        /// setter, including when the user picks a layout from the context menu.
        /// </summary>
        public event EventHandler ModeChanged
        {
            add
            {
                ModeChangedEvent += value;
            }
            remove
            {
                ModeChangedEvent -= value;
            }
        }

        public override bool AllowDrop
        {
            get
            {
                return base.AllowDrop;
            }
            set
            {
                // Forwarded to the inner tree because it covers the whole control and receives the
                // drag events. tree_DragOver still sets the effect to None over the tree.
                base.AllowDrop = value;
                tree.AllowDrop = value;
            }
        }

        /// <summary>
        /// Read by tree_NodeDrag at the start of each drag; false cancels the tree's drag before
        /// any drag object is built.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowDrag
        {
            get
            {
                return this.allowDrag;
            }
            set
            {
                this.allowDrag = value;
            }
        }

        [DefaultValue(SignalTreeFilter.Default)]
        public SignalTreeFilter Filter
        {
            get
            {
                return this.filter;
            }
            set
            {
                // Unchanged flags return early. Otherwise the invalid-signals menu check is synced
                // to the Invalid bit and the tree is rebuilt; for example, adding Invalid checks
                // the item and shows invalid signals.
                if (this.filter == value)
                    return;
                this.filter = value;

                this.mInvalidSignals.Checked = ((filter & SignalTreeFilter.Invalid) == SignalTreeFilter.Invalid);

                Fill(Mode);
            }
        }

        [DefaultValue(false)]
        public bool CheckBoxes
        {
            get
            {
                // Reads true for any CheckStates value except Off and Grayed, but writing true
                // always selects Visible and writing false selects Off.
                return tree.CheckStates != CheckStates.Off && tree.CheckStates != CheckStates.Grayed;
            }
            set
            {
                if (value)
                    tree.CheckStates = CheckStates.Visible;
                else tree.CheckStates = CheckStates.Off;

            }
        }

        [DefaultValue(false)]
        public bool MultiSelect
        {
            get
            {
                return tree.SelectMode == SelectMode.MultiSelect;
            }
            set
            {
                // The early return keeps tree_AfterSelect subscribed at most once. Removing it
                // with a new delegate works because delegates to the same method on the same
                // instance compare equal.
                if (this.MultiSelect == value)
                    return;
                if (value)
                {
                    tree.SelectMode = SelectMode.MultiSelect;
                    // In multi-select mode, tree_AfterSelect keeps the selection on a single tree
                    // depth.
                    tree.AfterSelect += new NodeEventHandler(tree_AfterSelect);
                }                
                else
                {
                    tree.SelectMode = SelectMode.StandardSelect;
                    tree.AfterSelect -= new NodeEventHandler(tree_AfterSelect);
                }
            }
        }

        public string BlockedTechnostring
        {
            get
            {
                return this.blockedTechno;
            }
            set
            {
                // The tree is rebuilt only when the name changes; the name is matched against each
                // technostring block Name by exact string equality.
                if (this.blockedTechno == value)
                    return;
                this.blockedTechno = value;
                Fill(mode);
            }
        }

        public int NrSpecialNodes
        {
            get
            {
                return specialNodes.Count;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Wraps the id in a CSignal so that dragging and GetSpecialNode treat the node as a
        /// signal, and keys the node by the id string so that GetSignalNode also finds it while it
        /// is in the tree.
        /// </summary>
        public void AddSpecialNode(ulong id, string text, int imageIndex)
        {
            CSignal signal = new CSignal(new SignalId(id), text, "", false, 10000, false, false, "", "");

            Node node = new Node(text, imageIndex);
            node.Tag = signal;
            node.Key = signal.Id.ToString();

            specialNodes.Add(node);
            // This overload sets the SpecialNodes bit but does not call Fill. The node appears at
            // the next rebuild, for example after a Config, Mode or Filter change.
            this.filter |= SignalTreeFilter.SpecialNodes;
        }

        /// <summary>
        /// Works like the index overload, except that the node shows the given image and the tree
        /// is rebuilt at once.
        /// </summary>
        public void AddSpecialNode(ulong id, string text, Image image)
        {
            CSignal signal = new CSignal(new SignalId(id), text, "", false, 10000, false, false, "", "");

            Node node = new Node(text);
            node.Image = image;
            node.Tag = signal;
            node.Key = signal.Id.ToString();

            specialNodes.Add(node);
            this.filter |= SignalTreeFilter.SpecialNodes;
            
            Fill(this.Mode);            
        }

        /// <summary>
        /// Empties the list and refills the tree. The SpecialNodes bit stays set, which shows
        /// nothing while the list is empty.
        /// </summary>
        public void ClearSpecialNodes()
        {
            specialNodes.Clear();
            Fill(this.mode);
        }

        /// <summary>
        /// Searches the list, not the tree, so it finds special nodes even when they are not
        /// currently shown. It returns null when no node's signal has the id.
        /// </summary>
        public Node GetSpecialNode(SignalId id)
        {
            foreach (Node node in specialNodes)
            {
                CSignal signal = node.Tag as CSignal;
                if (signal != null && signal.Id == id)
                    return node;
            }
            return null;
        }

        #endregion

        #region Fill
        /// <summary>
        /// Returns the node to add, or null when the caller must add nothing: either the signal was
        /// filtered out, or it was placed under tempDisabledNode. A signal passes when it is Valid,
        /// when it is TempDisabled and that bit is shown, or whenever invalid signals are shown.
        /// For example, a valid TempDisabled signal passes on Valid and goes under the holder even
        /// with the TempDisabled bit off. Call it only inside Fill, after tempDisabledNode exists.
        /// </summary>
        private Node CreateSignalNode(CSignal signal)
        {
            if (signal.Valid || (this.showTempDisabled && signal.TempDisabled) || this.showInvalid)
            {
                Node signalNode = null;
                // Logic signals are labelled by name alone, and other signals as "IdString: Name".
                // The key is SignalId.ToString(), which GetSignalNode looks up.
                if (signal is CSignalLogic)
                {
                    string name = signal.Name;
                   
                    signalNode = new Node(String.Format(@"{0}", name), signal.ImageIndex);
                }
                else
                {
                    signalNode = new Node(String.Format(@"{0}: {1}", signal.Id.IdString, signal.Name), signal.ImageIndex);
                }
                signalNode.Tag = signal;
                signalNode.Key = signal.Id.ToString();
                if (signal.TempDisabled)
                {
                    tempDisabledNode.Nodes.Add(signalNode);
                    return null;
                }
                else return signalNode;                
            }
            return null;
        }

		/// <summary>
		/// Rebuilds the tree from scratch for the given mode, which may differ from the Mode
		/// property; derived classes can override it. The top-level order is special nodes, then
		/// the mode's content, then technostring blocks, then the temp-disabled holder. With a null
		/// config, no filter bit is read.
		/// </summary>
		public virtual void Fill(SignalTreeMode mode)
		{
            // Every node except the reused special nodes is created anew, so the check and expand
            // state of earlier nodes does not carry over.
            tree.Nodes.Clear();

            if (config == null)
            {
                Node noneNode = new Node(Localizer.GetString("NoServers"), 23);
                tree.Nodes.Add(noneNode);                
			}
			else
			{
                if ((filter & SignalTreeFilter.SpecialNodes) == SignalTreeFilter.SpecialNodes)
                {
                    foreach (Node node in specialNodes)
                        tree.Nodes.Add(node);
                }

                // Each fill gets a fresh holder, so signals placed there by an earlier fill are
                // not repeated.
                this.tempDisabledNode = new Node(Localizer.GetString("SignalTreeTempDisabled"), 23);

				this.showInvalid = ((filter & SignalTreeFilter.Invalid)== SignalTreeFilter.Invalid);
                this.showTempDisabled = ((filter & SignalTreeFilter.TempDisabled) == SignalTreeFilter.TempDisabled);

              

				bool analog = ((filter & SignalTreeFilter.Analog)== SignalTreeFilter.Analog);
				bool digital = ((filter & SignalTreeFilter.Digital)== SignalTreeFilter.Digital);

				// With neither Analog nor Digital set, the mode's content is skipped and only
				// special nodes, technostrings and temp-disabled signals can appear.
				if ( analog || digital )
				{
					switch(mode)
					{
						case SignalTreeMode.Modules:
							// Each module becomes a top node labelled "ModuleNr. Name", even when
							// none of its signals pass the filter.
							foreach( CModule module in config.Modules )
							{
                                string name = String.Format("{0}. {1}", module.ModuleNr.ToString(), module.Name);
                                Node moduleNode = new Node(name, module.ImageIndex);
                                moduleNode.Tag = module;                                
                                tree.Nodes.Add(moduleNode);
                                // Plain modules list their analog signals before their digital
                                // ones. Structured modules group their signals under connector
                                // nodes instead.
                                CStructuredModule structModule = module as CStructuredModule;
                                if (structModule == null)
                                {
                                    if (analog)
                                    {
                                        for (int i = 0; i < module.Analog.Length; i++)
                                        {
                                            CSignal signal = module.Analog[i];
                                            Node analogNode = CreateSignalNode(signal);
                                            if (analogNode != null)
                                                moduleNode.Nodes.Add(analogNode);
                                        }
                                    }
                                    if (digital)
                                    {
                                        for (int i = 0; i < module.Digital.Length; i++)
                                        {
                                            CSignal signal = module.Digital[i];
                                            Node digitalNode = CreateSignalNode(signal);
                                            if (digitalNode != null)
                                                moduleNode.Nodes.Add(digitalNode);
                                        }
                                    }
                                }
                                else
                                {
                                    //Structured modules
                                    for(int i = 0; i < structModule.Connectors.Length; i++)
                                    {
                                        CConnector connector = structModule.Connectors[i];
                                        // Connectors without signals are skipped, and a connector
                                        // whose signals all fail the filter is not added either.
                                        if (connector.Signals.Length == 0)
                                            continue;

                                        string connectorName = String.Format("{0} {1}", connector.BaseId.IdString, connector.Name);

                                        
                                        Node connectorNode = new Node(connectorName, connector.ImageIndex);
                                        // The tag holds the connector itself.
                                        connectorNode.Tag = connector;

                                        for (int j = 0; j < connector.Signals.Length; j++)
                                        {
                                            CSignal signal = connector.Signals[j];
                                            // Invalid signals are dropped here before
                                            // CreateSignalNode, so, unlike the plain-module path,
                                            // an invalid TempDisabled signal is hidden unless
                                            // Invalid is set. The next test keeps a signal only if
                                            // its own kind, digital or analog, is enabled.
                                            if (!showInvalid && !signal.Valid)
                                                continue;
                                            if ((signal.Digital && !digital) || (!signal.Digital && !analog))
                                                continue;
                                            Node signalNode = CreateSignalNode(signal);
                                            if (signalNode != null)
                                                connectorNode.Nodes.Add(signalNode);
                                        }
                                        if (connectorNode.Nodes.Count != 0)
                                        {

                                            moduleNode.Nodes.Add(connectorNode);
                                        }
                                    }
                                }       
                                                        
							}

							break;
						case SignalTreeMode.Groups:
							// Groups mix both kinds, so each signal is tested against its own
							// Digital flag. Every group node is added, even one left empty.
							foreach( CGroup group in config.Groups )
							{
                                Node groupNode = new Node(group.Name, group.ImageIndex);
                                groupNode.Tag = group;
                                tree.Nodes.Add(groupNode);
                                

								for ( int i = 0 ; i < group.Signals.Length ; i++ )
								{
                                    CSignal signal = group.Signals[i];
                                    if (!showInvalid && !signal.Valid)
                                        continue;
                                    if ((signal.Digital && !digital) || (!signal.Digital && !analog))
                                        continue;
                                    Node signalNode = CreateSignalNode(signal);
                                    if (signalNode != null)
                                        groupNode.Nodes.Add(signalNode);   
								}
							}

							break;
						case SignalTreeMode.Signals:
							// A flat list of each module's analog signals, then its digital
							// signals, at the top level, with no module or connector nodes. Every
							// module, structured or not, is read through Analog and Digital.
							foreach( CModule module in config.Modules )
							{
                                if (analog)
                                {
                                    for (int i = 0; i < module.Analog.Length; i++)
                                    {
                                        CSignal signal = module.Analog[i];
                                        Node analogNode = CreateSignalNode(signal);
                                        if (analogNode != null)
                                            tree.Nodes.Add(analogNode);
                                    }
                                }
                                if (digital)
                                {
                                    for (int i = 0; i < module.Digital.Length; i++)
                                    {
                                        CSignal signal = module.Digital[i];
                                        Node digitalNode = CreateSignalNode(signal);
                                        if (digitalNode != null)
                                            tree.Nodes.Add(digitalNode);
                                    }
                                }
							}


							break;
					}
				}

                // Technostring blocks come after the mode's content and do not depend on the
                // Analog and Digital bits.
                if ((filter & SignalTreeFilter.Technostring)== SignalTreeFilter.Technostring)
                {
                    AddTechnostringNodes(tree.Nodes);
                }

                // The holder is added last and only when it has children, so it stays out of the
                // tree when nothing is temp-disabled.
                if (tempDisabledNode.Nodes.Count > 0)
                    tree.Nodes.Add(this.tempDisabledNode);
			}
		}

        
        #endregion

        #region Technostring stuff
        /// <summary>
        /// Adds one node per technostring block with image 46, and under it one child per section
        /// with image 48, skipping the block named by blockedTechno. Sections get the key
        /// "Block.Section", which GetTechnoSectionNode looks up. The method reads config without a
        /// null test; Fill calls it only when config is set.
        /// </summary>
        void AddTechnostringNodes(NodeCollection nodes)
        {
            CGlobalTechnostringConfig techno = config.TechnoConfig;
            foreach (CTechnostringConfig block in techno.Technostrings)
            {
                if (block.Name == this.blockedTechno) continue;
                Node node = new Node(block.Name, 46);
                node.Tag = block;
                foreach (CTechnostringConfig.CTechnostringSection section in block.Sections)
                {
                    
                    Node sectionNode = new Node(section.Name, 48);
                    sectionNode.Tag = section;
                    sectionNode.Key = block.Name + "." + section.Name;
                    node.Nodes.Add(sectionNode);
                }
                nodes.Add(node);
            }
        }
        #endregion

        #region (Un)Select methods
       
        /// <summary>
        /// Looks up the key that CreateSignalNode and AddSpecialNode build from
        /// SignalId.ToString(), so it finds only nodes in the current tree.
        /// </summary>
        public Node GetSignalNode(SignalId signalId)
        {
            return tree.GetNodeFromKey(signalId.ToString());
        }

        //Gets the node for a technostring section by it's full name.
        public Node GetTechnoSectionNode(string fullName)
        {
            return tree.GetNodeFromKey(fullName);
        }
        #endregion

        #region Check events
        /// <summary>
        /// Raised after a user check change and its spread to children and parents. Changes made
        /// while IgnoreCheckChange is true, such as those from UncheckAllNodes, do not raise it.
        /// </summary>
        public event Crownwood.DotNetMagic.Controls.NodeEventHandler TreeAfterCheck
        {
            add
            {
                this.TreeAfterCheckEvent = (Crownwood.DotNetMagic.Controls.NodeEventHandler)System.Delegate.Combine(this.TreeAfterCheckEvent, value);
            }
             remove
            {
                this.TreeAfterCheckEvent = (Crownwood.DotNetMagic.Controls.NodeEventHandler)System.Delegate.Remove(this.TreeAfterCheckEvent, value);
            }
        }

        /// <summary>
        /// Passes on the original tree and event arguments, so handlers see the node the user
        /// clicked, not the nodes changed by propagation.
        /// </summary>
        protected void OnTreeAfterCheck (TreeControl tc, NodeEventArgs e)
        {
            if (this.TreeAfterCheckEvent != null)
            {
                TreeAfterCheckEvent(tc, e);
            }
        }

        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public bool IgnoreCheckChange
        {
            get
            {
                return this.bIgnoreCheckChange;
            }
            set
            {
                // The early return keeps at most one subscription. True detaches tree_AfterCheck
                // and false reattaches it, matching the attachment made in InitializeComponent
                // while the flag starts false.
                if (bIgnoreCheckChange == value)
                    return;
                bIgnoreCheckChange = value;
                if (bIgnoreCheckChange)
                    tree.AfterCheck -= new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.tree_AfterCheck);
                else
                    tree.AfterCheck += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.tree_AfterCheck);
            }
        }

        //recursive method that unchecks nodes.
        public void UncheckAllNodes()
        {
            // Check handling is switched off so that each uncheck neither propagates nor raises
            // TreeAfterCheck. It is switched back on afterwards, even if it was off before the
            // call.
            this.IgnoreCheckChange = true;
            UncheckNodes(tree.Nodes);           
            this.IgnoreCheckChange = false;
           
        }

        /// <summary>
        /// Descends only below nodes that were not already Unchecked. For example, an Unchecked
        /// parent whose child is Checked leaves that child Checked.
        /// </summary>
        private void UncheckNodes(NodeCollection nodes)
        {
            foreach (Crownwood.DotNetMagic.Controls.Node node in nodes)
            {
                if (node.CheckState != CheckState.Unchecked)                
                {
                    node.CheckState = CheckState.Unchecked;
                    if (node.Nodes.Count > 0)
                    {
                        UncheckNodes(node.Nodes);
                    }
                }
            }
        }

        //Recursively updates all checkstates
        public void UpdateChecks()
        {            
            // The combined state of the top-level nodes is computed and then discarded, since they
            // have no parent to take it.
            UpdateChecksForNodes(tree.Nodes);            
        }

        /// <summary>
        /// Sets each parent from its children, bottom-up, and returns the combined state of the
        /// collection. The result is Grayed if any node is Grayed or the states are mixed,
        /// Unchecked if all nodes are Unchecked, and Checked otherwise; for example, one Checked
        /// and one Unchecked child make their parent Grayed. An empty collection yields Checked,
        /// but parents are recomputed only when they have children.
        /// </summary>
        protected CheckState UpdateChecksForNodes(NodeCollection nodes)
        {
            bool hasUnchecked = false;
            bool hasChecked = false;
            bool hasGrayed = false;
            foreach (Crownwood.DotNetMagic.Controls.Node node in nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    node.CheckState = UpdateChecksForNodes(node.Nodes);
                }
                switch (node.CheckState)
                {
                    case CheckState.Unchecked:
                        hasUnchecked = true;
                        break;
                    case CheckState.Checked:
                        hasChecked = true;
                        break;
                    // Any state other than Checked or Unchecked counts as Grayed.
                    default:
                        hasGrayed = true;
                        break;
                }
            }
            if (hasGrayed || (hasChecked && hasUnchecked != false) )
                return CheckState.Grayed;
            else if (hasUnchecked)
                return CheckState.Unchecked;
            else return CheckState.Checked;
        }
        #endregion

        #region Tree events
        /// <summary>
        /// Runs with check handling off, so the changes made by CheckChildNodes and
        /// UpdateCheckStateNode do not re-enter this handler. TreeAfterCheck is raised only after
        /// handling is back on.
        /// </summary>
        private void tree_AfterCheck(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.NodeEventArgs e)
        {
            if (this.bIgnoreCheckChange) return;
            IgnoreCheckChange = true;
            CheckChildNodes(e.Node, e.Node.Checked);

            if (e.Node.Parent != null)
                UpdateCheckStateNode(e.Node.Parent);

            IgnoreCheckChange = false;
            OnTreeAfterCheck(tc, e);
        }

        /// <summary>
        /// Sets every descendant, depth first, to the clicked node's Checked value.
        /// </summary>
        private void CheckChildNodes(Crownwood.DotNetMagic.Controls.Node parentNode, bool bCheck)
        {
            foreach (Crownwood.DotNetMagic.Controls.Node node in parentNode.Nodes)
            {
                node.Checked = bCheck;
                if (node.Nodes.Count > 0)
                    CheckChildNodes(node, bCheck);
            }
        }

        /// <summary>
        /// Recomputes one node from its direct children: Unchecked when none is Checked or Grayed,
        /// Checked when all are Checked, and Grayed otherwise; for example, 2 of 3 children Checked
        /// gives Grayed. It moves on to the parent only when this node's state changed, so the walk
        /// stops at the first node whose state stays the same.
        /// </summary>
        private void UpdateCheckStateNode(Crownwood.DotNetMagic.Controls.Node node)
        {
            CheckState checkState = node.CheckState;

            int nrChecked = 0;
            int nrGrayed = 0;
            foreach (Crownwood.DotNetMagic.Controls.Node child in node.Nodes)
            {
                switch (child.CheckState)
                {
                    case CheckState.Checked:
                        nrChecked++;
                        break;
                    case CheckState.Grayed:
                        nrGrayed++;
                        break;
                }
            }

            if (nrChecked == 0 && nrGrayed == 0)
                node.CheckState = CheckState.Unchecked;
            else if (nrChecked == node.Nodes.Count && nrGrayed == 0)
                node.CheckState = CheckState.Checked;
            else node.CheckState = CheckState.Grayed;

            //Update parent too
            if (checkState != node.CheckState && node.Parent != null)
                UpdateCheckStateNode(node.Parent);

        }       
        #endregion

        #region ContextMenuEvents
        
		/// <summary>
		/// The three layout items all go through Mode, which updates the menu checks, refills and
		/// raises ModeChanged.
		/// </summary>
		protected void mSignals_Click(object sender, System.EventArgs e)
		{
			this.Mode = SignalTreeMode.Signals;
		}

		protected void mModules_Click(object sender, System.EventArgs e)
		{
			this.Mode = SignalTreeMode.Modules;
		}

		protected void mGroups_Click(object sender, System.EventArgs e)
		{
			this.Mode = SignalTreeMode.Groups;
		}
        
		protected void mExpand_Click(object sender, System.EventArgs e)
		{
            tree.ExpandAll();
		}

		protected void mCollapse_Click(object sender, System.EventArgs e)
		{
            tree.CollapseAll();
		}

		/// <summary>
		/// The item has CheckOnClick, so Checked already holds the toggled value here. Going
		/// through Filter refills the tree and writes the same check state back.
		/// </summary>
		private void mShowInvalid_Click(object sender, System.EventArgs e)
		{
			if (mInvalidSignals.Checked)
				Filter |= SignalTreeFilter.Invalid;
			else
				this.Filter &= ~SignalTreeFilter.Invalid;
		}
        #endregion

        #region Multiselect        
        /// <summary>
        /// Keeps a multi-selection on one depth by deselecting every selected node whose depth
        /// differs from that of the newly selected node. For example, selecting a signal after its
        /// module drops the module from the selection. tree_NodeDrag uses the first selected node's
        /// Tag to choose how all selected nodes are handled.
        /// </summary>
        private void tree_AfterSelect(TreeControl tc, NodeEventArgs e)
        {
            SelectedNodeCollection nodes = tc.SelectedNodes;
            int level = GetLevel(e.Node);
            foreach (Node node in nodes)
            {
                if (level != GetLevel(node))
                    node.Deselect();
            }
        }

        /// <summary>
        /// Counts parents up to the root, so top-level nodes are depth 0, plain-module signals
        /// depth 1 and structured-module signals depth 2.
        /// </summary>
        private int GetLevel(Node node)
        {
            int level = 0;
            while (node.Parent != null)
            {
                node = node.Parent;
                level++;
            }
            return level;
        }
        #endregion

        #region DragDrop
        
		/// <summary>
		/// Draws one row: a highlight background, the node's icon at (2, 2) and its text from x =
		/// 20. The bitmap is the node's width plus 22 by its height plus 5, each capped at 255; a
		/// 150 by 16 node gives 172 by 21. The caller owns the returned Bitmap.
		/// </summary>
		public Bitmap CreateDragImage(Node node)
		{
            using (Graphics graphics = tree.CreateGraphics())
            {
                string text = node.Text;
                Size size = node.Bounds.Size;

                Bitmap bitmap = new Bitmap(Math.Min(255, size.Width + 22), Math.Min(255, size.Height + 5), graphics);
                using (Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                {
                    Brush textBrush = SystemBrushes.HighlightText;
                    Brush highlightBrush = SystemBrushes.Highlight;
                    g.FillRectangle(highlightBrush, 0, 0, bitmap.Width - 1, bitmap.Height - 1);
                    if (node.ImageIndex >= 0)
                        g.DrawImageUnscaled(tree.ImageList.Images[node.ImageIndex], 2, 2);
                    g.DrawString(text, tree.Font, textBrush, 20, 2);
                }

                return bitmap;
            }
		}

        /// <summary>
        /// Draws a window of selected rows around selectedNode, or returns null if selectedNode is
        /// not in the collection. Through offsetY it reports where selectedNode's row lies within
        /// the image.
        /// </summary>
        public Bitmap CreateDragImage(SelectedNodeCollection nodes, Node selectedNode, ref int offsetY)
        {
            
            int index = nodes.IndexOf(selectedNode);
            if (index == -1)
                return null;

            int startIndex = index;
            int stopIndex = index;
            int nodeHeight = nodes[0].Bounds.Height + 5;
            int imageHeight = 0;
            bool bDone = false;

            // Widens the window [startIndex, stopIndex) by one row on each side per pass, adding
            // one row height for each side that grows. It stops when the window covers the whole
            // collection or the height passes 255. With 3 rows of height 16 (21 with padding) and
            // index 1, the first pass gives [0, 2) and 42, and the second gives [0, 3) and 63,
            // then stops.
            while (!bDone)
            {
                if (startIndex > 0)
                {
                    startIndex--;
                    imageHeight += nodeHeight;
                }

                if (stopIndex < nodes.Count)
                {
                    stopIndex++;
                    imageHeight += nodeHeight;
                }

                if (imageHeight > 255)
                {
                    imageHeight = 255;
                    bDone = true;
                }

                if (startIndex == 0 && stopIndex == nodes.Count)
                    bDone = true;                
            }

            int imageWidth = 0;
            // The width comes from the widest selected node, including nodes outside the window,
            // plus 22 for the icon, capped at 255.
            for (int i = 0; i < nodes.Count; i++)
                imageWidth = Math.Max(imageWidth, nodes[i].Bounds.Width);
            
            imageWidth += 22;
            imageWidth = Math.Min(255, imageWidth);

            // offsetY is the selected row's share of the window times the image height. In the
            // example, (1 - 0) / (3 - 0) * 63 = 21, close to where the second row is drawn at y =
            // 23.
            float part = ((float)(index - startIndex))/((float)(stopIndex - startIndex));
            offsetY = (int)(part * imageHeight);

            using (Graphics graphics = tree.CreateGraphics())
            {
                Bitmap bitmap = new Bitmap(imageWidth, imageHeight, graphics);
                using (Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                {
                    g.FillRectangle(SystemBrushes.Highlight, 0, 0, imageWidth, imageHeight);
                    int y = 2;
                    for (int i = startIndex; i < stopIndex; i++)
                    {
                        if (nodes[i].ImageIndex >= 0)
                            g.DrawImageUnscaled(tree.ImageList.Images[nodes[i].ImageIndex], 2, y);
                        g.DrawString(nodes[i].Text, tree.Font, SystemBrushes.HighlightText, 20, y);
                        y += nodeHeight;
                    }
                }

                return bitmap;
            }
        }

        /// <summary>
        /// Replaces the tree's own drag with a copy-only drag of the signals behind the dragged
        /// node or selection. Nodes without a Tag, such as the NoServers node and the temp-disabled
        /// holder, start no drag. Technostring tags and any other unlisted tag type also return
        /// before a drag starts.
        /// </summary>
        private void tree_NodeDrag(TreeControl tc, StartDragEventArgs e)
        {
            if (!allowDrag)
            {
                e.Cancel = true;
                return;
            }
            Node node = e.Node;
            if (node == null || node.Tag == null) return;

            int imageOffsetY = 0;

            Bitmap image;
            object dragObject;

            bool allowMulti = tree.SelectMode == SelectMode.MultiSelect;
            // The Invalid filter bit decides whether invalid signals of a dragged module,
            // connector or group are included.
            bool allowInvalid = (filter & SignalTreeFilter.Invalid) == SignalTreeFilter.Invalid;

            SelectedNodeCollection selectedNodes = tree.SelectedNodes;
            // With more than one node selected in multi-select mode, the type of the first
            // selected node's Tag chooses the branch, and every selected node is handled as that
            // type.
            if (allowMulti && selectedNodes.Count > 1)
            {
                image = CreateDragImage(selectedNodes, node, ref imageOffsetY);
                if (image == null)
                    return;

                object tag = selectedNodes[0].Tag;
                
                if (tag is CSignal)
                {
                    CSignal[] signals = new CSignal[selectedNodes.Count];
                    for (int i = 0; i < selectedNodes.Count; i++)
                        signals[i] = selectedNodes[i].Tag as CSignal;
                    // The signals are sorted by CSignal's own ordering. The module and connector
                    // branches sort as well, while the group branch keeps group order.
                    Array.Sort(signals);
                    dragObject = CreateDragObject(signals);                    
                }
                else if (tag is CModule)
                {
                    ArrayList signalsList = new ArrayList();
                    for (int i = 0; i < selectedNodes.Count; i++)
                    {
                        if (allowInvalid)
                        {
                            signalsList.AddRange(((CModule)selectedNodes[i].Tag).Analog);
                            signalsList.AddRange(((CModule)selectedNodes[i].Tag).Digital);
                        }
                        else
                        {
                            CModule module = (CModule) selectedNodes[i].Tag;
                            for (int j = 0; j < module.Analog.Length; j++)
                            {
                                if (module.Analog[j].Valid)
                                {
                                    signalsList.Add(module.Analog[j]);
                                }
                            }
                            for (int j = 0; j < module.Digital.Length; j++)
                            {
                                if (module.Digital[j].Valid)
                                {
                                    signalsList.Add(module.Digital[j]);
                                }
                            }
                                
                        }                       
                    }
                    signalsList.Sort();
                    dragObject = CreateDragObject((CSignal[])signalsList.ToArray(typeof(CSignal)));
                }
                else if (tag is CConnector )
                {
                    ArrayList signalsList = new ArrayList();
                    for (int i = 0; i < selectedNodes.Count; i++)
                    {
                        if (allowInvalid)
                        {
                            signalsList.AddRange(((CConnector)selectedNodes[i].Tag).Signals);                            
                        }
                        else
                        {
                            CConnector module = (CConnector) selectedNodes[i].Tag;
                            for (int j = 0; j < module.Signals.Length; j++)
                            {
                                if (module.Signals[j].Valid)
                                {
                                    signalsList.Add(module.Signals[j]);
                                }
                            }
                                
                        }                       
                    }
                    signalsList.Sort();
                    dragObject = CreateDragObject((CSignal[])signalsList.ToArray(typeof(CSignal)));
                }
                else if (tag is CGroup)
                {
                    ArrayList signalsList = new ArrayList();
                    for (int i = 0; i < selectedNodes.Count; i++)
                    {
                        if (allowInvalid)
                        {
                            signalsList.AddRange(((CGroup)selectedNodes[i].Tag).Signals);
                        }
                        else
                        {
                            CGroup group = (CGroup) selectedNodes[i].Tag;
                            for (int j = 0; j < group.Signals.Length; j++)
                            {
                                if (group.Signals[j].Valid)
                                {
                                    signalsList.Add(group.Signals[j]);
                                }
                            }
                                
                        }                       
                    }
                    dragObject = CreateDragObject((CSignal[])signalsList.ToArray(typeof(CSignal)));
                }
                else return;                            
            }
            else
            {
                image = CreateDragImage(node);
                
                if (image == null)
                    return;

                // For a single row, the image offset is the row's image height plus 3.
                imageOffsetY = image.Height + 3;

                object tag = node.Tag;

                if (tag is CSignal)
                {
                    dragObject = CreateDragObject(new CSignal[] {tag as CSignal});
                }
                else if (tag is CModule)
                {
                    CModule module = (CModule)tag;
                    ArrayList signalsList = new ArrayList();
                    if (allowInvalid)
                    {
                        signalsList.AddRange(module.Analog);
                        signalsList.AddRange(module.Digital);
                    }
                    else
                    {
                        for (int i = 0; i < module.Analog.Length; i++)
                        {
                            if (module.Analog[i].Valid)
                            {
                                signalsList.Add(module.Analog[i]);
                            }                            
                        }
                        for (int i = 0; i < module.Digital.Length; i++)
                        {
                            if (module.Digital[i].Valid)
                            {
                                signalsList.Add(module.Digital[i]);
                            }
                        }
                    }
                    dragObject = CreateDragObject((CSignal[])signalsList.ToArray(typeof(CSignal)));

                }
                else if (tag is CConnector)
                {
                    ArrayList signalsList = new ArrayList();
                    CConnector connector = (CConnector) tag;
                    for (int i = 0; i < connector.Signals.Length; i++)
                    {
                        if (allowInvalid || connector.Signals[i].Valid)
                        {
                            signalsList.Add(connector.Signals[i]);
                        }
                    }
                    dragObject = CreateDragObject((CSignal[])signalsList.ToArray(typeof(CSignal)));
                }
                else if (tag is CGroup)
                {
                    ArrayList signalsList = new ArrayList();
                    CGroup group = (CGroup) tag;
                    if (allowInvalid)
                    {
                        signalsList.AddRange(group.Signals);
                    }
                    else
                    {
                        for (int i = 0; i < group.Signals.Length; i++)
                        {
                            if (group.Signals[i].Valid)
                            {
                                signalsList.Add(group.Signals[i]);
                            }
                        }
                    }
                    dragObject = CreateDragObject((CSignal[])signalsList.ToArray(typeof(CSignal)));
              }
                else return;            
            }

            // Every path that reaches this point cancels the tree's own drag. DoDragDrop blocks
            // until the drop ends, and the using block disposes the DragImage right after it
            // returns.
            e.Cancel = true;

            // dragObject is null only when an override of CreateDragObject returns null.
            if (dragObject != null)
            {
                // BeforeDrag and AfterDrag bracket the drag for derived classes. AfterDrag
                // receives the resulting effect, which is None when the drop was refused or
                // cancelled.
                BeforeDrag();
                DragDropEffects effect = DragDropEffects.None;
                using (DragImage di = new DragImage(image, Color.Transparent, new Point(-3, imageOffsetY)))
                {
                
                    effect = this.DoDragDrop(dragObject, DragDropEffects.Copy);
                }

                this.AfterDrag(effect, dragObject);
            }         
        }

        /// <summary>
        /// Derived classes can return another data object; the default wraps the signals in a
        /// SignalDrag. An empty array is passed on when every signal was filtered out.
        /// </summary>
        protected virtual object CreateDragObject(CSignal[] signals)
        {
            return new SignalDrag(signals);
        }

        protected virtual void BeforeDrag()
        {            
        }

        protected virtual void AfterDrag(DragDropEffects effects, object dragObject)
        {
        }

        /// <summary>
        /// Wired to both DragOver and DragDrop of the tree, so the tree shows no-drop over itself,
        /// including for signals dragged out of it.
        /// </summary>
        protected void tree_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = System.Windows.Forms.DragDropEffects.None;
        }

        #endregion

        #region Tooltip
        /// <summary>
        /// Updates the tooltip only when the pointer moves onto a different node. A signal node
        /// shows Comment1 and Comment2 on two lines, or whichever one is non-empty. Any other node,
        /// or empty space, gets empty text, which shows no tooltip.
        /// </summary>
        private void tree_MouseMove(object sender, MouseEventArgs e)
        {
            Node node = tree.GetNodeAt(new Point(e.X, e.Y));
            if (node != null)
            {
                if (node != tipNode)
                {

                    tipNode = node;
                    CSignal signal = node.Tag as CSignal;
                    if (signal != null)
                    {
                        if (signal.Comment1.Length > 0 && signal.Comment2.Length > 0)
                        {
                            commentTooltip.SetToolTip(tree, signal.Comment1 + "\r\n" + signal.Comment2);
                        }
                        else if (signal.Comment1.Length > 0)
                        {
                            commentTooltip.SetToolTip(tree, signal.Comment1);
                        }
                        else if (signal.Comment2.Length > 0)
                        {
                            commentTooltip.SetToolTip(tree, signal.Comment2);
                        }
                        else commentTooltip.SetToolTip(tree, "");
                    }
                    else
                    {
                        commentTooltip.SetToolTip(tree, "");

                    }
                }
            }
            else
            {
                tipNode = null;
                commentTooltip.SetToolTip(tree, "");
            }
        }
        #endregion
    }
}
