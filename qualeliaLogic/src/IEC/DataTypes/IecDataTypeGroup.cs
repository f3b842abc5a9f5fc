using System;

namespace qualelia.qualeliaLogic.IEC.DataTypes
{
    /// <summary>
    /// A named group of data types, as held by IecDataTypeGroupCollection
    /// </summary>
    [Serializable]
    public class IecDataTypeGroup
    {
    }
}
