namespace qualelia.qualeliaLogic.Data.Entities
{
	/// <summary>
	/// contains a getter property for all work packages
	/// </summary>
	public interface IDefinition
	{
		/// <summary>
		/// Each property gives access to one kind of definition.
		/// </summary>
		IDataType			DataTypes				{	get;	}
		IFunctionBlockDef	FunctionBlocks			{	get;	}
		IFunctionDef		FunctionDefs			{	get;	}
		IProgram			ProgramDefs				{	get;	}
		IOrgUnitGroup		OrgUnitGroups			{	get;	}
		IVariableDecl		VarDeclarations			{	get;	}
	}
}
