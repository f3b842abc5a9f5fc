#region Using directives

using qualelia.qualeliaLogic.Exceptions;
using qualelia.qualeliaLogic.IEC.Variables;
using qualelia.qualeliaLogic.Common;

#endregion


namespace qualelia.qualeliaLogic.IEC.DataTypes
{
    /// <summary>
    /// This struct defines ANY_DERIVED as defined in IEC.
    /// It can be either an array datatype or a structure datatype or an enum.
    /// </summary>
    public struct IecAnyDerivedDef
    {
        #region Fields

        /// <summary>
        /// The name of ANY_DERIVED
        /// </summary>
        public const string Name = "ANY_DERIVED";

        #endregion

    }
}
