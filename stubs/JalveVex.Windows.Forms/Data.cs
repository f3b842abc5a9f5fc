// Stand-in for the JalveVex grid's data side (JalveVex.Windows.Forms.Data): nodes with values,
// child nodes, state and styles, the row collection of a FlyGrid and its filters. The type
// converters and the node editor are the ones of the design library (014), named by string.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using JalveVex.Collections;

namespace JalveVex.Windows.Forms.Data
{
	public enum NodeState
	{
		Unspecified,
		Expanded,
		Collapsed
	}

	[Flags]
	public enum RowsOptions
	{
		None = 0,
		Editall = 1
	}

	public abstract class NodeBase
	{
		private object value;
		private NodeCollection items;
		internal NodeCollection collection;

		public object Value
		{
			get { return value; }
			set
			{
				this.value = value;
				collection?.OnChanged();
			}
		}

		public NodeCollection Items
		{
			get { return items ?? (items = new NodeCollection(this)); }
		}

		public NodeBase Parent
		{
			get { return collection?.Owner; }
		}

		public void Remove()
		{
			collection?.Remove(this);
		}

		internal bool HasItems
		{
			get { return items != null && items.Count > 0; }
		}

		internal void Changed()
		{
			collection?.OnChanged();
		}

		public override string ToString()
		{
			object[] cells = value as object[];
			if (cells != null)
				return string.Join("; ", cells.Select(c => Convert.ToString(c)));
			return value == null ? GetType().Name : value.ToString();
		}
	}

	[DesignTimeVisible(true)]
	[TypeConverter("JalveVex.Windows.Forms.Design.NodeConverter, JalveVex.Windows.Forms.Design")]
	public class Node : NodeBase
	{
		private NodeState state;

		public Node() { }
		public Node(object value) { Value = value; }
		public Node(object value, Node[] children) : this(value) { foreach (Node n in children) Items.Add(n); }
		public Node(object value, Node[] children, NodeState state) : this(value, children) { this.state = state; }
		public Node(object value, NodeState state) : this(value) { this.state = state; }

		public bool HasChildren
		{
			get { return HasItems; }
		}

		public NodeState State
		{
			get { return state; }
			set
			{
				state = value;
				Changed();
			}
		}

		/// <summary>Cell i of a node whose value is an array of cells; a plain value is cell 0.</summary>
		public void SetCellValue(int index, object value)
		{
			object[] cells = Value as object[];
			if (cells == null)
			{
				if (index == 0)
				{
					Value = value;
					return;
				}
				cells = new object[] { Value };
			}
			else
				cells = (object[])cells.Clone();
			if (index >= cells.Length)
				Array.Resize(ref cells, index + 1);
			cells[index] = value;
			Value = cells;
		}
	}

	[DesignTimeVisible(true)]
	[TypeConverter("JalveVex.Windows.Forms.Design.StyledNodeConverter, JalveVex.Windows.Forms.Design")]
	public class StyledNode : Node
	{
		private Color foreColor = Color.Empty;
		private Color backColor = Color.Empty;
		private FontStyle fontStyle = FontStyle.Regular;

		public StyledNode() { }
		public StyledNode(object value) : base(value) { }
		public StyledNode(object value, Node[] children) : base(value, children) { }
		public StyledNode(object value, Node[] children, NodeState state) : base(value, children, state) { }
		public StyledNode(object value, NodeState state) : base(value, state) { }
		public StyledNode(object value, Color foreColor, Color backColor) : base(value) { Style(foreColor, backColor, FontStyle.Regular); }
		public StyledNode(object value, Node[] children, Color foreColor, Color backColor) : base(value, children) { Style(foreColor, backColor, FontStyle.Regular); }
		public StyledNode(object value, Node[] children, NodeState state, Color foreColor, Color backColor) : base(value, children, state) { Style(foreColor, backColor, FontStyle.Regular); }
		public StyledNode(object value, NodeState state, Color foreColor, Color backColor) : base(value, state) { Style(foreColor, backColor, FontStyle.Regular); }
		public StyledNode(object value, FontStyle fontStyle) : base(value) { Style(Color.Empty, Color.Empty, fontStyle); }
		public StyledNode(object value, Node[] children, FontStyle fontStyle) : base(value, children) { Style(Color.Empty, Color.Empty, fontStyle); }
		public StyledNode(object value, Node[] children, NodeState state, FontStyle fontStyle) : base(value, children, state) { Style(Color.Empty, Color.Empty, fontStyle); }
		public StyledNode(object value, NodeState state, FontStyle fontStyle) : base(value, state) { Style(Color.Empty, Color.Empty, fontStyle); }
		public StyledNode(object value, Color foreColor, Color backColor, FontStyle fontStyle) : base(value) { Style(foreColor, backColor, fontStyle); }
		public StyledNode(object value, Node[] children, Color foreColor, Color backColor, FontStyle fontStyle) : base(value, children) { Style(foreColor, backColor, fontStyle); }
		public StyledNode(object value, Node[] children, NodeState state, Color foreColor, Color backColor, FontStyle fontStyle) : base(value, children, state) { Style(foreColor, backColor, fontStyle); }
		public StyledNode(object value, NodeState state, Color foreColor, Color backColor, FontStyle fontStyle) : base(value, state) { Style(foreColor, backColor, fontStyle); }

		private void Style(Color fore, Color back, FontStyle style)
		{
			foreColor = fore;
			backColor = back;
			fontStyle = style;
		}

		public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed(); } }
		public Color BackColor { get { return backColor; } set { backColor = value; Changed(); } }
		public FontStyle FontStyle { get { return fontStyle; } set { fontStyle = value; Changed(); } }
	}

	[DesignTimeVisible(true)]
	[TypeConverter("JalveVex.Windows.Forms.Design.TreeNodeConverter, JalveVex.Windows.Forms.Design")]
	public class TreeViewNode : Node
	{
		private int imageIndex = -1;
		private int selectedImageIndex = -1;

		public TreeViewNode() { }
		public TreeViewNode(object value) : base(value) { }
		public TreeViewNode(object value, Node[] children) : base(value, children) { }
		public TreeViewNode(object value, Node[] children, NodeState state) : base(value, children, state) { }
		public TreeViewNode(object value, NodeState state) : base(value, state) { }
		public TreeViewNode(object value, int imageIndex, int selectedImageIndex) : base(value) { Images(imageIndex, selectedImageIndex); }
		public TreeViewNode(object value, Node[] children, int imageIndex, int selectedImageIndex) : base(value, children) { Images(imageIndex, selectedImageIndex); }
		public TreeViewNode(object value, Node[] children, NodeState state, int imageIndex, int selectedImageIndex) : base(value, children, state) { Images(imageIndex, selectedImageIndex); }
		public TreeViewNode(object value, NodeState state, int imageIndex, int selectedImageIndex) : base(value, state) { Images(imageIndex, selectedImageIndex); }

		private void Images(int image, int selected)
		{
			imageIndex = image;
			selectedImageIndex = selected;
		}

		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Changed(); } }
		public int SelectedImageIndex { get { return selectedImageIndex; } set { selectedImageIndex = value; Changed(); } }
	}

	/// <summary>Nodes under an owner node, or the rows of a grid when the owner is null.</summary>
	public class NodeCollection : EventCollection
	{
		private readonly NodeBase owner;

		public NodeCollection(NodeBase owner) { this.owner = owner; }

		internal NodeBase Owner { get { return owner; } }

		public Node this[int index] { get { return (Node)List[index]; } }

		public int Add(Node node) { return List.Add(node); }

		public int IndexOf(NodeBase node) { return List.IndexOf(node); }

		public void Remove(NodeBase node) { List.Remove(node); }

		public void CopyTo(Node[] array, int index) { InnerList.CopyTo(array, index); }

		protected override void OnInsert(int index, object value)
		{
			NodeBase node = (NodeBase)value;
			if (node.collection != null && node.collection != this)
				node.collection.Remove(node);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((NodeBase)value).collection = this;
			base.OnInsertComplete(index, value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((NodeBase)value).collection = null;
			base.OnRemoveComplete(index, value);
		}

		protected override void OnClear()
		{
			foreach (NodeBase node in InnerList)
				node.collection = null;
		}

		/// <summary>A change below a node is a change of the collection that holds the node.</summary>
		protected internal override void OnChanged()
		{
			base.OnChanged();
			owner?.Changed();
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Rows
	{
		private readonly FlyGrid grid;
		private readonly NodeCollection items = new NodeCollection(null);
		private RowsOptions options;

		internal Rows(FlyGrid grid)
		{
			this.grid = grid;
			items.Changed += (s, e) => grid.RefreshGrid();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor("JalveVex.Windows.Forms.Design.NodeCollectionEditor, JalveVex.Windows.Forms.Design", typeof(UITypeEditor))]
		public NodeCollection Items { get { return items; } }

		/// <summary>The list the designer builds columns from.</summary>
		public object DataSource { get; set; }

		public int DefaultRowHeight { get; set; } = 18;

		public RowsOptions Options
		{
			get { return options; }
			set
			{
				options = value;
				grid.RefreshGrid();
			}
		}

		public NodeBase[] GetSelection() { return grid.GetSelection(); }
	}

	/// <summary>A row filter entry; the designers only list these.</summary>
	public class FilterItem
	{
	}

	public class FilterCollection : CollectionBase
	{
		public FilterItem this[int index] { get { return (FilterItem)List[index]; } }
	}
}
