using System;
using System.Collections;
using qualelia.qualeliaLogic.IEC.Variables;

namespace qualelia.qualeliaLogic.IEC.Collections
{
    // Summary:
    //     Stores a Collection of IecVar objects
    [Serializable]
    public class IecVarCollection : CollectionBase
    {
        // Summary:
        //     Clones the Variable Collection
        public IecVarCollection Clone()
        {
            // Clone always builds a plain IecVarCollection, so any subclass type and any Add
            // override in a subclass are not carried over.
            IecVarCollection colMyNew = new IecVarCollection();
            foreach (IecVar varX in this)
                colMyNew.Add(varX.Clone());
            return colMyNew;
        }

        // Summary:
        //     Add a new IecVar to the Collection
        //
        // Parameters:
        //   ivrVariable:
        //     IecVar to Add
        //
        // Returns:
        //     Zero based index of inserted variable
        public virtual int Add(IecVar ivrVariable)
        {
            // Virtual so that derived collections can intercept adds; duplicates are allowed here.
            return List.Add(ivrVariable);
        }

        //
        // Summary:
        //     Check if an IecVar exists within the Collection
        //
        // Parameters:
        //   ivrVariable:
        //     IecVar to check for
        //
        // Returns:
        //     True if the IecVar already exists
        public bool Contains(IecVar ivrVariable)
        {
            return List.Contains(ivrVariable);
        }

        //
        // Summary:
        //     Returns the index of the specified IecVar
        //
        // Parameters:
        //   ivrVariable:
        //     IecVar to search for
        //
        // Returns:
        //     Zero based index of IecVar
        public int IndexOf(IecVar ivrVariable)
        {
            // Returns -1 when absent, and the first index for duplicates.
            return List.IndexOf(ivrVariable);
        }

        //
        // Summary:
        //     Insert an IecVar at a certain position
        //
        // Parameters:
        //   iIndex:
        //     Zero based index
        //
        //   ivrVariable:
        //     IecVar to Insert
        public virtual void Insert(int iIndex, IecVar ivrVariable)
        {
            // Virtual like Add; iIndex may equal Count to append.
            List.Insert(iIndex, ivrVariable);
        }

        //
        // Summary:
        //     Remove an IecVar from the Collection
        //
        // Parameters:
        //   ivrVariable:
        //     IecVar to Remove
        public void Remove(IecVar ivrVariable)
        {
            // Only the first matching variable is removed; an absent one is ignored.
            List.Remove(ivrVariable);
        }

        //
        // Summary:
        //     Gets or sets an IecVar where the index is specified
        //
        // Parameters:
        //   iIndex:
        //     Zero based index
        public virtual IecVar this[int iIndex]
        {
            get
            {
                return ((IecVar)List[iIndex]);
            }
            set
            {
                List[iIndex] = value;
            }
        }
    }
}
