/*
 * Keeps CmProject objects in a serializable, typed list built on CollectionBase. Add, Contains,
 * IndexOf, Insert and Remove pass straight to the inner List, and the index getter casts each
 * stored item back to CmProject. A second indexer finds or stores a project by its Name.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;

namespace qualelia.qualeliaLogic.Cm.Collections
{
	#region class CmProjectCollection
    [Serializable]
	public class CmProjectCollection :CollectionBase

	{
		public int Add( CmProject prjProject )
		{
			return( List.Add( prjProject ) );
		}

		public bool Contains( CmProject prjProject ) 
		{
			return( List.Contains( prjProject ) );
		}

		public int IndexOf( CmProject prjProject )
		{
			return( List.IndexOf( prjProject ) );
		}

		public void Insert( int iIndex, CmProject prjProject )
		{
			List.Insert( iIndex, prjProject );
		}

		public void Remove( CmProject prjProject )
		{
			List.Remove( prjProject );
		}

		public CmProject this[ int iIndex ]
		{
			get
			{
				return( (CmProject)List[iIndex] );
			}
			set
			{
				List[iIndex] = value;
			}
		}

        /// <summary>
        /// Name lookup scans from the start with string ==, which is ordinal and case-sensitive.
        /// When names repeat, the first match wins. It returns null when nothing matches, including
        /// on an empty collection.
        /// </summary>
        public CmProject this[string sProjName]
        {
            get
            {
                for (int i = 0; i < List.Count; i++)
                {
                    if (((CmProject)List[i]).Name == sProjName)
                        return (CmProject)List[i];
                }
                return null;
            }
            // Replaces the first project whose Name equals the key, otherwise appends value. The
            // key is never written into value, so setting ["B"] on [A] with a project named C
            // gives [A, C], and a later lookup of "B" still returns null.
            set
            {
                bool found = false;
                for (int i = 0; i < List.Count; i++)
                {
                    if (((CmProject)List[i]).Name == sProjName)
                    {
                        List[i] = value;
                        found = true;
                        break;
                    }
                }
                if (!found)
                    List.Add(value);
            }
        }

	}

	#endregion class CmProjectCollection
}
