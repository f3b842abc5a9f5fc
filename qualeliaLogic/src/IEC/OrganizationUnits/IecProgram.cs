using System;
using qualelia.qualeliaLogic.IEC.Variables;
using qualelia.qualeliaLogic.IEC.Collections;

namespace qualelia.qualeliaLogic.IEC.OrganizationUnits
{
    /// <summary>
    /// Summary description for IecProgram.
    /// </summary>
    [Serializable]
    public class IecProgram : IecOrganizationUnit
    {
    }
}
