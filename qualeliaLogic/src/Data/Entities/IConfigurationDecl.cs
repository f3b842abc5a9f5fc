using System.Collections;
using qualelia.qualeliaLogic.Data.Sql;

namespace qualelia.qualeliaLogic.Data.Entities
{
	/// <summary>
	/// Clients subscribe through remoting, so the handler target must be reachable from the server.
	/// </summary>
	public delegate void ConfigurationDeclChangedEventHandler (object sender, ConfigurationDeclChangedEventArgs e);

	/// <summary>
	/// All functions for accessing configuration declaration
	/// </summary>
	public interface IConfigurationDecl
	{
		/// <summary>
		/// Configuration and resource names act as keys; the modify methods look up the old name
		/// and rename it.
		/// </summary>
		bool CreateConfiguration(string szConfigurationName, string szDescription);
		bool ModifyConfiguration(string szConfigurationName, string szConfigurationNameModified, string szDescription);

		/// <summary>
		/// Resources are addressed by name, so a rename must pass both the old and the new name.
		/// </summary>
		bool ModifyResource(string szResourceName, string szResourceNameModified, string szResourceTypeName, string szDescription);

		IResource CreateResource(string szResourceName, string szResourceTypeName, string szDescription);
		bool DeleteResource(string szResourceName);
		ArrayList ResourceList{		get;			}

        /// <summary>
        /// The task is attached to the resource given by name; the interval is in milliseconds.
        /// </summary>
        ITask CreateSimpleTask(string szResourceParent, string szTaskName, string szDescription, int iIntervalMS, int iPriority);
		bool ModifyTask(string szTaskName, string szTaskNameModified, string szDescription, int iIntervalMS, int iPriority);
		bool DeleteTask(string szParentResource, string szTaskName);
		/// <summary>
		/// Links a task by name to a program by id, so the task must already exist.
		/// </summary>
		bool AssignTask2Program(int iProgramDefId, string szTaskName);

		ConfigurationDeclDs ConfigurationDeclDs	{get;}
		/// <summary>
		/// Passed by ref, so after the write the caller's variable may refer to a different
		/// DataSet.
		/// </summary>
		bool WriteConfigurationDeclDs(ref ConfigurationDeclDs dsConfigDecl);

		//<event handling>
		/*<doc lang="en">
		Event which will be triggered whenever the IEC Configuration and resource
		declaration will be changed
		</DOC>*/
		event ConfigurationDeclChangedEventHandler ConfigurationDeclChanged;
		//</event handling>
	}
}
