using System;
using System.Collections;
using System.Collections.Generic;
using qualelia.qualeliaLogic.IEC.DataTypes;
using qualelia.qualeliaLogic.IEC.Parser;

namespace qualelia.qualeliaLogic.IEC.Collections
{
    // Summary:
    //     Stores a Collection of IecDataType objects
    [Serializable]
    public class IecDataTypeCollection : CollectionBase
    {
        // Summary:
        //     Default Constructor
        public IecDataTypeCollection()
        {
        }
        //
        // Summary:
        //     Constructor
        //
        // Parameters:
        //   icolDataTypes:
        //     ICollection of IecDataType objects
        public IecDataTypeCollection(ICollection icolDataTypes)
        {
            // A null source is rejected; an empty source gives an empty collection.
            if (icolDataTypes == null)
                throw new System.ArgumentNullException("icolDataTypes", "ICollection cannot be null");
            // Copying into a typed array means every element of the source must be an IecDataType,
            // otherwise CopyTo throws.
            IecDataType[] aidtData = new IecDataType[icolDataTypes.Count];
            icolDataTypes.CopyTo(aidtData, 0);
            this.AddRange(aidtData);
        }
        //
        // Summary:
        //     Add a new IecDataType to the Collection
        //
        // Parameters:
        //   idtType:
        //     IecDataType to Add
        //
        // Returns:
        //     Zero based index of inserted data type
        public int Add(IecDataType idtType)
        {
            return List.Add(idtType);
        }
        //
        // Summary:
        //     Add a number of IecDataType objects to the Collection
        //
        // Parameters:
        //   aidtDataTypes:
        //     Array of IecDataType objects to add.
        public void AddRange(IecDataType[] aidtDataTypes)
        {
            // This goes straight to InnerList, so the CollectionBase OnInsert and OnValidate hooks
            // are not called for these items. A null array throws.
            this.InnerList.AddRange(aidtDataTypes);
        }
        //
        // Summary:
        //     Check if an IecDataType exists within the Collection
        //
        // Parameters:
        //   idtType:
        //     IecDataType to check for
        //
        // Returns:
        //     True if the IecDataType already exists
        public bool Contains(IecDataType idtType)
        {
            return List.Contains(idtType);
        }
        //
        // Summary:
        //     Returns the index of the specified IecDataType
        //
        // Parameters:
        //   idtType:
        //     IecDataType to search for
        //
        // Returns:
        //     Zero based index of IecDataType
        public int IndexOf(IecDataType idtType)
        {
            return List.IndexOf(idtType);
        }
        //
        // Summary:
        //     Insert an IecDataType at a certain position
        //
        // Parameters:
        //   iIndex:
        //     Zero based index
        //
        //   idtType:
        //     IecDataType to Insert
        public void Insert(int iIndex, IecDataType idtType)
        {
            List.Insert(iIndex, idtType);
        }
        //
        // Summary:
        //     Remove an IecDataType from the Collection
        //
        // Parameters:
        //   idtType:
        //     IecDataType to Remove
        public void Remove(IecDataType idtType)
        {
            List.Remove(idtType);
        }
        //
        // Summary:
        //     Gets or sets an IecDataType where the index is specified
        //
        // Parameters:
        //   iIndex:
        //     Zero based index
        public IecDataType this[int iIndex]
        {
            get
            {
                return ((IecDataType)List[iIndex]);
            }
            set
            {
                List[iIndex] = value;
            }
        }
        // Summary:
        //     Converts the Collection to an IL Representation
        public string ToIL()
        {
            string sIL = String.Empty;
            foreach (IecDataType idt in this)
            {
                // Elementary and generic types are left out of the IL text, so only the remaining
                // declarations are emitted.
                if (idt is IecElementaryType || idt is IecGenericType)
                    continue;

                // Each declaration is followed by the declaration separator and an empty line. An
                // empty collection, or one holding only skipped types, yields an empty string.
                sIL += idt.ToIL() + IecKeyword.SepDecl + IecKeyword.Crlf + IecKeyword.Crlf;
            }

            return sIL;
        }
    }
}
