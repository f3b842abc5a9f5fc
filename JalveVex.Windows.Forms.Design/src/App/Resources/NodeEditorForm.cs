/*
 * Edits a NodeCollection in a modal dialog. EditNodesWithTitle builds the form, and its
 * constructor fills gridNodes with wrapper rows through clone. Selecting a row shows the wrapped
 * node's elements in gridItem and the node itself in propertyGrid. Property and cell edits go
 * straight to the original nodes. Added, removed or cleared rows reach the caller's collection
 * only when copyNodes runs after an OK result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalveVex.Collections;
using JalveVex.Windows.Forms.Grids;
using JalveVex.Windows.Forms.Data;


namespace App.Resources
{
	/// <summary>
	/// Each row in gridNodes is a wrapper Node whose Value is the node it edits. On OK, the
	/// originals are rebuilt from that tree. On Cancel, the caller's collection is left unchanged.
	/// </summary>
	internal class NodeEditorForm : Form
	{
		#region private vars
		/// <summary>
		/// Holds wrapper rows only; the caller's nodes are reached through each row's Value.
		/// </summary>
		private JalveVex.Windows.Forms.FlyGrid gridNodes;
		private JalveVex.Windows.Forms.Grids.TreeViewColumn columnNodes;
		private Button btnOk;
		private Button btnCancel;
		/// <summary>
		/// Shows one row per element of the selected original's Value.
		/// </summary>
		private JalveVex.Windows.Forms.FlyGrid gridItem;
		private JalveVex.Windows.Forms.Grids.Column columnItem;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.PropertyGrid propertyGrid;
		/// <summary>
		/// Sets the number of cells UpdateValues pads each selected value to, from 1 to 4096.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numUpDown;
		private System.Windows.Forms.Label lblItemsColCount;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Node types offered in the create submenus, in submenu order; createNodeFromMenu indexes
		/// it by MenuItem.Index.
		/// </summary>
		private Type[] createtypes = null;
		private NodeCollection nodesColl = null;
		/// <summary>
		/// While this is false, UpdateValues resets numUpDown to the selected node's element count.
		/// </summary>
		private bool userChangedColCount = false;
		#endregion

		#region ctors
		public NodeEditorForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// createTypes may be null or empty; then no submenus are added, and the create menus only
		/// make plain Nodes.
		/// </summary>
		public NodeEditorForm(NodeCollection coll, Type[] createTypes):this()
		{
			nodesColl = coll;
			// The grid is filled with wrappers. The caller's nodes themselves are not placed in
			// the grid.
			clone(coll, gridNodes.Rows.Items);
			createtypes = createTypes;
			SetNodesMenu(createTypes);
		}
		#endregion

		#region Overrides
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
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridNodes = new JalveVex.Windows.Forms.FlyGrid();
			this.columnNodes = new JalveVex.Windows.Forms.Grids.TreeViewColumn();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gridItem = new JalveVex.Windows.Forms.FlyGrid();
			this.columnItem = new JalveVex.Windows.Forms.Grids.Column();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.numUpDown = new System.Windows.Forms.NumericUpDown();
			this.lblItemsColCount = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.gridNodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// gridNodes
			// 
			this.gridNodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridNodes.Columns.HeadersHeight = 21;
			this.gridNodes.Columns.Items.AddRange(new JalveVex.Windows.Forms.Grids.Column[] {
																								this.columnNodes});
			this.gridNodes.Columns.Options = ((JalveVex.Windows.Forms.Grids.ColumnsOptions)(JalveVex.Windows.Forms.Grids.ColumnsOptions.DrawTextEllipse | JalveVex.Windows.Forms.Grids.ColumnsOptions.MouseMove));
			this.gridNodes.ForeColor = System.Drawing.SystemColors.WindowText;
			this.gridNodes.Location = new System.Drawing.Point(8, 8);
			this.gridNodes.Name = StringTable.ReadText1154_16();
			this.gridNodes.Opacity = 1;
			this.gridNodes.Options = ((JalveVex.Windows.Forms.Grids.GridOptions)(((((JalveVex.Windows.Forms.Grids.GridOptions.Activate | JalveVex.Windows.Forms.Grids.GridOptions.ShowMenu) 
				| JalveVex.Windows.Forms.Grids.GridOptions.ShowHeader) 
				| JalveVex.Windows.Forms.Grids.GridOptions.AllowColumnResize) 
				| JalveVex.Windows.Forms.Grids.GridOptions.ShowScrollbars)));
			this.gridNodes.Rows.DefaultRowHeight = 18;
			this.gridNodes.Size = new System.Drawing.Size(280, 367);
			this.gridNodes.TabIndex = 0;
			this.gridNodes.Text = StringTable.ReadText976_16();
			this.gridNodes.NodeSelectedChange += new JalveVex.Windows.Forms.NodeHandler(this.OnNodeSelected);
			// 
			// columnNodes
			// 
			this.columnNodes.Caption = StringTable.ReadText514_10();
			this.columnNodes.FieldName = StringTable.ReadText578_14();
			this.columnNodes.FitMode = JalveVex.Windows.Forms.Grids.ColumnFitMode.PercentToFit;
			this.columnNodes.ShowCheckBoxes = false;
			this.columnNodes.Width = 278;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.BackColor = System.Drawing.SystemColors.Control;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(584, 8);
			this.btnOk.Name = StringTable.ReadText1396_10();
			this.btnOk.Size = new System.Drawing.Size(80, 32);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = StringTable.ReadText94_6();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(584, 48);
			this.btnCancel.Name = StringTable.ReadText356_18();
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = StringTable.ReadText2274_12();
			// 
			// gridItem
			// 
			this.gridItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gridItem.Columns.HeadersHeight = 21;
			this.gridItem.Columns.Items.AddRange(new JalveVex.Windows.Forms.Grids.Column[] {
																								this.columnItem});
			this.gridItem.Columns.Options = ((JalveVex.Windows.Forms.Grids.ColumnsOptions)(JalveVex.Windows.Forms.Grids.ColumnsOptions.DrawTextEllipse | JalveVex.Windows.Forms.Grids.ColumnsOptions.MouseMove));
			this.gridItem.ForeColor = System.Drawing.SystemColors.WindowText;
			this.gridItem.Location = new System.Drawing.Point(296, 32);
			this.gridItem.Name = StringTable.ReadText2406_20();
			this.gridItem.Opacity = 1;
			this.gridItem.Rows.DefaultRowHeight = 18;
			this.gridItem.Rows.Options = ((JalveVex.Windows.Forms.Data.RowsOptions)(JalveVex.Windows.Forms.Data.RowsOptions.Editall));
			this.gridItem.Size = new System.Drawing.Size(280, 128);
			this.gridItem.TabIndex = 5;
			this.gridItem.Text = StringTable.ReadText976_16();
			this.gridItem.NodeCellChange += new JalveVex.Windows.Forms.NodeCellHandler(this.OnItemsCellChanged);
			// 
			// columnItem
			// 
			this.columnItem.Caption = StringTable.ReadText2440_12();
			this.columnItem.FieldName = StringTable.ReadText2354_10();
			this.columnItem.FitMode = JalveVex.Windows.Forms.Grids.ColumnFitMode.PercentToFit;
			this.columnItem.Width = 261;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1,
																					  this.menuItem2,
																					  this.menuItem3,
																					  this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Shortcut = System.Windows.Forms.Shortcut.F3;
			this.menuItem1.Text = StringTable.ReadText1008_8();
			this.menuItem1.Click += new System.EventHandler(this.OnCreateNode);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Shortcut = System.Windows.Forms.Shortcut.CtrlF3;
			this.menuItem2.Text = StringTable.ReadText2202_20();
			this.menuItem2.Click += new System.EventHandler(this.OnCreateChildNode);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.menuItem3.Text = StringTable.ReadText2016_14();
			this.menuItem3.Click += new System.EventHandler(this.OnDeleteNodes);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = StringTable.ReadText1838_12();
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// propertyGrid
			// 
			this.propertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.propertyGrid.BackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid.CommandsBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid.CommandsVisibleIfAvailable = true;
			this.propertyGrid.Font = new System.Drawing.Font(StringTable.ReadText1736_12(), 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.propertyGrid.HelpBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid.LargeButtons = true;
			this.propertyGrid.LineColor = System.Drawing.SystemColors.Control;
			this.propertyGrid.Location = new System.Drawing.Point(296, 168);
			this.propertyGrid.Name = StringTable.ReadText1574_16();
			this.propertyGrid.Size = new System.Drawing.Size(280, 208);
			this.propertyGrid.TabIndex = 9;
			this.propertyGrid.Text = StringTable.ReadText1336_24();
			this.propertyGrid.ToolbarVisible = false;
			this.propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
			this.propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
			// 
			// numUpDown
			// 
			this.numUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numUpDown.BackColor = System.Drawing.SystemColors.Window;
			this.numUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numUpDown.Location = new System.Drawing.Point(384, 8);
			this.numUpDown.Maximum = new System.Decimal(new int[] {
																	  4096,
																	  0,
																	  0,
																	  0});
			this.numUpDown.Minimum = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.numUpDown.Name = StringTable.ReadText1080_24();
			this.numUpDown.Size = new System.Drawing.Size(192, 22);
			this.numUpDown.TabIndex = 10;
			this.numUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numUpDown.Value = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			// 
			// lblItemsColCount
			// 
			this.lblItemsColCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemsColCount.AutoSize = true;
			this.lblItemsColCount.Location = new System.Drawing.Point(304, 8);
			this.lblItemsColCount.Name = StringTable.ReadText2242_12();
			this.lblItemsColCount.Size = new System.Drawing.Size(75, 18);
			this.lblItemsColCount.TabIndex = 11;
			this.lblItemsColCount.Text = StringTable.ReadText374_24();
			// 
			// NodeEditorForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(672, 387);
			this.Controls.Add(this.lblItemsColCount);
			this.Controls.Add(this.gridNodes);
			this.Controls.Add(this.gridItem);
			this.Controls.Add(this.numUpDown);
			this.Controls.Add(this.propertyGrid);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Menu = this.mainMenu1;
			this.Name = StringTable.ReadText514_22();
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringTable.ReadText2382_24();
			((System.ComponentModel.ISupportInitialize)(this.gridNodes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDown)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region private static
		/// <summary>
		/// Reverses clone: each wrapper's Value node is put back into toColl, and its children are
		/// rebuilt the same way. Events stay suspended while toColl is being cleared and refilled.
		/// </summary>
		static void copyNodes(NodeCollection fromColl, NodeCollection toColl)
		{
			toColl.SuspendEvents();
			try
			{
				// Clearing first means membership and order come wholly from the wrapper tree, so
				// nodes whose wrappers were removed are dropped.
				toColl.Clear();
				foreach(Node node in fromColl)
				{
					// Assumes every row was made by clone or by the create handlers, so Value is
					// always a Node.
					Node tonode = node.Value as Node;
					// The recursion also runs when only the original has children, so children
					// whose wrappers were all deleted are cleared; a node with three children
					// whose three wrapper rows were removed ends up with none.
					if (node.HasChildren || tonode.HasChildren)
					{
						copyNodes(node.Items, tonode.Items);
					}
					toColl.Add(tonode);
				}
			}
			finally
			{
				toColl.ResumeEvents();
			}
		}
		/// <summary>
		/// Wraps each node in a new Node whose Value is the original, recursing into children.
		/// ResumeEvents runs in finally so the collection never stays suspended.
		/// </summary>
		static void clone(NodeCollection fromColl, NodeCollection toColl)
		{
			toColl.SuspendEvents();
			try
			{
				toColl.Clear();
				foreach(Node node in fromColl)
				{
					// The original is passed as object so it becomes the wrapper's Value; it is
					// not itself added to toColl.
					Node tonode = new Node((object)node);
					if (node.HasChildren)
					{
						clone(node.Items, tonode.Items);
					}
					toColl.Add(tonode);
				}
			}
			finally
			{
				toColl.ResumeEvents();
			}
		}
		#endregion

		#region static methods
		public static NodeCollection EditNodes(NodeCollection origin, Type[] createTypes)
		{
			return EditNodesWithTitle(string.Empty, origin, createTypes);
		}
		/// <summary>
		/// The title gets a prefix only when ownertext is non-empty.
		/// </summary>
		public static NodeCollection EditNodesWithTitle(string ownertext, NodeCollection origin, Type[] createTypes)
		{
			NodeEditorForm nodesForm = new NodeEditorForm(origin, createTypes);
			if (ownertext!=null && ownertext!=string.Empty)
				nodesForm.Text = StringTable.ReadText2452_10() + ownertext;
			// Only OK applies the edited structure, and the same origin instance is returned
			// either way.
			if (nodesForm.ShowDialog() == DialogResult.OK)
			{
				copyNodes(nodesForm.gridNodes.Rows.Items, origin);
			}
			return origin;
		}
		#endregion

		#region protected
		/// <summary>
		/// Lists node.Value in gridItem, one row per element when it is enumerable. If there are
		/// fewer rows than cellsCount, the list is padded with empty strings and an array is
		/// written back to node.Value. For example, a 2-element value with cellsCount 4 becomes a
		/// 4-element array whose last two entries are empty strings.
		/// </summary>
		protected virtual void UpdateValues(Node node, int cellsCount)
		{
			gridItem.Rows.Items.Clear();
			if (node!=null)
			{
				// Strings are excluded so that a text value stays one row instead of becoming one
				// row per character.
				if (node.Value is System.Collections.IEnumerable && !(node.Value is string))
				{
					System.Collections.IEnumerable coll = node.Value as System.Collections.IEnumerable;
					foreach(object obj in coll)
					{
						gridItem.Rows.Items.Add(new Node(obj));
					}
					// The spinner follows the element count, at least its minimum, until the user has set it.
					if (!this.userChangedColCount)
						numUpDown.Value = Math.Max(gridItem.Rows.Items.Count, numUpDown.Minimum);
				}
				else
					if (node.Value!=null)
					gridItem.Rows.Items.Add(new Node(node.Value));
				// A scalar value counts as one row and null counts as none. With cellsCount 3, a
				// value 7 becomes {7, "", ""}, and a null value becomes three empty strings.
				bool changed = false;
				if (gridItem.Rows.Items.Count < cellsCount)
				{
					for(int i = gridItem.Rows.Items.Count; i < cellsCount; i++)
					{
						gridItem.Rows.Items.Add(new Node(string.Empty));
					}
					changed = true;
				}
				if (changed)
				{
					// The array replaces node.Value so that its length matches the rows shown,
					// which OnItemsCellChanged addresses by row index.
					object[] upd = new object[gridItem.Rows.Items.Count];
					for(int i = 0; i < gridItem.Rows.Items.Count; i++)
					{
						upd[i] = gridItem.Rows.Items[i].Value;
					}
					node.Value = upd;
				}
			}
		}
		#endregion

		#region private
		/// <summary>
		/// Creating a child and deleting need a selected row; creating a sibling does not.
		/// </summary>
		private void EnableNodeMenus(Node node)
		{
			menuItem2.Enabled = (node!=null);
			menuItem3.Enabled = (node!=null);
		}

		private void SetNodesMenu(Type[] Items)
		{
			if (Items!=null && Items.Length>0)
			{
				foreach(Type item in Items)
				{
					// The submenu index matches the position in createTypes, and
					// createNodeFromMenu depends on that.
					menuItem1.MenuItems.Add(new MenuItem(item.ToString(), new EventHandler(OnCreateNode)));
					menuItem2.MenuItems.Add(new MenuItem(item.ToString(), new EventHandler(OnCreateChildNode)));
				}
			}
		}

		private Node[] GetSelectedNodes()
		{
			// Each selected wrapper is mapped to its Value, so callers get the original nodes
			// rather than the grid rows.
			NodeBase[] selection = gridNodes.Rows.GetSelection();
			if (selection!=null)
			{
				Node[] nodes = new Node[selection.Length];
				for(int i = 0; i < selection.Length; i++)
				{
					nodes[i] = selection[i].Value as Node;
				}
				return nodes;
			}
			return null;
		}

		private void OnNodeSelected(object sender, NodeBase e)
		{
			Node node = e.Value as Node;
			EnableNodeMenus(node);
			// cellsCount is read before UpdateValues can move the spinner, so padding uses the
			// spinner value from before this selection.
			UpdateValues(node, (int)numUpDown.Value);
			Node[] nds = this.GetSelectedNodes();
			// With two or more rows selected, propertyGrid edits all the selected originals
			// together; otherwise it shows only the focused row's original.
			if (nds==null || nds.Length< 2)
			{
				propertyGrid.SelectedObject = node;				
			}
			else
			{
				propertyGrid.SelectedObjects = nds;
			}

		}

		/// <summary>
		/// The top-level menu items create a plain Node. Submenu items create an instance of
		/// createtypes[Index], which yields null if that type is not a Node.
		/// </summary>
		private Node createNodeFromMenu(MenuItem item)
		{
			Node node = null;
			if (item==menuItem1 || item==menuItem2)
			{
				node = new Node();
			}
			else
				node = Activator.CreateInstance(this.createtypes[item.Index]) as Node;
			
			return node;
		}


		private void OnCreateNode(object sender, EventArgs e)
		{
			Node node = createNodeFromMenu(sender as MenuItem);
			// A new sibling is added beside the selected row, or at the root when nothing is
			// selected. It is always wrapped, to keep the wrapper/Value invariant.
			if (gridNodes.Selected!=null)
			{
				// Parent is the parent wrapper row. It is null for a root row, so the new sibling
				// goes into the root rows.
				Node parentNode = gridNodes.Selected.Parent as Node;
				if (parentNode!=null)
				{
					parentNode.Items.Add(new Node(node));
				}
				else
					gridNodes.Rows.Items.Add(new Node(node));
			}
			else
				gridNodes.Rows.Items.Add(new Node(node));

		}
		private void OnCreateChildNode(object sender, EventArgs e)
		{
			Node node = createNodeFromMenu(sender as MenuItem);
			// With no selection there is no parent, so nothing is created.
			if (gridNodes.Selected!=null)
			{
				gridNodes.Selected.Items.Add(new Node(node));
			}
		}

		/// <summary>
		/// Removes only the wrapper row; the original node leaves the caller's collection when OK
		/// rebuilds it, so Cancel keeps it.
		/// </summary>
		private void OnDeleteNodes(object sender, EventArgs e)
		{
			// Every selected wrapper is removed; when the selection is empty, the focused row is
			// removed instead.
			NodeBase[] ns = gridNodes.Rows.GetSelection();
			if (ns!=null && ns.Length > 0)
			{
				foreach(NodeBase item in ns)
				{
					Node node = (Node)item;
					node.Remove();
				}
			}
			else
				if (gridNodes.Selected!=null)
			{
				gridNodes.Selected.Remove();
			}
		}

		private void menuItem4_Click(object sender, EventArgs e)
		{
			// Removes every wrapper row. On OK, copyNodes then empties the caller's collection; on
			// Cancel, the collection is kept.
			gridNodes.Rows.Items.Clear();
		}

		/// <summary>
		/// The row index in gridItem is used as the cell index. The edited value goes to every
		/// selected node.
		/// </summary>
		private void OnItemsCellChanged(object sender, NodeBase node, int CellIndex, object e)
		{
			// Because UpdateValues made one row per element, the row index is the element index;
			// editing the third row sets cell 2 on each selected node.
			int itemIndex = gridItem.Rows.Items.IndexOf(node);
			Node[] nds = this.GetSelectedNodes();
			if (nds!=null && nds.Length>0)
			{
				foreach(Node nd in nds)
				{
					nd.SetCellValue(itemIndex, e);
				}
			}
		}

		#endregion
	}
}
