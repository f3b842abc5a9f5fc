using System;
using System.Collections;

namespace qualelia.qualeliaLogic.Rts.Collections
{
    // Summary:
    //     Stores a collection of RtsPlatform objects
    [Serializable]
    public class RtsPlatformCollection : CollectionBase
    {
        // Summary:
        //     Add an RtsPlatform object to the Collection
        //
        // Parameters:
        //   rplPlatform:
        //     RtsPlatform object to add
        //
        // Returns:
        //     Zero based Index of the newly added RtsPlatform
        public int Add(RtsPlatform rplPlatform)
        {
            // Platforms are appended; duplicates are not rejected.
            return List.Add(rplPlatform);
        }
        //
        // Summary:
        //     Checks if a RtsPlatform is within a Collection
        //
        // Parameters:
        //   rplPlatform:
        //     RtsPlatform object to test
        //
        // Returns:
        //     True if the RtsPlatform is in the Collection
        public bool Contains(RtsPlatform rplPlatform)
        {
            // Matching uses RtsPlatform's Equals.
            return List.Contains(rplPlatform);
        }
        //
        // Summary:
        //     Returns the index of a specified RtsPlatform
        //
        // Parameters:
        //   rplPlatform:
        //     RtsPlatform object to test
        //
        // Returns:
        //     Zero based index of specified RtsPlatform
        public int IndexOf(RtsPlatform rplPlatform)
        {
            // Returns -1 when absent, and the first index for duplicates.
            return List.IndexOf(rplPlatform);
        }
        //
        // Summary:
        //     Inserts a RtsPlatform at a specified index within the Collection
        //
        // Parameters:
        //   iIndex:
        //     Zero based insertion position
        //
        //   rplPlatform:
        //     RtsPlatform to insert
        public void Insert(int iIndex, RtsPlatform rplPlatform)
        {
            // iIndex may equal Count to append; a larger index throws.
            List.Insert(iIndex, rplPlatform);
        }
        //
        // Summary:
        //     Removes a RtsPlatform from the Collection
        //
        // Parameters:
        //   rplPlatform:
        //     RtsPlatform object to remove
        public void Remove(RtsPlatform rplPlatform)
        {
            // Removes the first match only; an absent platform is ignored.
            List.Remove(rplPlatform);
        }
        //
        // Summary:
        //     Gets or sets a RtsPlatform object at a specified index
        //
        // Parameters:
        //   iIndex:
        //     Zero based index
        public RtsPlatform this[int iIndex]
        {
            get
            {
                return ((RtsPlatform)List[iIndex]);
            }
            set
            {
                List[iIndex] = value;
            }
        }
    }
}
