/*
 * Contract for maintaining variable declarations. Most calls address a declaration by a triple of
 * parent element kind, parent name and variable name. Creation can also take a numeric parent id,
 * and DeleteInstance takes a declaration id. Argument calls link the addressed declaration to a
 * second declaration by another triple and an index, and modify calls can also name a third,
 * linked declaration. Results are bool except for creation, which returns an int.
 */
using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public delegate void VariableDeclChangedEventHandler (object sender, VariableDeclChangedEventArgs e);

	public interface IVariableDecl
	{
		VariableDeclDs VariableDeclDs			{get;}

		bool			WriteVariableDeclDs( ref VariableDeclDs dsVariableDecl );

		/// <summary>
		/// There are two create forms: this one finds the parent by name and the next by numeric
		/// id. Both take the parent kind, the IEC var kind, the element kind, a description and a
		/// default value.
		/// </summary>
		int CreateVarDecl(  Element		eParentType, 
							string		sParentName, 
							string		sVarName, 
							enumIECVarType	eVarType, 
							Element		eElemType, 
							string		sDecription,
							string		sDefaultValue) ;

		int CreateVarDecl(  Element		eParentType, 
							int			iParentId, 
							string		sVarName, 
							enumIECVarType	eVarType, 
							Element		eElemType, 
							string		sDecription,
							string		sDefaultValue) ;

		/// <summary>
		/// Beyond the create arguments, this takes a retain setting and a variable index; sVarName
		/// is the only name given, so this call cannot rename the variable.
		/// </summary>
		bool ModifyVarDecl(	Element		eParentType, 
											string		sParentName, 
											string		sVarName, 
											enumIECVarType	eVarType, 
											Element		eElemType, 
											RetainType	eRetainType, 
											int iVarIndex, 
											string		sDescription,
											string		sDefaultValue);
		
		bool DeleteVarDecl(	Element		eParentType, 
											string		sParentName, 
											string		sVarName) ;

		/// <summary>
		/// This is the full parameter form: data type, edge type, constant flag, min and max
		/// values, and a size. The next overload sets only a data type and a length.
		/// </summary>
		bool ModifyVarDeclParams(Element		eParentType, 
											string		sParentName, 
											string		sVarName, 
											string		sDataTypeName,
											EdgeType	eEdgeType, 
											bool		bConstant, 
											string		sValMin, 
											string		sValMax, 
											int iValSize) ;

		bool ModifyVarDeclParams(Element		eParentType, 
											string		sParentName, 
											string		sVarName, 
											string		sDataTypeName, 
											int			iLength);

		/// <summary>
		/// Enum values are addressed by the declaration triple plus the value text; ModifyEnumValue
		/// replaces the old text with the new.
		/// </summary>
		bool AddEnumValue(	Element		eParentType, 
											string		sParentName, 
											string		sVarName, 
											string		sEnumValue) ;
		
		bool DeleteEnumValue(Element		eParentType, 
											string		sParentName, 
											string		sVarName, 
											string		sEnumValue) ;

		bool ModifyEnumValue(Element		eParentType, 
											string		sParentName, 
											string		sVarName, 
											string		sEnumValueOld, 
											string		sEnumValueNew) ;

		bool ModifyFunction(Element		eParentType, 
											string		sParentName, 
											string		sVarName, 
											string		sFunctionName) ;

		/// <summary>
		/// The first triple addresses the declaration being edited and the second the argument
		/// declaration, placed at iArgIndex; DeleteFunctionArgument below finds the argument by the
		/// two triples alone, with no index.
		/// </summary>
		bool AddFunctionArgument(	Element		eParentType, 
													string		sParentName, 
													string		sVarName, 
													Element		eParentDeclParentType, 
													string		sParentDeclParentName, 
													string		sParentDeclVarName, 
													int			iArgIndex) ;

		bool DeleteFunctionArgument(Element		eParentType, 
													string		sParentName, 
													string		sVarName, 
													Element		eParentDeclParentType, 
													string		sParentDeclParentName, 
													string		sParentDeclVarName) ;

		/// <summary>
		/// Adds a third triple for a linked declaration, plus a description and a default value;
		/// for example, eLinkDeclParentType PROGRAM with sLinkDeclParentName and sLinkDeclVarName
		/// names the linked variable.
		/// </summary>
		bool ModifyFunctionArgument(Element		eParentType, 
													string		sParentName, 
													string		sVarName, 
													Element		eParentDeclParentType, 
													string		sParentDeclParentName, 
													string		sParentDeclVarName, 
													int			iArgIndex, 
													Element		eLinkDeclParentType, 
													string		sLinkDeclParentName, 
													string		sLinkDeclVarName, 
													string		sDecription,
													string		sValDef) ;

		/// <summary>
		/// The function block calls mirror the function calls above parameter for parameter, so a
		/// change to one set usually needs the matching change in the other.
		/// </summary>
		bool ModifyFunctionBlock(	Element	eParentType, 
															string		sParentName, 
															string		sVarName, 
															string		sFunctionBlockName) ;

		bool AddFunctionBlockArgument(	Element		eParentType, 
																string		sParentName, 
																string		sVarName, 
																Element		eParentDeclParentType, 
																string		sParentDeclParentName, 
																string		sParentDeclVarName, 
																int			iArgIndex) ;

		bool DeleteFunctionBlockArgument(	Element		eParentType, 
																string		sParentName, 
																string		sVarName, 
																Element		eParentDeclParentType, 
																string		sParentDeclParentName, 
																string		sParentDeclVarName) ;

		bool ModifyFunctionBlockArgument(	Element		eParentType, 
																string		sParentName, 
																string		sVarName, 
																Element		eParentDeclParentType, 
																string		sParentDeclParentName, 
																string		sParentDeclVarName, 
																int			iArgIndex, 
																Element		eLinkDeclParentType, 
																string		sLinkDeclParentName, 
																string		sLinkDeclVarName, 
																string		sDecription,
																string		sValDef);

		/// <summary>
		/// Unlike the name-addressed calls, a placed instance is removed by its declaration id.
		/// </summary>
		bool DeleteInstance( int iVarDeclID );

		/// <summary>
		/// Returns whether the Structured Text passes the check and writes any error text into
		/// szErrors by ref.
		/// </summary>
		bool CheckSTImplementation(string szImplementation, ref string szErrors);
		
		/*>doc lang="en">
		Event which will be triggered whenever a variable decalration has
		been added, modified or deleted
		</DOC>*/
		event VariableDeclChangedEventHandler VariableDeclChanged;
	}
}
