using System.Data;

namespace qualelia.qualeliaLogic.Data.Entities
{
	/// <summary>
	/// The event carries a whole DataSet instead of an EventArgs type, so handlers receive the
	/// added rows directly.
	/// </summary>
	public delegate void LogEntriesChangedEventHandler (object sender, DataSet e);
	public interface ILogger
    {
        /// <summary>
        /// Loads all log entries from today
        /// </summary>
        /// <returns>Dataset with rows which correspond to logEntries table</returns>
		DataSet GetLogEntriesFromToday();

        /// <summary>
        /// called when new tuples are added to the log (from other logic servers)
        /// </summary>
		event LogEntriesChangedEventHandler LogEntriesAdded;
    }
}
