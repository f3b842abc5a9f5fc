using System.Collections;
namespace qualelia.qualeliaLogic.Data.Entities
{
	public interface IResource
	{
		/// <summary>
		/// Read-only view of a resource; changes go through IConfigurationDecl.
		/// </summary>
		string				Name			{get;}
		string				TypeName		{get;}
		string				Description		{get;}	
		/// <summary>
		/// for setting retain vars and for assigning programs
		/// </summary>
		int					ResourceId		{get;}
		/// <summary>
		/// Holds the resource's tasks as an untyped list.
		/// </summary>
		ArrayList			Tasks			{get;}
	}
}
