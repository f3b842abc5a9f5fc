// Stand-in for the DevExpress.XtraGrid library: the grid control. It shows the rows of its data
// source in a DataGridView with one column per visible column of the main view: check boxes for
// check editors, a button for button editors (raising the editor's ButtonClick with the cell value
// and storing the value the handler leaves) and formatted text otherwise.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class NavigatorButton { public bool Enabled { get; set; } = true; public bool Visible { get; set; } = true; }
	public class NavigatorButtons { public NavigatorButton Append { get; } = new NavigatorButton(); public NavigatorButton Remove { get; } = new NavigatorButton(); }
	public class ControlNavigator { public NavigatorButtons Buttons { get; } = new NavigatorButtons(); public string Name { get; set; } }

	public class GridControl : UserControl, ISupportInitialize
	{
		readonly DataGridView grid = new DataGridView();
		readonly Dictionary<DataGridViewColumn, GridColumn> columns = new Dictionary<DataGridViewColumn, GridColumn>();
		object dataSource;
		int updates;

		public GridControl()
		{
			grid.Dock = DockStyle.Fill;
			grid.AutoGenerateColumns = false;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.RowHeadersVisible = false;
			grid.CellContentClick += CellContentClick;
			grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			Controls.Add(grid);
		}

		public object DataSource { get { return dataSource; } set { dataSource = value; grid.DataSource = value; } }
		public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public BaseView MainView { get; set; }
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		/// <summary>
		/// Ignored in this stub, which shows no navigator; in DevExpress, true shows the embedded
		/// navigator bar under the grid.
		/// </summary>
		public bool UseEmbeddedNavigator { get; set; }
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();

		public void BeginUpdate() { updates++; grid.SuspendLayout(); }
		public void EndUpdate()
		{
			if (updates > 0 && --updates == 0)
			{
				grid.ResumeLayout();
				grid.Refresh();
			}
		}

		public void BeginInit() { }

		/// <summary>Builds the DataGridView columns from the main view.</summary>
		public void EndInit()
		{
			// Columns are built only here, so columns changed on the view after EndInit do not
			// show until EndInit runs again; DevExpress updates the grid as the view's columns
			// change.
			grid.Columns.Clear();
			columns.Clear();
			GridView view = MainView as GridView;
			if (view == null)
				return;
			grid.AllowUserToOrderColumns = view.OptionsCustomization.AllowColumnMoving;
			grid.ScrollBars = view.VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
			foreach (GridColumn c in view.ShownColumns)
			{
				DataGridViewColumn col;
				if (c.ColumnEdit is RepositoryItemCheckEdit)
					col = new DataGridViewCheckBoxColumn();
				else if (c.ColumnEdit is RepositoryItemButtonEdit && !(c.ColumnEdit is RepositoryItemSpinEdit))
					col = new DataGridViewButtonColumn();
				else
					col = new DataGridViewTextBoxColumn();
				col.DataPropertyName = c.FieldName;
				col.HeaderText = c.Caption ?? c.FieldName;
				col.Name = c.Name;
				col.MinimumWidth = Math.Max(2, c.MinWidth);
				col.Width = Math.Max(col.MinimumWidth, c.Width);
				col.ReadOnly = c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit;
				// Header clicks never sort in this stub, unlike the DevExpress grid, which sorts
				// by a column when its header is clicked.
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
				if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString))
					col.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
				if (c.AppearanceCell.Options.UseTextOptions)
					col.DefaultCellStyle.WrapMode = c.AppearanceCell.TextOptions.WordWrap == DevExpress.Utils.WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.False;
				columns[col] = c;
				grid.Columns.Add(col);
			}
		}

		void CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			DataGridViewColumn col = grid.Columns[e.ColumnIndex];
			GridColumn c;
			if (!(col is DataGridViewButtonColumn) || !columns.TryGetValue(col, out c) || col.ReadOnly)
				return;
			object row = grid.Rows[e.RowIndex].DataBoundItem;
			PropertyDescriptor p = row == null ? null : TypeDescriptor.GetProperties(row)[c.FieldName];
			if (p == null)
				return;
			RepositoryItemButtonEdit item = (RepositoryItemButtonEdit)c.ColumnEdit;
			using (ButtonEdit editor = new ButtonEdit(item))
			{
				editor.EditValue = p.GetValue(row);
				item.RaiseButtonClick(editor);
				if (!p.IsReadOnly && !Equals(editor.EditValue, p.GetValue(row)))
				{
					p.SetValue(row, editor.EditValue);
					grid.InvalidateRow(e.RowIndex);
				}
			}
		}
	}
}
