using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Reflection;

using JalveVex.Obfuscator;
using JalveVex.Windows.Forms.Grids;
using JalveVex.Windows.Forms.Design;

namespace JalveVex.Windows.Forms.Design
{
	/// <summary>
	/// Summary description for ColumnCollectionEditor.
	/// </summary>
	#if !DEBUG
	[NotObfuscate]
	#endif
	public class ColumnCollectionEditor : CollectionEditor
	{
		IServiceProvider provider = null;
		ColumnCollection columns = null;

		public ColumnCollectionEditor( Type t )
			: base( t )
		{
		}

		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			this.provider = provider;
			this.columns = value as ColumnCollection;

			return base.EditValue( context, provider, value );
		}

		internal static Assembly GetColumnAssembly()
		{
			return typeof( BooleanColumn ).Assembly;
		}

		static System.Type[] types = null;

		internal static System.Type[] GetColumnTypes()
		{
			if( types == null )
			{
				Assembly assembly = GetColumnAssembly();
				if( assembly != null )
				{
					System.Collections.ArrayList tds = new System.Collections.ArrayList();
					Type[] types = assembly.GetTypes();
					foreach( Type type in types )
					{
						if( type.IsPublic && !type.IsAbstract && type.IsSubclassOf( typeof( Column ) ) )
						{
							DesignTimeVisibleAttribute[] desgin_time_visible =
								(DesignTimeVisibleAttribute[])( type.GetCustomAttributes( typeof( DesignTimeVisibleAttribute ), false ) );
							if( ( desgin_time_visible == null ) || ( desgin_time_visible.Length <= 0 ) || desgin_time_visible[ 0 ].Visible )
								tds.Add( type );
						}
					}
					ColumnCollectionEditor.types = (System.Type[])tds.ToArray( typeof( System.Type ) );
					return ColumnCollectionEditor.types;
				}
			}
			return ColumnCollectionEditor.types;
		}

		private string GetNewColumnName( Column col )
		{
			if( this.columns != null )
			{
				int i = 0;
				while( true )
				{
					string name = col.GetType().Name + i.ToString();

					bool exists = false;
					for( int j = 0; j < this.columns.Count; j++ )
					{
						if( this.columns[j].Caption == name )
						{
							exists = true;
							break;
						}
					}
					if( !exists )
						return name;
					i++;
				}
			}
			return col.GetType().Name;
		}

		protected override object CreateInstance( Type itemType )
		{
			Column col = base.CreateInstance( itemType ) as Column;
			col.Caption = this.GetNewColumnName( col );
			return col;
		}

		protected override System.Type[] CreateNewItemTypes()
		{
			ArrayList types = new ArrayList( new Type[] { typeof( HierachyColumn ), typeof( TreeViewColumn ) } );
			
			System.Type[] columnTypes = GetColumnTypes();
			if( columnTypes != null )
				types.AddRange( columnTypes );
			
			types.Sort( new TypeNameComparer() );
			types.Insert( 0, typeof( Column ) );
			return (System.Type[])types.ToArray( typeof( System.Type ) );
		}

		class TypeNameComparer : IComparer
		{
			#region IComparer Members

			public int Compare(object x, object y)
			{
				Type type1 = x as Type;
				Type type2 = y as Type;
				return type1.Name.CompareTo( type2.Name );
			}

			#endregion
		}
	}
}
