// Stand-in for the JalveVex tree-grid control FlyGrid: shows its columns and its nodes (indented
// under a hierarchy column, collapsed nodes without children) in a WinForms ListView, keeps the
// selection, sizes FillContent/PercentToFit columns, and lets rows be edited in place when the
// rows allow it. Its designer is FlyGridDesigner of the design library (014), named by string.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JalveVex.Windows.Forms.Data;
using JalveVex.Windows.Forms.Grids;

namespace JalveVex.Windows.Forms
{
	public delegate void NodeHandler(object sender, NodeBase node);

	public delegate void NodeCellHandler(object sender, NodeBase node, int cellIndex, object value);

	[Designer("JalveVex.Windows.Forms.FlyGridDesigner, JalveVex.Windows.Forms.Design")]
	public class FlyGrid : Control, ISupportInitialize
	{
		private readonly ListView view = new ListView();
		private readonly Columns columns;
		private readonly Rows rows;
		private GridOptions options = GridOptions.Activate | GridOptions.ShowHeader | GridOptions.AllowColumnResize | GridOptions.ShowScrollbars;
		private int initCount;
		private bool refreshing;

		public event NodeHandler NodeSelectedChange;
		public event NodeCellHandler NodeCellChange;

		public FlyGrid()
		{
			columns = new Columns(this);
			rows = new Rows(this);
			columns.Items.Changed += (s, e) => RefreshGrid();
			view.View = View.Details;
			view.FullRowSelect = true;
			view.HideSelection = false;
			view.Dock = DockStyle.Fill;
			view.SelectedIndexChanged += OnViewSelectionChanged;
			view.AfterLabelEdit += OnViewLabelEdited;
			Controls.Add(view);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Columns Columns { get { return columns; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Rows Rows { get { return rows; } }

		public GridOptions Options
		{
			get { return options; }
			set
			{
				options = value;
				RefreshGrid();
			}
		}

		public double Opacity { get; set; } = 1;

		/// <summary>The focused row, else the first selected one.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Node Selected
		{
			get
			{
				ListViewItem item = view.FocusedItem != null && view.FocusedItem.Selected ? view.FocusedItem : view.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
				return item == null ? null : item.Tag as Node;
			}
		}

		public void BeginInit() { initCount++; }

		public void EndInit()
		{
			if (initCount > 0 && --initCount == 0)
				RefreshGrid();
		}

		internal NodeBase[] GetSelection()
		{
			return view.SelectedItems.Cast<ListViewItem>().Select(i => (NodeBase)i.Tag).ToArray();
		}

		internal void RefreshGrid()
		{
			if (initCount > 0 || refreshing)
				return;
			refreshing = true;
			try
			{
				HashSet<object> selected = new HashSet<object>(view.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag));
				view.BeginUpdate();
				view.Columns.Clear();
				view.Items.Clear();
				foreach (Column c in columns.Items)
					view.Columns.Add(c.Caption, c.Width);
				view.HeaderStyle = (options & GridOptions.ShowHeader) != 0 ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
				view.LabelEdit = (rows.Options & RowsOptions.Editall) != 0;
				view.CheckBoxes = columns.Items.OfType<TreeViewColumn>().Any(c => c.ShowCheckBoxes);
				AddRows(rows.Items, 0, selected);
				FitColumns();
				view.EndUpdate();
			}
			finally
			{
				refreshing = false;
			}
		}

		private void AddRows(NodeCollection nodes, int level, HashSet<object> selected)
		{
			foreach (Node node in nodes)
			{
				ListViewItem item = new ListViewItem();
				item.Tag = node;
				for (int i = 0; i < columns.Items.Count; i++)
				{
					string text = CellText(node, columns.Items[i], i);
					if (columns.Items[i] is HierachyColumn)
						text = new string(' ', 4 * level) + (node.HasChildren ? (node.State == NodeState.Collapsed ? "+ " : "- ") : "") + text;
					if (i == 0)
						item.Text = text;
					else
						item.SubItems.Add(text);
				}
				StyledNode styled = node as StyledNode;
				if (styled != null)
				{
					if (styled.ForeColor != Color.Empty) item.ForeColor = styled.ForeColor;
					if (styled.BackColor != Color.Empty) item.BackColor = styled.BackColor;
					if (styled.FontStyle != FontStyle.Regular) item.Font = new Font(view.Font, styled.FontStyle);
				}
				view.Items.Add(item);
				item.Selected = selected.Contains(node);
				if (node.HasChildren && node.State != NodeState.Collapsed)
					AddRows(node.Items, level + 1, selected);
			}
		}

		/// <summary>
		/// An array value holds one cell per column; a named field is read from the value; a plain
		/// value fills the first column.
		/// </summary>
		private static string CellText(NodeBase node, Column column, int index)
		{
			object value = node.Value;
			object[] cells = value as object[];
			if (cells != null)
				value = index < cells.Length ? cells[index] : null;
			else if (value != null && !string.IsNullOrEmpty(column.FieldName) && TypeDescriptor.GetProperties(value)[column.FieldName] != null)
				value = TypeDescriptor.GetProperties(value)[column.FieldName].GetValue(value);
			else if (index > 0)
				value = null;
			return column.Format(value);
		}

		private void FitColumns()
		{
			int fixedWidth = 0, weights = 0;
			for (int i = 0; i < columns.Items.Count; i++)
			{
				Column c = columns.Items[i];
				if (c.FitMode == ColumnFitMode.FillContent)
				{
					int w = TextRenderer.MeasureText(c.Caption, view.Font).Width;
					foreach (ListViewItem item in view.Items)
						w = Math.Max(w, TextRenderer.MeasureText(item.SubItems[i].Text, view.Font).Width);
					c.SetMeasuredWidth(w + 8);
					view.Columns[i].Width = w + 8;
				}
				if (c.FitMode == ColumnFitMode.PercentToFit)
					weights += Math.Max(c.Width, 1);
				else
					fixedWidth += view.Columns[i].Width;
			}
			int free = Math.Max(view.ClientSize.Width - fixedWidth, 0);
			for (int i = 0; i < columns.Items.Count && weights > 0; i++)
				if (columns.Items[i].FitMode == ColumnFitMode.PercentToFit)
					view.Columns[i].Width = free * Math.Max(columns.Items[i].Width, 1) / weights;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (columns.Items.OfType<Column>().Any(c => c.FitMode == ColumnFitMode.PercentToFit))
				RefreshGrid();
		}

		private void OnViewSelectionChanged(object sender, EventArgs e)
		{
			Node node = Selected;
			if (!refreshing && node != null && NodeSelectedChange != null)
				NodeSelectedChange(this, node);
		}

		/// <summary>An edited row label is the first cell of the row's node.</summary>
		private void OnViewLabelEdited(object sender, LabelEditEventArgs e)
		{
			if (e.Label == null)
				return;
			Node node = (Node)view.Items[e.Item].Tag;
			refreshing = true;
			try
			{
				node.SetCellValue(0, e.Label);
			}
			finally
			{
				refreshing = false;
			}
			NodeCellChange?.Invoke(this, node, 0, e.Label);
		}
	}
}
