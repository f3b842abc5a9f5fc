/*
 * Contract for function block definitions. It covers creation under an element type and group id,
 * renaming, extensibility limits per variable kind, Structured Text and IL bodies, macro marking
 * and lookup, a data set with write-back by ref, and a change event. Create, modify, delete and
 * Set calls name a definition by string, while the body and implementation-type calls take a
 * numeric id.
 */
using System.Collections;

using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public delegate void FunctionBlockDefChangedEventHandler (object sender, FunctionBlockDefChangedEventArgs e);

	/// <summary>
	/// Summary description for IFunctionBlockDef.
	/// </summary>
	public interface IFunctionBlockDef
	{
		#region public function block defs functions
		int		CreateFunctionBlockDef(	enumIECElemType	IECElemType,
											int				iFnctBlockGroupID,
											string			sNameFunctionBlockDef,
											string			sDescription);
		
		bool	DeleteFunctionBlockDef(	string				sNameFunctionBlockDef);
		
		bool	ModifyFunctionBlockDef(	enumIECElemType		IECElemType,
											int					iFnctBlockGroupID,
											string				sNameFunctionBlockDefOld,
											string				sNameFunctionBlockDefNew,
											string				sDescription);
		
		int	SetFunctionBlockDef(		string				sNameFunctionBlockDef);

		/// <summary>
		/// Both overloads set a min, a max and a step for one variable kind; the second overload
		/// has no block name among its arguments.
		/// </summary>
		int		SetFnctBlockExtensibility(	string				sNameFunctionBlockDef, 
											enumIECVarType		IECVarType, 
											int					iExtMin, 
											int					iExtMax, 
											int					iExtStep);
		
		int		SetFnctBlockExtensibility(	enumIECVarType		IECVarType, 
											int					iExtMin, 
											int					iExtMax, 
											int					iExtStep);
		
		/// <summary>
		/// There are three delete forms: one variable kind of a named block, one variable kind with
		/// no name given, or all limits of a named block.
		/// </summary>
		bool	DeleteFnctBlockExtensibility(	string			sNameFunctionBlockDef,
											enumIECVarType		IECVarType); 
		
		bool	DeleteFnctBlockExtensibility(enumIECVarType	IECVarType);
		
		bool	DeleteFnctBlockExtensibility(string sNameFunctionBlockDef);

		string	GetStructuredTextImplementation( int iFunctionBlockDefId );
		bool	SaveStructuredTextImplementation( int iFunctionBlockDefId, string szSTBody );

		/// <summary>
		/// Saves a Structured Text body and an IL body in one call, whereas
		/// SaveStructuredTextImplementation takes only the ST text.
		/// </summary>
		bool	SaveBodyTextImplementation(int iFunctionDefId, string szSTBody, string szILBody);
		bool	MarkAsMacro(int iFunctionDefId);

		int GetImplementationType(int iFunctionBlockDefId);
		FunctionBlockDefDs	FunctionBlockDefDs						{	get;	}
		
		bool				WriteFunctionBlockDefDs(
							ref		FunctionBlockDefDs dsFunctionBlockDef);

		#endregion

		event FunctionBlockDefChangedEventHandler FunctionBlockDefChanged;

        ArrayList GetMacros4ProjectId(int iProjId);
	}
}
