using System.Collections;
namespace Jalvolio.PowerMap.FieldBusProcessor
{
	/// <summary>
	/// Summary description for DataInfoList.
	/// </summary>
	public class DataInfoElementList : CollectionBase
	{
		/// <summary>
		/// The list stores only DataInfoElement items through Add, so the indexer's cast holds as
		/// long as nothing is added through the untyped IList members of CollectionBase.
		/// </summary>
		public DataInfoElementList()
		{
		}

        /// <summary>
        /// Add a new parameter to the list
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>add returns the index at which the new element was inserted
        /// </returns>
        public int Add(DataInfoElement obj)
        {
            // Add appends at the end, so the returned index equals Count minus one after the call.
            return InnerList.Add(obj);
        }

		/// <summary>
		/// Read-only by index. An index outside 0 to Count minus one throws
		/// ArgumentOutOfRangeException from the inner list.
		/// </summary>
		public DataInfoElement this[int index]
		{
			get
			{
				return (DataInfoElement) InnerList[index];
			}
        }

        /// <summary>
        /// Determines whether an element is in the list
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Contains(DataInfoElement obj)
        {
            // Uses Equals on the elements, so the result depends on how DataInfoElement defines
            // equality.
            return InnerList.Contains(obj);
        }

        /// <summary>
        /// Searches the entire sorted list for an element using the IComparer interface
        /// implemented by each element of the list and by the specified object
        /// </summary>
        /// <param name="obj">The object to search for</param>
        /// <returns>The zero-based index of the value parameter in the sorted
        /// </returns>
        public int BinarySearch(DataInfoElement obj)
        {
            // The list must already be sorted by the same comparison, and the elements must
            // implement IComparable. A negative result is the bitwise complement of the insertion
            // point.
            return InnerList.BinarySearch(obj);
        }

        public int GetLastIndexByLevel(int nLevel)
        {
           int iReturn = -1;

           return (iReturn);
        }

        public int GetChildLevelCount(int ParentLevel) 
        {  
            int result = 0; 
            return result; 
        } 

        /// <summary>
        /// Linear scan in list order. With duplicate internal indices the first match wins, and
        /// null is returned when nothing matches or the list is empty.
        /// </summary>
        public DataInfoElement GetElementByOwnIndex(int internIdx)
        {
            for(int i=0; i<this.Count; i++)
            {
                if(this[i].GetInternalIndex() == internIdx)
                {
                    return this[i];
                }
            }
            return null;
        }
	}
}
