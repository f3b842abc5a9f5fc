using System;
using qualelia.qualeliaLogic.IEC.Parser;

namespace qualelia.qualeliaLogic.IEC.DataTypes
{
    /// <summary>
    /// A string type of fixed length: "Name : STRING[Size] [:= 'default']"
    /// </summary>
    [Serializable]
    public class IecStringType : IecDataType
    {
        #region Properties

        /// <summary>
        /// STRING or WSTRING
        /// </summary>
        public virtual IecDataType BaseType
        {
            get { return idtBaseType; }
            set { idtBaseType = value; }
        }

        /// <summary>
        /// Maximum number of characters
        /// </summary>
        public virtual int Size
        {
            get { return iSize; }
            set { iSize = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// The value must be a string literal of the base type with at most Size characters.
        /// </summary>
        public override string CheckDefault(string sValue)
        {
            IecElementaryType iet = BaseType as IecElementaryType;
            if (iet == null)
                return BaseType.CheckDefault(sValue);
            int iLength = iet.GetStringLength(sValue);
            return iLength >= 0 && iLength <= Size ? sValue : iet.InitialValue;
        }

        public override string ToIL()
        {
            return Name + IecKeyword.SepTypeWs + BaseType.Name + IecKeyword.SizeBegin + Size + IecKeyword.SizeEnd + DefaultToIL();
        }

        #endregion

        #region Class members
        IecDataType idtBaseType;
        int iSize = IecKeyword.SizeStrDflt;
        #endregion
    }
}
