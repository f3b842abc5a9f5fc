/*
 * Builds the designer grid's columns from the item properties of the rows' data source, unwrapping
 * an IListSource first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using JalveVex.Windows.Forms.Grids;

namespace JalveVex.Windows.Forms
{
	public partial class FlyGridDesigner
	{
		/// <summary>
		/// Builds the grid's columns from the properties of the rows' data source.
		/// </summary>
		private void OnAddColumns( object sender, EventArgs e )
		{
			FlyGrid grid = this.Control as FlyGrid;
			// Nothing changes when the designed control is no FlyGrid or no data source is set.
			if( grid == null || grid.Rows.DataSource == null )
				return;

			object list = grid.Rows.DataSource;
			IListSource source = list as IListSource;
			if( source != null )
				list = source.GetList();

			PropertyDescriptorCollection descriptors = ListBindingHelper.GetListItemProperties( list );
			// The ITypedList cast gives null when the list does not implement it.
			this.FillColumns( descriptors, grid.Columns, true, list as ITypedList );
		}
	}
}
