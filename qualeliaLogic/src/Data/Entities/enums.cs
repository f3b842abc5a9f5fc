/*
 * Declares two enumerations: the mouse modes a view can be in, and statistic node kinds with
 * explicit numeric values.
 */
#region Using directives


using qualelia.qualeliaLogic.Exceptions;
using qualelia.qualeliaLogic.Globalization;
using qualelia.TADL.Exceptions;
using qualelia.TADL.XML;
using qualelia.qualeliaLogic.Entities;

#endregion

namespace qualelia.qualeliaLogic.Data.Entities
{
    #region viewmousemode

    /// <summary>
    /// Normal comes first, so a default-initialized value of this enum is Normal.
    /// </summary>
    public enum enumViewMouseMode
    { Normal, InsertComment, InsertFunction, InsertFunctionBlock, InsertMacro, InsertIPageConnector, InsertIOrgunitConnector }
    #endregion

    #region statistictype

    /// <summary>
    /// Numbering starts at 1, so a default-initialized value (0) matches no named member.
    /// </summary>
    public enum enumStatisticTypeNode
    { TASK = 1, FUNCTION = 2, FUNCTION_BLOCK = 3, MACRO = 4 }


    #endregion

}
