/*
 * Read-only view of a task: its name, description and interval.
 */
namespace qualelia.qualeliaLogic.Data.Entities
{
	public interface ITask
	{
		string				Name				{get;}
		string				Description			{get;}
		int					IntervalMs			{get;}
	}
}
