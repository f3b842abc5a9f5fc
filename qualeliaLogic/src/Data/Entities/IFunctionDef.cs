/*
 * Contract for function definitions that mirrors the function block contract. It has name-keyed
 * create, modify, delete and Set calls, extensibility limits per variable kind, a data set with
 * write-back by ref, id-keyed Structured Text and IL body access, and a change event.
 */
using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public delegate void FunctionDefChangedEventHandler (object sender, FunctionDefChangedEventArgs e);
	/// <summary>
	/// Summary description for IFunctionDef.
	/// </summary>
	public interface IFunctionDef
	{
		#region public function defs functions
		int		CreateFunctionDef(	enumIECElemType	IECElemType,
										int					iFnctGroupID,
										string				sNameFunctionDef,
										string				sDescription);
		bool	DeleteFunctionDef(	string				sNameFunctionDef);
		bool	ModifyFunctionDef(	enumIECElemType	IECElemType,
										int					iFnctGroupID,
										string				sNameFunctionDefOld,
										string				sNameFunctionDefNew,
										string				sDescription);
		int		SetFunctionDef(		string				sNameFunctionDef);

		int		SetFnctExtensibilityDef(string				sNameFunctionDef,
										enumIECVarType		IECVarType,
										int					iExtMin,
										int					iExtMax,
										int					iExtStep);
		/// <summary>
		/// Sets the same limits as the overload above, but no function name appears among the
		/// arguments.
		/// </summary>
		int		SetFnctExtensibilityDef(enumIECVarType		IECVarType,
										int					iExtMin,
										int					iExtMax,
										int					iExtStep);

		bool	DeleteFnctExtensibilityDef(string			sNameFunctionDef,
										enumIECVarType		IECVarType);
		bool	DeleteFnctExtensibilityDef(enumIECVarType	IECVarType);
		/// <summary>
		/// Here the remove-everything form has its own name instead of being a third
		/// DeleteFnctExtensibilityDef overload, unlike the block interface.
		/// </summary>
		bool	DeleteFnctAllExtensibilityDef(string		sNameFunctionDef);

		FunctionDefDs	FunctionDefDs						{	get;	}
		
		/// <summary>
		/// The data set is passed by ref, so the implementation can hand a different instance back
		/// to the caller.
		/// </summary>
		bool			WriteFunctionDefDs(ref FunctionDefDs dsFunctionDef);

		string			GetStructuredTextImplementation( int iFunctionDefId );
		bool			SaveStructuredTextImplementation( int iFunctionDefId, string szSTBody );
		bool			SaveBodyTextImplementation(int iFunctionDefId, string szSTBody, string szILBody);
		#endregion 

		event FunctionDefChangedEventHandler FunctionDefChanged;
	}
}
