#region Using directives

using qualelia.qualeliaLogic.Exceptions;


#endregion

namespace qualelia.qualeliaLogic.IEC
{
    /// <summary>
    /// Possible IEC element types
    /// </summary>
    public enum IecElemType { STANDARD=1, INTRINSIC, DERIVED, EXTERNAL, LIBRARY,NOT_SUPPORTED }
}
