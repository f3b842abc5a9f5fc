using System;
using System.Collections;
using qualelia.qualeliaLogic.IEC.Configuration;

namespace qualelia.qualeliaLogic.IEC.Collections
{
    // Summary:
    //     Defines a strongly typed collection of IecProgConf objects
    [Serializable]
    public class IecProgConfCollection : CollectionBase
    {
        // Summary:
        //     Adds the specified IecProgConf object to the collection
        //
        // Parameters:
        //   ipcProgConf:
        //     An IecProgConf object
        //
        // Returns:
        //     The index at which the value has been added
        public int Add(IecProgConf ipcProgConf)
        {
            // Entries are appended; duplicates are not rejected.
            return List.Add(ipcProgConf);
        }

        //
        // Summary:
        //     Determines if the collection contains the specified IecProgConf
        //
        // Parameters:
        //   ipcProgConf:
        //     An IecProgConf object
        //
        // Returns:
        //     Whether the IecProgConf is contained in the collection.
        public bool Contains(IecProgConf ipcProgConf)
        {
            // Matching uses IecProgConf's Equals.
            return List.Contains(ipcProgConf);
        }

        //
        // Summary:
        //     Searches for the specified IecProgConf and returns the index if it is found.
        //     Otherwise, -1 is returned.
        //
        // Parameters:
        //   ipcProgConf:
        //     An IecProgConf object
        //
        // Returns:
        //     The index of the specified IecProgConf
        public int IndexOf(IecProgConf ipcProgConf)
        {
            // Returns -1 when absent, and the first index for duplicates.
            return List.IndexOf(ipcProgConf);
        }

        //
        // Summary:
        //     Inserts the specified IecProgConf into the collection al the specified index.
        //
        // Parameters:
        //   iIndex:
        //     The index at which the IecProgConf is to be inserted.
        //
        //   ipcProgConf:
        //     An IecProgConf object
        public void Insert(int iIndex, IecProgConf ipcProgConf)
        {
            // iIndex may equal Count to append; a larger index throws ArgumentOutOfRangeException.
            List.Insert(iIndex, ipcProgConf);
        }

        //
        // Summary:
        //     Removes the specified IecProgConf from the collection.
        //
        // Parameters:
        //   ipcProgConf:
        //     An IecProgConf object
        public void Remove(IecProgConf ipcProgConf)
        {
            // Removes the first match only; an absent entry is ignored.
            List.Remove(ipcProgConf);
        }

        //
        // Summary:
        //     Indexer, To enable access like:
        //     IecProgConf1 = ColIecProgConf[3];
        public IecProgConf this[int iIndex]
        {
            get
            {
                return ((IecProgConf)List[iIndex]);
            }
            set
            {
                List[iIndex] = value;
            }
        }
    }
}
