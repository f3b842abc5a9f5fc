#region Using directives

using qualelia.qualeliaLogic.Exceptions;

#endregion

namespace qualelia.qualeliaLogic.IEC.Variables
{
    #region IecEdgeType
    /// <summary>
    /// Defines possible values for Edge.
    /// </summary>
	public enum IecEdgeType { NONE, R_EDGE, F_EDGE }
	#endregion

    #region IecRetainType
    /// <summary>
    /// Defines possible values for Retain.
    /// </summary>
	public enum IecRetainType { NONE, RETAIN, NON_RETAIN }
	#endregion
	
	#region IecAccessType
    /// <summary>
    /// Defines possible values for AccessType.
    /// </summary>
	public enum IecAccessType { NONE, READ_WRITE, READ_ONLY }
	#endregion
	
    #region IecDeclarationType
    /// <summary>
    /// Defines possible values for DeclType.
    /// </summary>
	public enum IecDeclarationType
	{
		/// <summary>
		/// NONE is 0 and is the default, meaning no section was given. Values follow declaration
		/// order, so inserting or reordering members changes the numbers of later ones.
		/// </summary>
		NONE, 
		VAR_CONFIG,
		VAR_ACCESS,
		VAR,
		VAR_TEMP,
		VAR_GLOBAL, 
		VAR_EXTERNAL,
		VAR_IN_OUT,
		VAR_OUTPUT,
		VAR_INPUT
	}	
    #endregion	
}
