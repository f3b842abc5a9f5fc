using System;
using System.Collections;
using qualelia.qualeliaLogic.IEC.Configuration;

namespace qualelia.qualeliaLogic.IEC.Collections
{
    // Summary:
    //     Defines a strongly typed collection of IecResource objects
    [Serializable]
    public class IecResourceCollection : CollectionBase
    {
        // Summary:
        //     Adds the specified IecResource object to the collection
        //
        // Parameters:
        //   irsResource:
        //     An IecResource object
        //
        // Returns:
        //     The index at which the value has been added
        public int Add(IecResource irsResource)
        {
            // Resources are appended; duplicates are not rejected.
            return List.Add(irsResource);
        }

        //
        // Summary:
        //     Determines if the collection contains the specified IecResource
        //
        // Parameters:
        //   irsResource:
        //     An IecResource object
        //
        // Returns:
        //     Whether the IecResource is contained in the collection.
        public bool Contains(IecResource irsResource)
        {
            // Matching uses IecResource's Equals.
            return List.Contains(irsResource);
        }

        //
        // Summary:
        //     Searches for the specified IecResource and returns the index if it is found.
        //     Otherwise, -1 is returned.
        //
        // Parameters:
        //   irsResource:
        //     An IecResource object
        //
        // Returns:
        //     The index of the specified IecResource
        public int IndexOf(IecResource irsResource)
        {
            // Returns -1 when absent, and the first index for duplicates.
            return List.IndexOf(irsResource);
        }

        //
        // Summary:
        //     Inserts the specified IecResource into the collection al the specified
        //     index.
        //
        // Parameters:
        //   iIndex:
        //     The index at which the IecResource is to be inserted.
        //
        //   irsResource:
        //     An IecResource object
        public void Insert(int iIndex, IecResource irsResource)
        {
            // iIndex may equal Count to append; a larger index throws ArgumentOutOfRangeException.
            List.Insert(iIndex, irsResource);
        }

        //
        // Summary:
        //     Removes the specified IecResource from the collection.
        //
        // Parameters:
        //   irsResource:
        //     An IecResource object
        public void Remove(IecResource irsResource)
        {
            // Removes the first match only; an absent resource is ignored.
            List.Remove(irsResource);
        }

        //
        // Summary:
        //     Indexer, To enable access like:
        //     IecResource1 = ColIecResources[3];
        public IecResource this[int iIndex]
        {
            get
            {
                return ((IecResource)List[iIndex]);
            }
            set
            {
                List[iIndex] = value;
            }
        }
    }
}
