using System;
using System.Collections.Specialized;
using qualelia.qualeliaLogic.IEC.Collections;
using qualelia.qualeliaLogic.IEC.Parser;

namespace qualelia.qualeliaLogic.IEC.DataTypes
{
    /// <summary>
    /// An array type: "Name : ARRAY [b1..e1, b2..e2] OF BASE [:= [init]]"
    /// </summary>
    [Serializable]
    public class IecArrayType : IecDataType
    {
        #region Properties

        /// <summary>
        /// Type of the elements
        /// </summary>
        public virtual IecDataType BaseType
        {
            get { return idtBaseType; }
            set { idtBaseType = value; }
        }

        /// <summary>
        /// One range per dimension
        /// </summary>
        public RangeCollection Dimensions
        {
            get { return colrngDims; }
        }

        /// <summary>
        /// Number of elements over all dimensions
        /// </summary>
        public long ElementCount
        {
            get
            {
                long lCount = 1;
                foreach (Range rng in Dimensions)
                    lCount *= (long)rng.End - rng.Begin + 1;
                return lCount;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// The value must be an array initialization with no more elements than the array holds,
        /// each of them fitting the element type.
        /// </summary>
        public override string CheckDefault(string sValue)
        {
            string sInitial = IecKeyword.ArrayInitBegin + ElementCount + IecKeyword.MultipleInitBegin
                + BaseType.CheckDefault(null) + IecKeyword.MultipleInitEnd + IecKeyword.ArrayInitEnd;
            StringCollection colsElems = sValue == null ? null : new IecDataTypeParser().ParseArrayInitialization(sValue);
            if (colsElems == null || colsElems.Count > ElementCount)
                return sInitial;
            foreach (string sElem in colsElems)
            {
                if (sElem != null && BaseType.CheckDefault(sElem) != sElem)
                    return sInitial;
            }
            return sValue;
        }

        public override string ToIL()
        {
            string sDims = String.Empty;
            foreach (Range rng in Dimensions)
                sDims += (sDims.Length == 0 ? String.Empty : IecKeyword.SepValWs) + rng.Begin + IecKeyword.SepRange + rng.End;
            return Name + IecKeyword.SepTypeWs + IecKeyword.ArrayBeg + sDims + IecKeyword.ArrayEnd + BaseType.Name + DefaultToIL();
        }

        #endregion

        #region Class members
        IecDataType idtBaseType;
        RangeCollection colrngDims = new RangeCollection();
        #endregion
    }
}
