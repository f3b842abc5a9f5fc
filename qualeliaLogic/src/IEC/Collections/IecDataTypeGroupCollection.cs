using System;
using System.Collections;
using qualelia.qualeliaLogic.IEC.DataTypes;

namespace qualelia.qualeliaLogic.IEC.Collections
{
    // Summary:
    //     Defines a strongly typed collection of IecDataTypeGroup objects
    [Serializable]
    public class IecDataTypeGroupCollection : CollectionBase
    {
        // Summary:
        //     Adds the specified IecDataTypeGroup object to the collection
        //
        // Parameters:
        //   idtGroup:
        //     An IecDataTypeGroup object
        //
        // Returns:
        //     The index at which the value has been added
        public int Add(IecDataTypeGroup idtGroup)
        {
            // Groups are appended at the end; duplicates are not rejected.
            return List.Add(idtGroup);
        }

        //
        // Summary:
        //     Determines if the collection contains the specified IecDataTypeGroup
        //
        // Parameters:
        //   idtGroup:
        //     An IecDataTypeGroup object
        //
        // Returns:
        //     Whether the IecDataTypeGroup is contained in the collection.
        public bool Contains(IecDataTypeGroup idtGroup)
        {
            // Matching uses IecDataTypeGroup's own Equals.
            return List.Contains(idtGroup);
        }

        //
        // Summary:
        //     Searches for the specified IecDataTypeGroup and returns the index if it
        //     is found. Otherwise, -1 is returned.
        //
        // Parameters:
        //   idtGroup:
        //     An IecDataTypeGroup object
        //
        // Returns:
        //     The index of the specified IecDataTypeGroup
        public int IndexOf(IecDataTypeGroup idtGroup)
        {
            // Returns -1 when the group is absent, and the first index when it appears twice.
            return List.IndexOf(idtGroup);
        }

        //
        // Summary:
        //     Inserts the specified IecDataTypeGroup into the collection al the specified
        //     index.
        //
        // Parameters:
        //   iIndex:
        //     The index at which the IecDataTypeGroup is to be inserted.
        //
        //   idtGroup:
        //     An IecDataTypeGroup object
        public void Insert(int iIndex, IecDataTypeGroup idtGroup)
        {
            // iIndex may equal Count to append; a larger index throws ArgumentOutOfRangeException.
            List.Insert(iIndex, idtGroup);
        }

        //
        // Summary:
        //     Removes the specified IecDataTypeGroup from the collection.
        //
        // Parameters:
        //   idtGroup:
        //     An IecDataTypeGroup object
        public void Remove(IecDataTypeGroup idtGroup)
        {
            // Removes only the first match; an absent group is ignored.
            List.Remove(idtGroup);
        }

        //
        // Summary:
        //     Indexer, To enable access like:
        //     IecDataTypeGroup1 = ColIecDataTypeGroups[3];
        public IecDataTypeGroup this[int iIndex]
        {
            get
            {
                return ((IecDataTypeGroup)List[iIndex]);
            }
            set
            {
                List[iIndex] = value;
            }
        }
    }
}
