using System;
using qualelia.qualeliaLogic.IEC.Parser;

namespace qualelia.qualeliaLogic.IEC.DataTypes
{
    /// <summary>
    /// A derived type that renames an elementary type: "Name : BASE [:= default]"
    /// </summary>
    [Serializable]
    public class IecSimpleType : IecDataType
    {
        #region Properties

        /// <summary>
        /// The type this type is derived from
        /// </summary>
        public virtual IecDataType BaseType
        {
            get { return idtBaseType; }
            set { idtBaseType = value; }
        }

        /// <summary>
        /// Limits of the base type
        /// </summary>
        public override string Minimum
        {
            get { return BaseType == null ? null : BaseType.Minimum; }
        }

        public override string Maximum
        {
            get { return BaseType == null ? null : BaseType.Maximum; }
        }

        #endregion

        #region Functions

        public override string CheckDefault(string sValue)
        {
            return BaseType.CheckDefault(sValue);
        }

        public override string ToIL()
        {
            return Name + IecKeyword.SepTypeWs + BaseType.Name + DefaultToIL();
        }

        #endregion

        #region Class members
        IecDataType idtBaseType;
        #endregion
    }
}
