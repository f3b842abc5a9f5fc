using System;
using System.Globalization;

namespace qualelia.qualeliaLogic.IEC.DataTypes
{
    /// <summary>
    /// A generic IEC type (ANY, ANY_NUM, ...); it is used in function interfaces only and is
    /// never declared in a TYPE section.
    /// </summary>
    [Serializable]
    public class IecGenericType : IecDataType
    {
        static readonly string[] asNames = new string[]
        {
            "ANY", IecAnyDerivedDef.Name, "ANY_ELEMENTARY", "ANY_MAGNITUDE", "ANY_NUM", "ANY_REAL",
            "ANY_INT", "ANY_BIT", "ANY_STRING", "ANY_DATE"
        };

        /// <summary>
        /// Creates the generic type of the given name, ignoring case; null if there is none.
        /// </summary>
        internal static IecGenericType Create(string sName)
        {
            foreach (string sGeneric in asNames)
            {
                if (String.Compare(sGeneric, sName, true, CultureInfo.InvariantCulture) == 0)
                {
                    IecGenericType igt = new IecGenericType();
                    igt.Name = sGeneric;
                    return igt;
                }
            }
            return null;
        }

        public override string ToIL()
        {
            return Name;
        }
    }
}
