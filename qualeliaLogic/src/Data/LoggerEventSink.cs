/*
 * Receives log-entry DataSets through remoting and raises LogEntriesAdded for local subscribers;
 * OneWay lets the remote caller return without waiting for the handlers or their exceptions.
 */
using System.Data;
using System.Runtime.Remoting.Messaging;
using System;

namespace qualelia.qualeliaLogic.Data
{
    public class LoggerEventSink : MarshalByRefObject
    {
        #region EventHandling for the LogEntriesAdded stream-clustering Event

        public event qualelia.qualeliaLogic.Data.Entities.LogEntriesChangedEventHandler LogEntriesAdded;

        [OneWay()]
        public void Logger_LogEntriesAdded(object sender, DataSet e)
        {
            if (LogEntriesAdded != null)
                LogEntriesAdded(sender, e);
        }

        #endregion
    }
}
