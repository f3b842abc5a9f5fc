/*
 * Read-only view of one project: its name, description, id, definitions and configuration
 * declarations.
 */
namespace qualelia.qualeliaLogic.Data.Entities
{
	public interface IProject
	{
		IDefinition				Definitions					{	get;	}
		string					ProjectName					{	get;	}
		string					ProjectDescription			{	get;	}
		int						ProjectId					{	get;	}

		IConfigurationDecl		ConfigurationDecl			{	get;	}
	}
}
