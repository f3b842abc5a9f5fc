using System.Collections;
using System.Windows.Forms;

using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public delegate void DiagramLayoutChangedEventHandler(object sender, DiagramLayoutChangedEventArgs e);
	public interface IDiagram
	{
		#region public functions
		/// <summary>
		/// The node content is a raw byte array stored with the node.
		/// </summary>
		int CreateNode(		int			iProjId,
                            int         iParentId,
							int			ParentElemId,
							int			iVarDeclId,
							byte[]		arbyContent,
							string		WsIdCreated) ;

        /// <summary>
        /// The state hashtables give a change state for each node and link.
        /// </summary>
        bool UpdateDiagramLayout(   int iProjId,
									DiagramDs				dsDiagram,
									Hashtable				htNodesState,
									Hashtable				htLinksState );
										
		/// <summary>
		/// Returns the layout for a whole project.
		/// </summary>
		DiagramDs GetDiagramLayout4Project( int iProjId );

		#endregion
		
		event DiagramLayoutChangedEventHandler DiagramLayoutChanged;
	}

		/// <summary>
	/// Type of Statements in Structured Text and ST Editor
	/// should be internal as Group Element Types are used instead
	/// but is also used to communicate from Client to Logic Server 
	/// and therefore public
	/// </summary>
	public enum StepType
	{
		/// <summary>
		/// Values start at 0, unlike most other enums here.
		/// </summary>
		Next	= 0,
		In		= 1,
		Out		= 2
	}


    /////////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Groups of Organization Units and their elements
	/// Should be internal and just required by STParser and STBodyChecker, but
	/// as these are reference classes and can be used by GUI eventually 
	/// these enums are public
	/// </summary>
	public enum Element 
	{
		/// <summary>
		/// The values start at 1; they are shared with the server.
		/// </summary>
		TYPE = 1,		
		ARRAY = 2,
		FUNCTION = 3,
		FUNCTION_BLOCK = 4,
		ACTION = 5,
		STEP = 6,	
		TRANSITION = 7,
		PROGRAM = 8,	
		RESOURCE = 9,
		CONFIGURATION = 10,
		ENUM = 11
	}

	#region doc

	/// <summary>
	/// Element types of var decls and sub groups of IEC Organization Units
	/// </summary>
	#endregion doc
	public enum enumIECVarType
	{	
		/// <summary>
		/// Values 1 to 9; they are stored and sent, so keep the numbers.
		/// </summary>
		VAR_CONFIG		= 1,
		VAR_ACCESS		= 2,
		VAR				= 3,
		VAR_TEMP		= 4,
		VAR_GLOBAL		= 5,
		VAR_EXTERNAL	= 6,
		VAR_IN_OUT		= 7,
		VAR_OUTPUT		= 8,
		VAR_INPUT		= 9
	}


	//---------------------------------------------------------------------
	public enum enumIECElemType
	{
		/// <summary>
		/// Values 1 to 6.
		/// </summary>
		STANDARD		= 1,
		INTRINSIC		= 2,		
		DERIVED			= 3,
		EXTERNAL		= 4,
		LIBRARY			= 5,
		NOT_SUPPORTED	= 6
	}

	public enum MsgType
	{
		/// <summary>
		/// The level rises with severity, so values can be compared.
		/// </summary>
		OK					= 0,
		WarningLevel1		= 1,
		WarningLevel2		= 2,
		Error				= 3
	}

	public enum RetainType 
	{
		/// <summary>
		/// Values 1 and 2; 0 is not defined.
		/// </summary>
		RETAIN		= 1,
		NON_RETAIN	= 2
	}

	#region doc

	/// <summary>
	/// dtaa type group names - used in class DataTypes when sorting by data type group
	/// </summary>
	#endregion doc
	public enum DataTypeGroup 
	{
		/// <summary>
		/// The values are fixed ids; groups can overlap in meaning.
		/// </summary>
		STRING_TYPE					= 1,
		STRUCTURE_TYPE				= 2,
		ARRAY_TYPE					= 3,
		ENUMERATED_TYPE				= 4,
		SUBRANGE_TYPE				= 5,
		SIMPLE_TYPE					= 6, 
		SINGLE_ELEMENT_TYPE			= 7, 
		DERIVED_TYPE				= 8, 
		GENERIC_TYPE				= 9, 
		BIT_STRING_TYPE				= 10, 
		DATE_TYPE					= 11, 
		REAL_TYPE					= 12, 
		UNSIGNED_INTEGER_TYPE		= 13, 
		SIGNED_INTEGER_TYPE			= 14, 
		INTEGER_TYPE				= 15, 
		NUMERIC_TYPE				= 16, 
		ELEMENTARY_TYPE				= 17, 
		NON_GENERIC_TYPE			= 18,
	}

	public enum EdgeType
	{
		/// <summary>
		/// Rising or falling edge.
		/// </summary>
		R_EDGE	= 1,
		F_EDGE	= 2
	}

	/// <summary>
	/// Data Type for Breakpoints
	/// </summary>
	public struct Breakpoint
	{
		/// <summary>
		/// Fields are private with no accessors, so callers cannot read them.
		/// </summary>
		private int iLineNumber;
		private string sCondition;
	}

	public delegate void BreakpointCb(Breakpoint brpBreakpoint);
	public delegate void StepCycleCb();
	public delegate void IncCompileCb(bool bSuccess);


	public delegate void OnOnLineServerMsgReceivedEventHandler(object sender, Message msg);
	/// <summary>
	/// Carries only the breakpoint id.
	/// </summary>
	public delegate void OnBreakpointReachedEventHandler(object sender, int iBreakpointId);

}
