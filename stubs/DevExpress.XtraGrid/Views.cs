// Stand-in for the DevExpress.XtraGrid library: grid views, columns, bands and their option
// groups. The settings the DataGridView can show are applied by GridControl.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
	public enum ColumnFilterMode { Value, DisplayText }
	public enum ColumnSortMode { Default, Value, DisplayText, Custom }
}

namespace DevExpress.XtraGrid.Columns
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool ReadOnly { get; set; }
		public DefaultBoolean AllowSort { get; set; }
	}

	public class GridColumn : Component
	{
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public string Caption { get; set; }
		public string FieldName { get; set; }
		public string Name { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public ColumnFilterMode FilterMode { get; set; }
		public ColumnSortMode SortMode { get; set; }
		public int MinWidth { get; set; } = 20;
		public int Width { get; set; } = 75;
		public bool Visible { get; set; }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
	}

	public class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
		public GridColumn Column { get; private set; }
		public ColumnSortOrder SortOrder { get; private set; }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ScrollVisibility { Never, Always, Auto }
	public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }
	public enum ShowFilterPanelMode { Default, ShowAlways, Never }

	public class BaseView : Component, ISupportInitialize
	{
		public GridControl GridControl { get; set; }
		public string Name { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	[Flags]
	public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }

	public class OptionsCustomization { public bool AllowColumnMoving { get; set; } = true; public bool AllowGroup { get; set; } = true; public bool ShowBandsInCustomizationForm { get; set; } = true; }
	public class OptionsDetail { public bool ShowDetailTabs { get; set; } = true; public bool SmartDetailExpand { get; set; } = true; }
	public class OptionsFilter { public bool AllowFilterEditor { get; set; } = true; }
	public class OptionsHint { public bool ShowBandHeaderHints { get; set; } = true; public bool ShowCellHints { get; set; } = true; public bool ShowColumnHeaderHints { get; set; } = true; }
	public class OptionsLayoutColumns { public bool AddNewColumns { get; set; } = true; public bool RemoveOldColumns { get; set; } = true; }
	public class OptionsLayout { public OptionsLayoutColumns Columns { get; } = new OptionsLayoutColumns(); }
	public class OptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; }
	public class OptionsView { public bool ShowBands { get; set; } = true; public bool ShowDetailButtons { get; set; } = true; public bool ShowGroupPanel { get; set; } = true; public ShowFilterPanelMode ShowFilterPanelMode { get; set; } }

	/// <summary>
	/// Of these settings, this stub passes only OptionsCustomization.AllowColumnMoving and
	/// VertScrollVisibility to the DataGridView; DevExpress acts on the others too, such as showing
	/// the group panel.
	/// </summary>
	public class GridView : BaseView
	{
		public int HorzScrollStep { get; set; }
		public ScrollVisibility HorzScrollVisibility { get; set; }
		public ScrollVisibility VertScrollVisibility { get; set; }
		public ScrollStyleFlags ScrollStyle { get; set; }
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
		public bool SynchronizeClones { get; set; }
		public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
		public OptionsDetail OptionsDetail { get; } = new OptionsDetail();
		public OptionsFilter OptionsFilter { get; } = new OptionsFilter();
		public OptionsHint OptionsHint { get; } = new OptionsHint();
		public OptionsLayout OptionsLayout { get; } = new OptionsLayout();
		public OptionsMenu OptionsMenu { get; } = new OptionsMenu();
		public OptionsView OptionsView { get; } = new OptionsView();
		/// <summary>
		/// A plain GridView gives no columns in this stub, so only an AdvBandedGridView shows any;
		/// a DevExpress GridView shows its own Columns collection.
		/// </summary>
		internal virtual IEnumerable<GridColumn> ShownColumns { get { yield break; } }
	}
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
	public class BandedGridColumn : GridColumn
	{
	}

	public class GridBand : Component
	{
		public List<BandedGridColumn> Columns { get; } = new List<BandedGridColumn>();
		public int MinWidth { get; set; }
		public string Name { get; set; }
		public int Width { get; set; }
	}

	public class AdvBandedGridView : DevExpress.XtraGrid.Views.Grid.GridView
	{
		public List<GridBand> Bands { get; } = new List<GridBand>();
		public List<BandedGridColumn> Columns { get; } = new List<BandedGridColumn>();

		/// <summary>The visible columns in band order; columns in no band follow.</summary>
		internal override IEnumerable<GridColumn> ShownColumns
		{
			// This stub lays every band's columns out in one row in list order; AdvBandedGridView
			// can stack a band's columns in several rows by their row index.
			get
			{
				List<BandedGridColumn> shown = new List<BandedGridColumn>();
				foreach (GridBand b in Bands)
					shown.AddRange(b.Columns);
				shown.AddRange(Columns.FindAll(c => !shown.Contains(c)));
				return shown.FindAll(c => c.Visible);
			}
		}
	}
}
