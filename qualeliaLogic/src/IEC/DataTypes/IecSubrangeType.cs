using System;
using qualelia.qualeliaLogic.IEC.Parser;

namespace qualelia.qualeliaLogic.IEC.DataTypes
{
    /// <summary>
    /// An integer type limited to a range: "Name : INT (Minimum..Maximum) [:= default]"
    /// </summary>
    [Serializable]
    public class IecSubrangeType : IecDataType
    {
        #region Properties

        /// <summary>
        /// The integer type the range is taken from
        /// </summary>
        public virtual IecDataType BaseType
        {
            get { return idtBaseType; }
            set { idtBaseType = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// The value must be an integer of the base type within Minimum..Maximum.
        /// </summary>
        public override string CheckDefault(string sValue)
        {
            if (BaseType.CheckDefault(sValue) != sValue)
                return Minimum;
            long lValue = IecConvert.ToInt64(sValue);
            return lValue >= IecConvert.ToInt64(Minimum) && lValue <= IecConvert.ToInt64(Maximum) ? sValue : Minimum;
        }

        public override string ToIL()
        {
            return Name + IecKeyword.SepTypeWs + BaseType.Name + IecKeyword.RangeBeginWs + Minimum + IecKeyword.SepRange + Maximum
                + IecKeyword.RangeEnd + DefaultToIL();
        }

        #endregion

        #region Class members
        IecDataType idtBaseType;
        #endregion
    }
}
