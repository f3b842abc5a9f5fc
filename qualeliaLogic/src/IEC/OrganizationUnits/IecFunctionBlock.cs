/*
 * Function block unit that only adds a Clone returning its own type.
 */
using System;
using qualelia.qualeliaLogic.IEC.Variables;
using qualelia.qualeliaLogic.IEC.Collections;

namespace qualelia.qualeliaLogic.IEC.OrganizationUnits
{
    /// <summary>
    /// Summary description for IecFunctionBlock.
    /// </summary>
    [Serializable]
    public class IecFunctionBlock : IecOrganizationUnit
    {
        public IecFunctionBlock Clone()
        {
            // Base MemberwiseClone keeps the runtime type, so this cast holds.
            return (IecFunctionBlock)base.Clone();
        }
    }
}
