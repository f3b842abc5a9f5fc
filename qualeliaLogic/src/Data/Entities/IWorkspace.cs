using System.Data;
using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public delegate void WorkspaceChangedEventHandler (object sender, WorkspaceChangedEventArgs e);

	/// <summary>
	/// All functions for accessing Workspace and Project entities
	/// </summary>
	public interface IWorkspace
	{
		/// <summary>
		/// Results come back as a DataSet, so the caller must read the table layout.
		/// </summary>
		DataSet GetWorkspaceList();
		bool	WorkspaceExists(string sWrkstName);
		/// <summary>
		/// Returns an int rather than a bool; callers must check the returned value.
		/// </summary>
		int		CreateWorkspace(string sNameWorkspace, string sDescription, string WsIdCreated);
		bool	DeleteWorkspace(string sNameWorkspace);
		bool	ModifyWorkspace(string sNameWorkspaceOld, string sNameWorkspaceNew, string sDescription);
		/// <summary>
		/// Selects a workspace by name and returns an int.
		/// </summary>
		int		SetWorkspace(string sNameWorkspace);


		WorkspaceDs	WorkspaceDs	{get;}

		bool	ProjectExists(string sProjectName);
		bool	AssignProjectToWorkspace(int iProjId, int iWrksId);
		/// <summary>
		/// bMarkAsActive lets a caller create a project and make it active in one call.
		/// </summary>
		int		CreateProject(string sNameProject, string sDescription, string WsIdCreated, int iWrksId, bool bMarkAsActive);
		/// <summary>
		/// bCompletelyDelete chooses between removing the project from the workspace and deleting
		/// it outright.
		/// </summary>
		bool	DeleteProject(int iProjId, int iWrksId, bool bCompletelyDelete);
		bool	MarkProjectAsActive4Wrks( int iWrksId, int iProjId );
		bool	ModifyProject(string sNameProjectOld, string sNameProjectNew, string sDescription);
		/// <summary>
		/// Projects are selected by name here but deleted and assigned by id.
		/// </summary>
		int			SetProject(string sNameProject);



		/*<doc lang="en">
		Event which will be triggered whenever the IEC Workspaces and Projects
		declaration has been changed
		</DOC>*/
		event WorkspaceChangedEventHandler WorkspaceChanged;
	}
}
