using System;
using System.Collections;

namespace qualelia.qualeliaLogic.IEC.Collections
{
    // Summary:
    //     Stores a collecion of Pair objects
    [Serializable]
    public class PairCollection : CollectionBase
    {
        // Summary:
        //     Adds a Pair object to the Collection
        //
        // Parameters:
        //   pirPair:
        //     Pair to add
        //
        // Returns:
        //     Zero based position of inserted Pair
        public int Add(Pair pirPair)
        {
            // Pairs are appended, so the returned index is Count - 1 after the add.
            return List.Add(pirPair);
        }

        // Summary:
        //     Checks if a Pair is contained within the Collection
        //
        // Parameters:
        //   pirPair:
        //     Pair to check for
        //
        // Returns:
        //     True if the Pair is in the Collection
        public bool Contains(Pair pirPair)
        {
            // Matching uses whatever equality Pair defines through Equals.
            return List.Contains(pirPair);
        }

        // Summary:
        //     Returns the index of the Pair specified
        //
        // Parameters:
        //   pirPair:
        //     The Pair object to find
        //
        // Returns:
        //     Zero based index of the Pair in the Collection
        public int IndexOf(Pair pirPair)
        {
            // Returns -1 if the Pair is absent.
            return List.IndexOf(pirPair);
        }

        // Summary:
        //     Inserts a Pair at the specified index
        //
        // Parameters:
        //   iIndex:
        //     Zero based insertion position
        //
        //   pirPair:
        //     Pair to insert
        public void Insert(int iIndex, Pair pirPair)
        {
            List.Insert(iIndex, pirPair);
        }

        // Summary:
        //     Removes a Pair from the Collection
        //
        // Parameters:
        //   pirPair:
        //     Pair to remove
        public void Remove(Pair pirPair)
        {
            // Only the first matching Pair is removed. A Pair that is absent is ignored without
            // error.
            List.Remove(pirPair);
        }

        // Summary:
        //     Gets or sets a Pair at a specified index
        //
        // Parameters:
        //   iIndex:
        //     Zero based index
        public Pair this[int iIndex]
        {
            get
            {
                // An index outside 0..Count-1 throws ArgumentOutOfRangeException.
                return ((Pair)List[iIndex]);
            }
            set
            {
                List[iIndex] = value;
            }
        }
    }
}
