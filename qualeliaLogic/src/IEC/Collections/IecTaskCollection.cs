using System;
using System.Collections;
using qualelia.qualeliaLogic.IEC.Configuration;

namespace qualelia.qualeliaLogic.IEC.Collections
{
    // Summary:
    //     Defines a strongly typed collection of IecTask objects
    [Serializable]
    public class IecTaskCollection : CollectionBase
    {
        // Summary:
        //     Adds the specified IecTask object to the collection
        //
        // Parameters:
        //   itsTask:
        //     An IecTask object
        //
        // Returns:
        //     The index at which the value has been added
        public int Add(IecTask itsTask)
        {
            // Tasks are appended; adding the same task twice stores it twice.
            return List.Add(itsTask);
        }
        //
        // Summary:
        //     Determines if the collection contains the specified IecTask
        //
        // Parameters:
        //   itsTask:
        //     An IecTask object
        //
        // Returns:
        //     Whether the IecTask is contained in the collection.
        public bool Contains(IecTask itsTask)
        {
            // Matching uses IecTask's Equals.
            return List.Contains(itsTask);
        }
        //
        // Summary:
        //     Searches for the specified IecTask and returns the index if it is found.
        //     Otherwise, -1 is returned.
        //
        // Parameters:
        //   itsTask:
        //     An IecTask object
        //
        // Returns:
        //     The index of the specified IecTask
        public int IndexOf(IecTask itsTask)
        {
            // Returns -1 when absent, and the first index for duplicates.
            return List.IndexOf(itsTask);
        }
        //
        // Summary:
        //     Inserts the specified IecTask into the collection al the specified index.
        //
        // Parameters:
        //   iIndex:
        //     The index at which the IecTask is to be inserted.
        //
        //   itsTask:
        //     An IecTask object
        public void Insert(int iIndex, IecTask itsTask)
        {
            // iIndex may equal Count to append; a larger index throws.
            List.Insert(iIndex, itsTask);
        }
        //
        // Summary:
        //     Removes the specified IecTask from the collection.
        //
        // Parameters:
        //   itsTask:
        //     An IecTask object
        public void Remove(IecTask itsTask)
        {
            // Removes the first match only; an absent task is ignored.
            List.Remove(itsTask);
        }
        //
        // Summary:
        //     Indexer, To enable access like:
        //     IecTask1 = ColIecTask[3];
        public IecTask this[int iIndex]
        {
            get
            {
                return ((IecTask)List[iIndex]);
            }
            set
            {
                List[iIndex] = value;
            }
        }
    }
}
