using System;
using System.Collections.Specialized;
using System.Globalization;
using qualelia.qualeliaLogic.IEC.Parser;

namespace qualelia.qualeliaLogic.IEC.DataTypes
{
    /// <summary>
    /// An enumeration: "Name : (A, B, C) [:= B]"
    /// </summary>
    [Serializable]
    public class IecEnumType : IecDataType
    {
        #region Properties

        /// <summary>
        /// The enumeration values in declaration order
        /// </summary>
        public StringCollection Elements
        {
            get { return colsElements; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// The value must be one of the elements, optionally typed with the name of this type
        /// (Name#Element); otherwise the first element is returned.
        /// </summary>
        public override string CheckDefault(string sValue)
        {
            string sInitial = Elements.Count > 0 ? Elements[0] : null;
            if (sValue == null)
                return sInitial;
            string sElem = sValue.Trim();
            int iPos = sElem.IndexOf(IecKeyword.NumericSign);
            if (iPos != -1)
            {
                if (Name != null && String.Compare(sElem.Substring(0, iPos), Name, true, CultureInfo.InvariantCulture) != 0)
                    return sInitial;
                sElem = sElem.Substring(iPos + 1);
            }
            foreach (string sElement in Elements)
            {
                if (String.Compare(sElement, sElem, true, CultureInfo.InvariantCulture) == 0)
                    return sValue;
            }
            return sInitial;
        }

        public override string ToIL()
        {
            string sElems = String.Empty;
            foreach (string sElement in Elements)
                sElems += (sElems.Length == 0 ? String.Empty : IecKeyword.SepValWs) + sElement;
            return Name + IecKeyword.EnumBeg + sElems + IecKeyword.EnumEnd + DefaultToIL();
        }

        #endregion

        #region Class members
        StringCollection colsElements = new StringCollection();
        #endregion
    }
}
