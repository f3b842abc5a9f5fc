/*
 * Keeps CmWorkspace objects in a serializable, typed list built on CollectionBase. Add, Contains,
 * IndexOf, Insert and Remove pass straight to the inner List, and the index getter casts each
 * stored item back to CmWorkspace.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;

namespace qualelia.qualeliaLogic.Cm.Collections
{
	#region class CmWorkspaceCollection
    [Serializable]
	public class CmWorkspaceCollection :CollectionBase
	{
		public int Add( CmWorkspace wksWorkspace )
		{
			return( List.Add( wksWorkspace ) );
		}

		public bool Contains( CmWorkspace wksWorkspace ) 
		{
			return( List.Contains( wksWorkspace ) );
		}

		public int IndexOf( CmWorkspace wksWorkspace )
		{
			return( List.IndexOf( wksWorkspace ) );
		}

		public void Insert( int iIndex, CmWorkspace wksWorkspace )
		{
			List.Insert( iIndex, wksWorkspace );
		}

		public void Remove( CmWorkspace wksWorkspace )
		{
			List.Remove( wksWorkspace );
		}

		/// <summary>
		/// Items are reached only by position. An index outside 0..Count-1 throws
		/// ArgumentOutOfRangeException from the inner list.
		/// </summary>
		public CmWorkspace this[ int iIndex ]
		{
			get
			{
				return( (CmWorkspace)List[iIndex] );
			}
			set
			{
				List[iIndex] = value;
			}
		}
	}

	#endregion class CmWorkspaceCollection
}
