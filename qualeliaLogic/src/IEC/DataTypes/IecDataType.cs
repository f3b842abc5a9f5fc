using System;
using qualelia.qualeliaLogic.IEC.Parser;

namespace qualelia.qualeliaLogic.IEC.DataTypes
{
    /// <summary>
    /// Base of all IEC 61131-3 data types: elementary, generic and derived (TYPE ... END_TYPE).
    /// </summary>
    [Serializable]
    public abstract class IecDataType
    {
        #region Static members

        /// <summary>
        /// Resolves the name of an elementary or generic type, ignoring case.
        /// </summary>
        /// <returns>a new type object, or null if the name is not an elementary or generic type</returns>
        public static IecDataType Parse(string sName)
        {
            if (sName == null)
                return null;
            IecDataType idt = IecElementaryType.Create(sName.Trim());
            if (idt == null)
                idt = IecGenericType.Create(sName.Trim());
            return idt;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Name of the type
        /// </summary>
        public virtual string Name
        {
            get { return sName; }
            set { sName = value; }
        }

        /// <summary>
        /// Lowest value of the type as IEC literal, null if the type has no numeric range
        /// </summary>
        public virtual string Minimum
        {
            get { return sMinimum; }
            set { sMinimum = value; }
        }

        /// <summary>
        /// Highest value of the type as IEC literal, null if the type has no numeric range
        /// </summary>
        public virtual string Maximum
        {
            get { return sMaximum; }
            set { sMaximum = value; }
        }

        /// <summary>
        /// Initial value given in the declaration, null if none
        /// </summary>
        public virtual string Default
        {
            get { return sDefault; }
            set { sDefault = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Checks a default value against the type.
        /// </summary>
        /// <returns>the value itself if it fits the type, else the initial value of the type</returns>
        public virtual string CheckDefault(string sValue)
        {
            return sValue;
        }

        /// <summary>
        /// Returns the declaration of the type in IEC text form (without the closing separator)
        /// </summary>
        public abstract string ToIL();

        /// <summary>
        /// The " := default" part of a declaration, empty if there is no default
        /// </summary>
        protected string DefaultToIL()
        {
            return Default == null ? String.Empty : IecKeyword.SepDfltWs + Default;
        }

        #endregion

        #region Class members
        string sName;
        string sMinimum;
        string sMaximum;
        string sDefault;
        #endregion
    }
}
