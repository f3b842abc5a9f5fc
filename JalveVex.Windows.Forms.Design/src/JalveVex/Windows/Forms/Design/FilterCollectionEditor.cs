using System;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

using JalveVex.Windows.Forms;
using JalveVex.Windows.Forms.Data;
using JalveVex.Obfuscator;
using JalveVex.Windows.Forms.Design;

namespace JalveVex.Windows.Forms.Design
{
	/// <summary>
	/// Summary description for FilterCollectionEditor.
	/// </summary>
	#if !DEBUG
	[NotObfuscate]
	#endif	
	public class FilterCollectionEditor : CollectionEditor
	{
		public FilterCollectionEditor( Type t )
			: base( t )
		{
		}

		protected override object SetItems( object editValue, object[] value )
		{
			return base.SetItems( editValue, value );
		}

		protected override object[] GetItems( object editValue )
		{
			FilterCollection col = editValue as FilterCollection;
			if( col != null )
			{
				FilterItem[] items = new FilterItem[col.Count];
				for( int i = 0; i < col.Count; i++ )
					items[i] = col[i];
				return items;
			}
			return base.GetItems( editValue );
		}
	}
}
