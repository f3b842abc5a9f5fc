using qualelia.qualeliaLogic;

namespace qualelia.qualeliaLogic.Data.Entities
{
	/// <summary>
	/// Interface for qualeliaObjects IL Generator.
	/// </summary>
	public interface IILGenerator
	{
		/// <summary>
		/// Both IL methods take a base path and a project id and report success as a bool.
		/// </summary>
		bool CompileIL(string sBasePath, int iProjectId);
		bool GenerateIL(string sBasePath, int iProjectId);
	}
}
