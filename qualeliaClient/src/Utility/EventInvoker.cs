using System;
using System.ComponentModel;
using qualelia.Logging;

namespace qualelia.Utility
{
    /// <summary>
    /// Raises an event on each subscriber in turn. A subscriber that is a control (or another
    /// ISynchronizeInvoke) on a different thread gets the call posted to its own thread. A failing
    /// subscriber is logged and does not stop the others.
    /// </summary>
    public class EventInvoker
    {
        public static void Invoke(Delegate handler, params object[] args)
        {
            if (handler == null)
                return;
            foreach (Delegate d in handler.GetInvocationList())
            {
                try
                {
                    ISynchronizeInvoke sync = d.Target as ISynchronizeInvoke;
                    if (sync != null && sync.InvokeRequired)
                        sync.BeginInvoke(d, args);
                    else
                        d.DynamicInvoke(args);
                }
                catch (Exception ex)
                {
                    qualeliaLogger.Log(Level.Exception, ex);
                }
            }
        }
    }
}
