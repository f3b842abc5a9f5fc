/*
 * Contract for fetching a project's statistics tree as an ArrayList, with a change event; the node
 * states are numbered from 1, so zero is not a named state.
 */
using System.Collections;

namespace qualelia.qualeliaLogic.Data.Entities
{
	public enum enumStatisticNodeState
	{
		ADDED	= 1,
		DELETED = 2,
		UPDATED	= 3
	}

	public delegate void StatisticsChangedEventHandler(object sender, StatisticsDeclChangedEventArgs e);

	/// <summary>
	/// Summary description of Statistics interface.
	/// </summary>
	public interface IStatistics
	{
		ArrayList GetStatisticsTree(int iProjID);

		event StatisticsChangedEventHandler StatisticsChanged;
	}
}
