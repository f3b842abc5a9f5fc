using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
	#region Enumerations
	
	//>doc lang="en">
	/// These enumerations are used in Structured Text Editor in order to check 
	/// properties concerning Program Bodies
	/// They should be internal but as they are used in Reference Classes 
	/// and transported to the remote client they are public
	/// </DOC>

    public enum enumIECBodyImplType
	{
		/// <summary>
		/// The values are sent over the wire; keep the numbers stable.
		/// </summary>
		SL = 1,
        IL = 2,
        FBD = 3,
        LD = 4,
        SFC = 5
    }

    /// <summary>
    /// No explicit values, so Function is 0 and FunctionBlock is 1; reordering changes them.
    /// </summary>
    public enum BlockType
    {
        Function,
        FunctionBlock

    }
	#endregion

	/// <summary>
	/// Raised when the program definitions change.
	/// </summary>
	public delegate void ProgramDsChangedEventHandler(object sender, ProgramDsChangedEventArgs e);

	public interface IProgram
	{
		IDiagram        DiagramLayoutEnt { get; }

		/// <summary>
		/// IECElemType is the element kind, not a body type.
		/// </summary>
		int				CreateProgramDef(enumIECElemType	IECElemType,
											int					iPrgGroupID,
											string				sProgramName,
											string				sDescription);
    
	
		/// <summary>
		/// Programs are addressed by name, so a rename passes the old and the new name.
		/// </summary>
		bool			DeleteProgramDef(string				sNameProgram);
		bool			ModifyProgramDef(string				sProgramNameOld,
											string				sProgramName,
											string				sDescription);
		
		int				SetProgramDef(string				sNameProgram);

		ProgramDefDs	ProgramDefDs			{get;}
		
		/// <summary>
		/// Passed by ref: the caller's DataSet may be replaced.
		/// </summary>
		bool			WriteProgramDefDs(ref ProgramDefDs	dsProgramDef);

        bool ProgramAlreadyExists(string szProgramName);
		
		event ProgramDsChangedEventHandler ProgramDsChanged;
	}
}
