using System;
using qualelia.qualeliaLogic.IEC.DataTypes;
using qualelia.qualeliaLogic.IEC.Variables;
using qualelia.qualeliaLogic.IEC.Collections;

namespace qualelia.qualeliaLogic.IEC.OrganizationUnits
{
    /// <summary>
    /// Summary description for IecFunction.
    /// </summary>
    [Serializable]
    public class IecFunction : IecOrganizationUnit
    {
        #region Properties

        public IecFunction Clone()
        {
            // This hides the base Clone with a typed result; the cast always succeeds because
            // MemberwiseClone keeps the runtime type. Calling through an IecOrganizationUnit
            // reference still runs the base method.
            return (IecFunction)base.Clone();
        }
        
        /// <summary>
        /// Referencing the returndatatype of function
        /// </summary>
        public virtual IecDataType ReturnType
        {
            // This holds a reference to the data type and is not deep-copied by Clone, so clones
            // share the same IecDataType.
            get { return idtReturnType; }
            set { idtReturnType = value; }
        }
        #endregion

        #region Class members
        
        /// <summary>
        /// The return type of the function
        /// </summary>
        IecDataType idtReturnType;

        #endregion
    }
}
