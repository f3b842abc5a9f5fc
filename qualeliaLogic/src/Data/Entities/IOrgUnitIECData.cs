using qualelia.qualeliaLogic;

using qualelia.qualeliaLogic.IEC.OrganizationUnits;

namespace qualelia.qualeliaLogic.Data.Entities
{
	/// <summary>
	/// Summary description for IOrgUnitIECData.
	/// </summary>
	public interface IOrgUnitIECData
	{
		#region public functions

		/// <summary>
		/// Refilles an IecFunction with actual data (data for an instance)
		/// </summary>
		/// <param name="iVarDeclId">position in tree</param>
		/// <returns>local IecFunction with the read data</returns>
		IecFunction				GetFunctionInstanceData(int						iVarDeclId);


		/// <summary>
		/// Get Function definition data (a full data - read and get a complete function or a function block)
		/// </summary>
		/// <returns>IecFunction which contains all data. To be equally handled in the client)</returns>
		IecFunction				GetFunctionDefintionData(int iFnctDefId);


		/// <summary>
		/// Definition data is looked up by definition id, instance data by var decl id; do not mix
		/// the two.
		/// </summary>
		IecFunctionBlock		GetFunctionBlockDefinitionData(int iFnctBlockDefId);


		IecFunctionBlock		GetFunctionBlockInstanceData(int iVarDeclId);

		#endregion

		#region Save Data to DB
		/// <summary>
		/// Passed by ref so the server can return the saved object, for example with new ids.
		/// </summary>
		bool				SaveFunctionDefinitionData(ref IecFunction iecFunctionData);

		bool				SaveFunctionBlockDefinitionData(ref IecFunctionBlock iecFunctionBlockData);

		/// <summary>
		/// Instance saves are not by ref, so the caller's object is left as it was.
		/// </summary>
		bool				SaveFunctionInstanceData(IecFunction iecFunctionInstanceData);

		bool				SaveFunctionBlockInstanceData(IecFunctionBlock iecFunctionBlockInstanceData);

		/// <summary>
		/// Rebinds an existing instance to a different function block definition.
		/// </summary>
		bool				ChangeFunctionBlockParent4(int iVarDeclId, IecFunctionBlock iecNewFunctionBlock);

		bool				ChangeFunctionParent4(int iVarDeclId, IecFunction iecNewFunction);


		/// <summary>
		/// Errors are returned through szErrors; the bool alone does not explain a failure.
		/// </summary>
		bool				ChangeInstanceName(int iVarDeclId,
												string szNewName,
										   ref	string szErrors);


		/// <summary>
		/// Returns the full dotted context path of an instance.
		/// </summary>
		string				GetOrgUnitFullyQualifiedContext(int iVarDeclId);

		#endregion

		#region general Name check queries
		/// <summary>
		/// The id is passed with the name, likely so a definition's own current name is not counted
		/// as a clash.
		/// </summary>
		bool				FunctionNameAlreadyExists(string szFunctionName,
														int iFnctDefId);
		bool				FunctionBlockNameAlreadyExists(string szFunctionBlockName,
															int iFnctBlockDefId);
		bool				InstanceNameAlreadyExists(string szNewInstanceName,
														int iVarDeclId);
		/// <summary>
		/// Both helpers look up an instance by its var decl id.
		/// </summary>
		int					GetElementType4Instance(int iVarDeclId);
		int					GetDefinitionId4Instance(int iVarDeclId);
		#endregion
	}
}
