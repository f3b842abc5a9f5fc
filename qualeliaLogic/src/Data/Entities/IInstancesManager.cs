/*
 * Contract for creating, copying and querying placed instances of functions, function blocks,
 * variables, and inputs or outputs. Creation places an instance under a parent definition id and a
 * parent element id, and returns objects of the IEC model types. Queries address an instance by
 * its variable-declaration id. Several calls pass extra results back through ref parameters.
 */
using System.Collections;

using qualelia.qualeliaLogic;

using qualelia.qualeliaLogic.Data.Sql;

using qualelia.qualeliaLogic.IEC.DataTypes;
using qualelia.qualeliaLogic.IEC.OrganizationUnits;
using qualelia.qualeliaLogic.IEC.Variables;

namespace qualelia.qualeliaLogic.Data.Entities
{
	/// <summary>
	/// Summary description for IInstancesManager.
	/// </summary>
	public interface IInstancesManager
	{
		#region public functions: instanciation of instances
		IecFunctionBlock	CreateFunctionBlockInstance( int iFnctBlockDefId,
															int iParentDefinitionId,
															int iParentElemId );

		IecFunction			CreateFunctionInstance(						int				iFnctDefId,
																				int				iParentDefinitionId,
																				int				iParentElemId,
																				string			szNameIfItIsConversionFnct,
																				IecDataType		iecDataTypeIN,
																				IecDataType		iecDataTypeOUT);

		/// <summary>
		/// The id table is passed by ref, so the caller can receive a replaced table once the copy
		/// has run.
		/// </summary>
		bool				CopyMultipleInstances( ref Hashtable	htVarDeclIds,
													   int				iProjId,
													   int				iTargetParentId,
													   int				iTargetParentElemId,
													   bool				bSameProject );
		
		/// <summary>
		/// Problems are reported through the ref szError string alongside the returned variable.
		/// </summary>
		IecSimpleVar			CreateInputOutputInstance(	string		szIOName,
															int			iProgID,
															enumIECVarType	enVarType,
															ref	string		szError );

		/// <summary>
		/// An extra id comes back through the ref iVarGlbArgId parameter next to the created
		/// variable.
		/// </summary>
		IecSimpleVar			CreateVarInstance	(string			szVarName,
															IecDataType		iecDataTypeVar,
															int				iParentDefinitionId,
															int				iParentElemId,
														ref	int				iVarGlbArgId );
		#endregion

		#region public functions: queries on instances
		bool				VarDeclIdExists( int iVarDeclId );

		IecDataType			GetIecDataType4MacroArg(int iVarDeclId);
		IecDataType			GetIecDataType(int			iVarDeclArgId,
												int			iOrgUnitType);

		/// <summary>
		/// Fills four Hashtables for input, output, in-out and local arguments. Hashtable
		/// enumeration order is undefined, so each table has a matching ArrayList that holds the
		/// argument order.
		/// </summary>
		bool				GetVariableArgs(	int iVarDeclId,
													int iOrgUnitType,
													ref Hashtable htIn,
													ref Hashtable htOut,
													ref Hashtable htInOut,
													ref Hashtable htVar,
													ref ArrayList arliInOrder,
													ref ArrayList arliOutOrder,
													ref ArrayList arliInOutOrder,
													ref ArrayList arliVarOrder);

		bool				UpdateSliderDefaultValues( int iVarDeclId, float fCurPosOut, int iPercentage);

		IecFunctionBlock	GetIecFunctionBlock4VarDeclId( int iVarDeclId );
		IecFunction			GetIecFunction4VarDeclId( int iVarDeclId );
		IecSimpleVar		GetVariable4Instance( int iVarDeclId );
		IecFunctionBlock	GetFunctionBlockDef4Instance( int iVarDeclId );
		IecProgram			GetProgram4Def(int iPrgDefId, int iProjectId);
		string				GetEvaluationContext4FnctBlockDefId(int iFnctBlockDefId);
		#endregion

		/// <summary>
		/// Like the queries above, this takes an instance's variable-declaration id and returns the
		/// id of its block definition.
		/// </summary>
		int GetFunctionBlockDefId4Instance( int iVarDeclId );
		bool IsFunctionBlockDefUsed(int iFnctBlockDefId);
		bool IsFunctionDefUsed(int iFnctDefId);
	}
}
