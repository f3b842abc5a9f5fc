using System;
using System.Collections;

namespace qualelia.qualeliaLogic.Rts.Collections
{
    // Summary:
    //     Stores a Collection of RtsConnection objects
    [Serializable]
    public class RtsConnectionCollection : CollectionBase
    {
        // Summary:
        //     Add an RtsConnection to the Collection
        //
        // Parameters:
        //   rcnConnection:
        //     RtsConnection to Add
        //
        // Returns:
        //     Zero based index of inserted RtsConnection
        public int Add(RtsConnection rcnConnection)
        {
            // A plain add never changes which connection is the default.
            return this.Add(rcnConnection, false);
        }
        //
        // Summary:
        //     Add an RtsConnection to the Collection
        //
        // Parameters:
        //   rcnConnection:
        //     RtsConnection to Add
        //
        //   bDefault:
        //     True if this RtsConnection should be the default RtsConnection for the parent
        //     license
        //
        // Returns:
        //     Zero based index of inserted RtsConnection
        public int Add(RtsConnection rcnConnection, bool bDefault)
        {
            int iReturn = List.Add(rcnConnection);
            // The default is tracked only by position. A later Insert, or a removal before it,
            // shifts entries without moving this index.
            if (bDefault)
                iIndexDflt = iReturn;

            return iReturn;
        }
        //
        // Summary:
        //     Check if an RtsConnection exists within the Collection
        //
        // Parameters:
        //   rcnConnection:
        //     RtsConnection to check
        //
        // Returns:
        //     True if the RtsConnection already exists within the Collection
        public bool Contains(RtsConnection rcnConnection)
        {
            return List.Contains(rcnConnection);
        }
        //
        // Summary:
        //     Returns the index of the specified RtsConnection
        //
        // Parameters:
        //   rcnConnection:
        //     RtsConnection to return index of
        //
        // Returns:
        //     Zero based index of specified RtsConnection
        public int IndexOf(RtsConnection rcnConnection)
        {
            return List.IndexOf(rcnConnection);
        }
        //
        // Summary:
        //     Insert an RtsConnection into a Collection at a specified position
        //
        // Parameters:
        //   iIndex:
        //     Zero based insertion position
        //
        //   rcnConnection:
        //     RtsConnection to insert
        public void Insert(int iIndex, RtsConnection rcnConnection)
        {
            // Inserting at or before the default position makes the stored index point at a
            // different connection.
            List.Insert(iIndex, rcnConnection);
        }
        //
        // Summary:
        //     Remove an RtsConnection from the Collection
        //
        // Parameters:
        //   rcnConnection:
        //     RtsConnection to remove
        public void Remove(RtsConnection rcnConnection)
        {
            // Removing the default connection resets the default to the first entry. For an absent
            // connection IndexOf gives -1, which never matches the stored index.
            if (this.iIndexDflt == List.IndexOf(rcnConnection))
                this.iIndexDflt = 0;

            List.Remove(rcnConnection);
        }
        //
        // Summary:
        //     Gets or sets RtsConnection at a specified index
        //
        // Parameters:
        //   iIndex:
        //     Zero based index
        public RtsConnection this[int iIndex]
        {
            get
            {
                return ((RtsConnection)List[iIndex]);
            }
            set
            {
                List[iIndex] = value;
            }
        }
        //
        // Summary:
        //     Gets or Sets the default RtsConnection
        public RtsConnection DefaultConnection
        {
            get
            {
                // Returns null when the stored index is past the end, for example on an empty
                // collection where index 0 is not less than Count 0.
                if (List.Count > this.iIndexDflt)
                    return ((RtsConnection)List[this.iIndexDflt]);

                return null;
            }
            set
            {
                // The new default must already be in the collection; it is located by Equals, and
                // the first match is used.
                int iIndex = List.IndexOf(value);
                if (iIndex == -1)
                    throw new ArgumentOutOfRangeException("value", value.Name, "Connection must be a member of this collection");
                else
                    this.iIndexDflt = iIndex;
            }
        }

        //This stores the index of the default connection
        private int iIndexDflt;
    }
}
