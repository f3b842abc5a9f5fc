using System;
using System.Collections;

namespace qualelia.qualeliaLogic.IEC.Collections
{
    // Summary:
    //     Used to store a collection of Range objects
    [Serializable]
    public class RangeCollection : CollectionBase
    {
        // Summary:
        //     Add a Range to the Collection
        //
        // Parameters:
        //   rngRange:
        //     Range to add
        //
        // Returns:
        //     Zero based position of added Range
        public int Add(Range rngRange)
        {
            // CollectionBase routes this through its OnInsert and OnValidate hooks. A subclass
            // that overrides them sees every add made here.
            return List.Add(rngRange);
        }

        // Summary:
        //     Check if a Range is contained within the Collection
        //
        // Parameters:
        //   rngRange:
        //     Range to search for
        //
        // Returns:
        //     True if range is in the Collection
        public bool Contains(Range rngRange)
        {
            // Matching uses Range.Equals, so a different Range instance with the same Begin and
            // End counts as contained.
            return List.Contains(rngRange);
        }

        // Summary:
        //     Returns the index of the specified Range
        //
        // Parameters:
        //   rngRange:
        //     Range to search for
        //
        // Returns:
        //     A zero based index of the Range in the Collection
        public int IndexOf(Range rngRange)
        {
            // Returns -1 when no equal Range is present. When equal ranges appear more than once,
            // the lowest index is returned.
            return List.IndexOf(rngRange);
        }

        // Summary:
        //     Checks the collection for the exact memory reference of a range
        //     object, not just a range with equal values
        //
        // Parameters:
        //   rngRange:
        //
        // Returns:
        //     Returns the index of the Range in the Collection, or -1 if it does not
        //     exist
        public int IndexOfRef(Range rngRange)
        {
            // ReferenceComparer returns 0 only for the very same instance, so two ranges with
            // equal values are still told apart here.
            IComparer cmpRef = new ReferenceComparer();
            int iReturn = -1;
            for (int i = 0; i < this.InnerList.Count; i++)
            {
                if (cmpRef.Compare(this.InnerList[i], rngRange) == 0)
                {
                    iReturn = i;
                    // Stops at the first hit, so an instance stored twice reports its lowest
                    // index.
                    break;
                }
            }
            return iReturn;
        }

        // Summary:
        //     Insert a Range at specified index
        //
        // Parameters:
        //   iIndex:
        //     Zero based insertion position
        //
        //   rngRange:
        //     Range to insert
        public void Insert(int iIndex, Range rngRange)
        {
            List.Insert(iIndex, rngRange);
        }

        // Summary:
        //     Remove a range from the Collection
        //
        // Parameters:
        //   rngRange:
        //     Range to remove
        public void Remove(Range rngRange)
        {
            // Removes the first value-equal Range, which need not be the instance passed in.
            // Nothing happens if no Range matches.
            List.Remove(rngRange);
        }

        // Summary:
        //     Gets or sets a Range at the specified index
        //
        // Parameters:
        //   iIndex:
        //     Zero based index
        public Range this[int iIndex]
        {
            get
            {
                // The List interface accepts any object, so an item added through IList that is
                // not a Range makes this cast throw.
                return ((Range)List[iIndex]);
            }
            set
            {
                List[iIndex] = value;
            }
        }
    }
}
