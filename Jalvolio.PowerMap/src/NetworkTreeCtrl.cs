/*
 * A Windows Forms user control that shows the fieldbus networks of a project directory as a tree:
 * one root node, one node per network loaded from a .pmc file, device nodes under each network,
 * and Write/Read groups of data points under each device. The networks live in fieldBusData in the
 * same order as the network nodes under the root, so activeNetwork is used both as a list index
 * and as a child index of the root. A mouse-down on a node sets selectedNode and activeNetwork and
 * rebuilds the context menu, and the menu handlers that run afterwards depend on that state. The
 * handlers change the network objects, rename or delete configuration files on disk and save; the
 * host is reached only through the delegate-backed events. Initialize must be called after
 * construction, because the constructor creates no controls.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Jalvolio.PowerMap.FieldBusProcessor;
using System.Diagnostics;
using System.Resources;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;
using Jalvolio.PowerMap.ReportPrinting;
using Microsoft.Win32;
using System.Collections.Generic;
using Jalvolio.PowerMap.PMNetworkBrw;

namespace Jalvolio.PowerMap
{
	/// <summary>
	/// Summary description for NetworkTreeCtrl.
	/// </summary>
	[Guid("F26BF349-CC1C-4179-82B2-466AD6A81196")]
	public class NetworkTreeCtrl : System.Windows.Forms.UserControl, IAutoTestBrowser
	{
		#region Declaration

		private const int WM_KEYDOWN = 0x0100;

		/// <summary>
		/// Its root node sits at Nodes[0]. The root's children must stay in step with fieldBusData,
		/// because most methods index both with activeNetwork.
		/// </summary>
		private TreeView treeNetwork;
		/// <summary>
		/// On each mouse-down over a node, the items are cleared and added again, and then the ones
		/// that do not fit the node type are removed.
		/// </summary>
		private ContextMenu treeContextMenu;
		private MenuItem menuAddNode;
		private MenuItem menuSetMaster;
		private ImageList imageTree;
		private MenuItem menuDeleteNode;
		private MenuItem menuRenameNode;
		private MenuItem menuItem1;
		private MenuItem menuConfiguration;
		private MenuItem menuItem2;
		private MenuItem menuItem3;
		private MenuItem menuProperties;
		private MenuItem menuItem5;
		private MenuItem menuImportDCF;
		private MenuItem menuImportProCANopen;
		private System.Windows.Forms.MenuItem menuImport;
		private System.Windows.Forms.MenuItem menuLoadEDS;
		private System.Windows.Forms.MenuItem menuReloadDcf;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Backing field for DoubleClick_Event. FireConfigurationEvent invokes it with either a
		/// network file path or a device configuration file path.
		/// </summary>
		private openPowerMapEditor_delegate _openPowerMapEditor;
		/// <summary>
		/// PrintDevice invokes it with the configuration file path of the selected device.
		/// </summary>
		private openPowerMapEditor_delegate _printDeviceList;
		/// <summary>
		/// PrintPreviewDevice invokes it with the configuration file path of the selected device.
		/// </summary>
		private openPowerMapEditor_delegate _printPreviewDeviceList;
		/// <summary>
		/// FireOpenDialogEvent invokes it with the "$name$" folder name of the active network, or
		/// with an empty string.
		/// </summary>
		private openDialog_delegate _openDialog;
		/// <summary>
		/// Receives a network file name or a "\$network$\file" device path from
		/// FireLinkToActiveResourceEvent.
		/// </summary>
		private openDialog_delegate _linkToActiveResource;
		/// <summary>
		/// Invoked at the start of every mouse-down, before the node under the cursor is resolved.
		/// This gives the host a chance to call SetActiveFieldbusFromResource before the menu is
		/// built.
		/// </summary>
		private askFrame_delegate _askFrame;
		/// <summary>
		/// Receives the name, address, readable type and IsInput flag of a data point.
		/// </summary>
		private networkVarToIEC_delegate _networkVarToIEC;
		/// <summary>
		/// Set by mouse-down, by DeleteNode and by paste. Most handlers dereference it without a
		/// null check, so they assume a node was clicked first.
		/// </summary>
		private PMTreeNode selectedNode;
		/// <summary>
		/// The node recorded by cut or copy. Nothing is copied or removed until paste runs.
		/// </summary>
		private PMTreeNode clipboardNode;
		/// <summary>
		/// When true, paste deletes the source node after inserting the copy.
		/// </summary>
		private bool clipboardCut;
		/// <summary>
		/// List index of the network that was active when cut or copy ran; -1 before any of them.
		/// </summary>
		private int clipboardOriginNetwork = -1;
		/// <summary>
		/// Index into both fieldBusData and the root's children. It is -1 when the root node is
		/// selected or nothing has been chosen yet.
		/// </summary>
		private int activeNetwork = -1;
		/// <summary>
		/// Created in Initialize; every user-visible text except the load error is looked up here
		/// by key.
		/// </summary>
		private ResourceManager stringTable;
		/// <summary>
		/// Flag passed to Initialize. It chooses between the built-in add-node dialog and the
		/// host's open dialog, and it gates NewNetwork and linking to a resource.
		/// </summary>
		private bool isOpenPCS;
		/// <summary>
		/// Compared with "CANopen" on a right-click over a network node to enable the link menu
		/// item.
		/// </summary>
		private string activeFieldbusFromResource = "";
		/// <summary>
		/// One entry per loaded network, in the same order as the network nodes under the root.
		/// </summary>
		private FieldBusDataList fieldBusData;
		/// <summary>
		/// Counts the .pmc files LoadData passed to LoadNetworkData, even ones that reported an
		/// error; it only decides whether the first nodes get expanded.
		/// </summary>
		private int networkCount;
		/// <summary>
		/// Several paths are formed by appending a name directly to this string with no separator,
		/// so its trailing form affects every derived path.
		/// </summary>
		private string projektDirectory = "";
		private openDialog_delegate _sendNewMessageToFrame;
		/// <summary>
		/// A single list shared with every loaded network. onNewErrorMessage forwards and removes
		/// its newest entry.
		/// </summary>
		private ErrorMessageList errorMessages;
		/// <summary>
		/// Invoked after NetworkIdHasChange has copied the new network IDs into the tree nodes.
		/// </summary>
		private emptyParameter_delegate _networkIdHasChange;
		private MenuItem menuPrintConfiguration;
		private MenuItem menuPrintConfigurationPreview;
		private MenuItem menuPrintConfigurationPrint;
        private MenuItem menuLinkToResource;
		#endregion //declararion

		/// <summary>
		/// Builds nothing; Initialize must run before any other member is used.
		/// </summary>
		public NetworkTreeCtrl()
		{
		}

		/// <summary>
		/// The order matters here. InitializeComponent creates treeNetwork, and the root node must
		/// exist before LoadData, because BuildNetworkTree adds every network under Nodes[0].
		/// </summary>
		public void Initialize(string strPath, bool isOpenPCS)
		{
			InitializeComponent();

			this.isOpenPCS = isOpenPCS;
			this.projektDirectory = strPath;

			// Starts with an empty network list and no active network, so the first network loaded
			// gets list index 0.
			fieldBusData = new FieldBusDataList();
			networkCount = 0;
			activeNetwork = -1;


			// Resources are looked up by base name in this assembly; ResourceManager.GetString
			// returns null for a key it cannot find.
			stringTable = new ResourceManager("Jalvolio.PowerMap.PMNetworkBrw.Stringtable", Assembly.GetExecutingAssembly());
			
			errorMessages = new ErrorMessageList();

			// The root's image index PowerMap (0) is how the switch statements recognise it.
			PMTreeNode treeRootElement = new PMTreeNode("PowerMap");
			treeRootElement.ImageIndex = (int) eNodeTypes.PowerMap;
			treeNetwork.Nodes.Add(treeRootElement);

			// Loads every .pmc file in projektDirectory and adds a tree node for each.
			LoadData();			

			return;
		}
		
		#region Dispose

		/// <summary>
		/// Only the designer container is disposed here; the child controls are released by
		/// base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		/// 
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NetworkTreeCtrl));
			this.treeNetwork = new System.Windows.Forms.TreeView();
			this.treeContextMenu = new System.Windows.Forms.ContextMenu();
            this.menuLinkToResource = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuAddNode = new System.Windows.Forms.MenuItem();
			this.menuSetMaster = new System.Windows.Forms.MenuItem();
			this.menuDeleteNode = new System.Windows.Forms.MenuItem();
			this.menuRenameNode = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuImport = new System.Windows.Forms.MenuItem();
			this.menuReloadDcf = new System.Windows.Forms.MenuItem();
			this.menuLoadEDS = new System.Windows.Forms.MenuItem();
			this.menuImportDCF = new System.Windows.Forms.MenuItem();
			this.menuImportProCANopen = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuPrintConfiguration = new System.Windows.Forms.MenuItem();
			this.menuPrintConfigurationPreview = new System.Windows.Forms.MenuItem();
			this.menuPrintConfigurationPrint = new System.Windows.Forms.MenuItem();
			this.menuConfiguration = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuProperties = new System.Windows.Forms.MenuItem();
			this.imageTree = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// treeNetwork
			// 
			this.treeNetwork.AccessibleDescription = resources.GetString("treeNetwork.AccessibleDescription");
			this.treeNetwork.AccessibleName = resources.GetString("treeNetwork.AccessibleName");
			this.treeNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("treeNetwork.Anchor")));
			this.treeNetwork.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("treeNetwork.BackgroundImage")));
			this.treeNetwork.ContextMenu = this.treeContextMenu;
			this.treeNetwork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("treeNetwork.Dock")));
			this.treeNetwork.Enabled = ((bool)(resources.GetObject("treeNetwork.Enabled")));
			this.treeNetwork.Font = ((System.Drawing.Font)(resources.GetObject("treeNetwork.Font")));
			this.treeNetwork.HideSelection = false;
			this.treeNetwork.ImageIndex = ((int)(resources.GetObject("treeNetwork.ImageIndex")));
			this.treeNetwork.ImageList = this.imageTree;
			this.treeNetwork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("treeNetwork.ImeMode")));
			this.treeNetwork.Indent = ((int)(resources.GetObject("treeNetwork.Indent")));
			this.treeNetwork.ItemHeight = ((int)(resources.GetObject("treeNetwork.ItemHeight")));
			this.treeNetwork.Location = ((System.Drawing.Point)(resources.GetObject("treeNetwork.Location")));
			this.treeNetwork.Name = "treeNetwork";
			this.treeNetwork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("treeNetwork.RightToLeft")));
			this.treeNetwork.SelectedImageIndex = ((int)(resources.GetObject("treeNetwork.SelectedImageIndex")));
			this.treeNetwork.Size = ((System.Drawing.Size)(resources.GetObject("treeNetwork.Size")));
			this.treeNetwork.TabIndex = ((int)(resources.GetObject("treeNetwork.TabIndex")));
			this.treeNetwork.Text = resources.GetString("treeNetwork.Text");
			this.treeNetwork.Visible = ((bool)(resources.GetObject("treeNetwork.Visible")));
			this.treeNetwork.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeNetwork_MouseDown);
			this.treeNetwork.DoubleClick += new System.EventHandler(this.treeNetwork_DoubleClick);
			this.treeNetwork.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeNetwork_AfterLabelEdit);
			// 
			// treeContextMenu
			// 
			this.treeContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuLinkToResource,
																							this.menuItem2,
																							this.menuAddNode,
																							this.menuSetMaster,
																							this.menuDeleteNode,
																							this.menuRenameNode,
																							this.menuItem5,
																							this.menuImport,
																							this.menuItem1,
																							this.menuPrintConfiguration,
																							this.menuConfiguration,
																							this.menuItem3,
																							this.menuProperties});
			this.treeContextMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("treeContextMenu.RightToLeft")));
			this.treeContextMenu.Popup += new System.EventHandler(this.treeContextMenu_Popup);
			// 
			// menuLinkToResource
			// 
			this.menuLinkToResource.Enabled = ((bool)(resources.GetObject("menuLinkToResource.Enabled")));
			this.menuLinkToResource.Index = 0;
			this.menuLinkToResource.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuLinkToResource.Shortcut")));
			this.menuLinkToResource.ShowShortcut = ((bool)(resources.GetObject("menuLinkToResource.ShowShortcut")));
			this.menuLinkToResource.Text = resources.GetString("menuLinkToResource.Text");
			this.menuLinkToResource.Visible = ((bool)(resources.GetObject("menuLinkToResource.Visible")));
			this.menuLinkToResource.Click += new System.EventHandler(this.menuLinkToResource_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
			this.menuItem2.Index = 1;
			this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
			this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
			this.menuItem2.Text = resources.GetString("menuItem2.Text");
			this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
			// 
			// menuAddNode
			// 
			this.menuAddNode.Enabled = ((bool)(resources.GetObject("menuAddNode.Enabled")));
			this.menuAddNode.Index = 2;
			this.menuAddNode.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuAddNode.Shortcut")));
			this.menuAddNode.ShowShortcut = ((bool)(resources.GetObject("menuAddNode.ShowShortcut")));
			this.menuAddNode.Text = resources.GetString("menuAddNode.Text");
			this.menuAddNode.Visible = ((bool)(resources.GetObject("menuAddNode.Visible")));
			this.menuAddNode.Click += new System.EventHandler(this.menuAddNode_Click);
			// 
			// menuSetMaster
			// 
			this.menuSetMaster.Enabled = ((bool)(resources.GetObject("menuSetMaster.Enabled")));
			this.menuSetMaster.Index = 3;
			this.menuSetMaster.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuSetMaster.Shortcut")));
			this.menuSetMaster.ShowShortcut = ((bool)(resources.GetObject("menuSetMaster.ShowShortcut")));
			this.menuSetMaster.Text = resources.GetString("menuSetMaster.Text");
			this.menuSetMaster.Visible = ((bool)(resources.GetObject("menuSetMaster.Visible")));
			this.menuSetMaster.Click += new System.EventHandler(this.menuSetMaster_Click);
			// 
			// menuDeleteNode
			// 
			this.menuDeleteNode.Enabled = ((bool)(resources.GetObject("menuDeleteNode.Enabled")));
			this.menuDeleteNode.Index = 4;
			this.menuDeleteNode.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuDeleteNode.Shortcut")));
			this.menuDeleteNode.ShowShortcut = ((bool)(resources.GetObject("menuDeleteNode.ShowShortcut")));
			this.menuDeleteNode.Text = resources.GetString("menuDeleteNode.Text");
			this.menuDeleteNode.Visible = ((bool)(resources.GetObject("menuDeleteNode.Visible")));
			this.menuDeleteNode.Click += new System.EventHandler(this.menuDeleteNode_Click);
			// 
			// menuRenameNode
			// 
			this.menuRenameNode.Enabled = ((bool)(resources.GetObject("menuRenameNode.Enabled")));
			this.menuRenameNode.Index = 5;
			this.menuRenameNode.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuRenameNode.Shortcut")));
			this.menuRenameNode.ShowShortcut = ((bool)(resources.GetObject("menuRenameNode.ShowShortcut")));
			this.menuRenameNode.Text = resources.GetString("menuRenameNode.Text");
			this.menuRenameNode.Visible = ((bool)(resources.GetObject("menuRenameNode.Visible")));
			this.menuRenameNode.Click += new System.EventHandler(this.menuRenameNode_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Enabled = ((bool)(resources.GetObject("menuItem5.Enabled")));
			this.menuItem5.Index = 6;
			this.menuItem5.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem5.Shortcut")));
			this.menuItem5.ShowShortcut = ((bool)(resources.GetObject("menuItem5.ShowShortcut")));
			this.menuItem5.Text = resources.GetString("menuItem5.Text");
			this.menuItem5.Visible = ((bool)(resources.GetObject("menuItem5.Visible")));
			// 
			// menuImport
			// 
			this.menuImport.Enabled = ((bool)(resources.GetObject("menuImport.Enabled")));
			this.menuImport.Index = 7;
			this.menuImport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuReloadDcf,
																					   this.menuLoadEDS,
																					   this.menuImportDCF,
																					   this.menuImportProCANopen});
			this.menuImport.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuImport.Shortcut")));
			this.menuImport.ShowShortcut = ((bool)(resources.GetObject("menuImport.ShowShortcut")));
			this.menuImport.Text = resources.GetString("menuImport.Text");
			this.menuImport.Visible = ((bool)(resources.GetObject("menuImport.Visible")));
			// 
			// menuReloadDcf
			// 
			this.menuReloadDcf.Enabled = ((bool)(resources.GetObject("menuReloadDcf.Enabled")));
			this.menuReloadDcf.Index = 0;
			this.menuReloadDcf.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuReloadDcf.Shortcut")));
			this.menuReloadDcf.ShowShortcut = ((bool)(resources.GetObject("menuReloadDcf.ShowShortcut")));
			this.menuReloadDcf.Text = resources.GetString("menuReloadDcf.Text");
			this.menuReloadDcf.Visible = ((bool)(resources.GetObject("menuReloadDcf.Visible")));
			this.menuReloadDcf.Click += new System.EventHandler(this.menuReloadDcf_Click);
			// 
			// menuLoadEDS
			// 
			this.menuLoadEDS.Enabled = ((bool)(resources.GetObject("menuLoadEDS.Enabled")));
			this.menuLoadEDS.Index = 1;
			this.menuLoadEDS.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuLoadEDS.Shortcut")));
			this.menuLoadEDS.ShowShortcut = ((bool)(resources.GetObject("menuLoadEDS.ShowShortcut")));
			this.menuLoadEDS.Text = resources.GetString("menuLoadEDS.Text");
			this.menuLoadEDS.Visible = ((bool)(resources.GetObject("menuLoadEDS.Visible")));
			this.menuLoadEDS.Click += new System.EventHandler(this.menuLoadEDS_Click);
			// 
			// menuImportDCF
			// 
			this.menuImportDCF.Enabled = ((bool)(resources.GetObject("menuImportDCF.Enabled")));
			this.menuImportDCF.Index = 2;
			this.menuImportDCF.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuImportDCF.Shortcut")));
			this.menuImportDCF.ShowShortcut = ((bool)(resources.GetObject("menuImportDCF.ShowShortcut")));
			this.menuImportDCF.Text = resources.GetString("menuImportDCF.Text");
			this.menuImportDCF.Visible = ((bool)(resources.GetObject("menuImportDCF.Visible")));
			this.menuImportDCF.Click += new System.EventHandler(this.menuImportDCF_Click);
			// 
			// menuImportProCANopen
			// 
			this.menuImportProCANopen.Enabled = ((bool)(resources.GetObject("menuImportProCANopen.Enabled")));
			this.menuImportProCANopen.Index = 3;
			this.menuImportProCANopen.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuImportProCANopen.Shortcut")));
			this.menuImportProCANopen.ShowShortcut = ((bool)(resources.GetObject("menuImportProCANopen.ShowShortcut")));
			this.menuImportProCANopen.Text = resources.GetString("menuImportProCANopen.Text");
			this.menuImportProCANopen.Visible = ((bool)(resources.GetObject("menuImportProCANopen.Visible")));
			this.menuImportProCANopen.Click += new System.EventHandler(this.menuImportProCANopen_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
			this.menuItem1.Index = 8;
			this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
			this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
			this.menuItem1.Text = resources.GetString("menuItem1.Text");
			this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
			// 
			// menuPrintConfiguration
			// 
			this.menuPrintConfiguration.Enabled = ((bool)(resources.GetObject("menuPrintConfiguration.Enabled")));
			this.menuPrintConfiguration.Index = 9;
			this.menuPrintConfiguration.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									this.menuPrintConfigurationPreview,
																									this.menuPrintConfigurationPrint});
			this.menuPrintConfiguration.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPrintConfiguration.Shortcut")));
			this.menuPrintConfiguration.ShowShortcut = ((bool)(resources.GetObject("menuPrintConfiguration.ShowShortcut")));
			this.menuPrintConfiguration.Text = resources.GetString("menuPrintConfiguration.Text");
			this.menuPrintConfiguration.Visible = ((bool)(resources.GetObject("menuPrintConfiguration.Visible")));
			// 
			// menuPrintConfigurationPreview
			// 
			this.menuPrintConfigurationPreview.Enabled = ((bool)(resources.GetObject("menuPrintConfigurationPreview.Enabled")));
			this.menuPrintConfigurationPreview.Index = 0;
			this.menuPrintConfigurationPreview.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPrintConfigurationPreview.Shortcut")));
			this.menuPrintConfigurationPreview.ShowShortcut = ((bool)(resources.GetObject("menuPrintConfigurationPreview.ShowShortcut")));
			this.menuPrintConfigurationPreview.Text = resources.GetString("menuPrintConfigurationPreview.Text");
			this.menuPrintConfigurationPreview.Visible = ((bool)(resources.GetObject("menuPrintConfigurationPreview.Visible")));
			this.menuPrintConfigurationPreview.Click += new System.EventHandler(this.menuPrintConfigurationPreview_Click);
			// 
			// menuPrintConfigurationPrint
			// 
			this.menuPrintConfigurationPrint.Enabled = ((bool)(resources.GetObject("menuPrintConfigurationPrint.Enabled")));
			this.menuPrintConfigurationPrint.Index = 1;
			this.menuPrintConfigurationPrint.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPrintConfigurationPrint.Shortcut")));
			this.menuPrintConfigurationPrint.ShowShortcut = ((bool)(resources.GetObject("menuPrintConfigurationPrint.ShowShortcut")));
			this.menuPrintConfigurationPrint.Text = resources.GetString("menuPrintConfigurationPrint.Text");
			this.menuPrintConfigurationPrint.Visible = ((bool)(resources.GetObject("menuPrintConfigurationPrint.Visible")));
			this.menuPrintConfigurationPrint.Click += new System.EventHandler(this.menuPrintConfigurationPrint_Click);
			// 
			// menuConfiguration
			// 
			this.menuConfiguration.Enabled = ((bool)(resources.GetObject("menuConfiguration.Enabled")));
			this.menuConfiguration.Index = 10;
			this.menuConfiguration.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuConfiguration.Shortcut")));
			this.menuConfiguration.ShowShortcut = ((bool)(resources.GetObject("menuConfiguration.ShowShortcut")));
			this.menuConfiguration.Text = resources.GetString("menuConfiguration.Text");
			this.menuConfiguration.Visible = ((bool)(resources.GetObject("menuConfiguration.Visible")));
			this.menuConfiguration.Click += new System.EventHandler(this.menuConfiguration_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Enabled = ((bool)(resources.GetObject("menuItem3.Enabled")));
			this.menuItem3.Index = 11;
			this.menuItem3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem3.Shortcut")));
			this.menuItem3.ShowShortcut = ((bool)(resources.GetObject("menuItem3.ShowShortcut")));
			this.menuItem3.Text = resources.GetString("menuItem3.Text");
			this.menuItem3.Visible = ((bool)(resources.GetObject("menuItem3.Visible")));
			// 
			// menuProperties
			// 
			this.menuProperties.Enabled = ((bool)(resources.GetObject("menuProperties.Enabled")));
			this.menuProperties.Index = 12;
			this.menuProperties.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuProperties.Shortcut")));
			this.menuProperties.ShowShortcut = ((bool)(resources.GetObject("menuProperties.ShowShortcut")));
			this.menuProperties.Text = resources.GetString("menuProperties.Text");
			this.menuProperties.Visible = ((bool)(resources.GetObject("menuProperties.Visible")));
			this.menuProperties.Click += new System.EventHandler(this.menuProperties_Click);
			// 
			// imageTree
			// 
			this.imageTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageTree.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageTree.ImageSize")));
			this.imageTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageTree.ImageStream")));
			this.imageTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// NetworkTreeCtrl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.treeNetwork);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "NetworkTreeCtrl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		#region Events

		/// <summary>
		/// Custom accessors keep handlers in private fields so that the Fire methods can test for
		/// null and invoke the delegate directly. The same pattern is used for every event below.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public event openPowerMapEditor_delegate DoubleClick_Event
		{
			add
			{
				_openPowerMapEditor =
					(openPowerMapEditor_delegate)System.Delegate.Combine(_openPowerMapEditor, value);
			}
			remove
			{
				_openPowerMapEditor =
					(openPowerMapEditor_delegate)System.Delegate.Remove(_openPowerMapEditor, value);
			}
		}


		/// <summary>
		/// Raised through PrintDevice when Print is chosen on a Master or Slave node.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public event openPowerMapEditor_delegate PrintDevice_Event
		{
			add
			{
				_printDeviceList =
					(openPowerMapEditor_delegate)System.Delegate.Combine(_printDeviceList, value);
			}
			remove
			{
				_printDeviceList =
					(openPowerMapEditor_delegate)System.Delegate.Remove(_printDeviceList, value);
			}
		}

		/// <summary>
		/// Raised through PrintPreviewDevice when preview is chosen on a Master or Slave node.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public event openPowerMapEditor_delegate PrintPreviewDevice_Event
		{
			add
			{
				_printPreviewDeviceList =
					(openPowerMapEditor_delegate)System.Delegate.Combine(_printPreviewDeviceList, value);
			}
			remove
			{
				_printPreviewDeviceList =
					(openPowerMapEditor_delegate)System.Delegate.Remove(_printPreviewDeviceList, value);
			}
		}

		/// <summary>
		/// Raised from the Add node menu item when the Initialize flag is true.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public event openDialog_delegate OpenDialog_Event
		{
			add
			{
				_openDialog =
					(openDialog_delegate)System.Delegate.Combine(_openDialog, value);
			}
			remove
			{
				_openDialog =
					(openDialog_delegate)System.Delegate.Remove(_openDialog, value);
			}
		}

		/// <summary>
		/// Raised from the link menu item with the name of the linkable network or device file.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public event openDialog_delegate LinkToActiveResource_event
		{
			add
			{
				_linkToActiveResource =
					(openDialog_delegate)System.Delegate.Combine(_linkToActiveResource, value);
			}
			remove
			{
				_linkToActiveResource =
					(openDialog_delegate)System.Delegate.Remove(_linkToActiveResource, value);
			}
		}

		/// <summary>
		/// Raised on every mouse-down over the tree, including clicks on empty space.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public event askFrame_delegate GetActiveHardwareSetting_event
		{
			add
			{
				_askFrame =
					(askFrame_delegate)System.Delegate.Combine(_askFrame, value);
			}
			remove
			{
				_askFrame =
					(askFrame_delegate)System.Delegate.Remove(_askFrame, value);
			}
		}

		/// <summary>
		/// Raised when a data point node is opened. The last argument carries the point's IsInput
		/// value.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public event networkVarToIEC_delegate NetworkVarToIEC_event
		{
			add
			{
				_networkVarToIEC =
					(networkVarToIEC_delegate)System.Delegate.Combine(_networkVarToIEC, value);
			}
			remove
			{
				_networkVarToIEC =
					(networkVarToIEC_delegate)System.Delegate.Remove(_networkVarToIEC, value);
			}
		}

		/// <summary>
		/// Raised once for each error message the networks add to the shared list.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public event openDialog_delegate SendNewMessageToFrame_event
		{
			add
			{
				_sendNewMessageToFrame =
					(openDialog_delegate)System.Delegate.Combine(_sendNewMessageToFrame, value);
			}
			remove
			{
				_sendNewMessageToFrame =
					(openDialog_delegate)System.Delegate.Remove(_sendNewMessageToFrame, value);
			}
		}

		/// <summary>
		/// Raised after a network reports an ID change and the tree node indexes have been
		/// refreshed.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public event emptyParameter_delegate NetworkIdHasChange_event
		{
			add
			{
				_networkIdHasChange =
					(emptyParameter_delegate)System.Delegate.Combine(_networkIdHasChange, value);
			}
			remove
			{
				_networkIdHasChange =
					(emptyParameter_delegate)System.Delegate.Remove(_networkIdHasChange, value);
			}
		}


		#endregion //Events

		/// <summary>
		/// The same list object is handed to every network in LoadNetworkData.
		/// </summary>
		public ErrorMessageList ErrorMessages
		{
			get
			{
				return errorMessages;
			}
		}

		/// <summary>
		/// Turns a network ID into a list position. An unknown ID sets activeNetwork to -1, the
		/// same value used when the root is selected.
		/// </summary>
		public void SetActiveNetwork(int internalNetworkID)
		{
			// For example, with networks holding IDs [3, 0, 7], ID 7 gives activeNetwork 2.
			activeNetwork = GetCountIndexByInternalIndex(internalNetworkID);
		}

		/// <summary>
		/// First looks for a device with that path in the active network. If none is found, the
		/// rename is treated as a rename of the active network itself. It then runs the same code
		/// as an inline label edit.
		/// </summary>
		public void RenameNode(string oldDeviceName, string newLabel)
		{
			int devindex = fieldBusData[activeNetwork].GetIntIndexByPath(oldDeviceName);
			TreeNode tn = null;
			// FoundDeviceTreeNode also moves activeNetwork to the network in which the device was
			// found.
			if (devindex != -1)
			{
				tn = FoundDeviceTreeNode(fieldBusData[activeNetwork].GetNetworkID(),
					devindex);
			}
			else
			{
				// The network node is taken by list position, which relies on the tree and
				// fieldBusData staying aligned.
				tn = (PMTreeNode)treeNetwork.Nodes[0].Nodes[activeNetwork];
			}

			// The event arguments carry a non-null label, so AfterLabelEdit takes its rename path
			// rather than its cancel path.
			NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(tn , newLabel);
			treeNetwork_AfterLabelEdit(this.treeNetwork, e);
		}

		/// <summary>
		/// Returns a list position, not a network ID. The first network whose name matches exactly
		/// wins, and -1 means none matched.
		/// </summary>
		public int GetNetworkCountIDByName(string networkName)
		{
			for (int i = 0; i < fieldBusData.Count; i++)
			{
				if (fieldBusData[i].GetNetworkName().Equals(networkName))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Points selectedNode at the target and reuses the menu handler, so the user still sees
		/// the confirmation dialogs. When isDevice is false, the active network itself is deleted.
		/// </summary>
		public void DeleteNode(int internalID, bool isDevice)
		{
			if(isDevice)
			{
				selectedNode = FoundDeviceTreeNode(fieldBusData[activeNetwork].GetNetworkID(), internalID);
			}
			else
			{
                selectedNode = (PMTreeNode)treeNetwork.Nodes[0].Nodes[activeNetwork];
			}
			// The handler ignores its arguments; these only satisfy the signature.
			NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(selectedNode);
			this.menuDeleteNode_Click(this.treeNetwork,e );
		}

		/// <summary>
		/// Scans only the top level of projektDirectory, and compares the extension with == against
		/// ".pmc", which is case-sensitive. A missing directory loads nothing.
		/// </summary>
		public void LoadData()
		{
			DirectoryInfo netDir = new DirectoryInfo(projektDirectory);

			if (netDir.Exists)
			{
				FileInfo[] files = netDir.GetFiles();
				for (int i = 0; i < files.Length; i++)
				{
					// File order follows GetFiles, and that order decides each network's list
					// index and tree position.
					if (files[i].Extension == ".pmc")
					{
						LoadNetworkData(files[i].FullName);
						// Counted whether or not the load reported an error, because
						// LoadNetworkData adds a tree node in both cases.
						networkCount++;
					}		
				}
				if (networkCount > 0)
				{
					// Nodes[0].Nodes[0] exists here, because every LoadNetworkData call adds one
					// network node.
					treeNetwork.Nodes[0].Expand();
					treeNetwork.Nodes[0].Nodes[0].Expand();
				}
			}
		}
		

		
		/// <summary>
		/// Creates a network object, hooks this control's callbacks before LoadNetwork so that
		/// events raised while loading arrive here, and then adds the network to the list and the
		/// tree even if loading returned an error text.
		/// </summary>
		public void LoadNetworkData(string strFilename)
		{
			IFieldBus network = new FieldBusNetwork() ;
			// Device updates from the network rebuild the matching tree node through
			// OnUpdateNode_Event.
			network.UpdateVisibleData_event += new updateVisibleData_delegate(this.OnUpdateNode_Event);
			network.IsNetworkIDAlreadyExist_event += new checkNetworkID_delegate(this.IsNetworkIDAlreadyExist);
			network.NetworkIdHasChange_event += new emptyParameter_delegate(this.NetworkIdHasChange);
			network.WorkingPath = projektDirectory;
			
			// treat error messages
			errorMessages.addMessage_Event += new newErrorMessageInList_delegate(this.onNewErrorMessage);
			network.SetErrorMessageList(errorMessages);
			string strError = network.LoadNetwork(strFilename);

			// The network is a new object, so RegisterNetwork always appends it and Count-1 is its
			// index for BuildNetworkTree.
			RegisterNetwork(network);
			BuildNetworkTree(fieldBusData.Count-1);

			// A non-empty string means loading failed; the network node stays in the tree all the
			// same.
			if (strError != "")
			{
				MessageBox.Show("Could not load network. Error: " + strError,
					"PowerMap Network Browser",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Saves in list order and stops at the first failure, showing a message. Networks saved
		/// before the failure stay saved.
		/// </summary>
		public bool SaveAllNetwork()
		{
			for (int i = 0; i < fieldBusData.Count; i++)
			{
				// saveAll is passed as the reason for each network.
				if (!fieldBusData[i].SaveNetwork(Defines.eSaveReason.saveAll))
				{
					MessageBox.Show(stringTable.GetString("TXT_DONT_SAVE"));
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Forwards to the bus object; its return value is the bus's own save result.
		/// </summary>
		public bool SaveNetwork(IFieldBus bus, Defines.eSaveReason reason)
		{
			return bus.SaveNetwork(reason);
		}

		/// <summary>
		/// Works only when the Initialize flag is true; otherwise it returns -1. The file is
		/// loaded, given the lowest free network ID and named after its file, then saved. The new
		/// tree node gets the ID and the label "name(protocol)", and a "$name$" device folder is
		/// created beside the file.
		/// </summary>
		public int NewNetwork(string strFileName, string strTyp)
		{
			int networkId = -1;

			if (isOpenPCS)
			{
                try 
                {
                    // A file that is already loaded is skipped, and the method returns -1.
                    if(!AlreadyLoadNetworkData(strFileName)) 
                    {
                        LoadNetworkData(strFileName);
                    
                        FileInfo fi = new FileInfo(strFileName);
                        // Splits on '.', so "Line1.v2.pmc" gives "Line1" as the network name.
                        string[] fileName = fi.Name.Split('.');

                        // The freshly loaded network is already in the list, so its loaded ID also
                        // counts as taken. For example, existing IDs {0, 1} plus a new file that
                        // loaded with 0 give ID 2.
                        networkId = FindNetworkID();
                        fieldBusData[fieldBusData.Count-1].SetNetworkID(networkId);
                        fieldBusData[fieldBusData.Count-1].SetNetworkName(fileName[0], isOpenPCS);
                        fieldBusData[fieldBusData.Count-1].SaveNetwork(Defines.eSaveReason.saveAll);

                        string strTreeNodeName = fileName[0] + "("
                            + fieldBusData[fieldBusData.Count-1].GetBusProtocolName() + ")";
                        // The last child of the root is the node BuildNetworkTree just added for
                        // this file.
                        PMTreeNode network_node = (PMTreeNode)treeNetwork.Nodes[0].Nodes[treeNetwork.Nodes[0].Nodes.Count-1];
                        network_node.SetIndex(networkId);
                        network_node.Text = strTreeNodeName;
                        treeNetwork.Nodes[0].Expand();
                        // This is the per-network device folder that AddDeviceNode and
                        // GetFieldBusobjectByNetworkFilePath find through the "$name$" part of a
                        // path.
                        DirectoryInfo devices = new DirectoryInfo(fi.DirectoryName + "//$" + fileName[0] + "$");

                        if (!devices.Exists)
                        {
                            devices.Create();
                        }
                    }

                    return networkId;
                }
                catch
                {
                    // Any exception returns the ID reached so far, which may already be set if the
                    // failure came after FindNetworkID.
                    return networkId;
                }
			}
            else
            {
                return networkId;
            }
		}

		/// <summary>
		/// Puts a device file into a network and adds its node. An .eds file is renamed to a .dcf
		/// with the same base name, and the network is found from the "$name$" folder in the path.
		/// For example, "C:\p\$Line1$\Drive.eds" becomes "C:\p\$Line1$\Drive.dcf" in network
		/// "Line1".
		/// </summary>
		public void AddDeviceNode(string strFileName, bool bSave)
		{
			Trace.WriteLine("AddDeviceNode - "+strFileName);
			
			string path = strFileName;
			FileInfo fi = new FileInfo(strFileName); //filename with ext
			// A missing file means the caller's file dialog was cancelled, so nothing happens.
			if(!fi.Exists)
			{
				return; //action cancelled
			}
			
			string name = fi.Name;
			string[] fileName = name.Split('.');

			// Only the extension is swapped; the folder and base name are kept.
			if(fi.Extension.ToLower()==".eds")
			{
				path = fi.DirectoryName + "\\" + fileName[0] + ".dcf";
			}

			// Refuses a path that already belongs to a device of that network, and deletes the
			// incoming file.
			if(isFileInUse(path))
			{
				//do not allow
				string strError = String.Format(stringTable.GetString("TXT_NODE_ALREADY_EXIST"), fileName[0]);
				MessageBox.Show(this,
					strError,
					stringTable.GetString("TXT_ERROR"),
					MessageBoxButtons.OK);
				System.IO.File.Delete(strFileName);
				return;
			}

			// An incoming .eds whose .dcf already exists asks whether to overwrite it.
			if(fi.Extension.ToLower()==".eds" && File.Exists(path))
			{

				DialogResult  dr = MessageBox.Show(this,
					path + "\n\n" + stringTable.GetString("TXT_OVERWRITE_FILE"),
					stringTable.GetString("TXT_ERROR"),
					MessageBoxButtons.YesNoCancel);
				
				DirectoryInfo di = new DirectoryInfo(fi.DirectoryName);
				// The pattern keeps the base name and accepts any extension, so "Drive.eds" gives
				// "Drive.*".
				FileInfo[] filesToDelete = di.GetFiles(fi.Name.Replace(fi.Extension,".*"));
				
				// Yes deletes the sibling files with that base name except the .eds, then renames
				// the .eds to .dcf. Any other answer deletes the incoming file, and the node is
				// still added with the existing .dcf.
				if (dr== DialogResult.Yes)
				{
					foreach(FileInfo fil in filesToDelete)
					{
						if(!fil.Extension.ToLower().Equals(".eds"))
						{
							fil.Delete();
						}
					}
					fi.MoveTo(path);
				}
				else
				{
					System.IO.File.Delete(strFileName);
				}
			}
			else
			{
				fi.MoveTo(path);
			}

			// Sets the network found from the path as active, so that OnUpdateNode_Event puts the
			// new node under it.
			IFieldBus aFBus = GetFieldBusobjectByNetworkFilePath(path);
			SetActiveNetwork(aFBus.GetNetworkID());
			// AddNode returns -1 on failure; the user is told, and the save below still runs when
			// bSave is true.
			int nIndex = aFBus.AddNode(path, bSave);
				
			if (nIndex == -1)
			{
				MessageBox.Show(this,
					stringTable.GetString("TXT_ERROR_EDS"));
			}
			
			// The import-project handler passes false here and saves once after all devices are
			// added.
			if (bSave)
			{
				SaveNetwork(aFBus , Defines.eSaveReason.addNode);
			}
		}

		/// <summary>
		/// Returned as object; GetNetworkInformationReportDocument casts it back to IFieldBus.
		/// activeNetwork must be a valid index.
		/// </summary>
		public object GetFieldBus()
		{
			return fieldBusData[activeNetwork];
		}

		/// <summary>
		/// Builds the "$name$" folder name from the network file of the active network, or of the
		/// last-added network when activeNetwork is -1. For example, "C:\p\Line1.pmc" gives
		/// "$Line1$". Any exception, such as on an empty list, returns "".
		/// </summary>
		public string GetSelectedNetworkName()
		{
			string selectedNetwork;
			try
			{
				string netpath;
				// -1 means the root is selected, so the most recently loaded network is used
				// instead.
				if (activeNetwork == -1)
				{
					netpath = fieldBusData[fieldBusData.Count-1].GetNetworkFile();
				}
				else
				{
					netpath = fieldBusData[activeNetwork].GetNetworkFile();
				}

				FileInfo fi = new FileInfo(netpath);
				string[] fileName = fi.Name.Split('.');

				selectedNetwork = "$" + fileName[0] + "$";
			}
			catch
			{
				selectedNetwork = "";
			}
			return selectedNetwork;
		}

		/// <summary>
		/// Checked on the next right-click over a network node.
		/// </summary>
		public void SetActiveFieldbusFromResource(string sFieldbus)
		{
			this.activeFieldbusFromResource = sFieldbus;
		}

		/// <summary>
		/// Compares the file name as an exact string with every device configuration file in all
		/// networks, so a difference in case or path form fails.
		/// </summary>
		public bool IsValidConfigFile(string sDCFFileName)
		{
			for (int i = 0; i < fieldBusData.Count; i++)
			{
				for (int j = 0; j < fieldBusData[i].GetDataInfoCount();j++)
				{
					string file = fieldBusData[i].GetDataInfoAtByCountIdx(j).GetConfigurationFile();
					if (file == sDCFFileName)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Note the parameter order, height first. The null check skips the resize when Initialize
		/// has not run yet.
		/// </summary>
		public void ResizeCtrl(int heigth, int width)
		{
			if(this.treeNetwork!=null)
			{
				Size s = new Size(width,heigth);
				this.Size = s;
			}
		}
		
		/// <summary>
		/// Each slave's configuration name is followed by '#', for example "Drive#Valve#". The
		/// result is empty when no network has that name, and every network with that name
		/// contributes.
		/// </summary>
		public string GetSlaveNames(string networkName)
		{
			string names = "";
			
			foreach (IFieldBus bus in fieldBusData)
			{				
				if(bus.GetNetworkName().Equals(networkName))
				{
					for(int i=0; i<bus.GetDataInfoCount(); ++i)
					{
						IFieldBusDataInfo devinfo = bus.GetDataInfoAtByCountIdx(i);
						if(!devinfo.IsMaster())
						{
							// Devices whose IsMaster is true are left out.
							names += devinfo.GetConfigurationName() + "#";
						}
					}
				}
			}
			
			return names;
		}

		/// <summary>
		/// Returns the configuration name of the first master device, not its file path, or "" when
		/// there is none.
		/// </summary>
		public string GetMasterDcfFileName(string networkName)
		{
			foreach (IFieldBus bus in fieldBusData)
			{
				if(bus.GetNetworkName().Equals(networkName))
				{
					for(int i=0; i<bus.GetDataInfoCount(); ++i)
					{
						IFieldBusDataInfo devinfo = bus.GetDataInfoAtByCountIdx(i);
						if(devinfo.IsMaster())
						{
							// Later masters in the same network are ignored.
							return devinfo.GetConfigurationName();
						}
					}
				}
			}
			
			return "";
		}
		
		
		/// <summary>
		/// Searches the active network only; -1 means not found, as RenameNode relies on.
		/// </summary>
		public int GetInternalIDToDevice(string deviceName)
		{ 
			int idx = fieldBusData[activeNetwork].GetIntIndexByPath(deviceName);
			
			return idx;
		}
		
		/// <summary>
		/// Returns the ID of the first network whose name matches exactly, or -1.
		/// </summary>
		public int GetNetworkID(string networkName)
		{
			foreach (IFieldBus bus in fieldBusData)
			{
				if(bus.GetNetworkName().Equals(networkName))
				{
					return bus.GetNetworkID();
				}
			}
			return -1;
		}


		/// <summary>
		/// Chooses the action from the selected node's icon. Devices go to the host through
		/// PrintDevice, and network nodes print locally. Data point groups, data points and the
		/// root do nothing.
		/// </summary>
		public void Print()
		{
			switch(selectedNode.ImageIndex)
			{
				case (int) eNodeTypes.Master:
				case (int) eNodeTypes.Slave:
				{
					PrintDevice();
					break;
				}
				case (int) eNodeTypes.CANopenNetwork:
				case (int) eNodeTypes.EplNetwork:
				{
					PrintNetwork();
					break;
				}
				// Listed only to make it visible that these node types print nothing.
				case (int) eNodeTypes.Input:
				case (int) eNodeTypes.Ouput:
				{
					break;
				}
			}
		}

		

		/// <summary>
		/// Same dispatch as Print, but for the preview variants.
		/// </summary>
		public void PrintPreview()
		{
			switch(selectedNode.ImageIndex)
			{
				case (int) eNodeTypes.Master:
				case (int) eNodeTypes.Slave:
				{
					PrintPreviewDevice();
					break;
				}
				case (int) eNodeTypes.CANopenNetwork:
				case (int) eNodeTypes.EplNetwork:
				{
					PrintPreviewNetwork();
					break;
				}
				case (int) eNodeTypes.Input:
				case (int) eNodeTypes.Ouput:
				{
					break;
				}
			}
		}
		
		#region TreeViewEvents

		//rightclick >> Configuration
		private void menuConfiguration_Click(object sender, System.EventArgs e)
		{
			// Opens the selected node's configuration in the way FireConfigurationEvent chooses
			// for its type.
			FireConfigurationEvent();
		}

		//rightclick >> Properties
		private void menuProperties_Click(object sender, System.EventArgs e)
		{
			
			// Fills the dialog from the selected device and passes in the node numbers of its
			// sibling devices. After OK, changes are applied in order: name, master flag,
			// description, node number. A name or number change ends with SetNodeInformation,
			// while a change to only the master flag or description ends with a save.
			DevicePropertiesDialog dlg = new DevicePropertiesDialog();
			IFieldBusDataInfo di = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(selectedNode.GetIndex());

			// Labels look like "Drive (5)". Cutting one character before "(" also drops the space,
			// which gives "Drive".
			dlg.SetName(selectedNode.Text.Substring(0, selectedNode.Text.IndexOf("(")-1));
			dlg.SetMaster(di.IsMaster());
			dlg.SetDcfFile(di.GetConfigurationFile());
			dlg.SetNumber(di.GetDeviceNodeID());
			dlg.SetDescription(di.GetDeviceDescription());
			dlg.MaxDevicesNumbers = fieldBusData[activeNetwork].MaxDevicesNumber;

			PMTreeNode parentNode = (PMTreeNode)this.selectedNode.Parent;
			IFieldBusDataInfo master= null;
			PMTreeNode masterNode = null;
			// Numbers are stored as strings, for example "5".
			ArrayList assignedNumbers = new ArrayList();

			// Every sibling under the same network is checked, including nodes that have no device
			// info.
			foreach(PMTreeNode node in parentNode.Nodes)
			{
				IFieldBusDataInfo dinfo = 
					fieldBusData[activeNetwork].GetFieldBusDataInfoAt(node.GetIndex());
				if(dinfo!=null)					 
				{
					if(dinfo.IsMaster())
					{
						master = dinfo;
						masterNode = node;
					}
					// A reference comparison keeps the edited device's own number out of the list.
					if(dinfo!=di)
					{
						assignedNumbers.Add(dinfo.GetDeviceNodeID()+"");
					}
				}
			}

			dlg.SetAssignedNumbers(assignedNumbers);

			if(master!= null)
			{
				dlg.SetExistsMaster(true);
			}

			dlg.StartPosition = FormStartPosition.CenterParent;
			
			// Nothing is changed unless the dialog returns OK.
			if(dlg.ShowDialog(this)==DialogResult.OK)
			{
				bool changeDescriptionOnly = false;
				bool changeSomethingElse = false;

				//test for name change
				if(!dlg.GetName().Equals(selectedNode.Text.Substring(0, selectedNode.Text.IndexOf("(")-1)))
				{
					// rename file
					IFieldBusDataInfo dataInfo = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(selectedNode.GetIndex());
					FileInfo file = new FileInfo(dataInfo.GetConfigurationFile());
					// Replacing the whole name just yields the new name, so "Drive.dcf" becomes
					// "Pump.dcf". This is set before the files on disk are moved.
					dataInfo.SetConfigurationFile(file.Name.Replace(file.Name,dlg.GetName()) + file.Extension);
					DirectoryInfo dir = new DirectoryInfo(file.DirectoryName);
					// Renames every file that shares the old base name, for example Drive.dcf and
					// Drive.eds become Pump.dcf and Pump.eds.
					foreach(FileInfo f in dir.GetFiles(file.Name.Replace(file.Extension,".*")))
					{
						file = f;
						string filename;
						// On a bare file name LastIndexOf("\\") is -1, so the cut starts at 0. The
						// base name then runs up to the first dot.
						filename = file.Name.Substring(file.Name.LastIndexOf("\\")+1);
						filename = filename.Substring(0, filename.IndexOf("."));
						file.MoveTo(Path.Combine(file.DirectoryName, file.Name.Replace(filename, dlg.GetName())));
					}
					fieldBusData[activeNetwork].RenameNode(selectedNode.GetIndex(), dlg.GetName());
					// The tail from one character before "(" keeps " (5)", giving "Pump (5)".
					selectedNode.Text = dlg.GetName() + selectedNode.Text.Substring(selectedNode.Text.IndexOf("(")-1);
					changeSomethingElse = true;
				}

				//test for change master/slave
				if(dlg.GetMaster()!=di.IsMaster())
				{
					// Promoting a device while another master exists demotes the old master in the
					// tree, and passes its internal index to ChangeMaster so that the model swaps
					// both.
					if(dlg.GetMaster())
					{
						if(master!=null)					
						{
							masterNode.ImageIndex = (int) eNodeTypes.Slave;
							masterNode.SelectedImageIndex = (int) eNodeTypes.Slave;
					
							selectedNode.ImageIndex = (int) eNodeTypes.Master;
							selectedNode.SelectedImageIndex = (int) eNodeTypes.Master;

							fieldBusData[activeNetwork].ChangeMaster(selectedNode.GetIndex(), master.GetInternalIndex(), true);
						}
						else
						{
							fieldBusData[activeNetwork].ChangeMaster(selectedNode.GetIndex(), -1, true);
							selectedNode.ImageIndex = (int) eNodeTypes.Master;
							selectedNode.SelectedImageIndex = (int) eNodeTypes.Master;
						}
					}
					else
					{
						// Demotion passes -1 as the other index.
						fieldBusData[activeNetwork].ChangeMaster(selectedNode.GetIndex(), -1, false);
						selectedNode.ImageIndex = (int) eNodeTypes.Slave;
						selectedNode.SelectedImageIndex = (int) eNodeTypes.Slave;

					}

					// Master and description changes only need a save, which happens at the end
					// unless a name or number also changed.
					changeDescriptionOnly = true;
				}


				//test for change device description
				if(!dlg.GetDescription().Equals(di.GetDeviceDescription()))
				{
					fieldBusData[activeNetwork].ChangeDeviceDescription(selectedNode.GetIndex(), dlg.GetDescription());
					changeDescriptionOnly = true;
				}

				//test for change device number
				if(dlg.GetNumber()!=di.GetDeviceNodeID())
				{
					//warning when this device is master for this node network
					string[] synchro = fieldBusData[activeNetwork].GetSynchronization();
					// For "Drive (5)", the text after "(" is "5)". Dropping its last character
					// gives "5". A label without "(" leaves "-1".
					string myID = "-1";
					try
					{
						myID = selectedNode.Text.Substring(selectedNode.Text.IndexOf("(")+1).Trim();
						myID = myID.Substring(0 , myID.Length - 1).Trim();
					}
					catch{}
					// The user is only warned when the device is the synchronization manager; the
					// renumbering still goes ahead.
					if(synchro!=null //non managerless protocol eg. profibus
						&& synchro[0].Equals(myID))
					{
						MessageBox.Show(this,
							stringTable.GetString("TXT_ID_MANAGER"),
							stringTable.GetString("TXT_WARNING"));
					}

					// Only the "(old)" part of the label is swapped, so "Drive (5)" becomes "Drive
					// (7)".
					selectedNode.Text = selectedNode.Text.Replace("(" + 
						di.GetDeviceNodeID() + ")" , "(" +
						dlg.GetNumber() + ")");
					
					fieldBusData[activeNetwork].ChangeDeviceNumber(selectedNode.GetIndex(), dlg.GetNumber());
					changeSomethingElse = true;
				}

				// When the name or number changed, SetNodeInformation is called, and the explicit
				// save in the else branch is skipped.
				if(changeSomethingElse)
				{			
					fieldBusData[activeNetwork].SetNodeInformation(di.GetDeviceNodeID() );
				}
				else if (changeDescriptionOnly)
				{
					SaveNetwork(fieldBusData[activeNetwork],  Defines.eSaveReason.changeSlave);
				}

			}
		}

		//rightclick >> Add node
		private void menuAddNode_Click(object sender, System.EventArgs e)
		{
			// Without the Initialize flag, the built-in dialog lists local .dcf and .eds files.
			// With it, the host is asked to open its own dialog.
			if (!isOpenPCS)
				AddNewNode();
			else
				FireOpenDialogEvent();
		}

		//rightclick >> Set Master
		private void menuSetMaster_Click(object sender, System.EventArgs e)
		{
			// Only enabled for Slave nodes. Looks among the siblings for a current master. If
			// there is one, the user is asked before swapping; if not, the selected node simply
			// becomes master. The network is saved either way, even when the user answers No.
			PMTreeNode selNode = (PMTreeNode)this.selectedNode.Parent;
			IFieldBusDataInfo master= null;
			PMTreeNode masterNode = null;
			// When the loop ends without break, masterNode holds the last sibling, but it is used
			// only when master is set, which happens only on break.
			for(int i=0; i<selNode.Nodes.Count; i++)
			{
				masterNode = (PMTreeNode)selNode.Nodes[i];
				IFieldBusDataInfo dataInfo = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(masterNode.GetIndex());
				if (dataInfo != null && dataInfo.IsMaster())
				{
					master = dataInfo;
					break;
				}
			}
			// With master null, the else branch promotes without asking.
			if(master!= null)
			{
				DialogResult  dr = MessageBox.Show(stringTable.GetString("TXT_MASTER_EXIST"),
					stringTable.GetString("TXT_SET_MASTER"),
					MessageBoxButtons.YesNo);
				if (dr==DialogResult.Yes)
				{
					masterNode.ImageIndex = (int) eNodeTypes.Slave;
					masterNode.SelectedImageIndex = (int) eNodeTypes.Slave;
					
					selectedNode.ImageIndex = (int) eNodeTypes.Master;
					selectedNode.SelectedImageIndex = (int) eNodeTypes.Master;

					fieldBusData[activeNetwork].ChangeMaster(selectedNode.GetIndex(), master.GetInternalIndex(), true);
				}
			}
			else
			{
				fieldBusData[activeNetwork].ChangeMaster(selectedNode.GetIndex(), -1, true);
				selectedNode.ImageIndex = (int) eNodeTypes.Master;
				selectedNode.SelectedImageIndex = (int) eNodeTypes.Master;
			}

			// Runs after both branches, including the No answer.
			SaveNetwork(fieldBusData[activeNetwork], Defines.eSaveReason.changeSlave);
		}

		//rightclick >> Link to active resource
		private void menuLinkToResource_Click(object sender, System.EventArgs e)
		{
            // Does nothing unless the Initialize flag is true.
            if (isOpenPCS)
                FireLinkToActiveResourceEvent();
		}




		//rightclick >> Delete node
		private void menuDeleteNode_Click(object sender, System.EventArgs e)
		{
			// Asks with Yes/No/Cancel; Cancel returns with nothing changed. For a network, Yes
			// also deletes its "$name$" folder, and the network leaves both the list and the tree.
			// For a device, Yes deletes every file with its base name, and the device is removed
			// from the model and saved. In every non-cancelled case the tree node is removed.
			DialogResult result = DialogResult.Cancel;
			
			switch (selectedNode.ImageIndex)
			{
				case (int) eNodeTypes.CANopenNetwork:
				case (int) eNodeTypes.EplNetwork:
				{
					result = MessageBox.Show(this, 
					stringTable.GetString("TXT_DELETE_CONFIG_FILES"),
					stringTable.GetString("TXT_QUESTION"),
					MessageBoxButtons.YesNoCancel);

					if(result==DialogResult.Cancel) 
					{
						return;
					}

					if(result == DialogResult.Yes)
					{
						// For example, working path "C:\p" and network "Line1" give
						// "C:\p\$Line1$".
						string networkPath = fieldBusData[activeNetwork].WorkingPath
							+ "\\" + GetSelectedNetworkName();

						DirectoryInfo di = new DirectoryInfo(networkPath);
						di.Attributes = FileAttributes.Normal;	// remove attribute read/only
						di.Delete(true);
					}
					// No and Yes both remove the network from the model; they differ only in
					// whether the folder is deleted.
					fieldBusData[activeNetwork].DeleteNetwork();

					// Shifts later networks down one slot and drops the last one. For example,
					// [A,B,C] with active 1 becomes [A,C,C] and then [A,C]. The removal of the
					// tree node at the end keeps the tree aligned.
					for(int j = activeNetwork; j < fieldBusData.Count-1; j++)
					{
						fieldBusData.SetAt(j, fieldBusData[j+1]);
					}
					fieldBusData.RemoveAt(fieldBusData.Count-1);
					// Moves to the previous network, or to -1 when the first network was deleted.
					activeNetwork--;
					break;
				}
				default:
				{
                    // Files are matched by the base name of the device's configuration file.
                    IFieldBusDataInfo dataInfo = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(selectedNode.GetIndex());
					string confPath = dataInfo.GetConfigurationFile();
					FileInfo fi = new FileInfo(confPath);

					string str = String.Format(stringTable.GetString("TXT_DELETE_CONFIG_FILE"), fi.Name);
					
					result = MessageBox.Show(this, 
					str,
					stringTable.GetString("TXT_QUESTION"),
						MessageBoxButtons.YesNoCancel);

					if(result==DialogResult.Cancel) 
					{
						return;
					}

					if(result == DialogResult.Yes)
					{
						DirectoryInfo di = new DirectoryInfo(fi.DirectoryName);
						// "Drive.dcf" gives the pattern "Drive.*".
						FileInfo[] filesToDelete = di.GetFiles(fi.Name.Replace(fi.Extension,".*"));
				
						foreach(FileInfo f in filesToDelete)
						{
							f.Delete();
						}
					}
					
					
					// Same label parsing as in menuProperties_Click. The warning is shown when the
					// deleted device is the synchronization manager.
					string[] synchro = fieldBusData[activeNetwork].GetSynchronization();
					string myID = "-1";
					try
					{
						myID = selectedNode.Text.Substring(selectedNode.Text.IndexOf("(")+1).Trim();
						myID = myID.Substring(0 , myID.Length - 1).Trim();
					}
					catch{}
					if(synchro!=null //non managerless protocol eg. profibus
						&& synchro[0].Equals(myID))
					{
						MessageBox.Show(this,
							stringTable.GetString("TXT_DELETE_MANAGER"),
							stringTable.GetString("TXT_WARNING"));
					}


					// Removed from the model whatever the answer was, as long as it was not
					// Cancel.
					fieldBusData[activeNetwork].DeleteNode(selectedNode.GetIndex());

					SaveNetwork(fieldBusData[activeNetwork], Defines.eSaveReason.deleteNode);
					break;
				}
			}
			// Runs for both networks and devices, keeping the tree in step with fieldBusData.
			selectedNode.Parent.Nodes.Remove(selectedNode);
		}


		//rightclick >> rename node
		private void menuRenameNode_Click(object sender, System.EventArgs e)
		{	
			// Strips the suffix from the label before editing starts, so the user edits the bare
			// name. AfterLabelEdit puts the suffix back.
			treeNetwork.LabelEdit = true;
			if (!selectedNode.IsEditing)
			{
				switch (selectedNode.ImageIndex)
				{
					case (int) eNodeTypes.CANopenNetwork:
					case (int) eNodeTypes.EplNetwork:
					{
						fieldBusData[activeNetwork].GetBusProtocolName();
						// The network label becomes the stored network name, without the "
						// (protocol)" suffix.
						selectedNode.Text = fieldBusData[activeNetwork].GetNetworkName();
						break;
					}
					case (int) eNodeTypes.Master:
					case (int) eNodeTypes.Slave:
					{
						// "Drive (5)" becomes "Drive" for the edit.
						if (selectedNode.Text.IndexOf("(") > -1)
						{
							selectedNode.Text = selectedNode.Text.Substring(0, selectedNode.Text.IndexOf("(")-1);
						}
						break;
					}
				}
				selectedNode.BeginEdit();
			}
		}
                
		//rightclick >> Import new ProCANopen project
        private void menuImportProCANopen_Click(object sender, System.EventArgs e)
        {
			// The user picks a project folder, which must contain pco.ini. A new CANopen network
			// file is created in projektDirectory, every node's .dcf found in the folder is copied
			// into the "$name$" folder and added, and the network is saved once at the end.
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			string projectPath = dialog.ShowDialog(this) == DialogResult.OK ? dialog.SelectedPath : null;
			if (projectPath != null)
			{
				string fileName = projectPath + "\\pco.ini";
				Trace.WriteLine(projectPath);
				if (!File.Exists(fileName))
				{
					string error = String.Format(stringTable.GetString("TXT_NO_PROCANOPEN_PROJECT"),
						projectPath);
					MessageBox.Show(this, projectPath + "\n\n" + error,
						stringTable.GetString("TXT_ERROR"), MessageBoxButtons.OK );
					return;
				}

				// The default name is the last folder segment, for example "C:\proj\Line1" gives
				// "Line1".
				string networkName = projectPath.Substring(projectPath.LastIndexOf('\\')+1);
				IFieldBus newNetwork = new FieldBusNetwork();
				ImportProCANopenProject impcp = new ImportProCANopenProject(fileName);
				int nodeCount = impcp.GetNodeCount();
				// A non-empty name from the import overrides the folder name.
				if (!impcp.NetworkName.Equals(""))
				{
					networkName = impcp.NetworkName;
				}
				// nodeCount+3 steps: one after the network is created, one per node, one after
				// baud rate and description are set, and one after the save.
				ProgressBarView progressBarView = new ProgressBarView(0, nodeCount+3);
				progressBarView.Show();
				// There is no separator between projektDirectory and the name.
				string networkFileName = projektDirectory + networkName + ".pmc";
				
				// generate network document for pmc file
				string strError = newNetwork.NewNetwork(networkFileName,"CANopen");
				string informationText = String.Format(stringTable.GetString("TXT_GENERATE_NETWORK"), networkName);
				progressBarView.SetInformationText(informationText);

				if (strError.Equals(""))
				{
					// NewNetwork appends the network, so the last index becomes the active one.
					NewNetwork(networkFileName, "CANopen");
					activeNetwork = fieldBusData.Count - 1;
					progressBarView.IncreaseProgressBar(1);

					for (int i = 0; i < nodeCount;i++)
					{
						ProCANopenNodeInfo pcnElem = impcp.GetProCANopenNodeAtCount(i);
						informationText = string.Format(stringTable.GetString("TXT_GENERATE_DEVICE"),
							pcnElem.nodeName + ".dcf");
						progressBarView.SetInformationText(informationText);

						// Nodes whose .dcf file is missing are skipped, but they still advance the
						// progress bar.
						if (File.Exists(projectPath + "\\" + pcnElem.dcfFile) )
						{
							// The copy lands in the "$name$" folder, so AddDeviceNode can find the
							// network from the path.
							string strNodePath = projektDirectory + "\\$" + networkName + "$\\\\" + pcnElem.nodeName + ".dcf";
							File.Copy (projectPath + "\\" + pcnElem.dcfFile, strNodePath);
							AddDeviceNode(strNodePath,false);
							// The device just added is taken to be the last one by count index. It
							// gets the project's node number, and then its tree node is rebuilt.
							int count = fieldBusData[fieldBusData.Count-1].GetDataInfoCount();
							IFieldBusDataInfo dataInfo = fieldBusData[fieldBusData.Count-1].GetDataInfoAtByCountIdx(count-1);
							fieldBusData[activeNetwork].ChangeDeviceNumber(dataInfo.GetInternalIndex(), pcnElem.deviceNodeID);
							OnUpdateNode_Event(fieldBusData[fieldBusData.Count-1].GetNetworkID(), dataInfo.GetInternalIndex());
						}
						progressBarView.IncreaseProgressBar(1);
					}

					// Saved once here, because each device was added with bSave false.
					fieldBusData[activeNetwork].SetBaudrate(impcp.Baudrate);
					fieldBusData[activeNetwork].SetDescription(impcp.Description);
					progressBarView.IncreaseProgressBar(1);
					progressBarView.SetInformationText(stringTable.GetString("TXT_SAVE_DATA") + "...");
					fieldBusData[activeNetwork].SaveNetwork(Defines.eSaveReason.saveAll);
					
					
					progressBarView.IncreaseProgressBar(1);
				}
				else
				{
					return;
				}
				progressBarView.Close();
			}
        }
        /// <summary>
        /// Copies the chosen .dcf into the active network's "$name$" folder under projektDirectory
        /// and adds it with a save. A target file that already exists is refused, and nothing is
        /// copied.
        /// </summary>
        private void menuImportDCF_Click(object sender, System.EventArgs e)
        {
			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.InitialDirectory = projektDirectory ;
			openFileDialog1.Filter = "dcf files (*.dcf)|*.dcf|All files (*.*)|*.*" ;
			openFileDialog1.FilterIndex = 1 ;
			openFileDialog1.RestoreDirectory = true ;
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				string sSourcePath = openFileDialog1.FileName ;
				FileInfo fi = new FileInfo(sSourcePath);
				// For example, "C:\p\" + "$Line1$" + "\Drive.dcf".
				string sTargetPath = projektDirectory + GetSelectedNetworkName() + "\\" + fi.Name;
				if(!File.Exists(sTargetPath))
				{
					File.Copy (sSourcePath, sTargetPath);
					AddDeviceNode(sTargetPath,true);
				}
				else
				{
					MessageBox.Show(this, 
						sTargetPath + "\n\n" + stringTable.GetString("TXT_FILE_EXISTS"),
						stringTable.GetString("TXT_ERROR"), MessageBoxButtons.OK);
				}
			}
        }
        /// <summary>
        /// Same as the DCF import, but for an .eds file; AddDeviceNode then turns it into a .dcf.
        /// </summary>
        private void menuLoadEDS_Click(object sender, System.EventArgs e)
        {
			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.InitialDirectory = projektDirectory;
			openFileDialog1.Filter = "eds files (*.eds)|*.eds|All files (*.*)|*.*" ;
			openFileDialog1.FilterIndex = 1 ;
			openFileDialog1.RestoreDirectory = true ;
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				string sSourcePath = openFileDialog1.FileName ;
				FileInfo fi = new FileInfo(sSourcePath);
				// The target folder comes from GetSelectedNetworkName, so it falls back to the
				// last network when the root is active.
				string sTargetPath = projektDirectory + GetSelectedNetworkName() + "\\" + fi.Name;
				if(!File.Exists(sTargetPath))
				{
					File.Copy (sSourcePath, sTargetPath);
					AddDeviceNode(sTargetPath,true);
				}else
				{
					MessageBox.Show(this, 
						sTargetPath + "\n\n" + stringTable.GetString("TXT_FILE_EXISTS"),
						stringTable.GetString("TXT_ERROR"), MessageBoxButtons.OK);
				}
			}
        }

		/// <summary>
		/// Asks the selected device's info object to resynchronise with its .dcf. No tree update is
		/// done here.
		/// </summary>
		private void menuReloadDcf_Click(object sender, System.EventArgs e)
		{
			int nInternalID = selectedNode.GetIndex();	
			IFieldBusDataInfo di = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(nInternalID);
			di.SyncDeviceDataWithDcfFile();
		}
		#endregion

		#region Copy and paste
		//not in context menu

		//cut node (copy and delete)
		private void menuEditCut_Click(object sender, System.EventArgs e)
		{
			// Records the node only. Deletion happens when paste runs, because clipboardCut is
			// true.
			this.clipboardCut = true;
			clipboardNode = selectedNode;
			this.clipboardOriginNetwork = activeNetwork;
		}

		//copy node
		private void menuEditCopy_Click(object sender, System.EventArgs e)
		{
			// Records the node for a paste that keeps the original.
			this.clipboardCut = false;
			clipboardNode = selectedNode;
			this.clipboardOriginNetwork = activeNetwork;
		}

		//paste node (insert)
		private void menuEditPaste_Click(object sender, System.EventArgs e)
		{
			// The clipboard node's parent holds the network ID, which is turned into a list index.
			// A device with a configuration file gets it copied under a free name, into the active
			// network's folder if that network differs or beside the original otherwise. AddNode
			// then adds the copy, and after a cut the original is deleted.
			string networkPath = clipboardNode.Text;
			string strCopyName = networkPath;
		
			// The parent is the network node, whose index is a network ID and not a list position.
			int devNetInterId = ((PMTreeNode)clipboardNode.Parent).GetIndex();
			IFieldBusDataInfo dataInfo = fieldBusData[GetCountIndexByInternalIndex(devNetInterId)].GetFieldBusDataInfoAt(clipboardNode.GetIndex());
			// Devices without a configuration file are added using their label text as the path.
			if(dataInfo.GetConfigurationFile()!=null && dataInfo.GetConfigurationFile().Length!=0)
			{
				if (activeNetwork != this.clipboardOriginNetwork)
				{
					// For example, "C:\p\Line2.pmc" gives "C:\p\Line2", then "C:\p\$Line2", then
					// "C:\p\$Line2$".
					string activeNetworkDir = fieldBusData[activeNetwork].GetNetworkFile();
					activeNetworkDir = activeNetworkDir.Substring(0,activeNetworkDir.LastIndexOf("."));
					activeNetworkDir = activeNetworkDir.Insert(activeNetworkDir.LastIndexOf("\\")+1,"$");
					activeNetworkDir = activeNetworkDir+"$";
					if(!Directory.Exists(activeNetworkDir))
					{
						Directory.CreateDirectory(activeNetworkDir);
					}
					networkPath = dataInfo.GetConfigurationFile();
					// Keeps the leading backslash, "\Drive.dcf", so plain concatenation gives a
					// valid path.
					networkPath = networkPath.Substring(networkPath.LastIndexOf("\\"));
					networkPath = activeNetworkDir+networkPath;
				}
				else
				{
					networkPath = dataInfo.GetConfigurationFile();
				}
			
				// Avoids overwriting; for example "Drive.dcf" becomes "Drive_00.dcf" when the
				// original exists.
				networkPath = findNameForNewFile(networkPath);
												
				File.Copy(dataInfo.GetConfigurationFile(),networkPath);
				
				strCopyName = networkPath.Substring(networkPath.LastIndexOf("\\")+1);
				strCopyName = strCopyName.Substring(0,strCopyName.LastIndexOf("."));
			}
			// Saved right away because the second argument is true.
			fieldBusData[activeNetwork].AddNode(networkPath, true);

			// selectedNode is pointed at the cut source, so the delete handler removes that node
			// with its usual dialogs.
			if (this.clipboardCut)
			{
				selectedNode = clipboardNode;
				menuDeleteNode_Click(null, null);
				fieldBusData[this.clipboardOriginNetwork].SaveNetwork(Defines.eSaveReason.deleteNode);
			}
		}
		#endregion
		
		//Callbacks
		
		#region Callback
		private void OnUpdateNode_Event(int networkID, int intElemId)
		{		
			//get new data

			try
			{
				// Raised by a network when a device is added or changes. Finds the existing tree
				// node, which also sets activeNetwork. It builds a fresh node from the current
				// data, then either replaces the old node in place or appends the new one under
				// the active network. Exceptions are traced and swallowed.
				PMTreeNode treeNode = FoundDeviceTreeNode(networkID, intElemId);
				// Looked up by network ID, not by list position.
				IFieldBus network = fieldBusData.GetEntryByID(networkID);
				if(network == null)
				{
					// wurde das Protokoll nicht korrekt ausgefüllt?
					return;
				}

				IFieldBusDataInfo dataInfo = network.GetFieldBusDataInfoAt(intElemId);
				PMTreeNode pmTreeNode = CreateNode(dataInfo ,(int) eNodeTypes.Slave);
				pmTreeNode.SetIndex(intElemId);


				// adding to tree
				if(treeNode!=null )
				{
					// Inserting before the old node and removing idx+1 keeps the position. For
					// example, an old node at 2 gives a new node at 2, and the old node, now at 3,
					// is removed.
					int idx = treeNetwork.Nodes[0].Nodes[activeNetwork].Nodes.IndexOf(treeNode);
					
					treeNetwork.Nodes[0].Nodes[activeNetwork].Nodes.Insert(idx, pmTreeNode);
					
					treeNetwork.Nodes[0].Nodes[activeNetwork].Collapse();
					
					// The collapse before the removal and the expand after it redraw the network
					// with the new node open.
					treeNetwork.Nodes[0].Nodes[activeNetwork].Nodes.RemoveAt(idx+1);

					treeNetwork.Nodes[0].Nodes[activeNetwork].Expand();
					treeNetwork.Nodes[0].Nodes[activeNetwork].Nodes[idx].Expand();
				}
				else
				{				
					// When the device is not found, activeNetwork is left as it was, so callers
					// such as AddDeviceNode set it first with SetActiveNetwork.
					if(treeNetwork.Nodes.Count > 0)
					{
						// A new device always goes to the end of the network's children.
						treeNetwork.Nodes[0].Nodes[activeNetwork].Nodes.Add(pmTreeNode);
						treeNetwork.Nodes[0].Nodes[activeNetwork].Expand();
					}
					else
					{
						return;
					}
				}
			}
			catch(Exception exc)
			{
				Trace.WriteLine(exc.Message+": "+exc.StackTrace+"\n");
			}
		}
		


		/// <summary>
		/// Forwards the newest message to the host and then removes it, so the shared list does not
		/// keep handled messages.
		/// </summary>
		private void onNewErrorMessage()
		{
			if (errorMessages.Count != 0)
			{
				// Only the last entry is read on each call.
				string s = (string)errorMessages[errorMessages.Count-1];

				if (_sendNewMessageToFrame != null)
				{
					_sendNewMessageToFrame(s);
				}
				errorMessages.Remove(s);
			}
		}


		/// <summary>
		/// True when a network whose ID differs from currentnetworkID already uses newNetworkID.
		/// Networks that share currentnetworkID are skipped as well.
		/// </summary>
		private bool IsNetworkIDAlreadyExist(int currentnetworkID, int newNetworkID)
		{
			bool isExist = false;
			foreach(IFieldBus network in fieldBusData)
			{
				if (network.GetNetworkID() != currentnetworkID)
				{
					if (network.GetNetworkID() == newNetworkID)
					{
						isExist = true;
					}
				} 
			}
			return isExist;
		}

		/// <summary>
		/// Copies each network's ID into the tree node at the same position, which relies on the
		/// tree and the list being aligned, and then tells the host.
		/// </summary>
		private void NetworkIdHasChange()
		{
			for (int i = 0; i < fieldBusData.Count; i++)
			{
				// The nodes are updated by list position, not matched by name.
				PMTreeNode node = (PMTreeNode) treeNetwork.Nodes[0].Nodes[i];
				node.SetIndex(fieldBusData[i].GetNetworkID());
			}
			if (_networkIdHasChange != null)
			{
				_networkIdHasChange();
			}
		}

		#endregion //Callback
		
		#region Events

        /// <summary>
        /// Searches only the direct children of each network node, so data points are never
        /// matched. It returns null when no match is found.
        /// </summary>
        private PMTreeNode FoundDeviceTreeNode(int networkID, int intElemId)
        {
            // hole richtiges Netzwerk
            for (int i = 0; i < fieldBusData.Count; i++)
            {
                PMTreeNode network = (PMTreeNode)treeNetwork.Nodes[0].Nodes[i];
                if (fieldBusData[i].GetNetworkID() == networkID)
                {
                    // finde richtiges Device
                    for (int j = 0; j < network.Nodes.Count; j++)
                    {
                        PMTreeNode treeNode = (PMTreeNode)treeNetwork.Nodes[0].Nodes[i].Nodes[j];
                        // Device nodes store the device's internal index, which CreateNode sets.
                        if (treeNode.GetIndex() == intElemId)
                        {
                            // The side effect moves activeNetwork to the network in which the
                            // device was found.
                            activeNetwork = i;
                            return treeNode;
                        }
                    }
                }
            } 
            return null;
        }

		/// <summary>
		/// A null label means the user cancelled the edit. An empty label, or one containing a
		/// parenthesis, skips all processing. A name already used by a device of the active network
		/// is refused. Otherwise the network or device is renamed on disk and in the model, the
		/// suffix is restored, and the network is saved.
		/// </summary>
		private void treeNetwork_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			// Windows Forms passes a null label when the edit is cancelled or the text is left
			// unchanged.
			if (e.Label != null)
			{
				if (e.Label.Length > 0)
				{
					// Parentheses are reserved for the " (id)" and " (protocol)" suffixes that the
					// label parsing relies on.
					if (e.Label.IndexOf("(") == -1 && e.Label.IndexOf(")") == -1)
					{
						// The duplicate check also runs for network renames, comparing against the
						// device names.
						for (int i = 0; i < fieldBusData[activeNetwork].GetDataInfoCount(); i++)
						{
							IFieldBusDataInfo ifbdi = fieldBusData[activeNetwork].GetDataInfoAtByCountIdx(i);
							if (ifbdi.GetConfigurationName().Equals(e.Label))
							{	
							    System.Windows.Forms.MessageBox.Show(this,
							        e.Label + "\n\n" + stringTable.GetString("TXT_FILE_EXISTS"),
							        stringTable.GetString("TXT_ERROR"),
							        System.Windows.Forms.MessageBoxButtons.OK);
								e.CancelEdit = true;
								int deviceid = fieldBusData[activeNetwork].GetDeviceIDByInternalID(selectedNode.GetIndex());
								// e.Node.Text still holds the bare name that menuRenameNode_Click
								// set, so appending " (id)" restores the original label.
								selectedNode.Text = e.Node.Text + " (" + deviceid + ")";
								return;
							}
						}
						PMTreeNode node = (PMTreeNode) e.Node;
						// The node type decides whether the network or a device is renamed.
						switch(node.ImageIndex)
						{
							case (int) eNodeTypes.CANopenNetwork:
							case (int) eNodeTypes.EplNetwork:
							{
								fieldBusData[activeNetwork].SetNetworkName(e.Label, isOpenPCS);
                                
								treeNetwork.LabelEdit = false;
								// CancelEdit stops the tree from applying the raw typed label, so
								// the text set on the next line, with its suffix, is what stays.
								e.CancelEdit = true;
                                node.Text = e.Label + " (" + fieldBusData[activeNetwork].GetBusProtocolName() + ")";
								SaveNetwork(fieldBusData[activeNetwork], Defines.eSaveReason.changeName);
								break;
							}
							case (int) eNodeTypes.Slave:
							case (int) eNodeTypes.Master:
							{
								IFieldBusDataInfo dataInfo = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(node.GetIndex());
								FileInfo fi = new FileInfo(dataInfo.GetConfigurationFile());
								// As in menuProperties_Click, this yields just the new name plus
								// the old extension.
								string confName = fi.Name.Replace(fi.Name, e.Label) + fi.Extension;
								dataInfo.SetConfigurationFile(confName);
								DirectoryInfo di = new DirectoryInfo(fi.DirectoryName);
								// Renames every file with the old base name, for example Drive.dcf
								// and Drive.eds become Pump.dcf and Pump.eds.
								foreach(FileInfo f in di.GetFiles(fi.Name.Replace(fi.Extension,".*")))
								{
									fi = f;
									string filename;
									filename = fi.Name.Substring(fi.Name.LastIndexOf("\\")+1);
									filename = filename.Substring(0, filename.IndexOf("."));
									fi.MoveTo(Path.Combine(fi.DirectoryName, fi.Name.Replace(filename, e.Label)));
								}
								
								// Label editing is switched off again until the next rename
								// command.
								treeNetwork.LabelEdit = false;
								e.CancelEdit = true;
								int deviceid = fieldBusData[activeNetwork].GetDeviceIDByInternalID(node.GetIndex());
								node.Text = e.Label + " (" + deviceid + ")";
								fieldBusData[activeNetwork].RenameNode(node.GetIndex(), e.Label);
								SaveNetwork(fieldBusData[activeNetwork], Defines.eSaveReason.changeName);
							break;
							}
								
						}
					}
				}
			}
			else //cancelled
			{
				
				// Cancelled: the label that menuRenameNode_Click stripped gets its " (id)" suffix
				// rebuilt from the model.
				TreeView tv = (TreeView) sender; 

				
				PMTreeNode node = (PMTreeNode) tv.SelectedNode;
				// Only device labels are rebuilt here.
				switch(node.ImageIndex)
				{
					case (int) eNodeTypes.Master:
					case (int) eNodeTypes.Slave:
					{
						IFieldBusDataInfo dataInfo = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(node.GetIndex());
						selectedNode.Text = dataInfo.GetConfigurationName() +" ("+ dataInfo.GetDeviceNodeID() +")";
					}
						break;
				}
			}
		}
		/// <summary>
		/// Toggles expansion and then opens the node's configuration. Any exception, including one
		/// raised before a node was selected, is traced and swallowed.
		/// </summary>
		private void treeNetwork_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (!selectedNode.IsExpanded)
				{
					selectedNode.Expand();
				}
				else
				{
					selectedNode.Collapse();
				}	
				FireConfigurationEvent();
			}
			catch(Exception exc)
			{
				Trace.WriteLine("(NetworkTreeCtrl::treeNetwork_DoubleClick) " + exc.Message);
			}
		}

		/// <summary>
		/// Asks the host for its hardware setting first, then hit-tests. The context menu is
		/// switched off until the node type allows one. The full item list is added again because
		/// earlier clicks removed items. selectedNode and activeNetwork are set for every mouse
		/// button; only the right button changes menu state.
		/// </summary>
		private void treeNetwork_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Runs before anything else, so the host can update activeFieldbusFromResource for the
			// checks below.
			FireGetActiveHardwareSetting();
			
			PMTreeNode tn = (PMTreeNode) treeNetwork.GetNodeAt(e.X, e.Y);

			// A click on empty space leaves the tree with no menu.
			treeNetwork.ContextMenu = null;	// disable menu

			if (tn != null)
			{
				treeNetwork.LabelEdit = false;

				// Items removed on an earlier click would otherwise be missing.
				while (treeContextMenu.MenuItems.Count > 0)
				{
					treeContextMenu.MenuItems.RemoveAt(0);
				}

				menuConfiguration.Text = stringTable.GetString("TXT_CONFIGURATION");
				
				
				treeContextMenu.MenuItems.AddRange(new MenuItem[] {
																	  menuLinkToResource,
																	  menuItem2,
																	  menuAddNode,
																	  menuSetMaster,
																	  menuDeleteNode,
																	  menuRenameNode,
																	  menuItem5,
																	  menuImport,
                                                                      menuPrintConfiguration,
                                                                      menuConfiguration,
																	  menuItem3,
																	  menuProperties});

				// The clicked node is selected straight away, so the handlers and the label
				// editing work on it.
				treeNetwork.SelectedNode = tn;
				selectedNode = tn;
				// Walks up to the network node so that its position among the root's children
				// gives activeNetwork.
				PMTreeNode pmParentNode = selectedNode;

				switch(selectedNode.ImageIndex)
				{
						//  Master    Slave
					case (int) eNodeTypes.Master:
					case (int) eNodeTypes.Slave:
					{
						pmParentNode = (PMTreeNode) selectedNode.Parent;
						break;
					}
					


					//INPUT/OUTPUT -> group points, walk up to the network
					case (int) eNodeTypes.Ouput:
					case (int) eNodeTypes.Input:
					{
						// Climbs from a data point or a Write/Read group until a network icon is
						// reached.
						while(pmParentNode.ImageIndex != (int) eNodeTypes.CANopenNetwork && 
							pmParentNode.ImageIndex != (int) eNodeTypes.EplNetwork)
						{
							pmParentNode = (PMTreeNode) pmParentNode.Parent;
						}
						break;
					}
				}
				// Powermap


				if (selectedNode.ImageIndex == ((int) eNodeTypes.PowerMap))
				{
					// -1 marks the root; handlers that use fieldBusData[activeNetwork] are removed
					// from its menu.
					activeNetwork = -1;
				}
				else
				{
					// Index is the position among siblings, which matches the list position.
					activeNetwork = pmParentNode.Index;
				}

				// Items are first enabled and their texts reset, then narrowed down for the
				// clicked node type.
				if (e.Button == MouseButtons.Right)
				{
					// Earlier clicks may have disabled these items.
					menuReloadDcf.Enabled = true;
					menuImportDCF.Enabled = true;
					menuLoadEDS.Enabled = true;
					menuRenameNode.Enabled = true;
					menuDeleteNode.Enabled = true;
					menuAddNode.Text = stringTable.GetString("TXT_ADD_NODE");
					menuDeleteNode.Text = stringTable.GetString("TXT_DELETE_NODE");
					switch (selectedNode.ImageIndex)
					{
						case (int) eNodeTypes.CANopenNetwork:
						case (int) eNodeTypes.EplNetwork:
						{
							menuRenameNode.Text = stringTable.GetString("TXT_RENAME_NETWORK");
							menuDeleteNode.Text = stringTable.GetString("TXT_DELETE_NETWORK");

							//unused
							treeContextMenu.MenuItems.Remove(menuSetMaster);

							//not allowed
							treeContextMenu.MenuItems.Remove(menuItem3);
							treeContextMenu.MenuItems.Remove(menuProperties);
							
							//allowed, only for ProCAN enabled Frame
							if(this.activeFieldbusFromResource.Equals("CANopen"))
							{
								// The item is enabled only when the host's active fieldbus is
								// "CANopen".
								menuLinkToResource.Enabled = true;
							}
							
							treeNetwork.ContextMenu = treeContextMenu;

							// Renaming or deleting the whole network is blocked while any of its
							// devices is open in an editor.
							for (int i = 0; i < fieldBusData[activeNetwork].GetDataInfoCount(); i++)
							{
								IFieldBusDataInfo di = fieldBusData[activeNetwork].GetDataInfoAtByCountIdx(i);
								if (di.IsOpenInEditor)
								{
									menuRenameNode.Enabled = false;
									menuDeleteNode.Enabled = false;
									break;
								}
							}

							// Reload applies only to devices.
							menuReloadDcf.Enabled = false;
							break;
						}
						case (int) eNodeTypes.Ouput:
						case (int) eNodeTypes.Input:
						{
							// A data point has four ancestors (group, device, network, root), so
							// its fourth parent is the root. A Write/Read group's fourth parent is
							// null, so groups get no menu. Only data points get the single "link
							// to IEC" item.
							if (selectedNode.Parent.Parent.Parent.Parent != null)
							{
								while (treeContextMenu.MenuItems.Count > 0)
								{
									treeContextMenu.MenuItems.RemoveAt(0);
								}
								menuConfiguration.Text = stringTable.GetString("TXT_LINK_TO_IEC");
								treeContextMenu.MenuItems.AddRange(new MenuItem[] {
																					  menuConfiguration} );
								treeNetwork.ContextMenu = treeContextMenu;
							}
							menuReloadDcf.Enabled = false;
							break;
						}
						// Set master makes no sense for the master itself. Reload is blocked only
						// while this device is open in an editor.
						case (int) eNodeTypes.Master:
						{
							menuRenameNode.Text = stringTable.GetString("TXT_RENAME_NODE");
							menuSetMaster.Enabled = false;

							//not in use for slaves
							treeContextMenu.MenuItems.Remove(menuLinkToResource);
							treeContextMenu.MenuItems.Remove(menuItem2);
							treeContextMenu.MenuItems.Remove(menuPrintConfiguration);

							// Only the selected device's own editor state matters here.
							for (int i = 0; i < fieldBusData[activeNetwork].GetDataInfoCount(); i++)
							{
								IFieldBusDataInfo di = fieldBusData[activeNetwork].GetDataInfoAtByCountIdx(i);
								if (di.GetInternalIndex() == selectedNode.GetIndex() && di.IsOpenInEditor)
								{
									menuReloadDcf.Enabled = false;
									break;
								}
							}

							treeNetwork.ContextMenu = treeContextMenu;
							break;
						}
						// Rename, delete and reload are blocked while this device is open in an
						// editor.
						case (int) eNodeTypes.Slave:
						{
							menuRenameNode.Text = stringTable.GetString("TXT_RENAME_NODE");
							menuSetMaster.Enabled = true;


							//not in use for slaves
							treeContextMenu.MenuItems.Remove(menuLinkToResource);
							treeContextMenu.MenuItems.Remove(menuItem2);
							treeContextMenu.MenuItems.Remove(menuPrintConfiguration);


							// Device info is matched to the tree node by internal index.
							for (int i = 0; i < fieldBusData[activeNetwork].GetDataInfoCount(); i++)
							{
								IFieldBusDataInfo di = fieldBusData[activeNetwork].GetDataInfoAtByCountIdx(i);
								if (di.GetInternalIndex() == selectedNode.GetIndex() && di.IsOpenInEditor)
								{
									menuRenameNode.Enabled = false;
									menuDeleteNode.Enabled = false;
									menuReloadDcf.Enabled = false;
									break;
								}
							}

							treeNetwork.ContextMenu = treeContextMenu;
							break;
						}
						// The root keeps only the add, import and separator items, and Add node is
						// relabelled as add network.
						case (int) eNodeTypes.PowerMap:
						{
							treeContextMenu.MenuItems.Remove(menuSetMaster);
							treeContextMenu.MenuItems.Remove(menuDeleteNode);
							treeContextMenu.MenuItems.Remove(menuRenameNode);
							treeContextMenu.MenuItems.Remove(menuPrintConfiguration);
							treeContextMenu.MenuItems.Remove(menuConfiguration);
							treeContextMenu.MenuItems.Remove(menuLinkToResource);
							treeContextMenu.MenuItems.Remove(menuItem2);
							treeContextMenu.MenuItems.Remove(menuItem3);
							treeContextMenu.MenuItems.Remove(menuProperties);
							// Mono removes an item that is not in the menu by its old index.
							if (treeContextMenu.MenuItems.Contains(menuItem2))
								treeContextMenu.MenuItems.Remove(menuItem2);
							if (treeContextMenu.MenuItems.Contains(menuItem1))
								treeContextMenu.MenuItems.Remove(menuItem1);


							// Device import and reload need an active network, which the root does
							// not have.
							menuLoadEDS.Enabled = false;
							menuReloadDcf.Enabled = false;
							menuImportDCF.Enabled = false;

							// When the Initialize flag is false, the built-in dialog adds the node
							// to fieldBusData[activeNetwork].
							menuAddNode.Text = stringTable.GetString("TXT_ADD_NETWORK");
							treeNetwork.ContextMenu = treeContextMenu;
							break;
						}
					}
				}
			}
		}
		#endregion //Events

		#region Private Routines
		
		/// <summary>
		/// Nothing happens without a selected node and a host handler. EPL networks open the
		/// editor. CANopen networks first try the external configurator. Data points report an IEC
		/// link, and any other node opens its configuration file in the editor.
		/// </summary>
		private void FireConfigurationEvent()
		{
			if (selectedNode != null && _openPowerMapEditor != null)
			{
				string path = "";
				IFieldBusDataInfo di = null;
				switch (selectedNode.ImageIndex)
				{
					case (int) eNodeTypes.EplNetwork:
					{
						path = fieldBusData[activeNetwork].GetNetworkFile();
						_openPowerMapEditor(path);
						break;
					}
					case (int) eNodeTypes.CANopenNetwork:
					{
						path = fieldBusData[activeNetwork].GetNetworkFile();

						// When the configurator starts, the editor is not opened.
						if (ExecuteConfiguratorIfAvailable(path))
							break;

						_openPowerMapEditor(path);
						break;
					}
					case (int) eNodeTypes.Input:
					case (int) eNodeTypes.Ouput:
					{
						PMTreeNode tmpParent = (PMTreeNode) this.selectedNode.Parent;
						// Climbs while the ancestor's index is -1, to get from a data point past
						// its group to the owning device.
						for (;tmpParent.GetIndex() == -1 && tmpParent != null;tmpParent = (PMTreeNode) tmpParent.Parent){}

						di = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(tmpParent.GetIndex());
                        
						// Group nodes have index -1 and are not linked.
						if (selectedNode.GetIndex() == -1)
						{
							break;
						}
						// Lookup failures for the data point are swallowed.
						try
						{
							IFieldBusDataPoint dp = di.GetDataPointAt(selectedNode.GetIndex());
							FireNetworkVarIECLinking(dp.GetName(),
								dp.GetAddress(),
								Defines.ConvertDataTypeToReadable(dp.GetDataType()),
								dp.IsInput);
							
						}
						catch{}
						
						break;
					}
					// Covers Master and Slave nodes; a device without info is ignored.
					default:
					{
						di = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(selectedNode.GetIndex());
						if (di != null)
						{
							path = di.GetConfigurationFile();
							_openPowerMapEditor(path);
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Sends the "$name$" folder of the active network to the host, or "" when no network is
		/// active or the lookup fails.
		/// </summary>
		private void FireOpenDialogEvent()
		{
			if(_openDialog!=null)
			{
				string [] projectName = null;
				// The root sets -1, which leads to the empty string.
				if (activeNetwork >= 0)
				{
					try
					{
						string path = fieldBusData[activeNetwork].GetNetworkFile();
						FileInfo fi = new FileInfo(path);
						string name = fi.Name;

						projectName = name.Split('.');
					}
					catch{}
				}
				// Splitting "Line1.pmc" on '.' gives "Line1" and then "$Line1$".
				if (projectName != null)
				{
					_openDialog("$"+projectName[0]+"$");
				}
				else
				{
					_openDialog("");
				}
			}
		}

		/// <summary>
		/// Networks pass their bare file name, for example "Line1.pmc". Devices pass
		/// "\$network$\file", for example "\$Line1$\Drive.dcf". Other node types pass nothing, and
		/// all exceptions are swallowed.
		/// </summary>
		private void FireLinkToActiveResourceEvent()
		{
			try
			{
				string name = "";
				FileInfo fi = null;
				switch(selectedNode.ImageIndex)
				{

					case  (int) eNodeTypes.CANopenNetwork:	// network
					case  (int) eNodeTypes.EplNetwork:
					{
						// Only the file name is kept, not the directory.
						name  = fieldBusData[activeNetwork].GetNetworkFile();
						fi = new FileInfo(name);
						name = fi.Name;
						break;
					}
					case (int) eNodeTypes.Master:
					case (int) eNodeTypes.Slave:
					{
						IFieldBusDataInfo dataInfo = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(selectedNode.GetIndex());
						name = dataInfo.GetConfigurationFile();
						fi = new FileInfo(name);
						// Uses the network name, not the network file name, for the folder part.
						name = "\\$"+fieldBusData[activeNetwork].GetNetworkName() + "$\\" + fi.Name;
						break;
					}
				}
				// An empty name means the node type was not linkable.
				if (!name.Equals("")) 
				{
					// passes the name of the linkable element (network file or device file)
					if (_linkToActiveResource != null)
					{		
						_linkToActiveResource(name);
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Invoked on each mouse-down before hit testing.
		/// </summary>
		private void FireGetActiveHardwareSetting()
		{
			if (_askFrame!=null)
			{
				_askFrame();
			}
		}

		/// <summary>
		/// Callers pass the data point's IsInput value as bReadonly.
		/// </summary>
		private void FireNetworkVarIECLinking(string name, string adress, string DataType, bool bReadonly)
		{
			// IEC LINKING
			if (_networkVarToIEC!=null)
			{
				_networkVarToIEC(name, adress, DataType, bReadonly);
			}
		}
		
		//rightclick >> Add new node
		private void AddNewNode()
		{
			// Lists .dcf and .eds files from two folders, with dialog rows in the same order as
			// deviceFiles so the selected row maps to a FileInfo. The chosen file is copied into
			// the active network's folder unless it is already there, and it is added with a save.
			AddNodeDialog dlg = new AddNodeDialog();
			string[] searchPath; 
			// Two folders: the project directory and its "Network2" subfolder.
			searchPath = new string[2];
			searchPath[0]=projektDirectory;
			searchPath[1]=this.projektDirectory +"\\Network2\\";
			ArrayList deviceFiles = new ArrayList();
			try
			{
				for (int i = 0;  i < searchPath.Length; i++)
				{
					DirectoryInfo di = new DirectoryInfo(searchPath[i]);
					FileInfo[] files = di.GetFiles();
					for (int j = 0; j < files.Length; j++)
					{
						// Extension matching is case-sensitive, so ".DCF" is not listed.
						if (files[j].Extension.Equals(".dcf") || files[j].Extension.Equals(".eds"))
						{
							deviceFiles.Add(files[j]);
							dlg.addRow(new string[] {di.FullName, files[j].Name, "", ""});
						}
					}
				}
			}
			catch{}
			// Nothing happens unless the dialog returns OK.
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{			
                PMTreeNode topnode = this.selectedNode;
                while (topnode.Parent != null)
                {
                    topnode = (PMTreeNode)topnode.Parent;
                }

				// Works because rows and deviceFiles were filled in the same order.
				FileInfo file = (FileInfo)deviceFiles[dlg.getSelectedIndex()];
				// The folder is "$name$" appended straight after projektDirectory.
				string newDir = searchPath[0] + GetSelectedNetworkName();
				string newFileName = newDir + "\\" + file.Name;	
				string oldFileName = file.FullName;
	
				// A file from outside the folder is copied under a free name; a file already
				// inside is used as it is.
				if (!file.DirectoryName.Equals(newDir))
				{
					if (!Directory.Exists(newDir))
					{
						Directory.CreateDirectory(newDir); 
					}

					// wenn eine Datei in unterschiedlichen Projekten verwendet wird, dann muss 
					// diese nach beenden des Projektes wieder in ihr Verzeichnis kopiert werden
					newFileName = findNameForNewFile(newFileName);
					// The copy keeps the source file untouched.
					File.Copy(oldFileName, newFileName);					
				} 

				string physicalName = newFileName.Substring(newFileName.LastIndexOf("\\")+1 , newFileName.LastIndexOf(".") - newFileName.LastIndexOf("\\") - 1);
                // AddNode raises the update event that puts the device node under its network.
                int nIndex=fieldBusData[activeNetwork].AddNode(newFileName,true);			// everytime the file is copied
                                                                                                        // an such it must be saved
			}
		}		

		/// <summary>
		/// Returns the lowest network ID from 0 to 99 that no loaded network uses. For example,
		/// used IDs {0, 1, 3} give 2. It returns 100 when all 100 are taken.
		/// </summary>
		private int FindNetworkID()
		{
			int actualnetworkID = 0;
			// Every network is checked for each candidate, so the cost grows with candidates times
			// networks.
			for (; actualnetworkID < 100; actualnetworkID++)
			{
				bool bNetFound = false;
				foreach (IFieldBus network in fieldBusData)
				{
					if (network.GetNetworkID() == actualnetworkID)
					{
						bNetFound = true;
					}
				}
				if (!bNetFound)
				{
					return actualnetworkID;
				}
			}
			// Reached only when 0 to 99 are all in use.
			return actualnetworkID;
		}

		// check if the network is already in tree
		// if not the network usw. is loaded
		private bool AlreadyLoadNetworkData(string strFileName)
		{
			// Compares paths as exact strings, so a different spelling of the same file counts as
			// not loaded.
			for (int i = 0; i < fieldBusData.Count; i++)
			{
				IFieldBus network = fieldBusData[i];
				string path = network.GetNetworkFile();
				if (strFileName.Equals(path))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Adds the network only when the list does not already contain it.
		/// </summary>
		private void RegisterNetwork(IFieldBus elem)
		{
			if(!fieldBusData.Contains(elem))
			{
				fieldBusData.Add(elem);
			}
		}
		
		private void UnRegisterElement(IFieldBus elem)
		{
			if(fieldBusData.Contains(elem))
			{
				fieldBusData.RemoveAt(fieldBusData.BinarySearch(elem));
			}
		}
		
		/// <summary>
		/// Resolves the network from the "$name$" part of the path. Returns true when any of its
		/// devices has exactly this configuration file path.
		/// </summary>
		private bool isFileInUse(string fileName)
		{
			IFieldBus fBus = GetFieldBusobjectByNetworkFilePath(fileName);
			// A path without a "$name$" segment throws in GetFieldBusobjectByNetworkFilePath
			// before this loop runs.
			for (int i = 0; i < fBus.GetDataInfoCount();i++)
			{
				IFieldBusDataInfo di = fBus.GetDataInfoAtByCountIdx(i);
				if(fileName.Equals(di.GetConfigurationFile()))
				{
					return true;
				}
			}						
			return false;
		}

		/// <summary>
		/// Takes the text between the first two '$' characters and looks the network up by name.
		/// </summary>
		private IFieldBus GetFieldBusobjectByNetworkFilePath(string Path)
		{
			string aPath = Path;
			// For example, "C:\p\$Line1$\Drive.dcf" splits into ["C:\p\", "Line1", "\Drive.dcf"],
			// giving "Line1". A path with no '$' throws IndexOutOfRangeException.
			string[] splitArr = aPath.Split('$');
			string name = splitArr[1]; 
			IFieldBus f = fieldBusData.GetEntryByName(name);
			return f;
		}

		/// <summary>
		/// Turns a network ID into a list position, or -1 when none matches.
		/// </summary>
		private int GetCountIndexByInternalIndex(int internalIndex)
		{
			for (int i = 0; i < fieldBusData.Count; i++)
			{
				IFieldBus fieldbus = fieldBusData[i];
				if (fieldbus.GetNetworkID() == internalIndex)
				{
					return i;
				}
			}
			return -1;
		}
		
		/// <summary>
		/// Returns the name unchanged if no such file exists. Otherwise it ensures a two-digit
		/// "_NN" suffix and counts from 01 until it finds a free name. For example, "Drive.dcf"
		/// becomes "Drive_00.dcf", or "Drive_01.dcf" if _00 is taken.
		/// </summary>
		private string findNameForNewFile(string name)
		{
			// A free name is used as it is.
			if (!File.Exists(name))
			{
				return name;
			}

			FileInfo file = new FileInfo(name);
			string newFilename = "";

			int counter = -1;
			try
			{
				// These positions count back from the end, so they line up with the digits only
				// for a three-letter extension. For "Drive_03.dcf" (length 12), they read '0' and
				// '3'.
				string suffixDigits = file.Name[file.Name.Length-6] + "" + file.Name[file.Name.Length-5];
				counter = Convert.ToInt32(suffixDigits);
			}
			catch{}

			// Without "_NN" before the extension, "_00" is inserted. For "Drive_03.dcf", index 5
			// is '_', so the name is kept.
			if (file.Name.Length < 8 || file.Name[file.Name.Length-7] != '_' || counter == -1)
			{
				// do not contains an correct suffix
				counter = -1;
				newFilename = file.DirectoryName + "\\" +
					file.Name.Replace(file.Extension, "_00"+file.Extension);
			}
			else
			{
				// The name already has a suffix; it is kept and renumbered below.
				newFilename = file.FullName;
			}

			string next_counter_string;
			string counter_string;
			if (counter == -1)
			{
				counter_string = "00";
			}
			else if (counter < 10)
			{

				counter_string = "0" + counter;
			}
			else
			{
				counter_string = "" + counter;
			}

			// Counting restarts at 1, so "Drive_03.dcf" next tries "Drive_01.dcf", then
			// "Drive_02.dcf", and so on.
			counter = 0;
			while (File.Exists(newFilename))
			{
				counter++;
				if (counter < 10)
				{
					next_counter_string = "0" + counter;
				}
				else
				{
					next_counter_string = "" + counter;
				}

				// The previous "_NN" is swapped for the next one, so the loop can step one number
				// at a time.
				newFilename = newFilename.Replace("_"+counter_string, "_"+next_counter_string);
				counter_string = next_counter_string;
			}

			return newFilename;
		}

		/// <summary>
		/// Builds the network node labelled "Name (Protocol)" with the network ID as its index,
		/// plus one node per top-level device. It appends the network as the last child of the
		/// root, so it must run right after the network is appended to fieldBusData.
		/// </summary>
		private void BuildNetworkTree(int nNetworkIdx)
		{
			string networkNameNode = fieldBusData[nNetworkIdx].GetNetworkName() + " (" + fieldBusData[nNetworkIdx].GetBusProtocolName() + ")";
			PMTreeNode networkNode = new PMTreeNode(networkNameNode);
			// The node index is the network ID; the list position is given by the node's place
			// among the root's children.
			networkNode.SetIndex(fieldBusData[nNetworkIdx].GetNetworkID());
			// Protocols other than "CANopen" and "EPL" keep the default image index.
			switch(fieldBusData[nNetworkIdx].GetBusProtocolName())
			{
				case "CANopen":
					networkNode.ImageIndex =					(int) eNodeTypes.CANopenNetwork;
					networkNode.SelectedImageIndex = 			(int) eNodeTypes.CANopenNetwork;
					break;
				case "EPL":
					networkNode.ImageIndex = 					(int) eNodeTypes.EplNetwork;
					networkNode.SelectedImageIndex = 			(int) eNodeTypes.EplNetwork;
					break;
			}
			// Devices are added in the network's count order.
			for (int i = 0; i < fieldBusData[nNetworkIdx].GetDataInfoCount();i++)
			{
				IFieldBusDataInfo dataInfo = fieldBusData[nNetworkIdx].GetDataInfoAtByCountIdx(i);
				PMTreeNode deviceNode = CreateNode(dataInfo, (int) eNodeTypes.Slave);

				networkNode.Nodes.Add(deviceNode);
			}
			// Appending keeps the tree aligned with fieldBusData only when networks are added in
			// list order.
			treeNetwork.Nodes[0].Nodes.Add(networkNode);
			treeNetwork.Refresh();		
		}

		/// <summary>
		/// Builds a device node labelled "Name (nodeID)" with a master or slave icon. When the
		/// device has data points, it adds "Write" (Input icon) at child 0 and "Read" (Output icon)
		/// at child 1. Nested device infos are added after these. A null info returns null.
		/// </summary>
		private PMTreeNode CreateNode(IFieldBusDataInfo pDataInfo, int level)
		{
			PMTreeNode pmTreeNode = null;
			if (pDataInfo != null)
			{
				string nodeText  = pDataInfo.GetConfigurationName();
				
				// For example, "Drive" with node ID 5 gives "Drive (5)"; the label parsing
				// elsewhere relies on this format.
				nodeText = nodeText + " (" + pDataInfo.GetDeviceNodeID() + ")";
				pmTreeNode = new PMTreeNode(nodeText);
				// The icon is the only place in the tree that records master or slave.
				if (pDataInfo.IsMaster())
				{
					pmTreeNode.ImageIndex = (int) eNodeTypes.Master;
					pmTreeNode.SelectedImageIndex = (int) eNodeTypes.Master;
				}
				else
				{
					pmTreeNode.ImageIndex = (int) eNodeTypes.Slave;
					pmTreeNode.SelectedImageIndex = (int) eNodeTypes.Slave; 
				}
				
				// The groups exist only when there is at least one data point, so indexes 0 and 1
				// below are safe.
				if (0<pDataInfo.GetDataPointCount())
				{
					pmTreeNode.Nodes.Add(new PMTreeNode("Write"));
					pmTreeNode.Nodes[0].ImageIndex = (int) eNodeTypes.Input;
					pmTreeNode.Nodes[0].SelectedImageIndex = (int) eNodeTypes.Input;
					pmTreeNode.Nodes.Add(new PMTreeNode("Read"));
					pmTreeNode.Nodes[1].ImageIndex = (int) eNodeTypes.Ouput;
					pmTreeNode.Nodes[1].SelectedImageIndex = (int) eNodeTypes.Ouput;
				}
				for(int i = 0; i < pDataInfo.GetDataPointCount(); i++)
				{
					IFieldBusDataPoint dataPoint = pDataInfo.GetDataPointAtCount(i);
                    string name = dataPoint.GetName();
					name = name + " (" + dataPoint.GetAddress() + ")";
					PMTreeNode subnode = new PMTreeNode(name);
					// Convert.ToInt16 throws OverflowException for an internal ID outside the
					// Int16 range.
					subnode.SetIndex(System.Convert.ToInt16(dataPoint.GetInternalID()));
					// IsInput true goes under "Write", and false goes under "Read".
					if (dataPoint.IsInput == true)
					{
						subnode.ImageIndex = (int) eNodeTypes.Input;
						subnode.SelectedImageIndex = (int) eNodeTypes.Input;
						pmTreeNode.Nodes[0].Nodes.Add(subnode);
					}
					else 
					{
						subnode.ImageIndex = (int) eNodeTypes.Ouput;
						subnode.SelectedImageIndex = (int) eNodeTypes.Ouput;
						pmTreeNode.Nodes[1].Nodes.Add(subnode);
					}
				}
                level++;
				pmTreeNode.SetIndex(pDataInfo.GetInternalIndex());

				// Nested device infos recurse, so they get the same label and icon rules.
				for (int j = 0; j < pDataInfo.GetDataInfoCount();j++)
				{
					IFieldBusDataInfo di = pDataInfo.GetDataInfoAtByCountIdx(j);
					PMTreeNode node = CreateNode(di, level);
					pmTreeNode.Nodes.Add(node);
				}
			}
			return pmTreeNode;
		}

		/// <summary>
		/// Invokes the host handler only when one is attached and the selected device has info.
		/// </summary>
		private void PrintDevice()
		{
			if (_printDeviceList != null)
			{
				IFieldBusDataInfo di = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(selectedNode.GetIndex());
				if (di != null)
				{
					 _printDeviceList(di.GetConfigurationFile());
				}
			}
			

		}

		private void PrintPreviewDevice()
		{
			if (_printPreviewDeviceList != null)
			{
				IFieldBusDataInfo di = fieldBusData[activeNetwork].GetFieldBusDataInfoAt(selectedNode.GetIndex());
				if (di != null)
				{
					 _printPreviewDeviceList(di.GetConfigurationFile());
				}
			}
		}

		/// <summary>
		/// Wraps the active network in a report; activeNetwork must be valid.
		/// </summary>
		private ReportDocument GetNetworkInformationReportDocument()
		{
			IFieldBus aFieldBus = (IFieldBus)GetFieldBus();	

			ReportDocument networkInformation = new ReportDocument();
			networkInformation.ReportMaker = new PMNetworkBrw.NetworkInformationReportMaker(aFieldBus);

			return networkInformation; 
		}

		/// <summary>
		/// The print dialog and the document both take printer settings from Printing.Instance, and
		/// the document is printed only when the user confirms.
		/// </summary>
		private void PrintNetwork()
		{
			PrintDialog pd = new PrintDialog();
			ReportDocument networkInformation = this.GetNetworkInformationReportDocument();
			pd.Document = networkInformation;
			// Page settings also come from Printing.Instance, so preview and print share one
			// layout.
			networkInformation.DefaultPageSettings = Printing.Instance.PageSettings;
			
			pd.PrinterSettings = Printing.Instance.PrinterSettings;
			networkInformation.PrinterSettings = Printing.Instance.PrinterSettings;
			
			pd.AllowSelection = false;
			pd.AllowSomePages = false;
			pd.AllowPrintToFile = true;
			pd.ShowNetwork = true;
			if(pd.ShowDialog() == DialogResult.OK)
			{
				networkInformation.Print();
			}	
		}
		/// <summary>
		/// Shows a modal preview of the active network's report, using the same shared settings.
		/// </summary>
		private void PrintPreviewNetwork()
		{
			PrintPreviewDialog pd = new PrintPreviewDialog();
			pd.Document = this.GetNetworkInformationReportDocument();
			
			pd.StartPosition = FormStartPosition.CenterParent;
			
			pd.Document.PrinterSettings = Printing.Instance.PrinterSettings;
			pd.Document.DefaultPageSettings = Printing.Instance.PageSettings;
			
			pd.ShowDialog();
		}

		private void menuPrintConfigurationPreview_Click(object sender, System.EventArgs e)
		{
			this.PrintPreview();	
		}

		private void menuPrintConfigurationPrint_Click(object sender, System.EventArgs e)
		{
			this.Print();	
		}

		public override bool PreProcessMessage(ref System.Windows.Forms.Message msg)
		{
			return base.PreProcessMessage (ref msg);
		}
		
		/// <summary>
		/// Starts the external configurator for the given network file if one is registered.
		/// </summary>
		/// <returns>true if the configurator was started</returns>
		private bool ExecuteConfiguratorIfAvailable(string path)
		{
			// Reads the default value of the version key under HKEY_LOCAL_MACHINE; any missing key
			// or value makes the method return false.
			RegistryKey pkwKey = Registry.LocalMachine.OpenSubKey("Software\\jalvolio Software GmbH\\OpenPCS\\CurrentVersion");

			if (pkwKey != null)
			{
				object o = pkwKey.GetValue("");
				if (o != null)
				{
					string currentVersion = o.ToString();
					// The version string read above becomes part of the path of the configurator
					// key.
					RegistryKey pmKey = Registry.LocalMachine.OpenSubKey("Software\\jalvolio Software GmbH\\OpenPCS\\" + currentVersion + "\\PowerMap\\Configurator");
					if (pmKey != null)
					{
						o = pmKey.GetValue("");
						if (o != null)
						{
							string frameDriverPath = o.ToString();
		
							// The network path is wrapped in quotes so that paths with spaces
							// reach the configurator as a single argument.
							System.Diagnostics.Process.Start(frameDriverPath, "\"" + path + "\"");
							return true;
						}
					}
				}
			}
			return false;
		}
		#endregion

		private void treeContextMenu_Popup(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// These values double as indexes into the tree image list. Ouput is 4 and Input is 5, so
		/// the numeric order differs from the declaration order.
		/// </summary>
		private enum eNodeTypes : int
		{
			PowerMap = 0,
			CANopenNetwork = 1,
			Slave = 2,
			Master = 3,
			Input = 5,
			Ouput = 4,
			EplNetwork = 6,
		}
	}
}
