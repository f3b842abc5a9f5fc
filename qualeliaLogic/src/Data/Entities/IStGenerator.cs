/*
 * Contract for writing Structured Text to a stream, either for a project id or from data sets the
 * caller supplies, and for compiling a file and starting evaluation.
 */
using qualelia.qualeliaLogic;
using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
	/// <summary>
	/// Interface for qualeliaObjects Structured Text Generator.
	/// </summary>
	public interface IStGenerator
	{
		void GenerateSt( System.IO.Stream strStream, int iProjectId );
		/// <summary>
		/// Takes each data set directly instead of a project id, and returns a success flag where
		/// the project form returns void.
		/// </summary>
		bool GenerateSt( System.IO.Stream	strStream,
									DataTypeDs				dsDataType,
									FunctionDefDs			dsFunctionDef,
									FunctionBlockDefDs		dsFunctionBlockDef,
									VariableDeclDs			dsVarDecl,
									ConfigurationDeclDs		dsConfigDecl,
									ProgramDefDs			dsProgramDef);
		void CompileSt( string sFilename, int iProjectId );
		void StartEvaluation();
	}
}
