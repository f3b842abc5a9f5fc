using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;

using App.Resources;
using JalveVex.Windows.Forms;
using JalveVex.Windows.Forms.Grids;
using JalveVex.Windows.Forms.Design;
using JalveVex.Obfuscator;
using N = JalveVex.Localized.Localizer;

namespace JalveVex.Windows.Forms
{
	/// <summary>
	/// Summary description for FlyGridDesigner.
	/// </summary>
	#if !DEBUG
	[NotObfuscate]
	#endif
	public partial class FlyGridDesigner : ControlDesigner
	{
		IComponentChangeService service;

		public override void Initialize( IComponent component )
		{
			base.Initialize( component );

			IDesignerHost host = GetService( typeof( IDesignerHost ) ) as IDesignerHost;
			if( host != null )
			{
				service = host.GetService( typeof( IComponentChangeService ) ) as IComponentChangeService;
				if( service != null )
					service.ComponentRemoved += new ComponentEventHandler( ccs_OnComponentRemoved );
			}
		}

		void ccs_OnComponentRemoved( object sender, ComponentEventArgs e )
		{
			FlyGrid grid = this.Component as FlyGrid;
			if( grid != null )
				if( e.Component == grid.Rows.DataSource )
					grid.Rows.DataSource = null;
		}

		public override DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection vs = new DesignerVerbCollection();
				FlyGrid grid = this.Control as FlyGrid;
				if( grid != null )
				{
					vs.Add( new DesignerVerb( N.ColumnDesigner.VerbAddColumns, new EventHandler( OnAddColumns ) ) );
					vs.Add( new DesignerVerb( N.ColumnDesigner.VerbRemoveColumns, new EventHandler( OnRemoveColumns ) ) );
					vs.Add( new DesignerVerb( N.ColumnDesigner.VerbFitColumns, new EventHandler( OnFitColumns ) ) );
				}
				return vs;
			}
		}

		private void OnFitColumns(object sender, EventArgs e)
		{
			FlyGrid grid = this.Control as FlyGrid;
			if( grid != null )
			{
				ColumnTypeDialog sel = new ColumnTypeDialog( grid );
				sel.ShowDialog( grid );
			}
		}

		private void OnRemoveColumns( object sender, EventArgs evs )
		{
			FlyGrid grid = this.Control as FlyGrid;
			if( grid != null )
			{
				foreach( Column col in grid.Columns.Items )
					grid.Site.Container.Remove( col );
				grid.Columns.Items.Clear();
			}
		}


		private void ConfigureNumberColumn( NumberColumn col, Type t )
		{
			switch( Type.GetTypeCode( t ) )
			{
				case TypeCode.Decimal:
					col.MaxValue = decimal.MaxValue;
					col.MinValue = decimal.MinValue;
					break;
				case TypeCode.Single:
					col.MaxValue = float.MaxValue;
					col.MinValue = float.MinValue;
					break;
				case TypeCode.Double:
					col.MaxValue = double.MaxValue;
					col.MinValue = double.MinValue;
					break;
				case TypeCode.Int16:
					col.MaxValue = short.MaxValue;
					col.MinValue = short.MinValue;
					break;
				case TypeCode.Int32:
					col.MaxValue = int.MaxValue;
					col.MinValue = int.MinValue;
					break;
				case TypeCode.Int64:
					col.MaxValue = long.MaxValue;
					col.MinValue = long.MinValue;
					break;
				case TypeCode.UInt16:
					col.MaxValue = ushort.MaxValue;
					col.MinValue = ushort.MinValue;
					break;
				case TypeCode.UInt32:
					col.MaxValue = uint.MaxValue;
					col.MinValue = uint.MinValue;
					break;
				case TypeCode.UInt64:
					col.MaxValue = ulong.MaxValue;
					col.MinValue = ulong.MinValue;
					break;
				case TypeCode.Byte:
					col.MaxValue = byte.MaxValue;
					col.MinValue = byte.MinValue;
					break;
			}
		}

		private bool IsAcceptablePropertyType( PropertyDescriptor descriptor )
		{
			Type type_of_collections = typeof( System.Collections.IList );
			Type type_of_array = typeof( System.Array );
			Type type = descriptor.PropertyType;
			return ( type_of_collections.IsAssignableFrom( type ) && !type_of_array.IsAssignableFrom( type ) );
		}

		private void FitColumns( Columns cols )
		{
			FlyGrid grid = cols.GetOwner();
			if( grid != null )
				grid.BeginInit();
			try
			{
				foreach( Column col in grid.Columns.Items )
					col.FitMode = ColumnFitMode.FillContent;
			}
			finally
			{
				if( grid != null )
					grid.EndInit();
			}

			if( grid != null )
				grid.BeginInit();
			try
			{
				foreach( Column col in grid.Columns.Items )
				{
					col.Width = col.Width + 4;
					col.FitMode = ColumnFitMode.None;
				}
			}
			finally
			{
				if( grid != null )
					grid.EndInit();
			}
		}

		private PropertyDescriptor QueryForDataMember( PropertyDescriptor[] properties )
		{
			string[] names = new string[properties.Length];
			int i;
			for (i = 0; i < properties.Length; i++)
				names[i] = properties[i].Name;
			int index = ListPickerDialog.ChooseItem(names);
			if (index == -1)
				return null;
			return properties[index];
		}

		private void FillColumns(PropertyDescriptorCollection descriptors, Columns cols, bool createNestedColumn, ITypedList list)
		{
			if( descriptors == null )
				return;
			
			FlyGrid grid = cols.GetOwner();
			if( grid != null )
				grid.BeginInit();
			
			try
			{
				foreach( Column col in grid.Columns.Items )
					grid.Site.Container.Remove( col );

				cols.Items.Clear();

				ArrayList props = new ArrayList();
				ArrayList cols_array = new ArrayList();

				for( int i = 0; i < descriptors.Count; i++ )
				{
					PropertyDescriptor descriptor = descriptors[i];
					if( this.IsAcceptablePropertyType( descriptor ) )
						props.Add( descriptor );
					else
					{
						Column column;
						TypeCode type_code = Type.GetTypeCode( descriptor.PropertyType );
						switch( type_code )
						{
							case TypeCode.Boolean:
								column = new BooleanColumn( descriptor.DisplayName, descriptor.Name );
								break;
							case TypeCode.Char:
							case TypeCode.String:
								column = new Column( descriptor.DisplayName, descriptor.Name );
								break;
							case TypeCode.DateTime:
								column = new DateTimeColumn( descriptor.DisplayName, descriptor.Name );
								column.EditorStyle = EditorStyle.Calendar;
								break;
							case TypeCode.Byte:
							case TypeCode.Int16:
							case TypeCode.UInt16:
							case TypeCode.Int32:
							case TypeCode.UInt32:
							case TypeCode.Int64:
							case TypeCode.UInt64:
							case TypeCode.Single:
							case TypeCode.Double:
							case TypeCode.Decimal:
								NumberColumn numbercol = new NumberColumn( descriptor.DisplayName, descriptor.Name );
								numbercol.NumberType = Type.GetTypeCode( descriptor.PropertyType );
								this.ConfigureNumberColumn( numbercol, descriptor.PropertyType );
								numbercol.TextAlign = ContentAlignment.MiddleRight;
								if( type_code == TypeCode.Decimal )
									numbercol.FormatString = N.ColumnDesigner.FormatForDoubleTypes;
								else if( type_code == TypeCode.Single )
									numbercol.FormatString = N.ColumnDesigner.FormatForSingleTypes;
								else
									numbercol.EditorStyle = EditorStyle.NumberUpDown;
								column = numbercol;
								break;
							default:
								column = new Column( descriptor.DisplayName, descriptor.Name );
								break;
						}
						cols_array.Add( column );
					}
				}

				MessageBox.Show( string.Format( N.FlyGridDesigner.DescriptorCount, list != null ? N.FlyGridDesigner.NestedPropertyCount : N.FlyGridDesigner.MainPropertyCount, props.Count ) );

				if( createNestedColumn && list != null && props != null && props.Count > 0 )
				{
					MessageBox.Show( N.FlyGridDesigner.AddingNestedColumn );
					Column nested_col = new NestedHierachyColumn();
					nested_col.Width = 2 * HierachyColumn.ButtonSize;
					cols_array.Insert( 0, nested_col );

					MessageBox.Show( N.FlyGridDesigner.CreatingNestedColumn );
					Columns nested_columns = cols.NestedColumns;
					MessageBox.Show( N.FlyGridDesigner.CreatedNestedColumn );
					PropertyDescriptor[] descs = props.ToArray( typeof( PropertyDescriptor ) ) as PropertyDescriptor[];
					if( descs.Length == 1 )
					{
						MessageBox.Show( N.FlyGridDesigner.OneNestedProperty );
						PropertyDescriptorCollection nested_props = list.GetItemProperties( new PropertyDescriptor[] { descs[0] } );
						MessageBox.Show( N.FlyGridDesigner.Properties + nested_props.Count );
						this.FillColumns( nested_props, nested_columns, createNestedColumn, list );
						cols.NestedDataMember = descs[0].Name;
						MessageBox.Show( N.FlyGridDesigner.CreateEnd );
					}
					else
					{
						PropertyDescriptor descriptor = this.QueryForDataMember( descs );
						if( descriptor != null )
						{
							PropertyDescriptorCollection props_collections = list.GetItemProperties( new PropertyDescriptor[] { descriptor } );
							this.FillColumns( props_collections, nested_columns, createNestedColumn, list );
							cols.NestedDataMember = descriptor.Name;
						}
					}
				}

				if( cols_array.Count > 0 )
				{
					cols.Items.AddRange( cols_array );

					foreach( Column col in cols_array )
						grid.Site.Container.Add( col );
				}
			}
			finally
			{
				if( grid != null )
					grid.EndInit();
			}

			this.FitColumns( cols );
		}
	}
}
